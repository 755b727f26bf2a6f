/*
 * Translates the three parts of Section 2a Item A of a parsed PF XML filing into sub-asset-class
 * exposure records on a FormPFFiling. Each Populate method reads one part and turns every
 * asset-class field into a SubAssetClassExposure. Plain fields go through GetSubAssetClass, and
 * fields that carry a measure code go through GetSubAssetClassMeasure. The non-null results are
 * then handed to Append together with the array already on the target. Both helpers parse the
 * three monthly long and short strings by the same rules, mapping "NA" and unparseable text to
 * null. Because each method reads and reassigns the same target property, the order in which
 * callers run the parts decides the order in which their entries reach Append.
 */
#region usings

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Quavivex.ReportDataModels.FormPF;

#endregion

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public partial class FormPFXMLDataTranslationService
    {

        /// <summary>
        /// Maps part 1 (equities, equity derivatives, corporate and convertible bonds) onto target
        /// exposures: 24 calls over 16 classes. The eight equity and equity-derivative classes get
        /// one value entry each. Every bond class gets a value entry followed by a measure entry
        /// with the same AssetClass, so a fully filled bond class yields two records, one plain and
        /// one with IsExposureMeasure set.
        /// </summary>
        private static void PopulateSection2AItemAHedgeFundAggregatedAssetsExposurePart1(PFXMLFiling source, FormPFFiling target)
        {
            // A missing part returns before anything is built, so the target property is not
            // reassigned when the XML lacks this section.
            if(source.PFSection2aItemAHedgeFundAggregatedAssetsExposurePart1 == null)
                return;
            var section2aItemAHedgeFundAggregatedAssetsExposurePart1 = source.PFSection2aItemAHedgeFundAggregatedAssetsExposurePart1;
            // Collects one slot per call below, including nulls from absent fields; nulls are
            // dropped only at the end, so the surviving entries keep the call order.
            var subAssetClassAggregateHedgeFundExposures = new List<SubAssetClassExposure>();

            // Each GetSubAssetClass call returns null when the source field is absent, which
            // removes that class from the output instead of adding an empty record.
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.ListedEquityIssuedByFinancialInstitutions, section2aItemAHedgeFundAggregatedAssetsExposurePart1.ListedEquityIssuedByFinancialInstitutions));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.ListedEquityOtherListedEquity, section2aItemAHedgeFundAggregatedAssetsExposurePart1.ListedEquityOtherListedEquity));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.UnlistedEquityIssuedByFinancialInstitutions, section2aItemAHedgeFundAggregatedAssetsExposurePart1.UnlistedEquityIssuedByFinancialInstitutions));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.UnlistedEquityOtherUnlistedEquity, section2aItemAHedgeFundAggregatedAssetsExposurePart1.UnlistedEquityOtherUnlistedEquity));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.ListedEquityDerivativesRelatedToFinancialInstitutions, section2aItemAHedgeFundAggregatedAssetsExposurePart1.ListedEquityDerivativesRelatedToFinancialInstitutions));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.ListedEquityDerivativesOtherListedEquityDerivatives, section2aItemAHedgeFundAggregatedAssetsExposurePart1.ListedEquityDerivativesOtherListedEquityDerivatives));
            // The source property names differ from the AssetClass members here: the
            // DerivativeExposuresToUnlistedEquities fields feed the UnlistedEquityDerivatives
            // classes.
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.UnlistedEquityDerivativesRelatedToFinancialInstitutions, section2aItemAHedgeFundAggregatedAssetsExposurePart1.DerivativeExposuresToUnlistedEquitiesRelatedToFinancialInstitutions));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.UnlistedEquityDerivativesOtherUnlistedEquityDerivatives, section2aItemAHedgeFundAggregatedAssetsExposurePart1.DerivativeExposuresToUnlistedEquitiesOtherDerivativeExposuresToUnlistedEquities));

            // Bond rows come in pairs: the value call reads the plain field, and the Measure call
            // reads the field with the Measure suffix and tags the entry with its measure code.
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade, section2aItemAHedgeFundAggregatedAssetsExposurePart1.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClassMeasure(AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade, section2aItemAHedgeFundAggregatedAssetsExposurePart1.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGradeMeasure));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade, section2aItemAHedgeFundAggregatedAssetsExposurePart1.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClassMeasure(AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade, section2aItemAHedgeFundAggregatedAssetsExposurePart1.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGradeMeasure));

            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade, section2aItemAHedgeFundAggregatedAssetsExposurePart1.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClassMeasure(AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade, section2aItemAHedgeFundAggregatedAssetsExposurePart1.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGradeMeasure));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade, section2aItemAHedgeFundAggregatedAssetsExposurePart1.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClassMeasure(AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade, section2aItemAHedgeFundAggregatedAssetsExposurePart1.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGradeMeasure));

            // Convertible bonds are split by issuer and grade like the corporate bonds above, each
            // as a value/measure pair.
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade, section2aItemAHedgeFundAggregatedAssetsExposurePart1.ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClassMeasure(AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade, section2aItemAHedgeFundAggregatedAssetsExposurePart1.ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGradeMeasure));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade, section2aItemAHedgeFundAggregatedAssetsExposurePart1.ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClassMeasure(AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade, section2aItemAHedgeFundAggregatedAssetsExposurePart1.ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGradeMeasure));

            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade, section2aItemAHedgeFundAggregatedAssetsExposurePart1.ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClassMeasure(AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade, section2aItemAHedgeFundAggregatedAssetsExposurePart1.ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGradeMeasure));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade, section2aItemAHedgeFundAggregatedAssetsExposurePart1.ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClassMeasure(AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade, section2aItemAHedgeFundAggregatedAssetsExposurePart1.ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGradeMeasure));

            // The target is touched only when at least one field produced an entry. The filtered
            // array and the current target array go to Append, whose result replaces the property.
            // A part whose fields are all absent therefore leaves the property exactly as it was.
            if(subAssetClassAggregateHedgeFundExposures.Any(x => x != null))
                target.SubAssetClassAggregateHedgeFundExposures = Append(target.SubAssetClassAggregateHedgeFundExposures, subAssetClassAggregateHedgeFundExposures.Where(x => x != null).ToArray());
        }

        /// <summary>
        /// Maps part 2 (sovereign and municipal bonds, loans, repos, structured products) the same
        /// way as part 1: 27 calls over 14 classes. Every class here is read as a value/measure
        /// pair except StructuredProductsOther, which is read only through GetSubAssetClass and so
        /// yields at most one entry.
        /// </summary>
        private static void PopulateSection2AItemAHedgeFundAggregatedAssetsExposurePart2(PFXMLFiling source, FormPFFiling target)
        {
            if(source.PFSection2aItemAHedgeFundAggregatedAssetsExposurePart2 == null) return;
            var section2aItemAHedgeFundAggregatedAssetsExposurePart2 = source.PFSection2aItemAHedgeFundAggregatedAssetsExposurePart2;
            var subAssetClassAggregateHedgeFundExposures = new List<SubAssetClassExposure>();

            // Source field SovereignBondsUSTreasurySecurities maps to
            // AssetClass.SovereignBondsUSTreasury. The measure call reuses the same AssetClass, so
            // the two entries can be matched by class.
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.SovereignBondsUSTreasury, section2aItemAHedgeFundAggregatedAssetsExposurePart2.SovereignBondsUSTreasurySecurities));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClassMeasure(AssetClass.SovereignBondsUSTreasury, section2aItemAHedgeFundAggregatedAssetsExposurePart2.SovereignBondsUSTreasurySecuritiesMeasure));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.SovereignBondsAgencySecurities, section2aItemAHedgeFundAggregatedAssetsExposurePart2.SovereignBondsAgencySecurities));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClassMeasure(AssetClass.SovereignBondsAgencySecurities, section2aItemAHedgeFundAggregatedAssetsExposurePart2.SovereignBondsAgencySecuritiesMeasure));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.SovereignBondsGSEBonds, section2aItemAHedgeFundAggregatedAssetsExposurePart2.SovereignBondsGSEBonds));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClassMeasure(AssetClass.SovereignBondsGSEBonds, section2aItemAHedgeFundAggregatedAssetsExposurePart2.SovereignBondsGSEBondsMeasure));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.SovereignBondsNonUSG10Countries, section2aItemAHedgeFundAggregatedAssetsExposurePart2.SovereignBondsNonUSG10Countries));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClassMeasure(AssetClass.SovereignBondsNonUSG10Countries, section2aItemAHedgeFundAggregatedAssetsExposurePart2.SovereignBondsNonUSG10CountriesMeasure));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.SovereignBondsOther, section2aItemAHedgeFundAggregatedAssetsExposurePart2.SovereignBondsOther));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClassMeasure(AssetClass.SovereignBondsOther, section2aItemAHedgeFundAggregatedAssetsExposurePart2.SovereignBondsOtherMeasure));

            // Municipal bonds form a single class, read as a value/measure pair.
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.MunicipalBondsUSStateLocal, section2aItemAHedgeFundAggregatedAssetsExposurePart2.MunicipalBondsUSStateLocal));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClassMeasure(AssetClass.MunicipalBondsUSStateLocal, section2aItemAHedgeFundAggregatedAssetsExposurePart2.MunicipalBondsUSStateLocalMeasure));

            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.LoansLeveraged, section2aItemAHedgeFundAggregatedAssetsExposurePart2.LoansLeveraged));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClassMeasure(AssetClass.LoansLeveraged, section2aItemAHedgeFundAggregatedAssetsExposurePart2.LoansLeveragedMeasure));
            // The LoansOther fields feed AssetClass.LoansOtherNotRepos, keeping them apart from
            // the Repos class filled two calls later.
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.LoansOtherNotRepos, section2aItemAHedgeFundAggregatedAssetsExposurePart2.LoansOther));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClassMeasure(AssetClass.LoansOtherNotRepos, section2aItemAHedgeFundAggregatedAssetsExposurePart2.LoansOtherMeasure));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.Repos, section2aItemAHedgeFundAggregatedAssetsExposurePart2.Repos));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClassMeasure(AssetClass.Repos, section2aItemAHedgeFundAggregatedAssetsExposurePart2.ReposMeasure));

            // MBS, ABCP, CDO/CLO and other ABS are each read as value/measure pairs.
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.StructuredProductsMBS, section2aItemAHedgeFundAggregatedAssetsExposurePart2.StructuredProductsMBS));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClassMeasure(AssetClass.StructuredProductsMBS, section2aItemAHedgeFundAggregatedAssetsExposurePart2.StructuredProductsMBSMeasure));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.StructuredProductsABCP, section2aItemAHedgeFundAggregatedAssetsExposurePart2.StructuredProductsABCP));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClassMeasure(AssetClass.StructuredProductsABCP, section2aItemAHedgeFundAggregatedAssetsExposurePart2.StructuredProductsABCPMeasure));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.StructuredProductsCDOCLO, section2aItemAHedgeFundAggregatedAssetsExposurePart2.StructuredProductsCDOCLO));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClassMeasure(AssetClass.StructuredProductsCDOCLO, section2aItemAHedgeFundAggregatedAssetsExposurePart2.StructuredProductsCDOCLOMeasure));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.StructuredProductsOtherABS, section2aItemAHedgeFundAggregatedAssetsExposurePart2.StructuredProductsOtherABS));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClassMeasure(AssetClass.StructuredProductsOtherABS, section2aItemAHedgeFundAggregatedAssetsExposurePart2.StructuredProductsOtherABSMeasure));
            // The last row of this part has no measure call in this method.
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.StructuredProductsOther, section2aItemAHedgeFundAggregatedAssetsExposurePart2.StructuredProductsOther));

            // Same filter step as part 1; the array passed to Append includes anything earlier
            // parts already stored on the target.
            if(subAssetClassAggregateHedgeFundExposures.Any(x => x != null))
                target.SubAssetClassAggregateHedgeFundExposures = Append(target.SubAssetClassAggregateHedgeFundExposures, subAssetClassAggregateHedgeFundExposures.Where(x => x != null).ToArray());
        }

        /// <summary>
        /// Maps part 3 (credit, FX, interest-rate and commodity derivatives, physical commodities,
        /// real estate, fund investments and cash equivalents). Almost every class is value-only;
        /// CashEquivalentsCD is the one class read as a value/measure pair, so a filled part yields
        /// at most 29 records from 28 classes.
        /// </summary>
        private static void PopulateSection2AItemAHedgeFundAggregatedAssetsExposurePart3(PFXMLFiling source, FormPFFiling target)
        {
            if(source.PFSection2aItemAHedgeFundAggregatedAssetsExposurePart3 == null) return;
            var section2aItemAHedgeFundAggregatedAssetsExposurePart3 = source.PFSection2aItemAHedgeFundAggregatedAssetsExposurePart3;
            var subAssetClassAggregateHedgeFundExposures = new List<SubAssetClassExposure>();

            // Derivative, FX and commodity classes have no measure call, so each contributes at
            // most one value entry.
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.CreditDerivativesSingleNameCDS, section2aItemAHedgeFundAggregatedAssetsExposurePart3.CreditDerivativesSingleNameCDS));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.CreditDerivativesIndexCDS, section2aItemAHedgeFundAggregatedAssetsExposurePart3.CreditDerivativesIndexCDS));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.CreditDerivativesExoticCDS, section2aItemAHedgeFundAggregatedAssetsExposurePart3.CreditDerivativesExoticCDS));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.ForeignExchangeDerivativesInvestment, section2aItemAHedgeFundAggregatedAssetsExposurePart3.ForeignExchangeDerivativesInvestment));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.ForeignExchangeDerivativesHedging, section2aItemAHedgeFundAggregatedAssetsExposurePart3.ForeignExchangeDerivativesHedging));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.NonUSCurrencyHoldings, section2aItemAHedgeFundAggregatedAssetsExposurePart3.NonUSCurrencyHoldings));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.InterestRateDerivatives, section2aItemAHedgeFundAggregatedAssetsExposurePart3.InterestRateDerivatives));

            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.CommoditiesDerivativesCrudeOil, section2aItemAHedgeFundAggregatedAssetsExposurePart3.CommoditiesDerivativesCrudeOil));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.CommoditiesDerivativesNaturalGas, section2aItemAHedgeFundAggregatedAssetsExposurePart3.CommoditiesDerivativesNaturalGas));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.CommoditiesDerivativesGold, section2aItemAHedgeFundAggregatedAssetsExposurePart3.CommoditiesDerivativesGold));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.CommoditiesDerivativesPower, section2aItemAHedgeFundAggregatedAssetsExposurePart3.CommoditiesDerivativesPower));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.CommoditiesDerivativesOther, section2aItemAHedgeFundAggregatedAssetsExposurePart3.CommoditiesDerivativesOther));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.CommoditiesPhysicalCrudeOil, section2aItemAHedgeFundAggregatedAssetsExposurePart3.CommoditiesPhysicalCrudeOil));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.CommoditiesPhysicalNaturalGas, section2aItemAHedgeFundAggregatedAssetsExposurePart3.CommoditiesPhysicalNaturalGas));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.CommoditiesPhysicalGold, section2aItemAHedgeFundAggregatedAssetsExposurePart3.CommoditiesPhysicalGold));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.CommoditiesPhysicalPower, section2aItemAHedgeFundAggregatedAssetsExposurePart3.CommoditiesPhysicalPower));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.CommoditiesPhysicalOther, section2aItemAHedgeFundAggregatedAssetsExposurePart3.CommoditiesPhysicalOther));

            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.OtherDerivatives, section2aItemAHedgeFundAggregatedAssetsExposurePart3.OtherDerivatives));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.PhysicalRealEstate, section2aItemAHedgeFundAggregatedAssetsExposurePart3.PhysicalRealEstate));

            // Fund investments are split into internal private funds, external private funds and
            // registered investment companies, each value-only.
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.InvestmentsInInternalPrivateFunds, section2aItemAHedgeFundAggregatedAssetsExposurePart3.InvestmentsInInternalPrivateFunds));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.InvestmentsInExternalPrivateFunds, section2aItemAHedgeFundAggregatedAssetsExposurePart3.InvestmentsInExternalPrivateFunds));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.InvestmentsInRegisteredInvestmentCompanies, section2aItemAHedgeFundAggregatedAssetsExposurePart3.InvestmentsInRegisteredInvestmentCompanies));

            // CD holdings are the only cash-equivalent class with a measure entry; other deposits,
            // money market funds and other cash equivalents are value-only.
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.CashEquivalentsCD, section2aItemAHedgeFundAggregatedAssetsExposurePart3.CashEquivalentsCD));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClassMeasure(AssetClass.CashEquivalentsCD, section2aItemAHedgeFundAggregatedAssetsExposurePart3.CashEquivalentsCDMeasure));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.CashEquivalentsOtherDeposits, section2aItemAHedgeFundAggregatedAssetsExposurePart3.CashEquivalentsOtherDeposits));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.CashEquivalentsMoneyMarketFunds, section2aItemAHedgeFundAggregatedAssetsExposurePart3.CashEquivalentsMoneyMarketFunds));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.CashEquivalentsOther, section2aItemAHedgeFundAggregatedAssetsExposurePart3.CashEquivalentsOther));

            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.InvestmentsNonMoneyMarketFunds, section2aItemAHedgeFundAggregatedAssetsExposurePart3.InvestmentsNonMoneyMarketFunds));
            subAssetClassAggregateHedgeFundExposures.Add(GetSubAssetClass(AssetClass.InvestmentsOtherSubAssets, section2aItemAHedgeFundAggregatedAssetsExposurePart3.InvestmentsOtherSubAssets));

            // Same filter-and-append step as parts 1 and 2.
            if(subAssetClassAggregateHedgeFundExposures.Any(x => x != null))
                target.SubAssetClassAggregateHedgeFundExposures = Append(target.SubAssetClassAggregateHedgeFundExposures, subAssetClassAggregateHedgeFundExposures.Where(x => x != null).ToArray());
        }

        /// <summary>
        /// Builds the value entry for one asset class from the XML item. Long values come from
        /// Month1LV to Month3LV and short values from Month1SV to Month3SV, each set passed through
        /// the local parser below. ExposureMeasure and IsExposureMeasure are not set here, which
        /// separates these entries from the ones GetSubAssetClassMeasure returns.
        /// </summary>
        private static SubAssetClassExposure GetSubAssetClass(AssetClass assetClass, PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType exposure)
        {
            // A null item yields a null entry, which the Populate methods filter out.
            if(exposure == null) return null;
            // Turns three month strings into a MonthlyValue keyed 0, 1 and 2 for months one to
            // three. Each month is handled on its own: for inputs "1,234.50", "NA" and "abc" the
            // dictionary is {0: 1234.50, 1: null, 2: null}.
            Func<UnsignedDecimalNAExRestricted15p2Type, UnsignedDecimalNAExRestricted15p2Type, UnsignedDecimalNAExRestricted15p2Type, MonthlyValue<decimal?>> a = ((month1, month2, month3) => {
                                                                        // The whole side becomes null only when all three
                                                                        // strings are null or empty. If just one month is
                                                                        // empty, it stays in the dictionary as null because
                                                                        // TryParse fails on it. An item with every long and
                                                                        // short month empty still yields a non-null entry
                                                                        // whose two sides are null, so it survives the
                                                                        // Populate null filter.
                                                                        if(string.IsNullOrEmpty(month1.Value) && string.IsNullOrEmpty(month2.Value) && string.IsNullOrEmpty(month3.Value)) return null;
                                                                        // One out variable is reused by all three parses;
                                                                        // each result is read into its ternary before the
                                                                        // next TryParse overwrites it.
                                                                        decimal result;
                                                                        // NumberStyles.Number with the invariant culture
                                                                        // accepts a leading sign, comma group separators and
                                                                        // a dot decimal point. So "1,234.50" parses, while
                                                                        // "1.234,50" fails and becomes null. "NA" is checked
                                                                        // first and maps to null without parsing.
                                                                        return new MonthlyValue<decimal?> {
                                                                            MonthlyValues =
                                                                                new Dictionary<int, decimal?>
                                                                                    {
                                                                                        { 0, (month1.Value != "NA" && decimal.TryParse(month1.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out result)) ? (decimal?) result : (decimal?) null },
                                                                                        { 1, (month2.Value != "NA" && decimal.TryParse(month2.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out result)) ? (decimal?) result : (decimal?) null },
                                                                                        { 2, (month3.Value != "NA" && decimal.TryParse(month3.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out result)) ? (decimal?) result : (decimal?) null }
                                                                                    }
                                                                        };
                                                                    });

            // Long and short sides are parsed separately, so one side can be null while the other
            // holds values.
            var subAssetClassExposure = new SubAssetClassExposure
                                            {
                                                SubAssetClass = assetClass,
                                                MonthlyLongValueMeasure = 
                                                    a(exposure.Month1LV, exposure.Month2LV, exposure.Month3LV),
                                                MonthlyShortValueMeasure = 
                                                    a(exposure.Month1SV, exposure.Month2SV, exposure.Month3SV)
                                            };

            return subAssetClassExposure;
        }

        /// <summary>
        /// Builds the measure entry for one asset class, using the same monthly long and short
        /// parsing as GetSubAssetClass over the measure item's month fields. It also adds the
        /// resolved measure code and sets IsExposureMeasure to true. Callers pair it with a value
        /// entry of the same AssetClass.
        /// </summary>
        private static SubAssetClassExposure GetSubAssetClassMeasure(AssetClass assetClass, PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType exposure)
        {
            // A null item means no measure entry; the matching value entry from GetSubAssetClass
            // can still exist on its own.
            if(exposure == null) return null;

            // Same parsing rules as in GetSubAssetClass, applied to the measure item's decimal
            // type; NumberStyles.Number accepts a leading minus, so "-250.00" becomes -250.00.
            Func<DecimalNAExRestricted15p2RequiredDecimalType, DecimalNAExRestricted15p2RequiredDecimalType, DecimalNAExRestricted15p2RequiredDecimalType, MonthlyValue<decimal?>> a = ((month1, month2, month3) => {
                if(string.IsNullOrEmpty(month1.Value) && string.IsNullOrEmpty(month2.Value) && string.IsNullOrEmpty(month3.Value)) return null;
                decimal result;
                return new MonthlyValue<decimal?> {
                    MonthlyValues =
                        new Dictionary<int, decimal?>
                            {
                                { 0, (month1.Value != "NA" && decimal.TryParse(month1.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out result)) ? (decimal?) result : (decimal?) null },
                                { 1, (month2.Value != "NA" && decimal.TryParse(month2.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out result)) ? (decimal?) result : (decimal?) null },
                                { 2, (month3.Value != "NA" && decimal.TryParse(month3.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out result)) ? (decimal?) result : (decimal?) null }
                            }
                };
            });

            // The measure code is looked up only when its Specified flag is set, by matching its
            // enum item name against FormPFId in ExposureMeasure.Measures. With the flag unset, or
            // with no matching FormPFId, ExposureMeasure stays null, but the entry is still
            // returned with IsExposureMeasure true.
            var subAssetClassExposure = new SubAssetClassExposure
            {
                ExposureMeasure = exposure.InvestmentGradeMeasureCodeSpecified ?
                    ExposureMeasure.Measures.FirstOrDefault(x => x.FormPFId == Utility.GetEnumItemName(exposure.InvestmentGradeMeasureCode))
                : null,
                IsExposureMeasure = true,
                SubAssetClass = assetClass,
                MonthlyLongValueMeasure =
                    a(exposure.Month1LV, exposure.Month2LV, exposure.Month3LV),
                MonthlyShortValueMeasure =
                    a(exposure.Month1SV, exposure.Month2SV, exposure.Month3SV)
            };

            return subAssetClassExposure;
        }
    }
}
