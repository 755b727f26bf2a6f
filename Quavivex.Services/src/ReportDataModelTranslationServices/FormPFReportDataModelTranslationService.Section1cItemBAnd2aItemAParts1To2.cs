/*
 * Converts a Form PF filing's domain data into the XML filing model for Section 1c Item B, which
 * holds strategy, counterparty and trading-venue data for each hedge fund, and for Section 2a Item
 * A Parts 1 and 2, which hold aggregate hedge fund exposures by sub-asset class. Each Populate
 * method reads from formPFFiling and writes one section property of targetFormPFFiling, so the
 * methods share nothing beyond those two objects. Optional values are stored as a value plus a
 * matching "Specified" flag, the XmlSerializer convention in which the flag decides whether the
 * element is written. A missing input becomes 0 with its flag false. Percent fields that allow
 * "NA" go through GetPercentNAType, and Section 2a categories are looked up through
 * GetAssetExposures and GetAssetExposuresMeasure using an AssetClass key.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Quavivex.ReportDataModels.FormPF;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
  public partial class FormPFReportDataModelTranslationService
  {
    /// <summary>
    /// Builds one Section 1c Item B entry for each hedge fund, in the order the funds appear, and
    /// assigns them as an array to PFSection1cItemBHedgeFundsInfo. The property is always
    /// overwritten, and with no hedge funds it gets an empty array, not null.
    /// </summary>
    private static void PopulateSection1CItemBHedgeFundsInfo(PFXMLFiling targetFormPFFiling, FormPFFiling formPFFiling)
    {
      var hedgeFunds = new List<PFSection1cItemBHedgeFundInfoType>();

      // The type filter picks out only HedgeFund instances, so the cast in the foreach cannot
      // fail. Other fund types are skipped, and so are null entries, because "null is HedgeFund"
      // is false.
      foreach (HedgeFund hedgeFund in formPFFiling.Funds.Where(fund => fund is HedgeFund))
      {
        var newHedgeFund = new PFSection1cItemBHedgeFundInfoType();
        newHedgeFund.FundID = hedgeFund.FundID;

        // There are three cases. A null IsMultiStrategy gives SINGLE_HEDGE_FUND_STRATEGY with
        // Specified false, so the element is left out. True gives MULTI_STRATEGY and false gives
        // SINGLE_HEDGE_FUND_STRATEGY, both with Specified true.
        newHedgeFund.StrategyTypeSM = !hedgeFund.IsMultiStrategy.HasValue ? TradingStrategyType.SINGLE_HEDGE_FUND_STRATEGY :
          hedgeFund.IsMultiStrategy.Value ? TradingStrategyType.MULTI_STRATEGY : TradingStrategyType.SINGLE_HEDGE_FUND_STRATEGY;
        newHedgeFund.StrategyTypeSMSpecified = hedgeFund.IsMultiStrategy.HasValue;

        // An empty dictionary item yields NONE with Specified false, so nothing is emitted.
        // Otherwise the item's FormPFId is resolved to the enum member whose XmlEnum attribute
        // value matches it.
        newHedgeFund.StrategyHighFrequencyTradingPercent = DataModelDictionaryBase.IsNullOrEmpty(hedgeFund.HFTStrategyAllocation)
                  ? HighFreqTradingStrategyType.NONE : Utility.GetXmlEnumAttributeValueFromEnum<HighFreqTradingStrategyType>(hedgeFund.HFTStrategyAllocation.FormPFId);
        newHedgeFund.StrategyHighFrequencyTradingPercentSpecified = !DataModelDictionaryBase.IsNullOrEmpty(hedgeFund.HFTStrategyAllocation);

        // The object is added to the list before its strategies, counterparties and percentages
        // are set. This still works because the list holds a reference, so the later assignments
        // show up in the array built at the end.
        hedgeFunds.Add(newHedgeFund);

        // When there are no allocations, Strategies is left unassigned. Otherwise each non-null
        // allocation becomes one strategy entry, in its original order.
        if (hedgeFund.StrategyAllocations != null && hedgeFund.StrategyAllocations.Any())
        {
          newHedgeFund.Strategies = hedgeFund.StrategyAllocations.Where(strategy => strategy != null).Select(strategy =>
          {
            var newHedgeFundStrat = new PFSection1cItemBHedgeFundInfoStrategyType();
            // The strategy type comes from the FormPFId of the allocation's Strategy dictionary
            // item, mapped through the same XmlEnum attribute lookup used for the fund-level
            // enums.
            newHedgeFundStrat.StrategyType = Utility.GetXmlEnumAttributeValueFromEnum<StrategyNameType>(strategy.Strategy.FormPFId);
            newHedgeFundStrat.StrategyChecked = strategy.IsPrimaryFundStrategy;
            // A missing capital percent is stored as 0 with Specified false, so the element is
            // omitted, not reported as zero.
            newHedgeFundStrat.StrategyCapitalPercent = strategy.StrategyCapitalPercent.HasValue ? strategy.StrategyCapitalPercent.Value : 0;
            newHedgeFundStrat.StrategyCapitalPercentSpecified = strategy.StrategyCapitalPercent.HasValue;
            // NAV percent has no Specified flag here, so a missing value is carried as 0.
            newHedgeFundStrat.StrategyNAVPercent = strategy.StrategyNAVPercent.HasValue ? strategy.StrategyNAVPercent.Value : 0;
            newHedgeFundStrat.StrategyOtherDescription = strategy.Strategy.OtherStrategyDescription;
            return newHedgeFundStrat;
          }).ToArray();
        }

        // Only counterparties whose affiliated institution has a non-empty FormPFId are kept,
        // because that code is needed for the MajorFinInstType lookup. The output array can
        // therefore be shorter than the input. A null Entity gives a null legal name. The three
        // collateral amounts follow the value-plus-Specified rule, and the exposure amount is
        // written as text.
        if (hedgeFund.LargestDollarExposureCounterparties != null && hedgeFund.LargestDollarExposureCounterparties.Any())
        {
          newHedgeFund.CounterPartiesDollar = hedgeFund.LargestDollarExposureCounterparties.Where(cpty => cpty.AffiliatedInstitution != null && !string.IsNullOrEmpty(cpty.AffiliatedInstitution.FormPFId))
            .Select(cpty => new PFSection1cItemBHedgeFundInfoCounterPartyDollarType
            {
              CounterpartyLegalName = cpty.Entity == null ? null : cpty.Entity.Name,
              CounterpartyAffiliatedInstitutionCode = Utility.GetXmlEnumAttributeValueFromEnum<MajorFinInstType>(cpty.AffiliatedInstitution.FormPFId),
              CounterpartyAffiliatedInstitutionOtherName = cpty.AffiliatedInstitution.OtherMajorFinancialInstitutionName,
              Section2bItemBCounterPartyQ36Q37 = new PFSection2bItemBCounterPartyQ36Q37Type
              {
                CounterpartyCollateralCash = cpty.CollateralCash.HasValue ? cpty.CollateralCash.Value : 0,
                CounterpartyCollateralCashSpecified = cpty.CollateralCash.HasValue,
                CounterpartyCollateralPosted = cpty.CollateralPosted.HasValue ? cpty.CollateralPosted.Value : 0,
                CounterpartyCollateralPostedSpecified = cpty.CollateralPosted.HasValue,
                CounterpartyCollateralSecurities = cpty.CollateralSecurities.HasValue ? cpty.CollateralSecurities.Value : 0,
                CounterpartyCollateralSecuritiesSpecified = cpty.CollateralSecurities.HasValue
              },
              CounterpartyExposure = new PositiveDecimalNAExRestricted15p0Type
              {
                Value = cpty.CounterpartyExposureCurrencyValue.ToString()
              }
            }).ToArray();
        }

        // This list has the same shape and filter as the dollar-exposure list, but its exposure is
        // a NAV ratio. When the ratio is missing, CounterpartyExposure is null and not an object.
        // The ratio is formatted with the invariant culture, so 0.125m becomes "0.125" whatever
        // the server locale.
        if (hedgeFund.LargestNAVPercentExposureCounterparties != null && hedgeFund.LargestNAVPercentExposureCounterparties.Any())
        {
          newHedgeFund.CounterPartiesPercent = hedgeFund.LargestNAVPercentExposureCounterparties.Where(cpty => cpty.AffiliatedInstitution != null && !string.IsNullOrEmpty(cpty.AffiliatedInstitution.FormPFId))
            .Select(cpty => new PFSection1cItemBHedgeFundInfoCounterPartyPercentType
            {
              CounterpartyLegalName = cpty.Entity == null ? null : cpty.Entity.Name,
              CounterpartyAffiliatedInstitutionCode = Utility.GetXmlEnumAttributeValueFromEnum<MajorFinInstType>(cpty.AffiliatedInstitution.FormPFId),
              CounterpartyAffiliatedInstitutionOtherName = cpty.AffiliatedInstitution.OtherMajorFinancialInstitutionName,
              Section2bItemBCounterPartyQ36Q37 = new PFSection2bItemBCounterPartyQ36Q37Type
              {
                CounterpartyCollateralCash = cpty.CollateralCash.HasValue ? cpty.CollateralCash.Value : 0,
                CounterpartyCollateralCashSpecified = cpty.CollateralCash.HasValue,
                CounterpartyCollateralPosted = cpty.CollateralPosted.HasValue ? cpty.CollateralPosted.Value : 0,
                CounterpartyCollateralPostedSpecified = cpty.CollateralPosted.HasValue,
                CounterpartyCollateralSecurities = cpty.CollateralSecurities.HasValue ? cpty.CollateralSecurities.Value : 0,
                CounterpartyCollateralSecuritiesSpecified = cpty.CollateralSecurities.HasValue
              },
              CounterpartyExposure = cpty.CounterpartyExposureNAVRatio.HasValue ? new UnsignedDecimalNAExRestricted15p0Type
              {
                Value = cpty.CounterpartyExposureNAVRatio.Value.ToString(CultureInfo.InvariantCulture)
              } : null
            }).ToArray();
        }

        // When attribution data is absent, this whole block is skipped and every venue and
        // clearing percent stays unassigned, not "NA". When it is present, each null ratio turns
        // into an "NA" element through GetPercentNAType.
        if (hedgeFund.TradingAndClearingMechanismAttribution != null)
        {
          newHedgeFund.SecuritiesTradedOTCPercent   = GetPercentNAType(hedgeFund.TradingAndClearingMechanismAttribution.SecuritiesTradedOTCRatio);
          newHedgeFund.SecuritiesTradedExchangePercent = GetPercentNAType(hedgeFund.TradingAndClearingMechanismAttribution.SecuritiesTradedExchangeRatio);

          newHedgeFund.DerivativesTradedOTCPercent = GetPercentNAType(hedgeFund.TradingAndClearingMechanismAttribution.DerivativesTradedOTCRatio);
          newHedgeFund.DerivativesTradedExchangePercent = GetPercentNAType(hedgeFund.TradingAndClearingMechanismAttribution.DerivativesTradedExchangeRatio);
          newHedgeFund.DerivativesTradedCCPClearedPercent = GetPercentNAType(hedgeFund.TradingAndClearingMechanismAttribution.DerivativesTradedCCPClearedRatio);
          // The "not CCP cleared" output fields are filled from the bilaterally cleared ratios.
          // The same pairing is used for repos a few lines below.
          newHedgeFund.DerivativesTradedNotCCPClearedPercent = GetPercentNAType(hedgeFund.TradingAndClearingMechanismAttribution.DerivativesTradedBilaterallyClearedRatio);

          newHedgeFund.RepoTradedCCPClearedPercent = GetPercentNAType(hedgeFund.TradingAndClearingMechanismAttribution.RepoTradedCCPClearedRatio);
          newHedgeFund.RepoTradedNotCCPClearedPercent = GetPercentNAType(hedgeFund.TradingAndClearingMechanismAttribution.RepoTradedBilaterallyClearedRatio);
          newHedgeFund.RepoTradedTriPartyRepoPercent = GetPercentNAType(hedgeFund.TradingAndClearingMechanismAttribution.RepoTradedTriPartyRepoRatio);

          // Other-transaction percent does not use the NA form. A missing value becomes 0m with
          // Specified false, so the element is omitted.
          newHedgeFund.OtherTransactionPercent = hedgeFund.TradingAndClearingMechanismAttribution.OtherTransactionPercent.HasValue ? hedgeFund.TradingAndClearingMechanismAttribution.OtherTransactionPercent.Value : 0m;
          newHedgeFund.OtherTransactionPercentSpecified = hedgeFund.TradingAndClearingMechanismAttribution.OtherTransactionPercent.HasValue;
        }
      }

      // The array is taken after the loop, so every entry already holds all the optional parts
      // filled in above.
      targetFormPFFiling.PFSection1cItemBHedgeFundsInfo = hedgeFunds.ToArray();
    }

    /// <summary>
    /// Always returns a new, non-null PercentNAType. Null becomes the literal "NA". A value is
    /// formatted with the invariant culture, so 12.5m gives "12.5" even where the locale uses a
    /// comma, and decimal keeps its scale, so 12.50m gives "12.50".
    /// </summary>
    private static PercentNAType GetPercentNAType(decimal? value)
    {
      return new PercentNAType
      {
        Value = value.HasValue ? value.Value.ToString(CultureInfo.InvariantCulture) : "NA"
      };
    }

    /// <summary>
    /// Fills Section 2a Item A Part 1, covering equities, equity derivatives, and corporate and
    /// convertible bonds. When the filing has no aggregate sub-asset-class exposures, the method
    /// returns before the target is touched, so this section property keeps its earlier value.
    /// Otherwise each category is looked up by its AssetClass key in the same exposure collection.
    /// </summary>
    private static void PopulateSection2AItemAHedgeFundAggregatedAssetsExposurePart1(PFXMLFiling targetFormPFFiling, FormPFFiling formPFFiling)
    {
      if (formPFFiling.SubAssetClassAggregateHedgeFundExposures == null)
      {
        return;
      }

      // A new section object is created on every call, so any Part 1 data assigned earlier is
      // replaced, not merged.
      targetFormPFFiling.PFSection2aItemAHedgeFundAggregatedAssetsExposurePart1 = new PFSection2aItemAHedgeFundAggregatedAssetsExposurePart1Type();
      PFSection2aItemAHedgeFundAggregatedAssetsExposurePart1Type targetSection2aItemAPart1 = targetFormPFFiling.PFSection2aItemAHedgeFundAggregatedAssetsExposurePart1;

      // Equity and equity-derivative categories set only the exposure value, with no Measure
      // counterpart.
      targetSection2aItemAPart1.ListedEquityIssuedByFinancialInstitutions = GetAssetExposures(AssetClass.ListedEquityIssuedByFinancialInstitutions, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart1.ListedEquityOtherListedEquity = GetAssetExposures(AssetClass.ListedEquityOtherListedEquity, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart1.UnlistedEquityIssuedByFinancialInstitutions = GetAssetExposures(AssetClass.UnlistedEquityIssuedByFinancialInstitutions, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart1.UnlistedEquityOtherUnlistedEquity = GetAssetExposures(AssetClass.UnlistedEquityOtherUnlistedEquity, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart1.ListedEquityDerivativesRelatedToFinancialInstitutions = GetAssetExposures(AssetClass.ListedEquityDerivativesRelatedToFinancialInstitutions, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart1.ListedEquityDerivativesOtherListedEquityDerivatives = GetAssetExposures(AssetClass.ListedEquityDerivativesOtherListedEquityDerivatives, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      // The target properties for unlisted-equity derivative exposures are fed from the AssetClass
      // keys named UnlistedEquityDerivatives. Output and key names differ here, so keep the pairs
      // together when editing.
      targetSection2aItemAPart1.DerivativeExposuresToUnlistedEquitiesRelatedToFinancialInstitutions = GetAssetExposures(AssetClass.UnlistedEquityDerivativesRelatedToFinancialInstitutions, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart1.DerivativeExposuresToUnlistedEquitiesOtherDerivativeExposuresToUnlistedEquities = GetAssetExposures(AssetClass.UnlistedEquityDerivativesOtherUnlistedEquityDerivatives, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      // From here on, each bond category is set twice with the same AssetClass key: once through
      // GetAssetExposures for the exposure and once through GetAssetExposuresMeasure for its
      // Measure field. Changing the key on only one line of a pair would mix data from two
      // categories.
      targetSection2aItemAPart1.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade = GetAssetExposures(AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart1.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGradeMeasure = GetAssetExposuresMeasure(AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart1.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade = GetAssetExposures(AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart1.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGradeMeasure = GetAssetExposuresMeasure(AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart1.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade = GetAssetExposures(AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart1.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGradeMeasure = GetAssetExposuresMeasure(AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart1.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade = GetAssetExposures(AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart1.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGradeMeasure = GetAssetExposuresMeasure(AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart1.ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade = GetAssetExposures(AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart1.ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGradeMeasure = GetAssetExposuresMeasure(AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart1.ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade = GetAssetExposures(AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart1.ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGradeMeasure = GetAssetExposuresMeasure(AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart1.ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade = GetAssetExposures(AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart1.ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGradeMeasure = GetAssetExposuresMeasure(AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart1.ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade = GetAssetExposures(AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart1.ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGradeMeasure = GetAssetExposuresMeasure(AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
    }

    /// <summary>
    /// Fills Section 2a Item A Part 2, covering sovereign and municipal bonds, loans, repos and
    /// structured products. It uses the same null guard and creates a fresh section object just as
    /// Part 1 does. Most categories set both an exposure and a Measure field from the same
    /// AssetClass key.
    /// </summary>
    private static void PopulateSection2AItemAHedgeFundAggregatedAssetsExposurePart2(PFXMLFiling targetFormPFFiling, FormPFFiling formPFFiling)
    {
      if (formPFFiling.SubAssetClassAggregateHedgeFundExposures == null)
      {
        return;
      }

      targetFormPFFiling.PFSection2aItemAHedgeFundAggregatedAssetsExposurePart2 = new PFSection2aItemAHedgeFundAggregatedAssetsExposurePart2Type();
      PFSection2aItemAHedgeFundAggregatedAssetsExposurePart2Type targetSection2aItemAPart2 = targetFormPFFiling.PFSection2aItemAHedgeFundAggregatedAssetsExposurePart2;

      // The US Treasury output property is read from the AssetClass key SovereignBondsUSTreasury.
      targetSection2aItemAPart2.SovereignBondsUSTreasurySecurities = GetAssetExposures(AssetClass.SovereignBondsUSTreasury, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart2.SovereignBondsUSTreasurySecuritiesMeasure = GetAssetExposuresMeasure(AssetClass.SovereignBondsUSTreasury, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart2.SovereignBondsAgencySecurities = GetAssetExposures(AssetClass.SovereignBondsAgencySecurities, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart2.SovereignBondsAgencySecuritiesMeasure = GetAssetExposuresMeasure(AssetClass.SovereignBondsAgencySecurities, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart2.SovereignBondsGSEBonds = GetAssetExposures(AssetClass.SovereignBondsGSEBonds, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart2.SovereignBondsGSEBondsMeasure = GetAssetExposuresMeasure(AssetClass.SovereignBondsGSEBonds, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart2.SovereignBondsNonUSG10Countries = GetAssetExposures(AssetClass.SovereignBondsNonUSG10Countries, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart2.SovereignBondsNonUSG10CountriesMeasure = GetAssetExposuresMeasure(AssetClass.SovereignBondsNonUSG10Countries, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart2.SovereignBondsOther = GetAssetExposures(AssetClass.SovereignBondsOther, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart2.SovereignBondsOtherMeasure = GetAssetExposuresMeasure(AssetClass.SovereignBondsOther, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart2.MunicipalBondsUSStateLocal = GetAssetExposures(AssetClass.MunicipalBondsUSStateLocal, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart2.MunicipalBondsUSStateLocalMeasure = GetAssetExposuresMeasure(AssetClass.MunicipalBondsUSStateLocal, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart2.LoansLeveraged = GetAssetExposures(AssetClass.LoansLeveraged, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart2.LoansLeveragedMeasure = GetAssetExposuresMeasure(AssetClass.LoansLeveraged, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      // The LoansOther output is read from the AssetClass key LoansOtherNotRepos, so other loans
      // and repos are stored under separate keys, and repos are reported on the next pair of
      // lines.
      targetSection2aItemAPart2.LoansOther = GetAssetExposures(AssetClass.LoansOtherNotRepos, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart2.LoansOtherMeasure = GetAssetExposuresMeasure(AssetClass.LoansOtherNotRepos, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart2.Repos = GetAssetExposures(AssetClass.Repos, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart2.ReposMeasure = GetAssetExposuresMeasure(AssetClass.Repos, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart2.StructuredProductsMBS = GetAssetExposures(AssetClass.StructuredProductsMBS, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart2.StructuredProductsMBSMeasure = GetAssetExposuresMeasure(AssetClass.StructuredProductsMBS, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart2.StructuredProductsABCP = GetAssetExposures(AssetClass.StructuredProductsABCP, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart2.StructuredProductsABCPMeasure = GetAssetExposuresMeasure(AssetClass.StructuredProductsABCP, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart2.StructuredProductsCDOCLO = GetAssetExposures(AssetClass.StructuredProductsCDOCLO, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart2.StructuredProductsCDOCLOMeasure = GetAssetExposuresMeasure(AssetClass.StructuredProductsCDOCLO, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart2.StructuredProductsOtherABS = GetAssetExposures(AssetClass.StructuredProductsOtherABS, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      targetSection2aItemAPart2.StructuredProductsOtherABSMeasure = GetAssetExposuresMeasure(AssetClass.StructuredProductsOtherABS, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
      // The final structured-products category sets only the exposure value, with no Measure call.
      targetSection2aItemAPart2.StructuredProductsOther = GetAssetExposures(AssetClass.StructuredProductsOther, formPFFiling.SubAssetClassAggregateHedgeFundExposures);
    }
  }
}
