/*
 * Copies two parts of a parsed Form PF XML filing into the filing data model. The first part is
 * the aggregate hedge fund turnover by asset class, the geographic exposure table and the
 * single-hedge-fund-advisor flag. The second part is the sub-asset-class exposures of each hedge
 * fund. Both static methods read only from the PFXMLFiling source and write into the same
 * DMO.FormPFFiling target, which is the only state they share. The second method works only on
 * hedge fund objects already in target.Funds, which it finds by FundID and extends, so Funds must
 * be filled before it is called. Each method returns without touching the target when its source
 * section is null.
 */
namespace Quavivex.Services.ReportDataModelTranslationServices {
    using DMO = Quavivex.DataModel;
    using DMO_DICT = Quavivex.DataModel.Dictionaries;
    using RDM = Quavivex.ReportDataModels;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using dao = Quavivex.DAO;
    using Quavivex.ReportDataModels.FormPF;
    using Quavivex.DataModel;
    using Quavivex.DataModel.Dictionaries;

    public partial class FormPFXMLDataTranslationService {

        /// <summary>
        /// Writes three target properties from section 2a item A and one from section 2b item B.
        /// Both arrays built here replace the target's arrays outright, so any earlier contents of
        /// AssetClassesAggregateHedgeFundTurnover and GeoAggregateHedgeFundExposures are discarded.
        /// </summary>
        private static void PopulateSection2AItemAHedgeFundAggregatedAssetsInvestment(PFXMLFiling source, DMO.FormPFFiling target) {
            // When item A is absent nothing is written, and the target keeps its previous values.
            // This includes IsSingleHedgeFundAdvisor further down, even though that flag is read
            // from separate 2b item B fields.
            if (source.PFSection2aItemAHedgeFundAggregatedAssetsInvestment == null) return;

            // Every read below goes through this one reference: thirty monthly turnover values
            // (ten asset classes times three months) and fourteen geographic percentages.
            var section2aItemAHedgeFundAggregatedAssetsInvestment = source.PFSection2aItemAHedgeFundAggregatedAssetsInvestment;

            #region AssetClassesAggregateHedgeFundTurnover

            // Ten turnover entries are added in a fixed order, listed equity first and futures
            // last. Each entry is added whether or not its months carry values, so the resulting
            // array has ten elements whenever this section exists.
            List<AssetClassTurnover> aggregat_hedgeFundTurnover_assetClassesAggregateHedgeFundTurnover = new List<AssetClassTurnover>();

            // MonthlyValue is filled by zero-based index: [0] takes Month1, [1] takes Month2 and
            // [2] takes Month3, so ListedEquityMonth3 lands at [2]. The source values are ulong?
            // and are passed to the indexer as they are, so a missing month arrives as null rather
            // than zero.
            var listedEquity_assetClassesAggregateHedgeFundTurnover = new MonthlyValue<ulong?>();
            listedEquity_assetClassesAggregateHedgeFundTurnover[0] = section2aItemAHedgeFundAggregatedAssetsInvestment.ListedEquityMonth1;
            listedEquity_assetClassesAggregateHedgeFundTurnover[1] = section2aItemAHedgeFundAggregatedAssetsInvestment.ListedEquityMonth2;
            listedEquity_assetClassesAggregateHedgeFundTurnover[2] = section2aItemAHedgeFundAggregatedAssetsInvestment.ListedEquityMonth3;

            // Each asset class gets its own new MonthlyValue instance, so no two entries share
            // month storage.
            aggregat_hedgeFundTurnover_assetClassesAggregateHedgeFundTurnover.Add(new AssetClassTurnover {
                AssetClass = AssetClass.ListedEquity,
                MonthlyTurnover = listedEquity_assetClassesAggregateHedgeFundTurnover
            });

            // Corporate bonds follow the same three-slot pattern as listed equity and become the
            // second entry.
            var corporateBonds_assetClassesAggregateHedgeFundTurnover = new MonthlyValue<ulong?>();
            corporateBonds_assetClassesAggregateHedgeFundTurnover[0] = section2aItemAHedgeFundAggregatedAssetsInvestment.CorporateBondsMonth1;
            corporateBonds_assetClassesAggregateHedgeFundTurnover[1] = section2aItemAHedgeFundAggregatedAssetsInvestment.CorporateBondsMonth2;
            corporateBonds_assetClassesAggregateHedgeFundTurnover[2] = section2aItemAHedgeFundAggregatedAssetsInvestment.CorporateBondsMonth3;

            aggregat_hedgeFundTurnover_assetClassesAggregateHedgeFundTurnover.Add(new AssetClassTurnover {
                AssetClass = AssetClass.CorporateBonds,
                MonthlyTurnover = corporateBonds_assetClassesAggregateHedgeFundTurnover
            });

            // Convertible bonds are kept as their own turnover entry, separate from the corporate
            // bonds entry above.
            var convertibleBonds_assetClassesAggregateHedgeFundTurnover = new MonthlyValue<ulong?>();
            convertibleBonds_assetClassesAggregateHedgeFundTurnover[0] = section2aItemAHedgeFundAggregatedAssetsInvestment.ConvertibleBondsMonth1;
            convertibleBonds_assetClassesAggregateHedgeFundTurnover[1] = section2aItemAHedgeFundAggregatedAssetsInvestment.ConvertibleBondsMonth2;
            convertibleBonds_assetClassesAggregateHedgeFundTurnover[2] = section2aItemAHedgeFundAggregatedAssetsInvestment.ConvertibleBondsMonth3;

            aggregat_hedgeFundTurnover_assetClassesAggregateHedgeFundTurnover.Add(new AssetClassTurnover {
                AssetClass = AssetClass.ConvertibleBonds,
                MonthlyTurnover = convertibleBonds_assetClassesAggregateHedgeFundTurnover
            });

            // The five sovereign sub-classes (US Treasury, agency, GSE, non-US G10 and other) each
            // become a separate turnover entry. None of them is summed into a single sovereign
            // figure.
            var sovereignBondsUSTreasury_assetClassesAggregateHedgeFundTurnover = new MonthlyValue<ulong?>();
            sovereignBondsUSTreasury_assetClassesAggregateHedgeFundTurnover[0] =
                section2aItemAHedgeFundAggregatedAssetsInvestment.SovereignBondsUSTreasuryMonth1;
            sovereignBondsUSTreasury_assetClassesAggregateHedgeFundTurnover[1] =
                section2aItemAHedgeFundAggregatedAssetsInvestment.SovereignBondsUSTreasuryMonth2;
            sovereignBondsUSTreasury_assetClassesAggregateHedgeFundTurnover[2] =
                section2aItemAHedgeFundAggregatedAssetsInvestment.SovereignBondsUSTreasuryMonth3;

            aggregat_hedgeFundTurnover_assetClassesAggregateHedgeFundTurnover.Add(new AssetClassTurnover {
                AssetClass = AssetClass.SovereignBondsUSTreasury,
                MonthlyTurnover = sovereignBondsUSTreasury_assetClassesAggregateHedgeFundTurnover
            });

            // Agency securities take the fifth slot in the turnover array, right after US
            // Treasuries.
            var sovereignBondsAgencySecurities_assetClassesAggregateHedgeFundTurnover = new MonthlyValue<ulong?>();
            sovereignBondsAgencySecurities_assetClassesAggregateHedgeFundTurnover[0] =
                section2aItemAHedgeFundAggregatedAssetsInvestment.SovereignBondsAgencySecuritiesMonth1;
            sovereignBondsAgencySecurities_assetClassesAggregateHedgeFundTurnover[1] =
                section2aItemAHedgeFundAggregatedAssetsInvestment.SovereignBondsAgencySecuritiesMonth2;
            sovereignBondsAgencySecurities_assetClassesAggregateHedgeFundTurnover[2] =
                section2aItemAHedgeFundAggregatedAssetsInvestment.SovereignBondsAgencySecuritiesMonth3;

            aggregat_hedgeFundTurnover_assetClassesAggregateHedgeFundTurnover.Add(new AssetClassTurnover {
                AssetClass = AssetClass.SovereignBondsAgencySecurities,
                MonthlyTurnover = sovereignBondsAgencySecurities_assetClassesAggregateHedgeFundTurnover
            });

            // GSE bonds take the sixth slot, again with months 1 to 3 at indices 0 to 2.
            var sovereignBondsGSEBonds_assetClassesAggregateHedgeFundTurnover = new MonthlyValue<ulong?>();
            sovereignBondsGSEBonds_assetClassesAggregateHedgeFundTurnover[0] =
                section2aItemAHedgeFundAggregatedAssetsInvestment.SovereignBondsGSEBondsMonth1;
            sovereignBondsGSEBonds_assetClassesAggregateHedgeFundTurnover[1] =
                section2aItemAHedgeFundAggregatedAssetsInvestment.SovereignBondsGSEBondsMonth2;
            sovereignBondsGSEBonds_assetClassesAggregateHedgeFundTurnover[2] =
                section2aItemAHedgeFundAggregatedAssetsInvestment.SovereignBondsGSEBondsMonth3;

            aggregat_hedgeFundTurnover_assetClassesAggregateHedgeFundTurnover.Add(new AssetClassTurnover {
                AssetClass = AssetClass.SovereignBondsGSEBonds,
                MonthlyTurnover = sovereignBondsGSEBonds_assetClassesAggregateHedgeFundTurnover
            });

            // The non-US G10 sovereign months fill the seventh entry.
            var sovereignBondsNonUSG10Countries_assetClassesAggregateHedgeFundTurnover = new MonthlyValue<ulong?>();
            sovereignBondsNonUSG10Countries_assetClassesAggregateHedgeFundTurnover[0] =
                section2aItemAHedgeFundAggregatedAssetsInvestment.SovereignBondsNonUSG10CountriesMonth1;
            sovereignBondsNonUSG10Countries_assetClassesAggregateHedgeFundTurnover[1] =
                section2aItemAHedgeFundAggregatedAssetsInvestment.SovereignBondsNonUSG10CountriesMonth2;
            sovereignBondsNonUSG10Countries_assetClassesAggregateHedgeFundTurnover[2] =
                section2aItemAHedgeFundAggregatedAssetsInvestment.SovereignBondsNonUSG10CountriesMonth3;

            aggregat_hedgeFundTurnover_assetClassesAggregateHedgeFundTurnover.Add(new AssetClassTurnover {
                AssetClass = AssetClass.SovereignBondsNonUSG10Countries,
                MonthlyTurnover = sovereignBondsNonUSG10Countries_assetClassesAggregateHedgeFundTurnover
            });

            // The "other" sovereign bucket closes the sovereign group as the eighth entry.
            var sovereignBondsOther_assetClassesAggregateHedgeFundTurnover = new MonthlyValue<ulong?>();
            sovereignBondsOther_assetClassesAggregateHedgeFundTurnover[0] = section2aItemAHedgeFundAggregatedAssetsInvestment.SovereignBondsOtherMonth1;
            sovereignBondsOther_assetClassesAggregateHedgeFundTurnover[1] = section2aItemAHedgeFundAggregatedAssetsInvestment.SovereignBondsOtherMonth2;
            sovereignBondsOther_assetClassesAggregateHedgeFundTurnover[2] = section2aItemAHedgeFundAggregatedAssetsInvestment.SovereignBondsOtherMonth3;

            aggregat_hedgeFundTurnover_assetClassesAggregateHedgeFundTurnover.Add(new AssetClassTurnover {
                AssetClass = AssetClass.SovereignBondsOther,
                MonthlyTurnover = sovereignBondsOther_assetClassesAggregateHedgeFundTurnover
            });

            // The local is named municipalBonds, but it reads the MunicipalBondsUSStateLocal
            // fields and tags the entry as AssetClass.MunicipalBondsUSStateLocal.
            var municipalBonds_assetClassesAggregateHedgeFundTurnover = new MonthlyValue<ulong?>();
            municipalBonds_assetClassesAggregateHedgeFundTurnover[0] = section2aItemAHedgeFundAggregatedAssetsInvestment.MunicipalBondsUSStateLocalMonth1;
            municipalBonds_assetClassesAggregateHedgeFundTurnover[1] = section2aItemAHedgeFundAggregatedAssetsInvestment.MunicipalBondsUSStateLocalMonth2;
            municipalBonds_assetClassesAggregateHedgeFundTurnover[2] = section2aItemAHedgeFundAggregatedAssetsInvestment.MunicipalBondsUSStateLocalMonth3;

            aggregat_hedgeFundTurnover_assetClassesAggregateHedgeFundTurnover.Add(new AssetClassTurnover {
                AssetClass = AssetClass.MunicipalBondsUSStateLocal,
                MonthlyTurnover = municipalBonds_assetClassesAggregateHedgeFundTurnover
            });

            // Futures are the tenth and last turnover entry.
            var futures_assetClassesAggregateHedgeFundTurnover = new MonthlyValue<ulong?>();
            futures_assetClassesAggregateHedgeFundTurnover[0] = section2aItemAHedgeFundAggregatedAssetsInvestment.FuturesMonth1;
            futures_assetClassesAggregateHedgeFundTurnover[1] = section2aItemAHedgeFundAggregatedAssetsInvestment.FuturesMonth2;
            futures_assetClassesAggregateHedgeFundTurnover[2] = section2aItemAHedgeFundAggregatedAssetsInvestment.FuturesMonth3;

            aggregat_hedgeFundTurnover_assetClassesAggregateHedgeFundTurnover.Add(new AssetClassTurnover {
                AssetClass = AssetClass.Futures,
                MonthlyTurnover = futures_assetClassesAggregateHedgeFundTurnover
            });

            // ToArray copies the list into a new array, so the target's array keeps the order of
            // the Add calls above: listed equity at [0] and futures at [9].
            target.AssetClassesAggregateHedgeFundTurnover = aggregat_hedgeFundTurnover_assetClassesAggregateHedgeFundTurnover.ToArray();

            #endregion

            #region GeoAggregateHedgeFundExposures

            // Fourteen geographic entries go into one array, eight regions followed by six
            // countries. Each entry assigns exactly one of Region or Country and leaves the other
            // unassigned, so both kinds share the array and differ only in which property was set.
            List<GeoExposure> section_2A_item_A_geoAggregateHedgeFundExposures = new List<GeoExposure>();

            // regions
            section_2A_item_A_geoAggregateHedgeFundExposures.Add(new GeoExposure {
                Region = Region.Africa,
                PercentNAV = section2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInAfrica
            });

            // The source field PercentNAVInAsiaPacific is stored under
            // Region.AsiaAndPacificNotMiddleEast. The Middle East gets its own entry further down.
            section_2A_item_A_geoAggregateHedgeFundExposures.Add(new GeoExposure {
                Region = Region.AsiaAndPacificNotMiddleEast,
                PercentNAV = section2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInAsiaPacific
            });

            // Europe is split in two: this entry takes the EEA percentage, and the next one takes
            // the non-EEA percentage.
            section_2A_item_A_geoAggregateHedgeFundExposures.Add(new GeoExposure {
                Region = Region.EuropeEEA,
                PercentNAV = section2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInEuropeEEA
            });

            // Europe outside the EEA is copied from PercentNAVInEuropeNonEEA.
            section_2A_item_A_geoAggregateHedgeFundExposures.Add(new GeoExposure {
                Region = Region.EuropeNotEEA,
                PercentNAV = section2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInEuropeNonEEA
            });

            // The Middle East figure is copied independently of the Asia-Pacific entry above.
            section_2A_item_A_geoAggregateHedgeFundExposures.Add(new GeoExposure {
                Region = Region.MiddleEast,
                PercentNAV = section2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInMiddleEast
            });

            // The North America percentage is copied as given. No check here relates it to the
            // United States country entry later in the array.
            section_2A_item_A_geoAggregateHedgeFundExposures.Add(new GeoExposure {
                Region = Region.NorthAmerica,
                PercentNAV = section2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInNorthAmerica
            });

            // South America is the seventh region entry.
            section_2A_item_A_geoAggregateHedgeFundExposures.Add(new GeoExposure {
                Region = Region.SouthAmerica,
                PercentNAV = section2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInSouthAmerica
            });

            // Supranational is the last region entry. The country entries start after it.
            section_2A_item_A_geoAggregateHedgeFundExposures.Add(new GeoExposure {
                Region = Region.Supranational,
                PercentNAV = section2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInSupranational
            });

            // countries
            section_2A_item_A_geoAggregateHedgeFundExposures.Add(new GeoExposure {
                Country = Country.Brazil,
                PercentNAV = section2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInBrazil
            });

            // The single source figure PercentNAVInChina is stored under the combined member
            // Country.ChinaAndHongKong.
            section_2A_item_A_geoAggregateHedgeFundExposures.Add(new GeoExposure {
                Country = Country.ChinaAndHongKong,
                PercentNAV = section2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInChina
            });

            // India's percentage is copied unchanged, like every other PercentNAV here. No sum or
            // range check is applied across the fourteen entries.
            section_2A_item_A_geoAggregateHedgeFundExposures.Add(new GeoExposure {
                Country = Country.India,
                PercentNAV = section2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInIndia
            });

            // Japan is the fourth country entry.
            section_2A_item_A_geoAggregateHedgeFundExposures.Add(new GeoExposure {
                Country = Country.Japan,
                PercentNAV = section2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInJapan
            });

            // The source field PercentNAVInRussia maps to Country.RussianFederation.
            section_2A_item_A_geoAggregateHedgeFundExposures.Add(new GeoExposure {
                Country = Country.RussianFederation,
                PercentNAV = section2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInRussia
            });

            // The United States is the last of the six country entries, so it sits at index 13 of
            // the resulting array.
            section_2A_item_A_geoAggregateHedgeFundExposures.Add(new GeoExposure {
                Country = Country.UnitedStates,
                PercentNAV = section2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInUS
            });

            // This replaces the target's geographic array with a new one holding the fourteen
            // entries in the order they were added.
            target.GeoAggregateHedgeFundExposures = section_2A_item_A_geoAggregateHedgeFundExposures.ToArray();
            // The Specified flag records whether the value was present. When it is false the
            // target gets null; otherwise it gets the AdviseSingleHedgeFund value, so "absent" and
            // "false" stay distinct. The (bool?) cast on null gives the conditional expression a
            // nullable type.
            target.IsSingleHedgeFundAdvisor = source.PFSection2bItemBAdviseSingleHedgeFundSpecified == false
                                                  ? (bool?)null
                                                  : source.PFSection2bItemBAdviseSingleHedgeFund;

            #endregion
        }

        /// <summary>
        /// For each hedge fund that has a matching part 1 entry by FundID, it marks the fund as
        /// qualifying and appends that fund's sub-asset-class exposures, with a separate measure
        /// entry for each bond sub-class.
        /// </summary>
        private static void PopulateSection2BItemBHedgeFundsExposureTradingPart1(PFXMLFiling source, DMO.FormPFFiling target) {

            // Both the part 1 list and the Funds collection must be non-null. Funds are never
            // created here; only existing hedge fund objects are updated.
            if (source.PFSection2bItemBHedgeFundsExposureTradingPart1 == null || target.Funds == null)
                return;

            #region SubAssetClassIndividualHedgeFundExposures

            // Declared outside the loop but reassigned for every fund. A fund with no match
            // continues before reaching any use of it.
            RDM.FormPF.PFSection2bItemBHedgeFundExposureTradingPart1Type sec2BItemBHedgeFundsExposureTradingPart1;
            // A new list is assigned for each matched fund, so exposures from one fund never carry
            // over into the next.
            List<SubAssetClassExposure> section2bItemB_subAssetClassIndividualHedgeFundExposures;

            // set IsQualifying = TRUE to each Hedge Fund listed in part 1
            foreach (DMO.HedgeFund hedgeFund in target.Funds.Where(f => f is DMO.HedgeFund)) {
                // Matching calls FundID.Equals on each part 1 entry against the hedge fund's
                // FundID. If several part 1 entries share an ID, only the first is used. Part 1
                // entries whose ID matches no hedge fund in Funds are never read, and funds that
                // are not HedgeFund are filtered out before this lookup.
                sec2BItemBHedgeFundsExposureTradingPart1 =
                    source.PFSection2bItemBHedgeFundsExposureTradingPart1.FirstOrDefault(h => h.FundID.Equals(hedgeFund.FundID));

                // A fund without a part 1 entry keeps its existing IsQualifying value. This method
                // only ever sets the flag to true, never to false.
                if (sec2BItemBHedgeFundsExposureTradingPart1 == null) continue;
                // The flag is set before any exposure is built, so a matched fund counts as
                // qualifying even when every exposure below comes back null and nothing is
                // appended.
                hedgeFund.IsQualifying = true;

                // The list is filled in a fixed order: eight equity and equity-derivative entries,
                // then each of the eight bond sub-classes as a value entry followed by its measure
                // entry. That gives twenty-four slots before nulls are removed.
                section2bItemB_subAssetClassIndividualHedgeFundExposures = new List<SubAssetClassExposure>();
                // Each GetSubAssetClass result is added without inspection. Any null it returns is
                // dropped by the filter at the end of the loop body.
                section2bItemB_subAssetClassIndividualHedgeFundExposures.Add(
                    GetSubAssetClass(AssetClass.ListedEquityIssuedByFinancialInstitutions,
                        sec2BItemBHedgeFundsExposureTradingPart1.ListedEquityIssuedByFinancialInstitutions));

                // Listed equity is split into financial-institution issuers, above, and all other
                // listed equity, here.
                section2bItemB_subAssetClassIndividualHedgeFundExposures.Add(
                    GetSubAssetClass(AssetClass.ListedEquityOtherListedEquity,
                        sec2BItemBHedgeFundsExposureTradingPart1.ListedEquityOtherListedEquity));

                // Unlisted equity is split in the same two ways as listed equity.
                section2bItemB_subAssetClassIndividualHedgeFundExposures.Add(
                    GetSubAssetClass(AssetClass.UnlistedEquityIssuedByFinancialInstitutions,
                        sec2BItemBHedgeFundsExposureTradingPart1.UnlistedEquityIssuedByFinancialInstitutions));

                section2bItemB_subAssetClassIndividualHedgeFundExposures.Add(
                    GetSubAssetClass(AssetClass.UnlistedEquityOtherUnlistedEquity,
                        sec2BItemBHedgeFundsExposureTradingPart1.UnlistedEquityOtherUnlistedEquity));

                // The derivative sub-classes follow the equity ones, again split by financial
                // institutions versus other.
                section2bItemB_subAssetClassIndividualHedgeFundExposures.Add(
                    GetSubAssetClass(AssetClass.ListedEquityDerivativesRelatedToFinancialInstitutions,
                        sec2BItemBHedgeFundsExposureTradingPart1.ListedEquityDerivativesRelatedToFinancialInstitutions));

                section2bItemB_subAssetClassIndividualHedgeFundExposures.Add(
                    GetSubAssetClass(AssetClass.ListedEquityDerivativesOtherListedEquityDerivatives,
                        sec2BItemBHedgeFundsExposureTradingPart1.ListedEquityDerivativesOtherListedEquityDerivatives));

                // The enum member is named UnlistedEquityDerivatives…, but the source property is
                // named DerivativeExposuresToUnlistedEquities…. This line is where the two are
                // paired.
                section2bItemB_subAssetClassIndividualHedgeFundExposures.Add(
                    GetSubAssetClass(AssetClass.UnlistedEquityDerivativesRelatedToFinancialInstitutions,
                        sec2BItemBHedgeFundsExposureTradingPart1.DerivativeExposuresToUnlistedEquitiesRelatedToFinancialInstitutions));

                // The "other" variant pairs the same way, with differing names on the two sides.
                section2bItemB_subAssetClassIndividualHedgeFundExposures.Add(
                    GetSubAssetClass(AssetClass.UnlistedEquityDerivativesOtherUnlistedEquityDerivatives,
                        sec2BItemBHedgeFundsExposureTradingPart1.DerivativeExposuresToUnlistedEquitiesOtherDerivativeExposuresToUnlistedEquities));

                // Bond sub-classes start here. Each one is split by issuer (financial institution
                // or not) and by grade (investment or non-investment).
                section2bItemB_subAssetClassIndividualHedgeFundExposures.Add(
                    GetSubAssetClass(AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade,
                        sec2BItemBHedgeFundsExposureTradingPart1.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade));

                // The measure entry reuses the AssetClass of the value entry just above it, so one
                // enum value contributes up to two entries. Within this method the two are told
                // apart only by being built by GetSubAssetClassMeasure instead of
                // GetSubAssetClass.
                section2bItemB_subAssetClassIndividualHedgeFundExposures.Add(
                    GetSubAssetClassMeasure(AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade,
                        sec2BItemBHedgeFundsExposureTradingPart1
                            .CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGradeMeasure));

                // The non-investment-grade variant follows the same value-then-measure pairing as
                // the investment-grade one.
                section2bItemB_subAssetClassIndividualHedgeFundExposures.Add(
                    GetSubAssetClass(AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade,
                        sec2BItemBHedgeFundsExposureTradingPart1.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade));

                section2bItemB_subAssetClassIndividualHedgeFundExposures.Add(
                    GetSubAssetClassMeasure(AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade,
                        sec2BItemBHedgeFundsExposureTradingPart1
                            .CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGradeMeasure));

                // Corporate bonds not issued by financial institutions repeat the same two grades,
                // each with its own measure entry.
                section2bItemB_subAssetClassIndividualHedgeFundExposures.Add(
                    GetSubAssetClass(AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade,
                        sec2BItemBHedgeFundsExposureTradingPart1.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade));

                section2bItemB_subAssetClassIndividualHedgeFundExposures.Add(
                    GetSubAssetClassMeasure(AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade,
                        sec2BItemBHedgeFundsExposureTradingPart1
                            .CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGradeMeasure));

                section2bItemB_subAssetClassIndividualHedgeFundExposures.Add(
                    GetSubAssetClass(AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade,
                        sec2BItemBHedgeFundsExposureTradingPart1.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade));

                // This measure entry completes the four corporate bond pairs, which occupy slots 8
                // through 15 of the list.
                section2bItemB_subAssetClassIndividualHedgeFundExposures.Add(
                    GetSubAssetClassMeasure(AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade,
                        sec2BItemBHedgeFundsExposureTradingPart1
                            .CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGradeMeasure));

                // Convertible bonds follow with four more value-and-measure pairs, split the same
                // way by issuer and grade.
                section2bItemB_subAssetClassIndividualHedgeFundExposures.Add(
                    GetSubAssetClass(AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade,
                        sec2BItemBHedgeFundsExposureTradingPart1.ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade));

                section2bItemB_subAssetClassIndividualHedgeFundExposures.Add(
                    GetSubAssetClassMeasure(AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade,
                        sec2BItemBHedgeFundsExposureTradingPart1.ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGradeMeasure));

                section2bItemB_subAssetClassIndividualHedgeFundExposures.Add(
                    GetSubAssetClass(AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade,
                        sec2BItemBHedgeFundsExposureTradingPart1.ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade));

                // The measure for non-investment-grade convertibles from financial institutions is
                // taken from its own source property, separate from the value above.
                section2bItemB_subAssetClassIndividualHedgeFundExposures.Add(
                    GetSubAssetClassMeasure(AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade,
                        sec2BItemBHedgeFundsExposureTradingPart1.ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGradeMeasure));

                section2bItemB_subAssetClassIndividualHedgeFundExposures.Add(
                    GetSubAssetClass(AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade,
                        sec2BItemBHedgeFundsExposureTradingPart1.ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade));

                // Slots 20 and 21 hold the investment-grade convertibles not issued by financial
                // institutions.
                section2bItemB_subAssetClassIndividualHedgeFundExposures.Add(
                    GetSubAssetClassMeasure(AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade,
                        sec2BItemBHedgeFundsExposureTradingPart1.ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGradeMeasure));

                section2bItemB_subAssetClassIndividualHedgeFundExposures.Add(
                    GetSubAssetClass(AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade,
                        sec2BItemBHedgeFundsExposureTradingPart1.ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade));

                // This last measure entry fills slot 23, the final one before filtering.
                section2bItemB_subAssetClassIndividualHedgeFundExposures.Add(
                    GetSubAssetClassMeasure(AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade,
                        sec2BItemBHedgeFundsExposureTradingPart1.ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGradeMeasure));

                // This branch runs only when at least one of the twenty-four entries is non-null.
                // Otherwise SubAssetClassIndividualHedgeFundExposures is left as it was, not
                // replaced with an empty array.
                if (section2bItemB_subAssetClassIndividualHedgeFundExposures.Any(x => x != null)) {
                    // The fund's current exposures and the non-null new entries, still in build
                    // order, are passed to Append, and the result replaces the property. Calling
                    // the method again would pass this section's entries to Append a second time,
                    // along with whatever the first call left on the fund.
                    hedgeFund.SubAssetClassIndividualHedgeFundExposures = Append(
                        hedgeFund.SubAssetClassIndividualHedgeFundExposures,
                        section2bItemB_subAssetClassIndividualHedgeFundExposures.Where(x => x != null).ToArray());
                }
            }

            #endregion
        }
    }
}
