/*
 * Writes the Item C risk-metrics block of a Form PF worksheet: a VaR question, a table of other
 * risk metrics and a grid of market-factor sensitivities. All writes go through the shared excel
 * cursor. RowNumber is pre-incremented before each new row and QuestionNumber before each numbered
 * question, so the block starts one row below where the caller left off and ends on its last
 * written row. Answers come only from the fund's MarketRiskProfile, and only when the fund is a
 * HedgeFund. Otherwise the answer cells get null while the same labels, merges and dropdowns are
 * still written, so only the number of risk-metric rows depends on the data.
 */
using System;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Quavivex.DataModel.Report;
using Quavivex.ReportDataModels;
using OfficeOpenXml;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
	public static partial class FormPFExcelExportService
	{
		#region Methods

		#region Risk Metrics methods

		/// <summary>
		/// Appends every row below the current excel.RowNumber and leaves RowNumber on the last row
		/// written, so the next pre-increment lands on a fresh row.
		/// </summary>
		private static void PopulateSection2BItemC(FormPFWorkSheetExcel excel)
		{
			// The section header spans merged columns B through I, the full width that every row
			// in this block uses.
			excel.Worksheet.Cells[$"B{++excel.RowNumber}:I{excel.RowNumber}"].MergeCells().SetValue("Item C: Reporting fund risk metrics").SetStyleName(_headerStyle);

			// The as-cast yields null for any fund that is not a HedgeFund, and that null folds
			// into localValueIsAvailable. Every later read of MarketRiskProfile is guarded by that
			// flag or by a flag derived from it.
			HedgeFund localHedgeFund = excel.Fund as HedgeFund;
			bool localValueIsAvailable = localHedgeFund != null && localHedgeFund.MarketRiskProfile != null;

			excel.Worksheet.Cells[$"A{++excel.RowNumber}"].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber}:I{excel.RowNumber}"].MergeCells().SetValue("Reporting fund risk metrics");

			// Wrapping and doubling the row height let the long question text fit inside the
			// single B column.
			excel.Worksheet.Cells[$"B{++excel.RowNumber}"].SetValue("(a) During the reporting period, did you regularly calculate the VaR of the reporting fund?").WrapCellsText().HeightScale(2);
			// The bool IsVarCalculatedRegularly is matched by key against BooleanTypes, and the
			// FormPFId of the match is rendered according to DictionaryStyle. The list validation
			// uses the formula =Boolean, which Excel resolves as a defined name, so that name must
			// exist in the workbook for the dropdown to offer choices.
			excel.Worksheet.Cells[$"C{excel.RowNumber}:I{excel.RowNumber}"]
				.MergeCells().SetValue(
					localValueIsAvailable
						? ExcelDictionaryHelpers.GetResult(
							BooleanType.BooleanTypes.FirstOrDefault(x => x.Key == localHedgeFund.MarketRiskProfile.IsVarCalculatedRegularly),
							x => x.FormPFId, excel.DictionaryStyle)
						: null).HorizontalAlignmentCenter().DataValidation.AddListDataValidation().Setup("=Boolean");

			// These three flags are nested, each built on the one before, so the long member
			// chains below are dereferenced only when every link is non-null.
			// isVarCalculatedRegularly is a separate gate: a "no" answer to (a) blanks all of (b)
			// even when configuration data exists.
			bool var3MetricsAvailable = localValueIsAvailable &&
										localHedgeFund.MarketRiskProfile.VarRiskMeasure != null;
			bool isVarCalculatedRegularly = localValueIsAvailable && localHedgeFund.MarketRiskProfile.IsVarCalculatedRegularly;
			bool varCalculationConfigurationsIsAvailable = var3MetricsAvailable &&
														   localHedgeFund.MarketRiskProfile.VarRiskMeasure.VARCalculationConfigurations != null;

			excel.Worksheet.Cells[$"B{++excel.RowNumber}:I{excel.RowNumber}"].MergeCells().SetValue(@"(b) If you responded “yes” to Question 40(a), provide the following information").SetStyleName(_subQuestionStyle);

			excel.Worksheet.Cells[$"B{++excel.RowNumber}"].SetValue("(i) Confidence interval used (e.g., 100%-alpha%) (as a percentage)").SetStyleName(_rightAlignmentQuestionStyle);
			// The (byte?)null cast gives both branches of the conditional one nullable type. When
			// either gate is false, null is written instead of a number.
			excel.Worksheet.Cells[$"C{excel.RowNumber}:I{excel.RowNumber}"].MergeCells().SetValue(
				varCalculationConfigurationsIsAvailable && isVarCalculatedRegularly
						? localHedgeFund.MarketRiskProfile.VarRiskMeasure.VARCalculationConfigurations.ConfidenceIntervalPercent
						: (byte?)null).HorizontalAlignmentCenter();

			excel.Worksheet.Cells[$"B{++excel.RowNumber}"].SetValue("(ii) Time horizon used (in number of days)").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"C{excel.RowNumber}:I{excel.RowNumber}"].MergeCells().SetValue(
				varCalculationConfigurationsIsAvailable && isVarCalculatedRegularly
					? localHedgeFund.MarketRiskProfile.VarRiskMeasure.VARCalculationConfigurations.TimeHorizonDays
					: (decimal?)null).HorizontalAlignmentCenter();

			excel.Worksheet.Cells[$"B{++excel.RowNumber}"].SetValue("(iii) What weighting method was used to calculate VaR?").SetStyleName(_rightAlignmentQuestionStyle);
			// This follows the same pattern as (a), but maps the stored weighting-method value
			// through FormPFId and offers the =VARWeightingMethod list.
			excel.Worksheet.Cells[$"C{excel.RowNumber}:I{excel.RowNumber}"]
					.MergeCells().SetValue(
						varCalculationConfigurationsIsAvailable && isVarCalculatedRegularly
							? ExcelDictionaryHelpers.GetResult(
								localHedgeFund.MarketRiskProfile.VarRiskMeasure.VARCalculationConfigurations.VARWeightingMethod,
								x => x.FormPFId, excel.DictionaryStyle)
							: null).HorizontalAlignmentCenter().DataValidation.AddListDataValidation().Setup("=VARWeightingMethod");

			excel.Worksheet.Cells[$"B{++excel.RowNumber}"].SetValue("If you responded “other”, provide the description of weighting method specified:").SetStyleName(_rightAlignmentQuestionStyle).Italic();
			// Like the neighbouring answers, this description is gated on
			// isVarCalculatedRegularly, and it is written only when the weighting method is Other.
			excel.Worksheet.Cells[$"C{excel.RowNumber}:I{excel.RowNumber}"].MergeCells().SetValue(
				varCalculationConfigurationsIsAvailable && isVarCalculatedRegularly &&
				localHedgeFund.MarketRiskProfile.VarRiskMeasure.VARCalculationConfigurations.VARWeightingMethod
					.Equals(VARWeightingMethod.Other)
					? localHedgeFund.MarketRiskProfile.VarRiskMeasure.VARCalculationConfigurations.VARWeightingMethodOtherDescription : "").HorizontalAlignmentCenter();

			excel.Worksheet.Cells[$"B{++excel.RowNumber}"].SetValue("(iv) If you responded “exponential” to Question 40(b)(iii), provide the weighting factor used (as a decimal to two places)").SetStyleName(_rightAlignmentQuestionStyle).WrapCellsText().HeightScale(2);
			// The weighting factor is written only when the method equals Exponential. For any
			// other method, including Other, null is passed even if WeightingFactor holds a value.
			excel.Worksheet.Cells[$"C{excel.RowNumber}:I{excel.RowNumber}"].MergeCells().SetValue(
				varCalculationConfigurationsIsAvailable && isVarCalculatedRegularly &&
				localHedgeFund.MarketRiskProfile.VarRiskMeasure.VARCalculationConfigurations.VARWeightingMethod.Equals(
					VARWeightingMethod.Exponential)
					? localHedgeFund.MarketRiskProfile.VarRiskMeasure.VARCalculationConfigurations.WeightingFactor
					: (decimal?)null).HorizontalAlignmentCenter();

			excel.Worksheet.Cells[$"B{++excel.RowNumber}"].SetValue("(v) What method was used to calculate VaR?").SetStyleName(_rightAlignmentQuestionStyle);
			// The calculation method is rendered the same way as the weighting method, with its
			// dropdown fed by the =VARCalculationMethod name.
			excel.Worksheet.Cells[$"C{excel.RowNumber}:I{excel.RowNumber}"]
				.MergeCells().SetValue(
					varCalculationConfigurationsIsAvailable && isVarCalculatedRegularly
						? ExcelDictionaryHelpers.GetResult(localHedgeFund.MarketRiskProfile.VarRiskMeasure.VARCalculationConfigurations.VARCalculationMethod,
							x => x.FormPFId, excel.DictionaryStyle)
						: null).HorizontalAlignmentCenter().DataValidation.AddListDataValidation().Setup("=VARCalculationMethod");

			excel.Worksheet.Cells[$"B{++excel.RowNumber}"].SetValue("If you responded “other”, provide the description of method specified:").SetStyleName(_rightAlignmentQuestionStyle).Italic();
			// This mirrors the weighting-method description. The text appears only when the
			// calculation method is Other, and an empty string is written rather than null in
			// every other case.
			excel.Worksheet.Cells[$"C{excel.RowNumber}:I{excel.RowNumber}"].MergeCells().SetValue(
				varCalculationConfigurationsIsAvailable && isVarCalculatedRegularly &&
					localHedgeFund.MarketRiskProfile.VarRiskMeasure.VARCalculationConfigurations.VARCalculationMethod
						.Equals(VARCalculationMethod.Other)
					? localHedgeFund.MarketRiskProfile.VarRiskMeasure.VARCalculationConfigurations.VARCalculationMethodOtherDescription : "").HorizontalAlignmentCenter();

			excel.Worksheet.Cells[$"B{++excel.RowNumber}"].SetValue("(vi) Historical lookback period used (in number of years; enter “NA” if none used)").SetStyleName(_rightAlignmentQuestionStyle).WrapCellsText().HeightScale(2);
			// The lookback period is passed straight through as a nullable decimal, with no
			// conversion.
			excel.Worksheet.Cells[$"C{excel.RowNumber}:I{excel.RowNumber}"].MergeCells().SetValue(
				varCalculationConfigurationsIsAvailable && isVarCalculatedRegularly
					? localHedgeFund.MarketRiskProfile.VarRiskMeasure.VARCalculationConfigurations.HistoricalLookbackPeriodYears
					: (decimal?)null).HorizontalAlignmentCenter();

			// This flag checks only that the array is non-null. Items (vii) to (ix) then read
			// indices 0, 1 and 2 directly, so a non-null VARMonthlyNAVRatio must hold at least
			// three entries. Index 0 maps to the first month, 1 to the second and 2 to the third.
			bool varMonthlyNAVRatioIsVisible = varCalculationConfigurationsIsAvailable && localHedgeFund.MarketRiskProfile.VarRiskMeasure.VARCalculationConfigurations.VARMonthlyNAVRatio != null;

			// This row is a column header over the three monthly VaR rows below it, so it writes
			// nothing in column B.
			excel.Worksheet.Cells[$"C{++excel.RowNumber}:I{excel.RowNumber}"].MergeCells().SetValue(@"% of NAV").SetStyleName(_tableHeaderStyle);
			excel.Worksheet.Cells[$"B{++excel.RowNumber}"].SetValue(@"(vii) VaR at the end of the 1st month of the reporting period").SetStyleName(_rightAlignmentQuestionStyle);
			// The monthly values also require isVarCalculatedRegularly, so a "no" in (a) blanks
			// them even when the array is populated.
			excel.Worksheet.Cells[$"C{excel.RowNumber}:I{excel.RowNumber}"].MergeCells().SetValue(
				varMonthlyNAVRatioIsVisible && isVarCalculatedRegularly
					? localHedgeFund.MarketRiskProfile.VarRiskMeasure.VARCalculationConfigurations.VARMonthlyNAVRatio[0]
					: (decimal?)null).HorizontalAlignmentCenter();
			excel.Worksheet.Cells[$"B{++excel.RowNumber}"].SetValue(@"(viii) VaR at the end of the 2nd month of the reporting period").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"C{excel.RowNumber}:I{excel.RowNumber}"].MergeCells().SetValue(
				varMonthlyNAVRatioIsVisible && isVarCalculatedRegularly
					? localHedgeFund.MarketRiskProfile.VarRiskMeasure.VARCalculationConfigurations.VARMonthlyNAVRatio[1]
					: (decimal?)null)
						.HorizontalAlignmentCenter();
			excel.Worksheet.Cells[$"B{++excel.RowNumber}"].SetValue(@"(ix) VaR at the end of the 3rd month of the reporting period").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"C{excel.RowNumber}:I{excel.RowNumber}"].MergeCells().SetValue(
				varMonthlyNAVRatioIsVisible && isVarCalculatedRegularly
					? localHedgeFund.MarketRiskProfile.VarRiskMeasure.VARCalculationConfigurations.VARMonthlyNAVRatio[2]
					: (decimal?)null)
					.HorizontalAlignmentCenter();

			// The second numbered question starts here. QuestionNumber keeps counting from the VaR
			// question above.
			excel.Worksheet.Cells[$"A{++excel.RowNumber}"].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber}:I{excel.RowNumber}"].MergeCells().SetValue(@"Are there any risk metrics other than (or in addition to) VaR that you consider to be important to the reporting fund’s risk management?");
			// This two-column table header (metric in B:C, free text in D:I) sets the merge widths
			// that every data row of the loop repeats.
			excel.Worksheet.Cells[$"B{++excel.RowNumber}:C{excel.RowNumber}"].MergeCells().SetValue(@"Risk metric").SetStyleName(_tableHeaderStyle);
			excel.Worksheet.Cells[$"D{excel.RowNumber}:I{excel.RowNumber}"].MergeCells().SetValue(@"Other").SetStyleName(_tableHeaderStyle);

			// A null RiskMetrics array is treated the same as an empty one: neither produces
			// filled rows.
			bool riskMetricsIsVisible = localValueIsAvailable && localHedgeFund.MarketRiskProfile.RiskMetrics != null;
			// The do-while guarantees at least one table row. A null or empty RiskMetrics gives a
			// single blank row that still has the =RiskMetric dropdown. With three metrics, the
			// body runs for i = 0, 1 and 2, then stops when Length > i fails at i = 3.
			int i = 0;
			do
			{
				// The length check matters on the first pass, when the array may be empty. On
				// later passes the loop condition has already ensured that index i exists.
				RiskMetricValue localRiskMetricValue = riskMetricsIsVisible && localHedgeFund.MarketRiskProfile.RiskMetrics.Length > i
					? localHedgeFund.MarketRiskProfile.RiskMetrics[i]
					: null;
				excel.Worksheet.Cells[$"B{++excel.RowNumber}:C{excel.RowNumber}"]
					.MergeCells().SetValue(
						localRiskMetricValue != null
							? ExcelDictionaryHelpers.GetResult(localRiskMetricValue.RiskMetric, x => x.FormPFId, excel.DictionaryStyle)
							: null).HorizontalAlignmentCenter().DataValidation.AddListDataValidation().Setup("=RiskMetric");

				// The Other column takes OtherRiskMetric from the metric's RiskMetric value, not
				// from the RiskMetricValue wrapper.
				excel.Worksheet.Cells[$"D{excel.RowNumber}:I{excel.RowNumber}"]
					.MergeCells().SetValue(localRiskMetricValue != null ? localRiskMetricValue.RiskMetric.OtherRiskMetric : null).HorizontalAlignmentCenter();

				i++;
			} while (riskMetricsIsVisible && localHedgeFund.MarketRiskProfile.RiskMetrics.Length > i);

			#region Sensitivity Metrics

			// The third numbered question opens the sensitivity grid. Each market factor below
			// adds seven rows: three header rows and four value rows.
			excel.Worksheet.Cells[$"A{++excel.RowNumber}"].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber}:I{excel.RowNumber}"].MergeCells().SetValue(@"For each of the market factors identified below, determine the effect of the specified changes on the reporting fund’s portfolio and provide the results");
			// Writes the three fixed rows of one factor: the sub-header, the question with its
			// relevance dropdown, and the long/short column header. It leaves RowNumber on the
			// column-header row, which the +1 to +4 label writes below rely on. The delegate
			// captures excel, so its pre-increments move the same cursor as the method body.
			Action<MarketFactorSensitivity, string, string> populateMarketFactorSensitivity =
				delegate (MarketFactorSensitivity marketFactor, string subHeader, string question)
				{
					excel.Worksheet.Cells[$"B{++excel.RowNumber}:I{excel.RowNumber}"].MergeCells().SetValue(subHeader).SetStyleName(_subQuestionStyle);
					excel.Worksheet.Cells[$"B{++excel.RowNumber}"].SetValue(question);
					// A null factor or a null relevance short-circuits to null, so GetResult is
					// called only with a value present.
					excel.Worksheet.Cells[$"C{excel.RowNumber}:I{excel.RowNumber}"]
						.MergeCells().SetValue(
							marketFactor == null || marketFactor.MarketFactorRelevance == null
								? null
								: ExcelDictionaryHelpers.GetResult(marketFactor.MarketFactorRelevance, x => x.FormPFId, excel.DictionaryStyle)).HorizontalAlignmentCenter().DataValidation.AddListDataValidation().Setup("=MarketFactorRelevance");
					excel.Worksheet.Cells[$"C{++excel.RowNumber}:F{excel.RowNumber}"].MergeCells().SetValue(@"Effect on long components of portfolio").SetStyleName(_tableHeaderStyle);
					excel.Worksheet.Cells[$"G{excel.RowNumber}:I{excel.RowNumber}"].MergeCells().SetValue(@"Effect on short components of portfolio").SetStyleName(_tableHeaderStyle).HeightScale(2);
				};
			// Fills exactly four value rows, advancing RowNumber once per row and putting
			// ChangesInMarketFactor[k] in row k. Entries beyond index 3 are never written, and a
			// missing entry leaves both cells of its row null.
			Action<MarketFactorSensitivity> populateMarketFactorSensitivityValues = delegate (MarketFactorSensitivity marketFactor)
			{
				bool changesInMarketFactorIsVisible = marketFactor != null && marketFactor.ChangesInMarketFactor != null;

				for (int k = 0; k < 4; k++)
				{
					// When the array is shorter than four, the remaining rows still get their
					// merges and alignment, with null values.
					ChangesInMarketFactor changesInMarketFactor = changesInMarketFactorIsVisible && marketFactor.ChangesInMarketFactor.Length > k
						? marketFactor.ChangesInMarketFactor[k]
						: null;
					// The null-conditional access passes null for both columns whenever no change
					// entry exists for this row.
					excel.Worksheet.Cells[$"C{++excel.RowNumber}:F{excel.RowNumber}"].MergeCells()
						.SetValue(changesInMarketFactor?.EffectOnLongComponentOfPortfolioPercentNAV).HorizontalAlignmentCenter();
					excel.Worksheet.Cells[$"G{excel.RowNumber}:I{excel.RowNumber}"].MergeCells()
						.SetValue(changesInMarketFactor?.EffectOnShortComponentOfPortfolioPercentNAV)
						.HorizontalAlignmentCenter();
				}
			};

			populateMarketFactorSensitivity(
				localValueIsAvailable ? localHedgeFund.MarketRiskProfile.EquityPricesSensitivity : null, "Equity prices market sensitivity", "Equity prices formal testing");
			// The label order defines what each ChangesInMarketFactor index means: 0 is the small
			// increase, 1 the small decrease, 2 the large increase and 3 the large decrease. The
			// same pattern holds for every factor below.
			excel.Worksheet.Cells[$"B{excel.RowNumber + 1}"].SetValue(@"Increase 5%").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber + 2}"].SetValue(@"Decrease 5%").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber + 3}"].SetValue(@"Increase 20%").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber + 4}"].SetValue(@"Decrease 20%").SetStyleName(_rightAlignmentQuestionStyle);
			populateMarketFactorSensitivityValues(localValueIsAvailable ? localHedgeFund.MarketRiskProfile.EquityPricesSensitivity : null);

			// This uses the same seven-row layout as the equity block, with shocks labelled in
			// basis points; index 0 is +25bp and index 3 is −75bp.
			populateMarketFactorSensitivity(
				localValueIsAvailable ? localHedgeFund.MarketRiskProfile.RiskFreeInterestRatesSensitivity : null, "Risk free interest rates market sensitivity", "Risk free interest rates formal testing");
			excel.Worksheet.Cells[$"B{excel.RowNumber + 1}"].SetValue(@"Increase 25bp").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber + 2}"].SetValue(@"Decrease 25bp").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber + 3}"].SetValue(@"Increase 75bp").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber + 4}"].SetValue(@"Decrease 75bp").SetStyleName(_rightAlignmentQuestionStyle);
			populateMarketFactorSensitivityValues(localValueIsAvailable ? localHedgeFund.MarketRiskProfile.RiskFreeInterestRatesSensitivity : null);

			// The credit spread shocks use the same basis-point pattern with 50bp and 250bp steps,
			// read from CreditSpreadsSensitivity.
			populateMarketFactorSensitivity(
				localValueIsAvailable ? localHedgeFund.MarketRiskProfile.CreditSpreadsSensitivity : null, "Credit spreads market sensitivity", "Credit spreads formal testing");
			excel.Worksheet.Cells[$"B{excel.RowNumber + 1}"].SetValue(@"Increase 50bp").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber + 2}"].SetValue(@"Decrease 50bp").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber + 3}"].SetValue(@"Increase 250bp").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber + 4}"].SetValue(@"Decrease 250bp").SetStyleName(_rightAlignmentQuestionStyle);
			populateMarketFactorSensitivityValues(localValueIsAvailable ? localHedgeFund.MarketRiskProfile.CreditSpreadsSensitivity : null);

			// The currency shock labels match the equity ones, but the values come from
			// CurrencyRatesSensitivity.
			populateMarketFactorSensitivity(
				localValueIsAvailable ? localHedgeFund.MarketRiskProfile.CurrencyRatesSensitivity : null, "Currency rates market sensitivity", "Currency rates formal testing");
			excel.Worksheet.Cells[$"B{excel.RowNumber + 1}"].SetValue(@"Increase 5%").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber + 2}"].SetValue(@"Decrease 5%").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber + 3}"].SetValue(@"Increase 20%").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber + 4}"].SetValue(@"Decrease 20%").SetStyleName(_rightAlignmentQuestionStyle);
			populateMarketFactorSensitivityValues(localValueIsAvailable ? localHedgeFund.MarketRiskProfile.CurrencyRatesSensitivity : null);

			// The commodity block uses 10% and 40% shocks in the same increase/decrease order.
			populateMarketFactorSensitivity(
				localValueIsAvailable ? localHedgeFund.MarketRiskProfile.CommodityPricesSensitivity : null, "Commodity prices market sensitivity", "Commodity prices formal testing");
			excel.Worksheet.Cells[$"B{excel.RowNumber + 1}"].SetValue(@"Increase 10%").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber + 2}"].SetValue(@"Decrease 10%").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber + 3}"].SetValue(@"Increase 40%").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber + 4}"].SetValue(@"Decrease 40%").SetStyleName(_rightAlignmentQuestionStyle);
			populateMarketFactorSensitivityValues(localValueIsAvailable ? localHedgeFund.MarketRiskProfile.CommodityPricesSensitivity : null);

			// The implied volatility shocks are labelled in percentage points rather than percent,
			// with 4 and 10 point steps.
			populateMarketFactorSensitivity(
				localValueIsAvailable ? localHedgeFund.MarketRiskProfile.OptionImpliedVolatilitySensitivity : null, "Option implied volatilities market sensitivity", "Option implied volatilities formal testing");
			excel.Worksheet.Cells[$"B{excel.RowNumber + 1}"].SetValue(@"Increase 4 percentage points").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber + 2}"].SetValue(@"Decrease 4  percentage points").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber + 3}"].SetValue(@"Increase 10 percentage points").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber + 4}"].SetValue(@"Decrease 10 percentage points").SetStyleName(_rightAlignmentQuestionStyle);
			populateMarketFactorSensitivityValues(localValueIsAvailable ? localHedgeFund.MarketRiskProfile.OptionImpliedVolatilitySensitivity : null);

			// The two default-rate blocks carry identical labels but read separate properties, ABS
			// here and corporate bonds and CDS next.
			populateMarketFactorSensitivity(
				localValueIsAvailable ? localHedgeFund.MarketRiskProfile.DefaultRatesABSSensitivity : null, "Default rates (ABS) market sensitivity", "Default rates (ABS) formal testing");
			excel.Worksheet.Cells[$"B{excel.RowNumber + 1}"].SetValue(@"Increase 1 percentage points").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber + 2}"].SetValue(@"Decrease 1 percentage points").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber + 3}"].SetValue(@"Increase 5 percentage points").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber + 4}"].SetValue(@"Decrease 5 percentage points").SetStyleName(_rightAlignmentQuestionStyle);
			populateMarketFactorSensitivityValues(localValueIsAvailable ? localHedgeFund.MarketRiskProfile.DefaultRatesABSSensitivity : null);

			populateMarketFactorSensitivity(
				localValueIsAvailable ? localHedgeFund.MarketRiskProfile.DefaultRatesCorporateBondsAndCDSSensitivity : null, "Default rates (corporate bonds and CDS) market sensitivity", "Default rates (corporate bonds and CDS) formal testing");
			excel.Worksheet.Cells[$"B{excel.RowNumber + 1}"].SetValue(@"Increase 1 percentage points").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber + 2}"].SetValue(@"Decrease 1 percentage points").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber + 3}"].SetValue(@"Increase 5 percentage points").SetStyleName(_rightAlignmentQuestionStyle);
			excel.Worksheet.Cells[$"B{excel.RowNumber + 4}"].SetValue(@"Decrease 5 percentage points").SetStyleName(_rightAlignmentQuestionStyle);
			// This final call leaves RowNumber on the last value row of the corporate-default
			// block, which is where the method's output ends.
			populateMarketFactorSensitivityValues(localValueIsAvailable ? localHedgeFund.MarketRiskProfile.DefaultRatesCorporateBondsAndCDSSensitivity : null);

			#endregion
		}

		#endregion

		#endregion
	}
}
