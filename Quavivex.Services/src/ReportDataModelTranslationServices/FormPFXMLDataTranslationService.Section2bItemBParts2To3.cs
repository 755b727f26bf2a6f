/*
 * Copies the Form PF section 2.b Item B Part 2 and Part 3 exposure rows from the XML source model
 * onto the matching hedge funds of the target filing. Each method walks the target's hedge funds,
 * finds the first source row whose FundID equals the fund's, and marks that fund qualifying. It
 * then turns the row's fields into a list of sub-asset-class exposures using GetSubAssetClass and
 * GetSubAssetClassMeasure. Null results are discarded, and the rest are passed through Append onto
 * the fund's SubAssetClassIndividualHedgeFundExposures. Both methods write to that same property,
 * so what it holds after both run depends on Append and on the order the caller invokes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.ReportDataModels;
using Quavivex.ReportDataModels.FormPF;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public partial class FormPFXMLDataTranslationService
    {
        /// <summary>
        /// Handles Part 2: sovereign, municipal, loan, repo and structured-product exposures. Each
        /// asset class produces a value entry and a measure entry, except StructuredProductsOther,
        /// which has only a value entry.
        /// </summary>
        private static void PopulateSection2BItemBHedgeFundsExposureTradingPart2(PFXMLFiling source, FormPFFiling target)
        {
            // With no Part 2 rows in the source, the filing is left untouched, including every
            // fund's IsQualifying flag.
            if (source.PFSection2bItemBHedgeFundsExposureTradingPart2 == null) return;
            // Holds the source row matched to the current fund. It is reassigned on every
            // iteration, so a stale row from an earlier fund is never reused.
            PFSection2bItemBHedgeFundExposureTradingPart2Type a;
            List<SubAssetClassExposure> SubAssetClassIndividualHedgeFundExposureslist;
            // Only HedgeFund instances in target.Funds are visited. Other fund types never receive
            // Part 2 exposures.
            foreach (HedgeFund hedgeFund in target.Funds.Where(f => f is HedgeFund))
            {
                // FirstOrDefault takes the first row with an equal FundID. Any later rows with the
                // same FundID are ignored, and a fund with no matching row gets null here.
                a = source.PFSection2bItemBHedgeFundsExposureTradingPart2.FirstOrDefault(h => h.FundID.Equals(hedgeFund.FundID));

                // A fund without a matching row keeps its existing IsQualifying value and
                // exposures. Nothing is reset to false or cleared.
                if (a != null)
                {
                    // Only a fund with a matching source row is marked qualifying.
                    hedgeFund.IsQualifying = true;

                    // A fresh list per fund keeps one fund's entries from leaking into the next
                    // fund's exposures.
                    SubAssetClassIndividualHedgeFundExposureslist = new List<SubAssetClassExposure>();

                    ///Sub Asset Class Section 2.b.Part-2
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.SovereignBondsUSTreasury, a.SovereignBondsUSTreasurySecurities));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClassMeasure(AssetClass.SovereignBondsUSTreasury, a.SovereignBondsUSTreasurySecuritiesMeasure));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.SovereignBondsAgencySecurities, a.SovereignBondsAgencySecurities));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClassMeasure(AssetClass.SovereignBondsAgencySecurities, a.SovereignBondsAgencySecuritiesMeasure));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.SovereignBondsGSEBonds, a.SovereignBondsGSEBonds));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClassMeasure(AssetClass.SovereignBondsGSEBonds, a.SovereignBondsGSEBondsMeasure));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.SovereignBondsNonUSG10Countries, a.SovereignBondsNonUSG10Countries));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClassMeasure(AssetClass.SovereignBondsNonUSG10Countries, a.SovereignBondsNonUSG10CountriesMeasure));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.SovereignBondsOther, a.SovereignBondsOther));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClassMeasure(AssetClass.SovereignBondsOther, a.SovereignBondsOtherMeasure));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.MunicipalBondsUSStateLocal, a.MunicipalBondsUSStateLocal));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClassMeasure(AssetClass.MunicipalBondsUSStateLocal, a.MunicipalBondsUSStateLocalMeasure));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.LoansLeveraged, a.LoansLeveraged));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClassMeasure(AssetClass.LoansLeveraged, a.LoansLeveragedMeasure));
                    // The source field LoansOther is mapped to AssetClass.LoansOtherNotRepos, not
                    // to a class named after the field.
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.LoansOtherNotRepos, a.LoansOther));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClassMeasure(AssetClass.LoansOtherNotRepos, a.LoansOtherMeasure));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.Repos, a.Repos));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClassMeasure(AssetClass.Repos, a.ReposMeasure));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.StructuredProductsMBS, a.StructuredProductsMBS));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClassMeasure(AssetClass.StructuredProductsMBS, a.StructuredProductsMBSMeasure));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.StructuredProductsABCP, a.StructuredProductsABCP));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClassMeasure(AssetClass.StructuredProductsABCP, a.StructuredProductsABCPMeasure));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.StructuredProductsCDOCLO, a.StructuredProductsCDOCLO));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClassMeasure(AssetClass.StructuredProductsCDOCLO, a.StructuredProductsCDOCLOMeasure));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.StructuredProductsOtherABS, a.StructuredProductsOtherABS));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClassMeasure(AssetClass.StructuredProductsOtherABS, a.StructuredProductsOtherABSMeasure));
                    // This is the one Part 2 class added without a companion measure entry.
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.StructuredProductsOther, a.StructuredProductsOther));

                    // The property is only touched when at least one entry is non-null. If all 27
                    // entries are null, the fund's existing exposures stay exactly as they were.
                    if (SubAssetClassIndividualHedgeFundExposureslist.Any(x => x != null))
                    {
                        // Only the non-null entries are passed on. For example, if just the
                        // Treasury value and measure calls return objects, 25 nulls are dropped
                        // and a two-element array goes to Append. The property is then replaced by
                        // Append's result over its current value and those two items.
                        hedgeFund.SubAssetClassIndividualHedgeFundExposures = Append<SubAssetClassExposure>(hedgeFund.SubAssetClassIndividualHedgeFundExposures, SubAssetClassIndividualHedgeFundExposureslist.Where(x => x != null).ToArray());

                    };
                }
            }
        }
        /// <summary>
        /// Handles Part 3: credit, FX, interest-rate, commodity and other derivatives, physical
        /// commodities, real estate, fund investments and cash equivalents. Unlike Part 2, nearly
        /// every class produces only a value entry.
        /// </summary>
        private static void PopulateSection2BItemBHedgeFundsExposureTradingPart3(PFXMLFiling source, FormPFFiling target)
        {
            // With no Part 3 rows, nothing changes. A fund already marked qualifying by Part 2
            // keeps that flag.
            if (source.PFSection2bItemBHedgeFundsExposureTradingPart3 == null) return;
            PFSection2bItemBHedgeFundExposureTradingPart3Type a;
            List<SubAssetClassExposure> SubAssetClassIndividualHedgeFundExposureslist;
            // The same hedge-fund filter as Part 2 applies, so only HedgeFund instances are
            // considered.
            foreach (HedgeFund hedgeFund in target.Funds.Where(f => f is HedgeFund))
            {
                // As in Part 2, the first row with an equal FundID wins and any duplicates are
                // skipped.
                a = source.PFSection2bItemBHedgeFundsExposureTradingPart3.FirstOrDefault(h => h.FundID.Equals(hedgeFund.FundID));

                if (a != null)
                {
                    // As in Part 2, only a fund with a matching row is marked qualifying.
                    hedgeFund.IsQualifying = true;

                    // A new list is created for each matched fund, so entries are never shared
                    // across funds.
                    SubAssetClassIndividualHedgeFundExposureslist = new List<SubAssetClassExposure>();
                    ///Sub Asset Class Section 2.b.Part-3
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.CreditDerivativesSingleNameCDS, a.CreditDerivativesSingleNameCDS));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.CreditDerivativesIndexCDS, a.CreditDerivativesIndexCDS));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.CreditDerivativesExoticCDS, a.CreditDerivativesExoticCDS));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.ForeignExchangeDerivativesInvestment, a.ForeignExchangeDerivativesInvestment));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.ForeignExchangeDerivativesHedging, a.ForeignExchangeDerivativesHedging));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.NonUSCurrencyHoldings, a.NonUSCurrencyHoldings));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.InterestRateDerivatives, a.InterestRateDerivatives));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.CommoditiesDerivativesCrudeOil, a.CommoditiesDerivativesCrudeOil));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.CommoditiesDerivativesNaturalGas, a.CommoditiesDerivativesNaturalGas));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.CommoditiesDerivativesGold, a.CommoditiesDerivativesGold));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.CommoditiesDerivativesPower, a.CommoditiesDerivativesPower));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.CommoditiesDerivativesOther, a.CommoditiesDerivativesOther));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.CommoditiesPhysicalCrudeOil, a.CommoditiesPhysicalCrudeOil));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.CommoditiesPhysicalNaturalGas, a.CommoditiesPhysicalNaturalGas));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.CommoditiesPhysicalGold, a.CommoditiesPhysicalGold));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.CommoditiesPhysicalPower, a.CommoditiesPhysicalPower));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.CommoditiesPhysicalOther, a.CommoditiesPhysicalOther));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.OtherDerivatives, a.OtherDerivatives));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.PhysicalRealEstate, a.PhysicalRealEstate));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.InvestmentsInInternalPrivateFunds, a.InvestmentsInInternalPrivateFunds));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.InvestmentsInExternalPrivateFunds, a.InvestmentsInExternalPrivateFunds));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.InvestmentsInRegisteredInvestmentCompanies, a.InvestmentsInRegisteredInvestmentCompanies));
                    // CashEquivalentsCD is the only Part 3 class that also contributes a measure
                    // entry, placed right after its value entry.
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.CashEquivalentsCD, a.CashEquivalentsCD));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClassMeasure(AssetClass.CashEquivalentsCD, a.CashEquivalentsCDMeasure));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.CashEquivalentsOtherDeposits, a.CashEquivalentsOtherDeposits));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.CashEquivalentsMoneyMarketFunds, a.CashEquivalentsMoneyMarketFunds));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.CashEquivalentsOther, a.CashEquivalentsOther));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.InvestmentsNonMoneyMarketFunds, a.InvestmentsNonMoneyMarketFunds));
                    SubAssetClassIndividualHedgeFundExposureslist.Add(GetSubAssetClass(AssetClass.InvestmentsOtherSubAssets, a.InvestmentsOtherSubAssets));
                    // The same guard as Part 2: when every Part 3 entry is null, the fund's
                    // exposure collection is not reassigned.
                    if (SubAssetClassIndividualHedgeFundExposureslist.Any(x => x != null))
                    {
                        // The non-null Part 3 entries go through Append over whatever the property
                        // already holds. When Part 2 has already run for this fund, that includes
                        // the Part 2 entries.
                        hedgeFund.SubAssetClassIndividualHedgeFundExposures = Append<SubAssetClassExposure>(hedgeFund.SubAssetClassIndividualHedgeFundExposures, SubAssetClassIndividualHedgeFundExposureslist.Where(x => x != null).ToArray());

                    };
                }
            }
        }
    }
}
