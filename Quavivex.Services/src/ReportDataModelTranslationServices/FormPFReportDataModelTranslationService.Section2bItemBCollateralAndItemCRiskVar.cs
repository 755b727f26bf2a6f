/*
 * Translates hedge fund data from the FormPFFiling source model into two per-fund arrays on the
 * PFXMLFiling target: collateral rehypothecation answers for every hedge fund, and VaR and risk
 * metric answers for hedge funds that have a market risk profile. Both methods filter the source
 * Funds collection by type, create one report object per matching fund, fill it, and finally store
 * the collected list as an array on the target. Nullable source values are written as 0 together
 * with a paired Specified flag that records whether a value existed. The two methods write
 * different target members and share no state, so their relative call order does not matter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.ReportDataModels.FormPF;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public partial class FormPFReportDataModelTranslationService
    {
        #region Private methods

        #region Section 2b

        #region Item BQ38(ff) - Creation.

        /// <summary>
        /// Populates the Section2bItemBQ38ffHedgeFundsCltrlRehyp member on the target filing based
        /// on the source data in the form PF filing.
        /// </summary>
        /// <param name="targetFormPFFiling">The target filing for population.</param>
        /// <param name="formPFFiling">The source filing for population.</param>
        private static void PopulateSection2BItemBQ38FfHedgeFundsCltrlRehyp(PFXMLFiling targetFormPFFiling, FormPFFiling formPFFiling)
        {
            // Collects one entry per hedge fund; when the filing has no hedge funds the target
            // still receives an empty array rather than null.
            List<PFSection2bItemBQ38ffHedgeCltrlRehypType> pfSection2BItemBQ38FfHedgeCltrlRehypTypeList = new List<PFSection2bItemBQ38ffHedgeCltrlRehypType>();
            PFSection2bItemBQ38ffHedgeCltrlRehypType pfSection2BItemBQ38FfHedgeCltrlRehypType;
            // Create report object for each hedge fund
            foreach (HedgeFund hedgeFund in formPFFiling.Funds.Where(fund => fund is HedgeFund))
            {
                // The object is added to the list before its fields are set; because it is a
                // reference, the assignments that follow are visible through the list.
                pfSection2BItemBQ38FfHedgeCltrlRehypType = new PFSection2bItemBQ38ffHedgeCltrlRehypType();
                pfSection2BItemBQ38FfHedgeCltrlRehypTypeList.Add(pfSection2BItemBQ38FfHedgeCltrlRehypType);

                // FundID is the key that ties this entry to the same fund in other sections of the
                // filing.
                pfSection2BItemBQ38FfHedgeCltrlRehypType.FundID = hedgeFund.FundID;
                // A null source percent becomes 0 with Specified false, so a missing answer can be
                // told apart from an actual 0 only through the Specified flag.
                pfSection2BItemBQ38FfHedgeCltrlRehypType.CounterpartyToFundCollateralMaybeRehypPct =
                    hedgeFund.CounterpartyToFundCollateralMaybeRehypothecatedPercent ?? 0;
                pfSection2BItemBQ38FfHedgeCltrlRehypType.CounterpartyToFundCollateralMaybeRehypPctSpecified =
                    hedgeFund.CounterpartyToFundCollateralMaybeRehypothecatedPercent.HasValue;
                // The source property CounterpartyCollateralHasFundRehypothecatedPercent feeds the
                // target's CounterpartyToFundCollateralHasRehypPct, so the names on the two sides
                // do not match word for word.
                pfSection2BItemBQ38FfHedgeCltrlRehypType.CounterpartyToFundCollateralHasRehypPct =
                    hedgeFund.CounterpartyCollateralHasFundRehypothecatedPercent ?? 0;
                pfSection2BItemBQ38FfHedgeCltrlRehypType.CounterpartyToFundCollateralHasRehypPctSpecified =
                    hedgeFund.CounterpartyCollateralHasFundRehypothecatedPercent.HasValue;
                pfSection2BItemBQ38FfHedgeCltrlRehypType.FundToCounterpartyCollateralMaybeRehypPct =
                    hedgeFund.FundToCounterpartyCollateralMaybeRehypothecatedPercent ?? 0;
                pfSection2BItemBQ38FfHedgeCltrlRehypType.FundToCounterpartyCollateralMaybeRehypPctSpecified =
                    hedgeFund.FundToCounterpartyCollateralMaybeRehypothecatedPercent.HasValue;
                // true maps to Y and false maps to N; null also yields N, but with
                // ClearTransactionsThroughCCPSpecified false, so only that flag shows the answer
                // was missing.
                pfSection2BItemBQ38FfHedgeCltrlRehypType.ClearTransactionsThroughCCP = 
                    hedgeFund.ClearTransactionsThroughCCP.HasValue ? hedgeFund.ClearTransactionsThroughCCP.Value ? BooleanYNType.Y : BooleanYNType.N : BooleanYNType.N;
                pfSection2BItemBQ38FfHedgeCltrlRehypType.ClearTransactionsThroughCCPSpecified =
                    hedgeFund.ClearTransactionsThroughCCP.HasValue;
            }

            // The assignment replaces whatever array the target held before, so calling the method
            // again rebuilds the section from scratch.
            targetFormPFFiling.PFSection2bItemBQ38ffHedgeFundsCltrlRehyp = pfSection2BItemBQ38FfHedgeCltrlRehypTypeList.ToArray();

        }
        #endregion
 
        #region Item C - Creation.

        /// <summary>
        /// Populates the Section2bItemCHedgeFundsRiskVar member on the target filing based
        /// on the source data in the form PF filing.
        /// </summary>
        /// <param name="targetFormPFFiling">The target filing for population.</param>
        /// <param name="formPFFiling">The source filing for population.</param>
        private static void PopulateSection2BItemCHedgeFundsRiskVar(PFXMLFiling targetFormPFFiling, FormPFFiling formPFFiling)
        {
            // Funds whose MarketRiskProfile is null get no entry here at all, unlike the
            // rehypothecation section, which includes every hedge fund.
            List<PFSection2bItemCHedgeFundRiskVarType> pfSection2BItemCHedgeFundRiskVarTypeList = new List<PFSection2bItemCHedgeFundRiskVarType>();
            PFSection2bItemCHedgeFundRiskVarType pfSection2BItemCHedgeFundRiskVarType;
            // Create report object for each hedge fund that has a market risk profile
            foreach (HedgeFund hedgeFund in formPFFiling.Funds.Where(fund => fund is HedgeFund && ((HedgeFund)fund).MarketRiskProfile != null))
            {
                pfSection2BItemCHedgeFundRiskVarType = new PFSection2bItemCHedgeFundRiskVarType();
                pfSection2BItemCHedgeFundRiskVarTypeList.Add(pfSection2BItemCHedgeFundRiskVarType);

                pfSection2BItemCHedgeFundRiskVarType.FundID = hedgeFund.FundID;
                // This flag is copied even when no calculation details follow, so a fund can
                // report true while CalculatedRisk stays unset if VarRiskMeasure or its
                // configuration is null.
                pfSection2BItemCHedgeFundRiskVarType.VaRCalculatedRegularly = hedgeFund.MarketRiskProfile.IsVarCalculatedRegularly;
                // Set the VARCalculationConfiguration object if the fund calculates it regularly and also has non-null var calculations
                // in the data model
                if (hedgeFund.MarketRiskProfile.IsVarCalculatedRegularly
                    && hedgeFund.MarketRiskProfile.VarRiskMeasure != null
                    && hedgeFund.MarketRiskProfile.VarRiskMeasure.VARCalculationConfigurations != null)
                {
                    // VARCalculationConfigurations holds a single configuration object, which
                    // becomes the only element of the CalculatedRisk array.
                    VARCalculationConfiguration varCalcConfig = hedgeFund.MarketRiskProfile.VarRiskMeasure.VARCalculationConfigurations;
    
                    // HistoricalLookbackPeriodYears is written as text: 2.5 becomes "2.5" with an
                    // invariant-culture decimal point whatever the server locale, and null becomes
                    // "NA". VaRMonth1Percent to VaRMonth3Percent read elements 0, 1 and 2 of
                    // VARMonthlyNAVRatio. A null array or a null element gives 0, with no
                    // Specified flag, and an array holding fewer than three elements throws.
                    pfSection2BItemCHedgeFundRiskVarType.CalculatedRisk = new PFSection2bItemCHedgeFundRiskVarCalculatedType[]
                                                            {
                                                                new PFSection2bItemCHedgeFundRiskVarCalculatedType
                                                                    {
                                                                        // Enum.Parse turns each FormPFId string into the
                                                                        // matching enum value, so VARWeightingMethod and
                                                                        // VARCalculationMethod must be set and their ids
                                                                        // must name a member of the target enum. Otherwise
                                                                        // an exception stops population of the whole
                                                                        // section. The weighting factor uses the 0 plus
                                                                        // Specified pattern, while the two Other
                                                                        // descriptions are copied as they are.
                                                                        ConfidenceIntervalPercent = varCalcConfig.ConfidenceIntervalPercent,
                                                                        TimeHorizonDays = varCalcConfig.TimeHorizonDays,
                                                                        WeightedMethodCode =
                                                                            (WeightedMethodCodeType)Enum.Parse
                                                                                (typeof(WeightedMethodCodeType),
                                                                                 varCalcConfig.VARWeightingMethod.FormPFId),
                                                                        WeightedMethodCodeOther = varCalcConfig.VARWeightingMethodOtherDescription,
                                                                        WeightedFactorValue = varCalcConfig.WeightingFactor ?? 0,
                                                                        WeightedFactorValueSpecified = varCalcConfig.WeightingFactor.HasValue,
                                                                        CalculationMethodCode =
                                                                            (CalculationMethodCodeType) Enum.Parse
                                                                                (typeof(CalculationMethodCodeType),
                                                                                 varCalcConfig.VARCalculationMethod. FormPFId),
                                                                        CalculationMethodCodeOther = varCalcConfig.VARCalculationMethodOtherDescription,
                                                                        HistoricalLookbackPeriodYears = new PositiveDecimalNAExRestricted15p2Type
                                                                                                            {
                                                                                                                Value = varCalcConfig.HistoricalLookbackPeriodYears.HasValue ? 
                                                                                                                            varCalcConfig.HistoricalLookbackPeriodYears.Value.ToString(CultureInfo.InvariantCulture) : 
                                                                                                                            "NA",
                                                                                                            },
                                                                        VaRMonth1Percent =
                                                                            varCalcConfig.VARMonthlyNAVRatio != null ? varCalcConfig.VARMonthlyNAVRatio[0] ?? 0 : 0,
                                                                        VaRMonth2Percent =
                                                                            varCalcConfig.VARMonthlyNAVRatio != null ? varCalcConfig.VARMonthlyNAVRatio[1] ?? 0 : 0,
                                                                        VaRMonth3Percent =
                                                                            varCalcConfig.VARMonthlyNAVRatio != null ? varCalcConfig.VARMonthlyNAVRatio[2] ?? 0 : 0,
                                                                    }
                                                            };

                }

                // If there are no metrics leave those out completely
                if (hedgeFund.MarketRiskProfile.RiskMetrics != null)
                {
                    // Null entries in RiskMetrics are skipped, and each remaining metric yields
                    // one metric entry. When RiskMetrics is null, Metrics is never assigned,
                    // whereas an empty list produces an empty array.
                    pfSection2BItemCHedgeFundRiskVarType.Metrics = (from metric in hedgeFund.MarketRiskProfile.RiskMetrics
                                                                   where metric != null
                                                                   select new
                                                                              PFSection2bItemCHedgeFundRiskVarMetricType
                                                                              {
                                                                                  // The metric's FormPFId must name a
                                                                                  // NonVaRRiskMetricCodeType member or Enum.Parse
                                                                                  // throws. OtherRiskMetric is copied whatever code is
                                                                                  // chosen, so it may carry text even for a standard
                                                                                  // metric.
                                                                                  NonVaRRiskMetricCode =
                                                                                      (NonVaRRiskMetricCodeType) Enum.
                                                                                                                     Parse
                                                                                                                     (typeof
                                                                                                                          (NonVaRRiskMetricCodeType),
                                                                                                                      metric.RiskMetric.FormPFId),
                                                                                  NonVaRRiskMetricOther =
                                                                                      metric.RiskMetric.OtherRiskMetric,
                                                                              }).ToArray();

                }
            }

            // As in the rehypothecation section, this replaces any earlier array, and only funds
            // that passed the market-risk-profile filter appear in it.
            targetFormPFFiling.PFSection2bItemCHedgeFundsRiskVar = pfSection2BItemCHedgeFundRiskVarTypeList.ToArray();

        }
        #endregion


        #endregion
        #endregion

    }
}
