/*
 * Static helpers for this partial class that turn data-model objects into Form PF report types.
 * MapCounterParty builds a counterparty element and its nested collateral block. The boolean
 * predicates decide whether a fund, or a period, region or country entry, belongs in a given
 * report element, either by testing the runtime type or by comparing against a dictionary
 * constant. The remaining mappers copy creditor, financing-company and industry data field by
 * field into report types. No method keeps state between calls, and each one reads only its single
 * argument.
 */
using System;
using System.Globalization;
using Quavivex.DataModel.Dictionaries;
using Dictionaries = Quavivex.DataModel.Dictionaries;
using Quavivex.ReportDataModels.FormPF;
using Quavivex.DataModel;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public partial class FormPFReportDataModelTranslationService
    {
        // START: 1c_B
        static PFSection1cItemBHedgeFundInfoCounterPartyPercentType MapCounterParty(Counterparty cpty)
        {
            // Only Entity is checked for null here. cpty and cpty.AffiliatedInstitution are
            // dereferenced directly, so both must be non-null or this method throws
            // NullReferenceException.
            PFSection1cItemBHedgeFundInfoCounterPartyPercentType counterParty = 
                new PFSection1cItemBHedgeFundInfoCounterPartyPercentType();
            counterParty.CounterpartyLegalName = cpty.Entity == null ? null : cpty.Entity.Name;
            // The affiliated institution's FormPFId goes through the generic utility typed to
            // MajorFinInstType, and the result is assigned to the report's institution code.
            counterParty.CounterpartyAffiliatedInstitutionCode = 
                Utility.GetXmlEnumAttributeValueFromEnum<MajorFinInstType>(cpty.AffiliatedInstitution.FormPFId);
            counterParty.CounterpartyAffiliatedInstitutionOtherName = 
                cpty.AffiliatedInstitution.OtherMajorFinancialInstitutionName;
            PFSection2bItemBCounterPartyQ36Q37Type q36q37 = new PFSection2bItemBCounterPartyQ36Q37Type();
            // Each nullable collateral amount becomes a value plus a Specified flag. For example,
            // CollateralCash = null gives 0 with Specified false, while CollateralCash = 0 gives 0
            // with Specified true, so the flag separates a missing amount from a real zero.
            q36q37.CounterpartyCollateralCash = cpty.CollateralCash.HasValue ? cpty.CollateralCash.Value : 0;
            q36q37.CounterpartyCollateralCashSpecified = cpty.CollateralCash.HasValue;
            q36q37.CounterpartyCollateralPosted =
                cpty.CollateralPosted.HasValue ? cpty.CollateralPosted.Value : 0;
            q36q37.CounterpartyCollateralPostedSpecified = cpty.CollateralPosted.HasValue;
            q36q37.CounterpartyCollateralSecurities =
                cpty.CollateralSecurities.HasValue ? cpty.CollateralSecurities.Value : 0;
            q36q37.CounterpartyCollateralSecuritiesSpecified = cpty.CollateralSecurities.HasValue;
            // The collateral block is attached even when all three amounts are null. In that case
            // every Specified flag is false, but the object itself is still present.
            counterParty.Section2bItemBCounterPartyQ36Q37 = q36q37;
            // The ratio is formatted with the invariant culture, so the text always uses a period
            // decimal separator whatever the locale. A null ratio leaves
            // CounterpartyExposure null, so the element is omitted.
            counterParty.CounterpartyExposure = cpty.CounterpartyExposureNAVRatio.HasValue
                ? new UnsignedDecimalNAExRestricted15p0Type
                {
                    Value = cpty.CounterpartyExposureNAVRatio.Value.ToString(CultureInfo.InvariantCulture)
                }
                : null;
            // The returned object is built fresh on each call and shares no instances with cpty
            // except the strings and values copied from it.
            return counterParty;
        }
        // END: 1c_B

        // START: 2_B
        static bool MapBHedgeFundGeneral0To1Billion(PrivateFund fund)
        {
            // Any object whose runtime type is HedgeFund or derives from it gives true. A null
            // fund gives false, because `as` yields null rather than throwing.
            var hedgeFund = fund as HedgeFund;
            return hedgeFund != null;
        }

        /// <summary>
        /// Unlike the general check, this one also needs a MarketRiskProfile, so a hedge fund
        /// without one is excluded from the strategy element.
        /// </summary>
        static bool MapBHedgeFundStrategy0To1Billion(PrivateFund fund)
        {
            var hedgeFund = fund as HedgeFund;
            return hedgeFund != null && hedgeFund.MarketRiskProfile != null;
        }

        /// <summary>
        /// This one needs the investor-redemptions-and-liquidity profile, so a hedge fund can pass
        /// the general and strategy checks and still fail here.
        /// </summary>
        static bool MapBHedgeFundLiquidity0To1Billion(PrivateFund fund)
        {
            var hedgeFund = fund as HedgeFund;
            return hedgeFund != null && hedgeFund.InvestorRedemptionsAndLiquidityProfile != null;
        }
        // END: 2_B
        
        // START: 4_B
        /// <summary>
        /// Maps to element PFSection4ItemB29_Period1DayOrLess.
        /// </summary>
        static bool MapPrivateEquityFundFinancing0To1BillionPeriod1DayOrLess(LiquidityPeriodThresholdDecimalValue financingInPeriod)
        {
            // These seven period predicates share one pattern. The dictionary constant is the
            // receiver of Equals, so a null Period never causes a call on null, but
            // financingInPeriod itself must be non-null.
            return Dictionaries.LiquidityPeriodThreshold.Period1DayOrLess.Equals(financingInPeriod.Period);
        }

        /// <summary>
        /// Maps to element PFSection4ItemB29_Period2To7Days.
        /// </summary>
        static bool MapPrivateEquityFundFinancing0To1BillionPeriod2To7Days(LiquidityPeriodThresholdDecimalValue financingInPeriod)
        {
            // True only when the entry's Period equals the 2-to-7-day constant under that
            // constant's Equals.
            return Dictionaries.LiquidityPeriodThreshold.Period2To7Days.Equals(financingInPeriod.Period);
        }

        /// <summary>
        /// Maps to element PFSection4ItemB29_Period8To30Days.
        /// </summary>
        static bool MapPrivateEquityFundFinancing0To1BillionPeriod8To30Days(LiquidityPeriodThresholdDecimalValue financingInPeriod)
        {
            // Same comparison against the 8-to-30-day constant.
            return Dictionaries.LiquidityPeriodThreshold.Period8To30Days.Equals(financingInPeriod.Period);
        }

        /// <summary>
        /// Maps to element PFSection4ItemB29_Period31To90Days.
        /// </summary>
        static bool MapPrivateEquityFundFinancing0To1BillionPeriod31To90Days(LiquidityPeriodThresholdDecimalValue financingInPeriod)
        {
            // Same comparison against the 31-to-90-day constant.
            return Dictionaries.LiquidityPeriodThreshold.Period31To90Days.Equals(financingInPeriod.Period);
        }

        /// <summary>
        /// Maps to element PFSection4ItemB29_Period91To180Days.
        /// </summary>
        static bool MapPrivateEquityFundFinancing0To1BillionPeriod91To180Days(LiquidityPeriodThresholdDecimalValue financingInPeriod)
        {
            // Same comparison against the 91-to-180-day constant.
            return Dictionaries.LiquidityPeriodThreshold.Period91To180Days.Equals(financingInPeriod.Period);
        }

        /// <summary>
        /// Maps to element PFSection4ItemB29_Period181To365Days.
        /// </summary>
        static bool MapPrivateEquityFundFinancing0To1BillionPeriod181To365Days(LiquidityPeriodThresholdDecimalValue financingInPeriod)
        {
            // Same comparison against the 181-to-365-day constant.
            return Dictionaries.LiquidityPeriodThreshold.Period181To365Days.Equals(financingInPeriod.Period);
        }
        
        /// <summary>
        /// Maps to element PFSection4ItemB29_PeriodMoreThan365Days.
        /// </summary>
        static bool MapPrivateEquityFundFinancing0To1BillionPeriodMoreThan365Days(LiquidityPeriodThresholdDecimalValue financingInPeriod)
        {
            // Same comparison against the more-than-365-day constant.
            return Dictionaries.LiquidityPeriodThreshold.PeriodMoreThan365Days.Equals(financingInPeriod.Period);
        }

        /// <summary>
        /// `is` returns false for null, so a null fund is simply excluded. Any PrivateEquityFund,
        /// including derived types, passes.
        /// </summary>
        static bool MapPrivateEquityFund1To5Billion(PrivateFund fund)
        {
            return fund is PrivateEquityFund;
        }

        /// <summary>
        /// This test is identical to MapPrivateEquityFund1To5Billion, so any fund passes or fails
        /// both checks together.
        /// </summary>
        static bool MapPrivateEquityFund5PlusBillion(PrivateFund fund)
        {
            return fund is PrivateEquityFund;
        }

        static PFSection4ItemBPrivateEquityFinancingLoanType MapPFSection4ItemBPrivateEquityFinancingLoanType(
            PrivateEquityFinancingLoan loan)
        {
            // loan.Creditor is dereferenced for both the code and the other-name field, so it must
            // be non-null. The drawn and undrawn amounts are copied unchanged.
            return new PFSection4ItemBPrivateEquityFinancingLoanType
            {
                PersonCode = Utility.GetXmlEnumAttributeValueFromEnum<CreditorCounterpartyType>(loan.Creditor.FormPFId),
                PersonOtherName = loan.Creditor.OtherMajorFinancialInstitutionName,
                DrawnAmount = loan.DrawnAmount,
                UndrawnAmount = loan.UndrawnAmount
            };
        }

        static PFSection4ItemBPrivateEquityFinancingFinancialCompanyType MapPFSection4ItemBPrivateEquityFinancingFinancialCompanyType(
            PrivateEquityFinancingCompany company)
        {
            // When IsNullOrEmpty reports State as empty, StateCode becomes AA with
            // StateCodeSpecified false. Otherwise State.Code must exactly match a StateCodeType
            // member name; for example, "NY" needs a member named NY, or Enum.Parse throws
            // ArgumentException. Country parses ISO3Code the same way, and NAICS goes through the
            // utility instead. Neither has a Specified flag, so an empty country or industry is
            // written as AA.
            return new PFSection4ItemBPrivateEquityFinancingFinancialCompanyType
            {
                LegalName = company.LegalName,
                Street1Name = company.Street1Address,
                Street2Name = company.Street2Address,
                CityName = company.City,
                StateCode = 
                    DataModelDictionaryBase.IsNullOrEmpty(company.State) ? 
                        StateCodeType.AA : (StateCodeType)Enum.Parse(typeof(StateCodeType), company.State.Code),
                StateCodeSpecified = !DataModelDictionaryBase.IsNullOrEmpty(company.State),
                CountryCode = 
                    DataModelDictionaryBase.IsNullOrEmpty(company.Country) ? 
                        CountryCodeType.AA : (CountryCodeType)Enum.Parse(typeof(CountryCodeType), company.Country.ISO3Code),
                PostalCode = company.PostalCode,
                NAICSCode = 
                    DataModelDictionaryBase.IsNullOrEmpty(company.NAICIndustry) ? NAICSCodeType.AA : 
                    Utility.GetXmlEnumAttributeValueFromEnum<NAICSCodeType>(company.NAICIndustry.Code),
                LEI = company.LEI,
                PortfolioCompanyDebtEquityRatio = company.PortfolioCompanyDebtToEquityRatio,
                PortfolioCompanyGrossAssetValue = company.PortfolioCompanyGrossAssetValue,
                PortfolioCompanyGrossAssetValueInvestedPercent = company.PortfolioCompanyGrossAssetValueInvestedPercent,
                PortfolioCompanyBeneficiallyOwned = company.PortfolioCompanyBeneficiallyOwned
            };
        }

        static PFSection4ItemBPrivateEquityInvestmentIndustryType MapPFSection4ItemBPrivateEquityInvestmentIndustryType(
            InvestmentIndustries industry)
        {
            // This mapper has no empty check, unlike the company mapper, so
            // industry.NAICIndustryClassification must be non-null. The industry's Value is copied
            // as the investment percent.
            return new PFSection4ItemBPrivateEquityInvestmentIndustryType
            {
                NAICSCode = Utility.GetXmlEnumAttributeValueFromEnum<NAICSCodeType>(industry.NAICIndustryClassification.Code),
                NAICSInvestmentPercent = industry.Value
            };
        }

        /// <summary>
        /// The region predicates come in pairs: a plain method and an "015Billion" method. Each
        /// pair makes the same test, with the Region constant as the receiver, so the two report
        /// elements always select the same entries.
        /// </summary>
        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustryAfrica(InvestmentRegions region)
        {
            return Region.Africa.Equals(region.Region);
        }

        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustry015BillionAfrica(InvestmentRegions region)
        {
            return Region.Africa.Equals(region.Region);
        }

        /// <summary>
        /// True only for entries whose Region equals AsiaAndPacificNotMiddleEast, so Middle East
        /// entries fall to their own predicate below.
        /// </summary>
        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustryAsiaAndPacificNotMiddleEast(InvestmentRegions region)
        {
            return Region.AsiaAndPacificNotMiddleEast.Equals(region.Region);
        }

        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustry015BillionAsiaAndPacificNotMiddleEast(InvestmentRegions region)
        {
            return Region.AsiaAndPacificNotMiddleEast.Equals(region.Region);
        }

        /// <summary>
        /// The EEA and non-EEA European regions are separate constants, so an entry matches at most
        /// one of these two pairs unless the dictionary's Equals says otherwise.
        /// </summary>
        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustryEuropeEEA(InvestmentRegions region)
        {
            return Region.EuropeEEA.Equals(region.Region);
        }

        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustry015BillionEuropeEEA(InvestmentRegions region)
        {
            return Region.EuropeEEA.Equals(region.Region);
        }

        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustryEuropeNotEEA(InvestmentRegions region)
        {
            return Region.EuropeNotEEA.Equals(region.Region);
        }

        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustry015BillionEuropeNotEEA(InvestmentRegions region)
        {
            return Region.EuropeNotEEA.Equals(region.Region);
        }

        /// <summary>
        /// Same pattern for the MiddleEast constant.
        /// </summary>
        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustryMiddleEast(InvestmentRegions region)
        {
            return Region.MiddleEast.Equals(region.Region);
        }
        
        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustry015BillionMiddleEast(InvestmentRegions region)
        {
            return Region.MiddleEast.Equals(region.Region);
        }

        /// <summary>
        /// Same pattern for the NorthAmerica constant.
        /// </summary>
        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustryNorthAmerica(InvestmentRegions region)
        {
            return Region.NorthAmerica.Equals(region.Region);
        }

        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustry015BillionNorthAmerica(InvestmentRegions region)
        {
            return Region.NorthAmerica.Equals(region.Region);
        }

        /// <summary>
        /// Same pattern for the SouthAmerica constant.
        /// </summary>
        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustrySouthAmerica(InvestmentRegions region)
        {
            return Region.SouthAmerica.Equals(region.Region);
        }

        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustry015BillionSouthAmerica(InvestmentRegions region)
        {
            return Region.SouthAmerica.Equals(region.Region);
        }

        /// <summary>
        /// Supranational is compared the same way as the geographic regions and is kept apart from
        /// them by its own constant.
        /// </summary>
        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustrySupranational(InvestmentRegions region)
        {
            return Region.Supranational.Equals(region.Region);
        }

        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustry015BillionSupranational(InvestmentRegions region)
        {
            return Region.Supranational.Equals(region.Region);
        }

        /// <summary>
        /// The country predicates follow the region pattern. They compare the entry's Country with
        /// a Country dictionary constant, again in pairs that give identical results.
        /// </summary>
        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustryBrazil(InvestmentCountries country)
        {
            return Country.Brazil.Equals(country.Country);
        }

        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustry015BillionBrazil(InvestmentCountries country)
        {
            return Country.Brazil.Equals(country.Country);
        }

        /// <summary>
        /// Same pattern for the ChinaAndHongKong constant.
        /// </summary>
        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustryChinaAndHongKong(InvestmentCountries country)
        {
            return Country.ChinaAndHongKong.Equals(country.Country);
        }

        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustry015BillionChinaAndHongKong(InvestmentCountries country)
        {
            return Country.ChinaAndHongKong.Equals(country.Country);
        }

        /// <summary>
        /// Same pattern for the India constant.
        /// </summary>
        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustryIndia(InvestmentCountries country)
        {
            return Country.India.Equals(country.Country);
        }

        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustry015BillionIndia(InvestmentCountries country)
        {
            return Country.India.Equals(country.Country);
        }

        /// <summary>
        /// Same pattern for the Japan constant.
        /// </summary>
        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustryJapan(InvestmentCountries country)
        {
            return Country.Japan.Equals(country.Country);
        }

        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustry015BillionJapan(InvestmentCountries country)
        {
            return Country.Japan.Equals(country.Country);
        }

        /// <summary>
        /// The Russia methods compare against the RussianFederation constant, so entries are
        /// matched by that dictionary value rather than by the method name.
        /// </summary>
        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustryRussia(InvestmentCountries country)
        {
            return Country.RussianFederation.Equals(country.Country);
        }

        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustry015BillionRussia(InvestmentCountries country)
        {
            return Country.RussianFederation.Equals(country.Country);
        }

        /// <summary>
        /// The final pair tests against the UnitedStates constant. As with the other predicates, a
        /// null Country simply compares unequal through the constant's Equals call, while a null
        /// entry would throw.
        /// </summary>
        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustryUnitedStates(InvestmentCountries country)
        {
            return Country.UnitedStates.Equals(country.Country);
        }

        static bool MapPFSection4ItemBPrivateEquityInvestmentIndustry015BillionUnitedStates(InvestmentCountries country)
        {
            return Country.UnitedStates.Equals(country.Country);
        }
		// END: 4_B
    }
}
