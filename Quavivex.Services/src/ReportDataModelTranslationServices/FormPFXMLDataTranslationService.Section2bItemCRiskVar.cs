/*
 * Copies the Section 2b Item C hedge fund risk data from a parsed XML filing onto the matching
 * hedge funds of a FormPFFiling data model, changing those funds in place. For each hedge fund
 * that has an entry in the filing, it builds a MarketRiskProfile from two parts. One is a VaR
 * configuration taken from the entry's first calculated-risk record. The other is a list of
 * non-VaR metrics, resolved through the local getRiskMetric lookup. Dictionary lookups compare
 * each FormPFId with the code's ToString text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Quavivex.ReportDataModels.FormPF;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public partial class FormPFXMLDataTranslationService
    {
        /// <summary>
        /// Exits without changes when the filing has no risk section or the target has no funds
        /// list.
        /// </summary>
        private static void PopulateSection2BItemCHedgeFundsRiskVar(PFXMLFiling source, Quavivex.DataModel.FormPFFiling target)
        {
            if (source.PFSection2bItemCHedgeFundsRiskVar == null || target.Funds == null)
            {
                return;
            }

            // Looks up the shared entry in RiskMetric.FormPFNotVARRiskMeasures by code and returns
            // a copy of it carrying this metric's OtherRiskMetric, leaving the shared entry
            // unchanged; returns null for codes not in the list.
            Func<PFSection2bItemCHedgeFundRiskVarMetricType, RiskMetric> getRiskMetric = metric =>
            {
                var riskMetric = RiskMetric.FormPFNotVARRiskMeasures
                                           .FirstOrDefault(x => x.FormPFId == metric.NonVaRRiskMetricCode.ToString());
                if (riskMetric == null)
                {
                    return null;
                }

                return riskMetric.CopyWithOtherRiskMetric(metric.NonVaRRiskMetricOther);
            };

            // Only HedgeFund instances are touched. ToList materializes them so that List.ForEach
            // can run over them.
            target.Funds.OfType<HedgeFund>()
                       .ToList()
                       .ForEach(f =>
            {
                // Matches on FundID, and the first entry wins when a fund appears twice. A fund
                // with no risk entry in the filing keeps its qualifying flag and MarketRiskProfile.
                var d = source.PFSection2bItemCHedgeFundsRiskVar.FirstOrDefault(x => x.FundID.Equals(f.FundID));
                if (d != null)
                {
                    // Any matching entry marks the fund as qualifying, even when it carries no VaR
                    // or metric data.
                    f.IsQualifying = true;
                    var riskProfile = new MarketRiskProfile();
                    riskProfile.IsVarCalculatedRegularly = d.VaRCalculatedRegularly;

                    if (d.CalculatedRisk != null && d.CalculatedRisk.Any())
                    {
                        // Only the first calculated-risk record is used, and any further records
                        // are ignored.
                        var calculatedRisk = d.CalculatedRisk.First();

                        var configuration = new VARCalculationConfiguration();
                        configuration.ConfidenceIntervalPercent = calculatedRisk.ConfidenceIntervalPercent;
                        configuration.TimeHorizonDays = calculatedRisk.TimeHorizonDays;
                        // An unmatched weighting code yields null rather than throwing. The
                        // calculation method lookup below behaves the same way.
                        configuration.VARWeightingMethod = Quavivex.DataModel.Dictionaries.VARWeightingMethod.Methods
                                                            .FirstOrDefault(x => x.FormPFId == calculatedRisk.WeightedMethodCode.ToString());
                        // The factor stays null unless its Specified flag is set, so an XML
                        // default of 0 is not taken as a real value.
                        configuration.WeightingFactor = calculatedRisk.WeightedFactorValueSpecified == false ? null : (decimal?)calculatedRisk.WeightedFactorValue;
                        configuration.VARCalculationMethod = Quavivex.DataModel.Dictionaries.VARCalculationMethod.AllVARCalculationMethods.FirstOrDefault(x => x.FormPFId == calculatedRisk.CalculationMethodCode.ToString());
                        configuration.VARCalculationMethodOtherDescription = calculatedRisk.CalculationMethodCodeOther;

                        decimal lookbackYears;
                        // Null or unparsable text both leave the lookback empty instead of
                        // throwing; parsing uses the invariant culture.
                        configuration.HistoricalLookbackPeriodYears = calculatedRisk.HistoricalLookbackPeriodYears == null
                            ? (decimal?)null
                            : decimal.TryParse(calculatedRisk.HistoricalLookbackPeriodYears.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out lookbackYears) ? (decimal?)lookbackYears : null;

                        var VarMonthlyNAVRatio = new List<decimal?>() { calculatedRisk.VaRMonth1Percent, calculatedRisk.VaRMonth2Percent, calculatedRisk.VaRMonth3Percent };
                        // Only all three months being exactly zero counts as no data and leaves
                        // the ratio null. For example, 0, 0, 0.5 keeps all three values, zeros
                        // included, in month order.
                        if (calculatedRisk.VaRMonth1Percent == 0 && calculatedRisk.VaRMonth2Percent == 0 && calculatedRisk.VaRMonth3Percent == 0)
                        {
                            configuration.VARMonthlyNAVRatio = null;
                        }
                        else
                        {
                            configuration.VARMonthlyNAVRatio = new MonthlyValue<decimal?>(VarMonthlyNAVRatio);
                        }

                        var riskMeasure = new RiskMeasure();
                        riskMeasure.VARCalculationConfigurations = configuration;
                        riskProfile.VarRiskMeasure = riskMeasure;
                    }
                    else
                    {
                        // With no calculated-risk records, VarRiskMeasure is null even when VaR is
                        // reported as calculated regularly.
                        riskProfile.VarRiskMeasure = null;
                    }

                    // Array order follows d.Metrics, and an entry's RiskMetric is null for an
                    // unknown code. A null Metrics list gives null, while an empty list gives an
                    // empty array.
                    riskProfile.RiskMetrics = d.Metrics != null
                        ? d.Metrics.Select(m => new RiskMetricValue { RiskMetric = getRiskMetric(m) }).ToArray()
                        : null;

                    // Replaces any existing profile on the fund as a whole rather than merging
                    // into it.
                    f.MarketRiskProfile = riskProfile;
                }
            });
        }
    }
}
