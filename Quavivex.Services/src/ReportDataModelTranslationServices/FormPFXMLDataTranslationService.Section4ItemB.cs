/*
 * Copies the private equity financing answers from a parsed XML filing into the private equity
 * funds already present in a Form PF data model, pairing each fund with its source record by
 * FundID. For each matched fund it copies scalar values and builds arrays of loans, portfolio
 * companies, industries, regions and countries. Codes are resolved against shared lookup lists
 * such as MajorFinancialInstitution, USState, Country and NAICIndustryClassification. The method
 * only fills funds that exist, so target.Funds must be populated first. A small generic helper
 * joins two arrays while tolerating null input.
 */
using System;
using System.Collections.Generic;
using System.Linq;

// *** Required to generate report datamodel objects.
// *** Required for accessing report data model classes.
using Quavivex.ReportDataModels.FormPF;
// *** Required to export report
using Quavivex.ReportDataModels;
using Quavivex.DataMappers;
// *** Required to populate datamodel for equity.
using Quavivex.DataModel.Dictionaries;
// *** Required to populate datamodel for equity and dictionary identification.
using Quavivex.DataModel;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    /// <summary>
    /// Class is created to transform xml model to datamodel model for Form PF
    /// </summary>
    public partial class FormPFXMLDataTranslationService
    {
        private static void PopulateSection4ItemBPrivateEquityFinancings(PFXMLFiling source, FormPFFiling target)
        {
            // With no source section or no target funds there is nothing to pair, so the target is
            // left as it was.
            if (source.PFSection4ItemBPrivateEquityFinancings == null || target.Funds == null)
                return;

            // The type filter lets the foreach cast to PrivateEquityFund succeed; funds of other
            // types are skipped.
            foreach (PrivateEquityFund fund in target.Funds.Where(f => f is PrivateEquityFund))
            {
                // The flag is set for every private equity fund, even one without a matching
                // source record. FirmInfo is used without a null check, so it must exist whenever
                // such a fund does.
                target.FirmInfo.IsLargePrivateEquityAdvisor = true;
                // Only the first record with this FundID is used, so duplicate records are
                // ignored. A fund with no record keeps its existing values.
                PFSection4ItemBPrivateEquityFinancingType privateEquityFinancing = source.PFSection4ItemBPrivateEquityFinancings.FirstOrDefault(x => x.FundID == fund.FundID);
                if (privateEquityFinancing != null)
                {
                    fund.IsObligatedToPortfolioCompany = privateEquityFinancing.IsObligatedToPortfolioCompany;
                    // When the XML Specified flag is false, the value becomes null rather than 0,
                    // so an omitted value stays distinct from a reported zero.
                    fund.ObligatedTotalValue = privateEquityFinancing.ObligatedTotalValueSpecified ? (ulong?)privateEquityFinancing.ObligatedTotalValue : null;
                    fund.PortfolioCompanyDebtToEquityRatioAverage = privateEquityFinancing.PortfolioCompanyDebtEquityRatioAverage;
                    fund.PortfolioCompanyDebtToEquityRatioHighest = privateEquityFinancing.PortfolioCompanyDebtEquityRatioHighest;
                    fund.PortfolioCompanyDebtToEquityRatioLowest = privateEquityFinancing.PortfolioCompanyDebtEquityRatioLowest;
                    fund.PortfolioCompanyAggregateGrossAssetValue = privateEquityFinancing.PortfolioCompanyAggregateGrossAssetValue;
                    fund.PortfolioCompanyAggregateBorrowingsCurrent = privateEquityFinancing.PortfolioCompanyAggregateBorrowingsCurrent;
                    fund.PortfolioCompanyAggregateBorrowingsLongTerm = privateEquityFinancing.PortfolioCompanyAggregateBorrowingsLongTerm;
                    fund.PortfolioCompanyAggregateBorrowingsPIKPercent = privateEquityFinancing.PortfolioCompanyAggregateBorrowingsPIKPercent;
                    fund.PortfolioCompanyHadDefaultFlag = privateEquityFinancing.PortfolioCompanyDefaultFlag;
                    fund.PortfolioCompanyHasBridgeLoans = privateEquityFinancing.PortfolioCompanyHasBridgeLoans;
                    // A missing loan list stays null rather than becoming an empty array. Each
                    // loan's creditor is resolved by turning its person code into a Form PF id.
                    fund.FinancingLoans = privateEquityFinancing.FinancingLoans != null ? privateEquityFinancing.FinancingLoans.Select(x => new PrivateEquityFinancingLoan()
                    {
                        DrawnAmount = x.DrawnAmount,
                        UndrawnAmount = x.UndrawnAmount,
                        Creditor = new Func<MajorFinancialInstitution>(() =>
                        {
                            // The loan gets its own copy of the entry from the shared
                            // AllInstitutionsWithNA list, carrying its other name, so the shared
                            // entry is left unchanged. An unmatched person code gives a null
                            // creditor.
                            var creditor = MajorFinancialInstitution.AllInstitutionsWithNA.FirstOrDefault(c => c.FormPFId == x.PersonCode.GetEnumAttribute<CreditorCounterpartyType>());
                            if (creditor == null)
                                return null;
                            return creditor.CopyWithOtherName(x.PersonOtherName);
                        }).Invoke()
                    }).ToArray() : null;
                    fund.DoesControlFinancialIndustryPortfolioCompanies = privateEquityFinancing.PortfolioCompanyFinancialIndustryFlag;
                    // For each company, State is looked up only when StateCodeSpecified is set.
                    // Country is matched by comparing the enum's string form with ISO3Code. NAIC
                    // is resolved only when the code is not the enum default. Any code with no
                    // match in its list yields null.
                    fund.FinancingCompanies = privateEquityFinancing.FinancingCompanies != null ? privateEquityFinancing.FinancingCompanies.Select(x => new PrivateEquityFinancingCompany()
                    {
                        LegalName = x.LegalName,
                        Street1Address = x.Street1Name,
                        Street2Address = x.Street2Name,
                        City = x.CityName,
                        State = x.StateCodeSpecified ? USState.States.FirstOrDefault(state => state.Code == x.StateCode.ToString()) : null,
                        Country = Country.FormPFAllCountries.FirstOrDefault(c => c.ISO3Code == x.CountryCode.ToString()),
                        PostalCode = x.PostalCode,
                        NAICIndustry = x.NAICSCode != default(NAICSCodeType) ? NAICIndustryClassification.NAICItemsWithNA.FirstOrDefault(i => i.Code == x.NAICSCode.GetEnumAttribute<NAICSCodeType>()) : null,
                        LEI = x.LEI,
                        PortfolioCompanyDebtToEquityRatio = x.PortfolioCompanyDebtEquityRatio,
                        PortfolioCompanyGrossAssetValue = x.PortfolioCompanyGrossAssetValue,
                        PortfolioCompanyGrossAssetValueInvestedPercent = x.PortfolioCompanyGrossAssetValueInvestedPercent,
                        PortfolioCompanyBeneficiallyOwned = x.PortfolioCompanyBeneficiallyOwned
                    }).ToArray() : null;
                    // Unlike the company mapping, this skips the default-code check, so an
                    // unmatched NAICS code gives an entry with a null classification and the
                    // percentage kept.
                    fund.InvestmentIndustries = privateEquityFinancing.InvestmentIndustries != null ? privateEquityFinancing.InvestmentIndustries.Select(x => new InvestmentIndustries()
                    {
                        NAICIndustryClassification = NAICIndustryClassification.NAICItemsWithNA.FirstOrDefault(i => i.Code == x.NAICSCode.GetEnumAttribute<NAICSCodeType>()),
                        Value = x.NAICSInvestmentPercent
                    }).ToArray() : null;
                    // The eight regional NAV percentages are keyed by Region so they can be turned
                    // into entries in a single pass.
                    Dictionary<Region, byte> regions = new Dictionary<Region, byte>()
                    {
                        {Region.Africa, privateEquityFinancing.PercentNAVInAfrica}, {Region.AsiaAndPacificNotMiddleEast, privateEquityFinancing.PercentNAVInAsiaPacific}, {Region.EuropeEEA, privateEquityFinancing.PercentNAVInEuropeEEA},
                        {Region.EuropeNotEEA, privateEquityFinancing.PercentNAVInEuropeNonEEA}, {Region.MiddleEast, privateEquityFinancing.PercentNAVInMiddleEast}, {Region.NorthAmerica, privateEquityFinancing.PercentNAVInNorthAmerica},
                        {Region.SouthAmerica, privateEquityFinancing.PercentNAVInSouthAmerica}, {Region.Supranational, privateEquityFinancing.PercentNAVInSupranational}
                    };
                    // If all eight percentages are zero, the result is null. Otherwise all eight
                    // are kept, zeros included: NorthAmerica 100 with the rest 0 gives eight
                    // entries, seven of them 0.
                    fund.InvestmentRegions = regions.Values.Any(x => x != 0)
                        ? regions.Select(x => new InvestmentRegions() { Region = x.Key, Value = x.Value }).ToArray()
                        : null;
                    regions = null;
                    Dictionary<Country, byte> countries = new Dictionary<Country, byte>()
                    {
                        {Country.Brazil, privateEquityFinancing.PercentNAVInBrazil}, {Country.ChinaAndHongKong, privateEquityFinancing.PercentNAVInChina}, {Country.India, privateEquityFinancing.PercentNAVInIndia},
                        {Country.Japan, privateEquityFinancing.PercentNAVInJapan}, {Country.RussianFederation, privateEquityFinancing.PercentNAVInRussia}, {Country.UnitedStates, privateEquityFinancing.PercentNAVInUS}
                    };
                    // The same rule applies to the six countries: null when all are zero,
                    // otherwise one entry per country, e.g. US 60 and China 40 gives six entries
                    // with four zeros.
                    fund.InvestmentCountries = countries.Values.Any(x => x != 0)
                        ? countries.Select(x => new InvestmentCountries() { Country = x.Key, Value = x.Value }).ToArray()
                        : null;
                    // The Specified flag is applied as for ObligatedTotalValue, giving null when
                    // the invested amount was omitted.
                    fund.PortfolioCompanyInvestedAmount = privateEquityFinancing.PortfolioCompanyInvestedAmountSpecified ? (long?)privateEquityFinancing.PortfolioCompanyInvestedAmount : null;


                }
            }
        }

        /// <summary>
        /// Returns the original array instance, even when it is null, when range is null or empty.
        /// Otherwise it builds a new array: [a, b] with [c] gives [a, b, c], and null with [c]
        /// gives [c].
        /// </summary>
        private static T[] Append<T>(T[] array, T[] range)
        {
            if (range == null || !range.Any())
                return array;
            var list = array == null ? new List<T>() : array.ToList();
            list.AddRange(range);
            array = list.ToArray();

            return array;
        }
    }
}
