/*
 * Builds the Section 2b Item B Part 1 and Part 2 hedge fund exposure rows of the Form PF XML
 * filing from the data-model filing. Both methods filter the filing's funds down to hedge funds
 * that carry sub-asset-class exposures. They create one row per such fund, keyed by FundID, and
 * fill each field by passing one AssetClass value and that fund's exposure collection to
 * GetAssetExposures or GetAssetExposuresMeasure. Part 1 covers equities, equity derivatives,
 * corporate bonds and convertible bonds; Part 2 covers sovereign and municipal bonds, loans, repos
 * and structured products. Neither method reads what the other writes, so the shown code puts no
 * order on their calls.
 */
using System.Linq;
using System.Collections.Generic;
using Quavivex.ReportDataModels.FormPF;
using Quavivex.DataModel;
using Dictionaries = Quavivex.DataModel.Dictionaries;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public partial class FormPFReportDataModelTranslationService
    {
        #region Private Methods

        /// <summary>
        /// Fills targetFormPFFiling.PFSection2bItemBHedgeFundsExposureTradingPart1 with one row per
        /// qualifying hedge fund, reading only formPFFiling. The equity and equity derivative
        /// classes get just the value from GetAssetExposures. Each bond class also gets a second
        /// value from GetAssetExposuresMeasure, which is called with the same asset class and the
        /// same exposure collection. When you add an asset class here, the enum value, the target
        /// property and the helper call must all name the same class, because nothing checks that
        /// they match.
        /// </summary>
        private static void PopulateSection2BItemBHedgeFundsExposureTradingPart1(PFXMLFiling targetFormPFFiling, DataModel.FormPFFiling formPFFiling)
        {
            // Rows are collected in a list because the number of qualifying funds is only known
            // after filtering. The list is turned into the array that the XML type expects at the
            // end of the method.
            List<PFSection2bItemBHedgeFundExposureTradingPart1Type> HedgeFundExpousreTrading = new List<PFSection2bItemBHedgeFundExposureTradingPart1Type>();
            // Declared outside the loop but given a new instance on every pass, so no two funds
            // ever share a row object.
            PFSection2bItemBHedgeFundExposureTradingPart1Type BHedgeFund;

            // The filter keeps only HedgeFund instances whose
            // SubAssetClassIndividualHedgeFundExposures is not null. This makes the cast in the
            // foreach always valid, and no helper call below is ever handed a null collection.
            // Other private fund kinds, and hedge funds without exposure data, produce no row at
            // all. Where keeps the source order, so rows follow the order of formPFFiling.Funds.
            // For example, funds [HedgeFund A with exposures, another fund type B, HedgeFund C
            // with null exposures] yield a single row, for A.
            foreach (DataModel.HedgeFund hf in formPFFiling.Funds.Where<DataModel.PrivateFund>(fund => fund is DataModel.HedgeFund && ((DataModel.HedgeFund)fund).SubAssetClassIndividualHedgeFundExposures != null))
            {

                // Each fund gets a fresh row, so values from one fund cannot leak into the next.
                BHedgeFund = new PFSection2bItemBHedgeFundExposureTradingPart1Type();
                // The row is added before its fields are filled. This works only while the row
                // type is a reference type, because the later assignments then write to the same
                // object the list holds. A struct here would leave an empty copy in the list.
                HedgeFundExpousreTrading.Add(BHedgeFund);

                // FundID is the only link between an output row and its fund. It is copied
                // straight from the data model, so two funds with the same ID would give two rows
                // with the same ID.
                BHedgeFund.FundID = hf.FundID;

                // AssetClass.ListedEquityIssuedByFinancialInstitutions 
                // Section 2.b Item B Part 1 section 1
                BHedgeFund.ListedEquityIssuedByFinancialInstitutions = GetAssetExposures(Dictionaries.AssetClass.ListedEquityIssuedByFinancialInstitutions, hf.SubAssetClassIndividualHedgeFundExposures);
                

                // AssetClass.ListedEquityOtherListedEquity
                // Section 2.b Item B Part 1 section 1
                BHedgeFund.ListedEquityOtherListedEquity = GetAssetExposures(Dictionaries.AssetClass.ListedEquityOtherListedEquity, hf.SubAssetClassIndividualHedgeFundExposures);
                

                // AssetClass.UnlistedEquityIssuedByFinancialInstitutions
                // Section 2.b Item B Part 1 section 1
                BHedgeFund.UnlistedEquityIssuedByFinancialInstitutions = GetAssetExposures(Dictionaries.AssetClass.UnlistedEquityIssuedByFinancialInstitutions, hf.SubAssetClassIndividualHedgeFundExposures);
                

                // AssetClass.UnlistedEquityOtherUnlistedEquity
                // Section 2.b Item B Part 1 section 1
                BHedgeFund.UnlistedEquityOtherUnlistedEquity = GetAssetExposures(Dictionaries.AssetClass.UnlistedEquityOtherUnlistedEquity, hf.SubAssetClassIndividualHedgeFundExposures);
                

                // AssetClass.ListedEquityDerivativesRelatedToFinancialInstitutions
                // Section 2.b Item B Part 1 section 1
                BHedgeFund.ListedEquityDerivativesRelatedToFinancialInstitutions = GetAssetExposures(Dictionaries.AssetClass.ListedEquityDerivativesRelatedToFinancialInstitutions, hf.SubAssetClassIndividualHedgeFundExposures);
                

                // AssetClass.ListedEquityDerivativesOtherListedEquityDerivatives
                // Section 2.b Item B Part 1 section 1
                BHedgeFund.ListedEquityDerivativesOtherListedEquityDerivatives = GetAssetExposures(Dictionaries.AssetClass.ListedEquityDerivativesOtherListedEquityDerivatives, hf.SubAssetClassIndividualHedgeFundExposures);

                // AssetClass.UnlistedEquityDerivativesRelatedToFinancialInstitutions
                // Section 2.b Item B Part 1 section 1
                BHedgeFund.DerivativeExposuresToUnlistedEquitiesRelatedToFinancialInstitutions = GetAssetExposures(Dictionaries.AssetClass.UnlistedEquityDerivativesRelatedToFinancialInstitutions, hf.SubAssetClassIndividualHedgeFundExposures);
                

                // AssetClass.UnlistedEquityDerivativesOtherUnlistedEquityDerivatives
                // Section 2.b Item B Part 1 section 1
                BHedgeFund.DerivativeExposuresToUnlistedEquitiesOtherDerivativeExposuresToUnlistedEquities = GetAssetExposures(Dictionaries.AssetClass.UnlistedEquityDerivativesOtherUnlistedEquityDerivatives, hf.SubAssetClassIndividualHedgeFundExposures);


                // AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade
                // Section 2.b Item B Part 1 section 1
                BHedgeFund.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade = GetAssetExposures(Dictionaries.AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade, hf.SubAssetClassIndividualHedgeFundExposures);
                

                // AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade
                // Section 2.b Item B Part 1 section 2
                BHedgeFund.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGradeMeasure = GetAssetExposuresMeasure(Dictionaries.AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade, hf.SubAssetClassIndividualHedgeFundExposures);
                
                // AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade
                // Section 2.b Item B Part 1 section 1
                BHedgeFund.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade = GetAssetExposures(Dictionaries.AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade, hf.SubAssetClassIndividualHedgeFundExposures);

                // AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade
                // Section 2.b Item B Part 1 section 2
                BHedgeFund.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGradeMeasure = GetAssetExposuresMeasure(Dictionaries.AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade, hf.SubAssetClassIndividualHedgeFundExposures);

                
                // AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade
                // Section 2.b Item B Part 1 section 1
                BHedgeFund.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade = GetAssetExposures(Dictionaries.AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade, hf.SubAssetClassIndividualHedgeFundExposures);

                // AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade
                // Section 2.b Item B Part 1 section 2
                BHedgeFund.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGradeMeasure = GetAssetExposuresMeasure(Dictionaries.AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade, hf.SubAssetClassIndividualHedgeFundExposures);

                // AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade
                // Section 2.b Item B Part 1 section 1
                BHedgeFund.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade = GetAssetExposures(Dictionaries.AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade, hf.SubAssetClassIndividualHedgeFundExposures);

                // AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade
                // Section 2.b Item B Part 1 section 2
                BHedgeFund.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGradeMeasure = GetAssetExposuresMeasure(Dictionaries.AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade, hf.SubAssetClassIndividualHedgeFundExposures);

                // AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade
                // Section 2.b Item B Part 1 section 1
                BHedgeFund.ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade = GetAssetExposures(Dictionaries.AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade, hf.SubAssetClassIndividualHedgeFundExposures);

       
                // AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade
                // Section 2.b Item B Part 1 section 2
                BHedgeFund.ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGradeMeasure = GetAssetExposuresMeasure(Dictionaries.AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade, hf.SubAssetClassIndividualHedgeFundExposures);
                

                // AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade
                // Section 2.b Item B Part 1 section 1
                BHedgeFund.ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade = GetAssetExposures(Dictionaries.AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade, hf.SubAssetClassIndividualHedgeFundExposures);
                
                // AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade
                // Section 2.b Item B Part 1 section 2
                BHedgeFund.ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGradeMeasure = GetAssetExposuresMeasure(Dictionaries.AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade, hf.SubAssetClassIndividualHedgeFundExposures);
                               
                               
                // AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade
                // Section 2.b Item B Part 1 section 1
                BHedgeFund.ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade = GetAssetExposures(Dictionaries.AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade, hf.SubAssetClassIndividualHedgeFundExposures);


                // AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade
                // Section 2.b Item B Part 1 section 2
                BHedgeFund.ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGradeMeasure = GetAssetExposuresMeasure(Dictionaries.AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade, hf.SubAssetClassIndividualHedgeFundExposures);


                // AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade
                // Section 2.b Item B Part 1 section 1
                BHedgeFund.ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade = GetAssetExposures(Dictionaries.AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade, hf.SubAssetClassIndividualHedgeFundExposures);

                // AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade
                // Section 2.b Item B Part 1 section 2
                BHedgeFund.ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGradeMeasure = GetAssetExposuresMeasure(Dictionaries.AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade, hf.SubAssetClassIndividualHedgeFundExposures);

            }

            // Runs after the loop even when no fund qualified. In that case the property gets an
            // empty array rather than null. Any array already in this property is replaced, not
            // merged.
            targetFormPFFiling.PFSection2bItemBHedgeFundsExposureTradingPart1 = HedgeFundExpousreTrading.ToArray();
        }
        

         /// <summary>
         /// Fills targetFormPFFiling.PFSection2bItemBHedgeFundsExposureTradingPart2 the same way
         /// Part 1 is filled, but for a different group of asset classes. It takes the same filter,
         /// makes one row per fund and copies FundID. Most classes are filled as a pair: the value
         /// from GetAssetExposures, then a Measure property from GetAssetExposuresMeasure, both
         /// with the same AssetClass and exposure collection. Note the naming gaps:
         /// AssetClass.LoansOtherNotRepos feeds LoansOther and LoansOtherMeasure, and
         /// SovereignBondsUSTreasury feeds the properties ending in Securities. Search by the enum
         /// value, not the property name, when tracing a field.
         /// </summary>
         private static void PopulateSection2BItemBHedgeFundsExposureTradingPart2(PFXMLFiling targetFormPFFiling, DataModel.FormPFFiling formPFFiling)
        {
            // Holds Part 2 rows only. The name matches the Part 1 list, but the two lists are
            // separate locals, so Part 1 and Part 2 rows never mix.
            List<PFSection2bItemBHedgeFundExposureTradingPart2Type> HedgeFundExpousreTrading = new List<PFSection2bItemBHedgeFundExposureTradingPart2Type>();
            // Reassigned to a new object on each pass of the loop below, as in Part 1.
            PFSection2bItemBHedgeFundExposureTradingPart2Type BHedgeFund;

            // The same predicate as Part 1, so Part 1 and Part 2 get the same set of funds, in the
            // same order, as long as formPFFiling.Funds does not change between the two calls. A
            // hedge fund with null exposures is left out of both parts.
            foreach (DataModel.HedgeFund hf in formPFFiling.Funds.Where<DataModel.PrivateFund>(fund => fund is DataModel.HedgeFund && ((DataModel.HedgeFund)fund).SubAssetClassIndividualHedgeFundExposures != null))
            {
                // A new Part 2 row for this fund, so fields left unset here stay at the row type's
                // defaults.
                BHedgeFund = new PFSection2bItemBHedgeFundExposureTradingPart2Type();
                // Added before it is filled, which relies on the row being a reference type, as
                // explained in Part 1.
                HedgeFundExpousreTrading.Add(BHedgeFund);

                // Uses the same FundID source as Part 1. Rows for the same fund in the two arrays
                // therefore carry equal IDs, which is the only thing tying them together.
                BHedgeFund.FundID = hf.FundID;

                // AssetClass.SovereignBondsUSTreasury
                // Section 2.b Item B Part 2 section 1
                BHedgeFund.SovereignBondsUSTreasurySecurities = GetAssetExposures(Dictionaries.AssetClass.SovereignBondsUSTreasury, hf.SubAssetClassIndividualHedgeFundExposures);


                // AssetClass.SovereignBondsUSTreasury
                // Section 2.b Item B Part 2 section 2
                BHedgeFund.SovereignBondsUSTreasurySecuritiesMeasure = GetAssetExposuresMeasure(Dictionaries.AssetClass.SovereignBondsUSTreasury, hf.SubAssetClassIndividualHedgeFundExposures);


                // AssetClass.SovereignBondsAgencySecurities
                // Section 2.b Item B Part 2 section 1
                BHedgeFund.SovereignBondsAgencySecurities = GetAssetExposures(Dictionaries.AssetClass.SovereignBondsAgencySecurities, hf.SubAssetClassIndividualHedgeFundExposures);


                // AssetClass.SovereignBondsAgencySecurities
                // Section 2.b Item B Part 2 section 2
                BHedgeFund.SovereignBondsAgencySecuritiesMeasure = GetAssetExposuresMeasure(Dictionaries.AssetClass.SovereignBondsAgencySecurities, hf.SubAssetClassIndividualHedgeFundExposures);


                // AssetClass.SovereignBondsGSEBonds
                // Section 2.b Item B Part 2 section 1
                BHedgeFund.SovereignBondsGSEBonds = GetAssetExposures(Dictionaries.AssetClass.SovereignBondsGSEBonds, hf.SubAssetClassIndividualHedgeFundExposures);


                // AssetClass.SovereignBondsGSEBonds
                // Section 2.b Item B Part 2 section 2
                BHedgeFund.SovereignBondsGSEBondsMeasure = GetAssetExposuresMeasure(Dictionaries.AssetClass.SovereignBondsGSEBonds, hf.SubAssetClassIndividualHedgeFundExposures);


                // AssetClass.SovereignBondsNonUSG10Countries
                // Section 2.b Item B Part 2 section 1
                BHedgeFund.SovereignBondsNonUSG10Countries = GetAssetExposures(Dictionaries.AssetClass.SovereignBondsNonUSG10Countries, hf.SubAssetClassIndividualHedgeFundExposures);


                // AssetClass.SovereignBondsNonUSG10Countries
                // Section 2.b Item B Part 2 section 2
                BHedgeFund.SovereignBondsNonUSG10CountriesMeasure = GetAssetExposuresMeasure(Dictionaries.AssetClass.SovereignBondsNonUSG10Countries, hf.SubAssetClassIndividualHedgeFundExposures);


                // AssetClass.SovereignBondsOther
                // Section 2.b Item B Part 2 section 1
                BHedgeFund.SovereignBondsOther = GetAssetExposures(Dictionaries.AssetClass.SovereignBondsOther, hf.SubAssetClassIndividualHedgeFundExposures);


                // AssetClass.SovereignBondsOther
                // Section 2.b Item B Part 2 section 2
                BHedgeFund.SovereignBondsOtherMeasure = GetAssetExposuresMeasure(Dictionaries.AssetClass.SovereignBondsOther, hf.SubAssetClassIndividualHedgeFundExposures);


                // AssetClass.MunicipalBondsUSStateLocal
                // Section 2.b Item B Part 2 section 1
                BHedgeFund.MunicipalBondsUSStateLocal = GetAssetExposures(Dictionaries.AssetClass.MunicipalBondsUSStateLocal, hf.SubAssetClassIndividualHedgeFundExposures);


                // AssetClass.MunicipalBondsUSStateLocal
                // Section 2.b Item B Part 2 section 2
                BHedgeFund.MunicipalBondsUSStateLocalMeasure = GetAssetExposuresMeasure(Dictionaries.AssetClass.MunicipalBondsUSStateLocal, hf.SubAssetClassIndividualHedgeFundExposures);


                // AssetClass.LoansLeveraged
                // Section 2.b Item B Part 2 section 1
                BHedgeFund.LoansLeveraged = GetAssetExposures(Dictionaries.AssetClass.LoansLeveraged, hf.SubAssetClassIndividualHedgeFundExposures);


                // AssetClass.LoansLeveraged
                // Section 2.b Item B Part 2 section 2
                BHedgeFund.LoansLeveragedMeasure = GetAssetExposuresMeasure(Dictionaries.AssetClass.LoansLeveraged, hf.SubAssetClassIndividualHedgeFundExposures);


                // AssetClass.LoansOtherNotRepos
                // Section 2.b Item B Part 2 section 1
                BHedgeFund.LoansOther = GetAssetExposures(Dictionaries.AssetClass.LoansOtherNotRepos, hf.SubAssetClassIndividualHedgeFundExposures);


                // AssetClass.LoansOtherNotRepos
                // Section 2.b Item B Part 2 section 2
                BHedgeFund.LoansOtherMeasure = GetAssetExposuresMeasure(Dictionaries.AssetClass.LoansOtherNotRepos, hf.SubAssetClassIndividualHedgeFundExposures);


                // AssetClass.Repos
                // Section 2.b Item B Part 2 section 1
                BHedgeFund.Repos = GetAssetExposures(Dictionaries.AssetClass.Repos, hf.SubAssetClassIndividualHedgeFundExposures);


                // AssetClass.Repos
                // Section 2.b Item B Part 2 section 2
                BHedgeFund.ReposMeasure = GetAssetExposuresMeasure(Dictionaries.AssetClass.Repos, hf.SubAssetClassIndividualHedgeFundExposures);


                // AssetClass.StructuredProductsMBS
                // Section 2.b Item B Part 2 section 1
                BHedgeFund.StructuredProductsMBS = GetAssetExposures(Dictionaries.AssetClass.StructuredProductsMBS, hf.SubAssetClassIndividualHedgeFundExposures);

                // AssetClass.StructuredProductsMBS
                // Section 2.b Item B Part 2 section 2
                BHedgeFund.StructuredProductsMBSMeasure = GetAssetExposuresMeasure(Dictionaries.AssetClass.StructuredProductsMBS, hf.SubAssetClassIndividualHedgeFundExposures);


                // AssetClass.StructuredProductsABCP
                // Section 2.b Item B Part 2 section 1
                BHedgeFund.StructuredProductsABCP = GetAssetExposures(Dictionaries.AssetClass.StructuredProductsABCP, hf.SubAssetClassIndividualHedgeFundExposures);

                // AssetClass.StructuredProductsABCP
                // Section 2.b Item B Part 2 section 2
                BHedgeFund.StructuredProductsABCPMeasure = GetAssetExposuresMeasure(Dictionaries.AssetClass.StructuredProductsABCP, hf.SubAssetClassIndividualHedgeFundExposures);
                
                // AssetClass.StructuredProductsCDOCLO

                // Section 2.b Item B Part 2 section 1
                BHedgeFund.StructuredProductsCDOCLO = GetAssetExposures(Dictionaries.AssetClass.StructuredProductsCDOCLO, hf.SubAssetClassIndividualHedgeFundExposures);

                // AssetClass.StructuredProductsCDOCLO
                // Section 2.b Item B Part 2 section 2
                BHedgeFund.StructuredProductsCDOCLOMeasure = GetAssetExposuresMeasure(Dictionaries.AssetClass.StructuredProductsCDOCLO, hf.SubAssetClassIndividualHedgeFundExposures);
                

                // AssetClass.StructuredProductsOtherABS
                // Section 2.b Item B Part 2 section 1
                BHedgeFund.StructuredProductsOtherABS = GetAssetExposures(Dictionaries.AssetClass.StructuredProductsOtherABS, hf.SubAssetClassIndividualHedgeFundExposures);


                // AssetClass.StructuredProductsOtherABS
                // Section 2.b Item B Part 2 section 2
                BHedgeFund.StructuredProductsOtherABSMeasure = GetAssetExposuresMeasure(Dictionaries.AssetClass.StructuredProductsOtherABS, hf.SubAssetClassIndividualHedgeFundExposures);


                // AssetClass.StructuredProductsOther
                // Section 2.b Item B Part 2 section 1
                BHedgeFund.StructuredProductsOther = GetAssetExposures(Dictionaries.AssetClass.StructuredProductsOther, hf.SubAssetClassIndividualHedgeFundExposures);
            }

            // Always assigns, giving an empty array when no hedge fund has exposure data. It
            // overwrites any earlier Part 2 content on the target.
            targetFormPFFiling.PFSection2bItemBHedgeFundsExposureTradingPart2 = HedgeFundExpousreTrading.ToArray();
        }
        

        #endregion
    }
}
