/*
 * Converts a Form PF filing from the DataModel schema into the report objects that the Form PF XML
 * is built from. PopulateSection4ItemBPrivateEquityFinancings walks the filing's private equity
 * funds and writes one financing record per fund onto the target filing. The Section 1a and 1c
 * helpers come in pairs: a ConditionalMap predicate decides whether an item qualifies, and a Map
 * method converts it. The Map methods dereference their argument and its nested objects without
 * checks, so they rely on being given only items the matching predicate accepted. Nullable source
 * numbers become a value defaulting to 0 plus a Specified flag recording whether the source had a
 * value.
 */
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Quavivex.ReportDataModels.FormPF;
using System;
using System.Collections.Generic;
using System.Linq;
using Utility = Quavivex.ReportDataModels.FormPF.Utility;


namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public partial class FormPFReportDataModelTranslationService
    {
        #region Private Methods

        #region Private Methods - Section 4b
        /// <summary>
        /// Converts the form PF Section 4b funds from the DataModel to be stored in the ReportDataModel for further
        /// use in generating the output XML file for Form PF.
        /// </summary>
        /// <param name="targetFormPFFiling">The Form PF report in "Quavivex.ReportDataModels.FormPF" schema</param>
        /// <param name="formPFFiling">The Form PF filing in "Quavivex.DataModel" schema</param>
        private static void PopulateSection4ItemBPrivateEquityFinancings(PFXMLFiling targetFormPFFiling, FormPFFiling formPFFiling)
        {
            // With no funds, or no private equity funds among them, the method returns before
            // assigning anything, so PFSection4ItemBPrivateEquityFinancings keeps whatever value
            // the target already had rather than being set to an empty array.
            if (formPFFiling.Funds == null || !formPFFiling.Funds.Any(fund => fund is PrivateEquityFund))
                return;
            // Collects one financing record per private equity fund, in the order the funds appear
            // in formPFFiling.Funds.
            System.Collections.Generic.List<PFSection4ItemBPrivateEquityFinancingType> section4ItemBPrivateEquityFinancingList = new List<PFSection4ItemBPrivateEquityFinancingType>();
            // The Where filter makes the cast in the foreach safe, and null entries are skipped
            // because a null fund fails the is test. Inside the record, each region and country
            // percentage is found by comparing with a fixed Region or Country value through
            // Equals. A null collection or a missing entry gives 0, and when an entry appears
            // twice only the first counts. For example, regions [NorthAmerica 60, Africa 10,
            // Africa 5] give PercentNAVInAfrica 10, PercentNAVInNorthAmerica 60 and 0 for every
            // other region.
            foreach (PrivateEquityFund privateEquityFund in formPFFiling.Funds.Where(fund => fund is PrivateEquityFund))
            {
                // FinancingLoans is null unless PortfolioCompanyHasBridgeLoans is true and loans
                // exist, so loans on a fund flagged false are dropped. FinancingCompanies follows
                // DoesControlFinancialIndustryPortfolioCompanies the same way. Each loan's
                // Creditor and each industry's NAICIndustryClassification are dereferenced without
                // a check. A company's State and Country are turned into enums with Enum.Parse by
                // member name, which throws if a code names no member. When State is missing,
                // StateCodeSpecified is false, while a missing Country or NAICS industry quietly
                // takes the enum's default value.
                PFSection4ItemBPrivateEquityFinancingType privateEquityFinancingType = new PFSection4ItemBPrivateEquityFinancingType()
                {
                    // Section 4b Item 1 (a)
                    FundID = privateEquityFund.FundID,
                    IsObligatedToPortfolioCompany = privateEquityFund.IsObligatedToPortfolioCompany,
                    // Section 4b Item 1 (b)
                    ObligatedTotalValue = privateEquityFund.ObligatedTotalValue ?? 0,
                    ObligatedTotalValueSpecified = privateEquityFund.ObligatedTotalValue != null,
                    PortfolioCompanyDebtEquityRatioAverage = privateEquityFund.PortfolioCompanyDebtToEquityRatioAverage,
                    PortfolioCompanyDebtEquityRatioHighest = privateEquityFund.PortfolioCompanyDebtToEquityRatioHighest,
                    PortfolioCompanyDebtEquityRatioLowest = privateEquityFund.PortfolioCompanyDebtToEquityRatioLowest,
                    PortfolioCompanyAggregateGrossAssetValue = privateEquityFund.PortfolioCompanyAggregateGrossAssetValue,
                    PortfolioCompanyAggregateBorrowingsCurrent = privateEquityFund.PortfolioCompanyAggregateBorrowingsCurrent,
                    PortfolioCompanyAggregateBorrowingsLongTerm = privateEquityFund.PortfolioCompanyAggregateBorrowingsLongTerm,
                    PortfolioCompanyAggregateBorrowingsPIKPercent = privateEquityFund.PortfolioCompanyAggregateBorrowingsPIKPercent,
                    PortfolioCompanyDefaultFlag = privateEquityFund.PortfolioCompanyHadDefaultFlag,
                    PortfolioCompanyHasBridgeLoans = privateEquityFund.PortfolioCompanyHasBridgeLoans,
                    FinancingLoans = !privateEquityFund.PortfolioCompanyHasBridgeLoans || privateEquityFund.FinancingLoans == null ? null :
                        privateEquityFund.FinancingLoans.Select(loan => new PFSection4ItemBPrivateEquityFinancingLoanType
                        {
                            PersonCode = Utility.GetXmlEnumAttributeValueFromEnum<CreditorCounterpartyType>(loan.Creditor.FormPFId),
                            PersonOtherName = loan.Creditor.OtherMajorFinancialInstitutionName,
                            DrawnAmount = loan.DrawnAmount,
                            UndrawnAmount = loan.UndrawnAmount,
                        }).ToArray(),
                    PortfolioCompanyFinancialIndustryFlag = privateEquityFund.DoesControlFinancialIndustryPortfolioCompanies,
                    FinancingCompanies = !privateEquityFund.DoesControlFinancialIndustryPortfolioCompanies || privateEquityFund.FinancingCompanies == null ? null :
                        privateEquityFund.FinancingCompanies.Select(company => new PFSection4ItemBPrivateEquityFinancingFinancialCompanyType
                        {
                            LegalName = company.LegalName,
                            Street1Name = company.Street1Address,
                            Street2Name = company.Street2Address,
                            CityName = company.City,
                            StateCode = DataModelDictionaryBase.IsNullOrEmpty(company.State) ? default(StateCodeType) : (StateCodeType)Enum.Parse(typeof(StateCodeType), company.State.Code),
                            StateCodeSpecified = !DataModelDictionaryBase.IsNullOrEmpty(company.State),
                            CountryCode = DataModelDictionaryBase.IsNullOrEmpty(company.Country) ? default(CountryCodeType) : (CountryCodeType)Enum.Parse(typeof(CountryCodeType), company.Country.ISO3Code),
                            PostalCode = company.PostalCode,
                            NAICSCode = DataModelDictionaryBase.IsNullOrEmpty(company.NAICIndustry) ? default(NAICSCodeType) /* Dummy code */ : Utility.GetXmlEnumAttributeValueFromEnum<NAICSCodeType>(company.NAICIndustry.Code),
                            LEI = company.LEI,
                            PortfolioCompanyDebtEquityRatio = company.PortfolioCompanyDebtToEquityRatio,
                            PortfolioCompanyGrossAssetValue = company.PortfolioCompanyGrossAssetValue,
                            PortfolioCompanyGrossAssetValueInvestedPercent = company.PortfolioCompanyGrossAssetValueInvestedPercent,
                            PortfolioCompanyBeneficiallyOwned = company.PortfolioCompanyBeneficiallyOwned
                        }).ToArray(),
                    InvestmentIndustries = privateEquityFund.InvestmentIndustries == null ? null :
                        privateEquityFund.InvestmentIndustries.Select(industry => new PFSection4ItemBPrivateEquityInvestmentIndustryType
                        {
                            NAICSCode = Utility.GetXmlEnumAttributeValueFromEnum<NAICSCodeType>(industry.NAICIndustryClassification.Code),
                            NAICSInvestmentPercent = industry.Value
                        }).ToArray(),
                    // Section 4b Item 4 (d)
                    PercentNAVInAfrica = privateEquityFund.InvestmentRegions == null ? (byte)0 :
                        (privateEquityFund.InvestmentRegions.Any(region => Region.Africa.Equals(region.Region)) ?
                        privateEquityFund.InvestmentRegions.First(region => Region.Africa.Equals(region.Region)).Value : (byte)0),
                    PercentNAVInAsiaPacific = privateEquityFund.InvestmentRegions == null ? (byte)0 :
                        (privateEquityFund.InvestmentRegions.Any(region => Region.AsiaAndPacificNotMiddleEast.Equals(region.Region)) ?
                        privateEquityFund.InvestmentRegions.First(region => Region.AsiaAndPacificNotMiddleEast.Equals(region.Region)).Value : (byte)0),
                    PercentNAVInEuropeEEA = privateEquityFund.InvestmentRegions == null ? (byte)0 :
                        (privateEquityFund.InvestmentRegions.Any(region => Region.EuropeEEA.Equals(region.Region)) ? 
                        privateEquityFund.InvestmentRegions.First(region => Region.EuropeEEA.Equals(region.Region)).Value : (byte)0),
                    PercentNAVInEuropeNonEEA = privateEquityFund.InvestmentRegions == null ? (byte)0 :
                        (privateEquityFund.InvestmentRegions.Any(region => Region.EuropeNotEEA.Equals(region.Region)) ? 
                        privateEquityFund.InvestmentRegions.First(region => Region.EuropeNotEEA.Equals(region.Region)).Value : (byte)0),
                    PercentNAVInMiddleEast = privateEquityFund.InvestmentRegions == null ? (byte)0 :
                        (privateEquityFund.InvestmentRegions.Any(region => Region.MiddleEast.Equals(region.Region)) ? 
                        privateEquityFund.InvestmentRegions.First(region => Region.MiddleEast.Equals(region.Region)).Value : (byte)0),
                    PercentNAVInNorthAmerica = privateEquityFund.InvestmentRegions == null ? (byte)0 :
                        (privateEquityFund.InvestmentRegions.Any(region => Region.NorthAmerica.Equals(region.Region)) ? 
                        privateEquityFund.InvestmentRegions.First(region => Region.NorthAmerica.Equals(region.Region)).Value : (byte)0),
                    PercentNAVInSouthAmerica = privateEquityFund.InvestmentRegions == null ? (byte)0 :
                        (privateEquityFund.InvestmentRegions.Any(region => Region.SouthAmerica.Equals(region.Region)) ? 
                        privateEquityFund.InvestmentRegions.First(region => Region.SouthAmerica.Equals(region.Region)).Value : (byte)0),
                    PercentNAVInSupranational = privateEquityFund.InvestmentRegions == null ? (byte)0 :
                        (privateEquityFund.InvestmentRegions.Any(region => Region.Supranational.Equals(region.Region)) ? 
                        privateEquityFund.InvestmentRegions.First(region => Region.Supranational.Equals(region.Region)).Value : (byte)0),
                    // Section 4b Item 4 (e)
                    PercentNAVInBrazil = privateEquityFund.InvestmentCountries == null ? (byte)0 : 
                        (privateEquityFund.InvestmentCountries.Any(country => Country.Brazil.Equals(country.Country)) ?
                            privateEquityFund.InvestmentCountries.First(country => Country.Brazil.Equals(country.Country)).Value : (byte)0),
                    PercentNAVInChina = privateEquityFund.InvestmentCountries == null ? (byte)0 :
                        (privateEquityFund.InvestmentCountries.Any(country => Country.ChinaAndHongKong.Equals(country.Country)) ?
                            privateEquityFund.InvestmentCountries.First(country => Country.ChinaAndHongKong.Equals(country.Country)).Value : (byte)0),
                    PercentNAVInIndia = privateEquityFund.InvestmentCountries == null ? (byte)0 :
                        (privateEquityFund.InvestmentCountries.Any(country => Country.India.Equals(country.Country)) ?
                            privateEquityFund.InvestmentCountries.First(country => Country.India.Equals(country.Country)).Value : (byte)0),
                    PercentNAVInJapan = privateEquityFund.InvestmentCountries == null ? (byte)0 :
                        (privateEquityFund.InvestmentCountries.Any(country => Country.Japan.Equals(country.Country)) ?
                            privateEquityFund.InvestmentCountries.First(country => Country.Japan.Equals(country.Country)).Value : (byte)0),
                    PercentNAVInRussia = privateEquityFund.InvestmentCountries == null ? (byte)0 :
                        (privateEquityFund.InvestmentCountries.Any(country => Country.RussianFederation.Equals(country.Country)) ?
                            privateEquityFund.InvestmentCountries.First(country => Country.RussianFederation.Equals(country.Country)).Value : (byte)0),
                    PercentNAVInUS = privateEquityFund.InvestmentCountries == null ? (byte)0 :
                        (privateEquityFund.InvestmentCountries.Any(country => Country.UnitedStates.Equals(country.Country)) ?
                            privateEquityFund.InvestmentCountries.First(country => Country.UnitedStates.Equals(country.Country)).Value : (byte)0),
                    // Q46
                    PortfolioCompanyInvestedAmount = (long)(privateEquityFund.PortfolioCompanyInvestedAmount ?? 0),
                    PortfolioCompanyInvestedAmountSpecified = privateEquityFund.PortfolioCompanyInvestedAmount != null,
                };

                // The record is added even when most of its optional parts are null or 0, so every
                // private equity fund yields exactly one entry.
                section4ItemBPrivateEquityFinancingList.Add(privateEquityFinancingType);
            }
            // The early guard ensures at least one private equity fund, so the array assigned here
            // always holds at least one record.
            targetFormPFFiling.PFSection4ItemBPrivateEquityFinancings = section4ItemBPrivateEquityFinancingList.ToArray();
        }
        #endregion

        #region Private Methods - Section 1a
        /// <summary>
        /// Accepts every non-null assets entry and applies no other filter, so entries with no
        /// FundType or with zero amounts still reach MapSection1aItemBAdviserAssets.
        /// </summary>
        private static bool ConditionalMapSection1aItemBAdviserAssets(AssetsFund assetFund)
        {
            return !(assetFund == null);
        }
        
        /// <summary>
        /// Expects a non-null fund, because it reads fund.FundType directly.
        /// </summary>
        private static PFXMLFilingPFSection1aItemBFilersAssetsByFundTypeFilersAssetsFundData MapSection1aItemBAdviserAssets(AssetsFund fund)
        {
            // FundType is found by using FundType.FormPFId as an enum member name in Enum.Parse,
            // which throws if no member has that name. A null FundType gives the enum's default
            // value, not an omitted element. The net and regulatory asset amounts are copied
            // unchanged.
            return new PFXMLFilingPFSection1aItemBFilersAssetsByFundTypeFilersAssetsFundData
            {
                FundType = (PFSectionitemBFundTypeType)(fund.FundType != null ? (PFSectionitemBFundTypeType)Enum.Parse(typeof(PFSectionitemBFundTypeType), fund.FundType.FormPFId) : default(PFSectionitemBFundTypeType)),
                NetAssetsFunds = fund.NetAssetsUnderManagement,
                RegulatoryAssetsFunds = fund.RegulatoryAssetsUnderManagement
            };
        }
        #endregion

        #region Private Methods - Section 1c
        /// <summary>
        /// Accepts any non-null private fund of any subtype; narrowing to hedge funds is done by
        /// ConditionalMapSection1cItemBHedgeFunds.
        /// </summary>
        private static bool ConditionalMapSection1cItemBPrivateFunds(PrivateFund fund)
        {
            return !(fund == null);
        }

        /// <summary>
        /// Determines whether a private fund is a hedge fund
        /// </summary>
        private static bool ConditionalMapSection1cItemBHedgeFunds(PrivateFund fund)
        {
            // The type test returns false for null and true for HedgeFund and any type derived
            // from it.
            return fund is HedgeFund;
        }

        /// <summary>
        /// Conditionally map a single strategy if it is set.
        /// </summary>
        private static bool ConditionalMapSection1cItemBHedgeFundInfoStrategy(StrategyAllocation strategy)
        {
            // Only null strategies are rejected; a strategy whose nested Strategy is null still
            // passes and would throw in MapSection1cItemBHedgeFundInfoStrategy.
            return !(strategy == null);
        }

        /// <summary>
        /// Map a single strategy allocation to its correspond form PF XSD description
        /// </summary>
        private static PFSection1cItemBHedgeFundInfoStrategyType MapSection1cItemBHedgeFundInfoStrategy(StrategyAllocation strategy)
        {
            // Reads strategy.Strategy twice without a null check, so it relies on the Strategy
            // reference being present.
            PFSection1cItemBHedgeFundInfoStrategyType map = new PFSection1cItemBHedgeFundInfoStrategyType();
            map.StrategyType = Utility.GetXmlEnumAttributeValueFromEnum<StrategyNameType>(strategy.Strategy.FormPFId);
            // StrategyChecked marks whether this allocation is the fund's primary strategy.
            map.StrategyChecked = strategy.IsPrimaryFundStrategy;
            // A null capital percent becomes 0 with StrategyCapitalPercentSpecified false, so a
            // real 0 and a missing value stay distinguishable.
            map.StrategyCapitalPercent = strategy.StrategyCapitalPercent ?? 0;
            map.StrategyCapitalPercentSpecified = strategy.StrategyCapitalPercent != null;
            // Unlike the capital percent, the NAV percent has no Specified flag set here, so a
            // missing value is written as 0.
            map.StrategyNAVPercent = strategy.StrategyNAVPercent ?? 0;
            // The other-strategy description is copied whatever the strategy type is, so it can be
            // null.
            map.StrategyOtherDescription = strategy.Strategy.OtherStrategyDescription;
            return map;
        }

        /// <summary>
        /// Accepts a counterparty only when it has an affiliated institution with a non-empty
        /// FormPFId. The counterparty itself is not null-checked, so a null counterparty throws
        /// NullReferenceException here.
        /// </summary>
        private static bool ConditionalMapSection1cItemBHedgeFundInfoCounterParty(Counterparty cpty)
        {
            return cpty.AffiliatedInstitution != null && !string.IsNullOrEmpty(cpty.AffiliatedInstitution.FormPFId);
        }

        /// <summary>
        /// Relies on ConditionalMapSection1cItemBHedgeFundInfoCounterParty having passed, because
        /// AffiliatedInstitution is dereferenced without a check.
        /// </summary>
        private static PFSection1cItemBHedgeFundInfoCounterPartyDollarType MapSection1cItemBHedgeFundInfoCounterParty(Counterparty cpty)
        {
            PFSection1cItemBHedgeFundInfoCounterPartyDollarType map = new PFSection1cItemBHedgeFundInfoCounterPartyDollarType();
            // A counterparty with no Entity gets a null legal name rather than failing.
            map.CounterpartyLegalName = cpty.Entity == null ? null : cpty.Entity.Name;
            // The FormPFId accepted by the predicate is converted to the major financial
            // institution enum, and the other-institution name is copied next to it.
            map.CounterpartyAffiliatedInstitutionCode = Utility.GetXmlEnumAttributeValueFromEnum<MajorFinInstType>(cpty.AffiliatedInstitution.FormPFId);
            map.CounterpartyAffiliatedInstitutionOtherName = cpty.AffiliatedInstitution.OtherMajorFinancialInstitutionName;

            // Collateral figures go into a nested Section 2b object attached to the Section 1c
            // counterparty. Each nullable amount becomes 0 with its Specified flag false when
            // absent, for example CollateralCash null gives 0 and false, while 250 gives 250 and
            // true.
            PFSection2bItemBCounterPartyQ36Q37Type section2bItemBType = new PFSection2bItemBCounterPartyQ36Q37Type();
            section2bItemBType.CounterpartyCollateralCash = cpty.CollateralCash ?? 0;
            section2bItemBType.CounterpartyCollateralCashSpecified = cpty.CollateralCash != null;
            section2bItemBType.CounterpartyCollateralPosted = cpty.CollateralPosted ?? 0;
            section2bItemBType.CounterpartyCollateralPostedSpecified = cpty.CollateralPosted != null;
            section2bItemBType.CounterpartyCollateralSecurities = cpty.CollateralSecurities ?? 0;
            section2bItemBType.CounterpartyCollateralSecuritiesSpecified = cpty.CollateralSecurities != null;

            map.Section2bItemBCounterPartyQ36Q37 = section2bItemBType;

            // The exposure is stored as text through ToString on the currency value, and no range
            // or format check is made on it here.
            map.CounterpartyExposure = new PositiveDecimalNAExRestricted15p0Type() { Value = cpty.CounterpartyExposureCurrencyValue.ToString() };

            return map;
        }

        /// <summary>
        /// Determines whether a counterparty has an affiliated institution with a Form PF identifier
        /// </summary>
        private static bool ConditionalMapSection1cItemBHedgeFundInfoCounterPartyC(Counterparty cpty)
        {
            return cpty.AffiliatedInstitution != null && !string.IsNullOrEmpty(cpty.AffiliatedInstitution.FormPFId);
        }
        #endregion
        #endregion
    }
}
