/*
 * Writes questions 26 to 28 of section 2a item A into the worksheet: labels, answers, a list
 * validation, a monthly turnover table and region and country NAV tables. All of it works through
 * one shared FormPFWorkSheetExcel whose RowNumber acts as a row cursor. A pre-increment moves the
 * cursor down a row, and cells written without one share the current row. Question 26 writes the
 * single-hedge-fund answer and then passes the sub asset class exposures to three helpers in a
 * fixed order. The cursor then jumps to row 109 for question 27, and question 28 writes its labels
 * first and fills their values afterwards through a second counter.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using OfficeOpenXml;
using OfficeOpenXml.DataValidation;
using OfficeOpenXml.Style;
using OfficeOpenXml.Style.XmlAccess;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
	public static partial class FormPFExcelExportService
	{
		/// <summary>
		/// Expects RowNumber to sit on the row just before question 26. When the method returns,
		/// RowNumber is on the last country label row (row 141 if nothing shifts the fixed start at
		/// 109).
		/// </summary>
		private static void PopulateSection2AItemA(FormPFWorkSheetExcel formPFWorkSheetExcel)
		{
			// The pre-increment puts question 26 one row below the incoming cursor, and the B
			// label, validation and answer cells below reuse that row without incrementing.
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)] 
				.SetValue("26")
				.SetStyleName(_questionNumberStyle);
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", formPFWorkSheetExcel.RowNumber)] 
				.SetValue("Do you advise only one hedge fund? (if yes, you may skip Question 30)")
				.SetStyleName(_questionStyle);
			formPFWorkSheetExcel.Worksheet.DataValidations.AddListValidation(String.Format("C{0}:H{0}", formPFWorkSheetExcel.RowNumber))                                                    
				.Setup("Boolean");
			// A null IsSingleHedgeFundAdvisor leaves the merged answer empty. Otherwise the
			// BooleanTypes entry whose Key matches is passed to ExcelDictionaryHelpers.GetResult
			// with the FormPFId selector and the sheet's DictionaryStyle; if no key matches,
			// FirstOrDefault hands GetResult the default entry.
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("C{0}:I{0}", formPFWorkSheetExcel.RowNumber)]
				.MergeCells()
				.SetValue(
					formPFWorkSheetExcel.FormPFFiling.IsSingleHedgeFundAdvisor != null 
						? ExcelDictionaryHelpers.GetResult(BooleanType.BooleanTypes.FirstOrDefault(x => x.Key == formPFWorkSheetExcel.FormPFFiling.IsSingleHedgeFundAdvisor), x => x.FormPFId, formPFWorkSheetExcel.DictionaryStyle) 
						: String.Empty)
				.HorizontalAlignmentCenter();
						
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}:I{0}", ++formPFWorkSheetExcel.RowNumber)]
				.MergeCells()
				.SetValue("Aggregate hedge fund exposures")
				.SetStyleName(_subQuestionStyle);

			// The three parts get the same exposure collection and share the RowNumber cursor, so
			// their call order fixes the row layout of the exposure tables.
			PopulateExposureTrandingPart1(formPFWorkSheetExcel, formPFWorkSheetExcel.FormPFFiling.SubAssetClassAggregateHedgeFundExposures);
			PopulateExposureTrandingPart2(formPFWorkSheetExcel, formPFWorkSheetExcel.FormPFFiling.SubAssetClassAggregateHedgeFundExposures);
			PopulateExposureTrandingPart3(formPFWorkSheetExcel, formPFWorkSheetExcel.FormPFFiling.SubAssetClassAggregateHedgeFundExposures);

			// The cursor is forced to row 109 whatever row the three parts ended on, so question
			// 27 always starts there. Their content must stay above row 109, or question 27
			// overwrites it.
			formPFWorkSheetExcel.RowNumber = 109;
			// This guard lets every turnover lookup below short-circuit to null, and so write
			// empty cells, when the collection is null or empty, instead of querying a null
			// collection.
			var isAssetTurnoverReady = formPFWorkSheetExcel.FormPFFiling.AssetClassesAggregateHedgeFundTurnover != null && formPFWorkSheetExcel.FormPFFiling.AssetClassesAggregateHedgeFundTurnover.Any();

			formPFWorkSheetExcel.Worksheet.Cells[String.Format("A{0}", formPFWorkSheetExcel.RowNumber)] 
				.SetValue("27")
				.SetStyleName(_questionNumberStyle);
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}:I{0}", formPFWorkSheetExcel.RowNumber)]
				.SetValue("For each month of the reporting period, provide the value of turnover during the month in each of the asset classes listed below for the hedge funds that you advise.")
				.MergeCells()
				.SetStyleName(_questionStyle);

			// The month header uses the column groups C:D, E:F and G:I, the same groups the
			// handler below writes into, so values line up under their month.
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("C{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)]
				.SetValue("1st Month")
				.MergeCells()
				.SetStyleName(_questionNumberStyle);
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("E{0}:F{0}", formPFWorkSheetExcel.RowNumber)]
				.SetValue("2st Month")
				.MergeCells()
				.SetStyleName(_questionNumberStyle);
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("G{0}:I{0}", formPFWorkSheetExcel.RowNumber)]
				.SetValue("3st Month")
				.MergeCells()
				.SetStyleName(_questionNumberStyle);

			// The handler writes MonthlyValues[0], [1] and [2] into the current row and does not
			// move the cursor, so each call must come right after the label write that incremented
			// RowNumber. A null turnover, MonthlyTurnover or MonthlyValues gives three empty
			// cells; values {1.5, 2, 3} give "1.5", "2" and "3" in the three groups.
			Action<AssetClassTurnover> assetClassTurnoverTableHendler =
				turnover =>
					{
						formPFWorkSheetExcel.Worksheet.Cells[String.Format("C{0}:D{0}", formPFWorkSheetExcel.RowNumber)]
							.SetValue(turnover != null && turnover.MonthlyTurnover != null && turnover.MonthlyTurnover.MonthlyValues != null ? turnover.MonthlyTurnover.MonthlyValues[0].ToString() : String.Empty)
							.MergeCells()
							.HorizontalAlignmentCenter();
						formPFWorkSheetExcel.Worksheet.Cells[String.Format("E{0}:F{0}", formPFWorkSheetExcel.RowNumber)]
							.SetValue(turnover != null && turnover.MonthlyTurnover != null && turnover.MonthlyTurnover.MonthlyValues != null ? turnover.MonthlyTurnover.MonthlyValues[1].ToString() : String.Empty)
							.MergeCells()
							.HorizontalAlignmentCenter();
						formPFWorkSheetExcel.Worksheet.Cells[String.Format("G{0}:I{0}", formPFWorkSheetExcel.RowNumber)]
							.SetValue(turnover != null && turnover.MonthlyTurnover != null && turnover.MonthlyTurnover.MonthlyValues != null ? turnover.MonthlyTurnover.MonthlyValues[2].ToString() : String.Empty)
							.MergeCells()
							.HorizontalAlignmentCenter();
					};

			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
				.SetValue("Listed equity")
				.SetStyleName(_questionStyle);
			// The same lookup is repeated for each asset class. Only the first entry with a
			// matching AssetClass is used, so duplicates are ignored, and a missing class yields
			// null and an empty row.
			var assetClassTurnover = isAssetTurnoverReady ? formPFWorkSheetExcel.FormPFFiling.AssetClassesAggregateHedgeFundTurnover.FirstOrDefault(x => x.AssetClass.Equals(AssetClass.ListedEquity)) : null;
			assetClassTurnoverTableHendler(assetClassTurnover);

			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
				.SetValue("Corporate bonds (other than convertiblebonds)")
				.SetStyleName(_questionStyle);
			assetClassTurnover = isAssetTurnoverReady ? formPFWorkSheetExcel.FormPFFiling.AssetClassesAggregateHedgeFundTurnover.FirstOrDefault(x => x.AssetClass.Equals(AssetClass.CorporateBonds)) : null;
			assetClassTurnoverTableHendler(assetClassTurnover);

			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
				.SetValue("Convertible bonds")
				.SetStyleName(_questionStyle);
			assetClassTurnover = isAssetTurnoverReady ? formPFWorkSheetExcel.FormPFFiling.AssetClassesAggregateHedgeFundTurnover.FirstOrDefault(x => x.AssetClass.Equals(AssetClass.ConvertibleBonds)) : null;
			assetClassTurnoverTableHendler(assetClassTurnover);
			
			// This heading row takes no turnover values; the handler is not called for it.
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}:I{0}", ++formPFWorkSheetExcel.RowNumber)]
				.SetValue("Sovereign bonds and municipal bonds")
				.MergeCells()
				.SetStyleName(_subQuestionStyle);
			
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)] 
				.SetValue("U.S. treasury securities")
				.SetStyleName(_questionStyle);
			assetClassTurnover = isAssetTurnoverReady ? formPFWorkSheetExcel.FormPFFiling.AssetClassesAggregateHedgeFundTurnover.FirstOrDefault(x => x.AssetClass.Equals(AssetClass.SovereignBondsUSTreasury)) : null;
			assetClassTurnoverTableHendler(assetClassTurnover);

			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)] 
				.SetValue("Agency securities")
				.SetStyleName(_questionStyle);
			assetClassTurnover = isAssetTurnoverReady ? formPFWorkSheetExcel.FormPFFiling.AssetClassesAggregateHedgeFundTurnover.FirstOrDefault(x => x.AssetClass.Equals(AssetClass.SovereignBondsAgencySecurities)) : null;
			assetClassTurnoverTableHendler(assetClassTurnover);

			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)] 
				.SetValue("GSE bonds")
				.SetStyleName(_questionStyle);
			assetClassTurnover = isAssetTurnoverReady ? formPFWorkSheetExcel.FormPFFiling.AssetClassesAggregateHedgeFundTurnover.FirstOrDefault(x => x.AssetClass.Equals(AssetClass.SovereignBondsGSEBonds)) : null;
			assetClassTurnoverTableHendler(assetClassTurnover);

			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)] 
				.SetValue("Sovereign bonds issued by G10 countries other than the U.S.")
				.SetStyleName(_questionStyle);
			assetClassTurnover = isAssetTurnoverReady ? formPFWorkSheetExcel.FormPFFiling.AssetClassesAggregateHedgeFundTurnover.FirstOrDefault(x => x.AssetClass.Equals(AssetClass.SovereignBondsNonUSG10Countries)) : null;
			assetClassTurnoverTableHendler(assetClassTurnover);

			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)] 
				.SetValue("Other sovereign bonds (including supranational bonds)")
				.SetStyleName(_questionStyle);
			assetClassTurnover = isAssetTurnoverReady ? formPFWorkSheetExcel.FormPFFiling.AssetClassesAggregateHedgeFundTurnover.FirstOrDefault(x => x.AssetClass.Equals(AssetClass.SovereignBondsOther)) : null;
			assetClassTurnoverTableHendler(assetClassTurnover);

			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)] 
				.SetValue("U.S. state and local bonds")
				.SetStyleName(_questionStyle);
			assetClassTurnover = isAssetTurnoverReady ? formPFWorkSheetExcel.FormPFFiling.AssetClassesAggregateHedgeFundTurnover.FirstOrDefault(x => x.AssetClass.Equals(AssetClass.MunicipalBondsUSStateLocal)) : null;
			assetClassTurnoverTableHendler(assetClassTurnover);

			// A merged, styled row with no text separates the bond rows from Futures and receives
			// no values.
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}:I{0}", ++formPFWorkSheetExcel.RowNumber)]
				.MergeCells()
				.SetStyleName(_subQuestionStyle);

			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)] 
				.SetValue("Futures")
				.SetStyleName(_questionStyle);
			assetClassTurnover = isAssetTurnoverReady ? formPFWorkSheetExcel.FormPFFiling.AssetClassesAggregateHedgeFundTurnover.FirstOrDefault(x => x.AssetClass.Equals(AssetClass.Futures)) : null;
			assetClassTurnoverTableHendler(assetClassTurnover);

			// This guards the region lookups in the same way isAssetTurnoverReady guards the
			// turnover lookups.
			var isGeoExposureReady = formPFWorkSheetExcel.FormPFFiling.GeoAggregateHedgeFundExposures != null && formPFWorkSheetExcel.FormPFFiling.GeoAggregateHedgeFundExposures.Any();

			formPFWorkSheetExcel.Worksheet.Cells[String.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)] 
				.SetValue("28")
				.SetStyleName(_questionNumberStyle);
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}:I{0}", formPFWorkSheetExcel.RowNumber)]
				.SetValue("Geographical breakdown of the investments")
				.MergeCells()
				.SetStyleName(_questionNumberStyle);
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}:I{0}", ++formPFWorkSheetExcel.RowNumber)]
				.SetValue("(a). Provide a geographical breakdown of the investments held by the hedge funds that you advise (by percentage of the total net asset/n value of these hedge funds).")
				.MergeCells()
				.SetStyleName(_subQuestionStyle);
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)] 
				.SetValue("Region")
				.SetStyleName(_questionNumberStyle);
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("C{0}:I{0}", formPFWorkSheetExcel.RowNumber)]
				.SetValue("% of NAV")
				.MergeCells()
				.SetStyleName(_questionNumberStyle);

			// finalRow keeps the "% of NAV" header row so the value loop can start one row below
			// it, level with the first region label. Traced from row 109, the header is row 125,
			// Africa to Supranational take rows 126 to 133, and the loop's first ++finalRow is
			// also 126.
			var finalRow = formPFWorkSheetExcel.RowNumber;

			
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)] 
				.SetValue("(i) Africa")
				.SetStyleName(_questionStyle);
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
				.SetValue("(ii) Asia and Pacific (other than the Middle East)")
				.SetStyleName(_questionStyle);
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
				.SetValue("(iii)  Europe (EEA)")
				.SetStyleName(_questionStyle);
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
				.SetValue("(iv)  Europe (other than EEA)")
				.SetStyleName(_questionStyle);
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
				.SetValue("(v)  Middle East")
				.SetStyleName(_questionStyle);
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
				.SetValue("(vi)  North America")
				.SetStyleName(_questionStyle);
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
				.SetValue("(vii)  South America")
				.SetStyleName(_questionStyle);
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
				.SetValue("(viii) Supranational")
				.SetStyleName(_questionStyle);
				
			// Values are paired with labels by position, not by matching text, so this array must
			// stay in the same order as the eight labels above. Each region takes the first
			// exposure whose Region equals it; no match, or no geo data, leaves the cell empty.
			foreach (var region in new[] { Region.Africa, Region.AsiaAndPacificNotMiddleEast, Region.EuropeEEA, Region.EuropeNotEEA, Region.MiddleEast, Region.NorthAmerica, Region.SouthAmerica, Region.Supranational })
			{
				var exposure = !isGeoExposureReady ? null : formPFWorkSheetExcel.FormPFFiling.GeoAggregateHedgeFundExposures.FirstOrDefault(x => region.Equals(x.Region));
				// Only finalRow advances here. RowNumber already stands on the Supranational row
				// from the label writes, so the loop does not disturb the cursor.
				formPFWorkSheetExcel.Worksheet.Cells[String.Format("C{0}:I{0}", ++finalRow)]
					.MergeCells()
					.SetValue(exposure != null ? exposure.PercentNAV.ToString() : String.Empty)
					.HorizontalAlignmentCenter();
			}
			
			// The (b) sub-question continues from RowNumber, which the region labels have already
			// moved past the last value row, so it lands directly below the region table (row 134
			// in the trace).
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}:I{0}", ++formPFWorkSheetExcel.RowNumber)]
				.MergeCells()
				.SetValue("(b). Provide the value of investments in the following countries held by the hedge funds that you advise (by percentage of the total net asset value of these hedge funds).")
				.SetStyleName(_subQuestionStyle);
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)] 
				.SetValue("Country")
				.SetStyleName(_questionNumberStyle);
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("C{0}:I{0}", formPFWorkSheetExcel.RowNumber)]
				.SetValue("% of NAV")
				.MergeCells()
				.SetStyleName(_questionNumberStyle);

			// This runs the same null and empty check on the same collection as
			// isGeoExposureReady; country values are read from the geo exposures as well.
			var isCountryExposureReady = formPFWorkSheetExcel.FormPFFiling.GeoAggregateHedgeFundExposures != null && formPFWorkSheetExcel.FormPFFiling.GeoAggregateHedgeFundExposures.Any();
			
			// finalRow is reset to the Country header row (135 in the trace), so the loop's first
			// increment reaches the Brazil row, 136.
			finalRow = formPFWorkSheetExcel.RowNumber;
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)] 
				.SetValue("(i)  Brazil")
				.SetStyleName(_questionStyle);
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)] 
				.SetValue("(ii)  China (including Hong Kong)")
				.SetStyleName(_questionStyle);
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)] 
				.SetValue("(iii)  India")
				.SetStyleName(_questionStyle);
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)] 
				.SetValue("(iv)  Japan")
				.SetStyleName(_questionStyle);
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)] 
				.SetValue("(v)  Russia")
				.SetStyleName(_questionStyle);
			formPFWorkSheetExcel.Worksheet.Cells[String.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)] 
				.SetValue("(vi)  United States")
				.SetStyleName(_questionStyle);

			// As with regions, this list must keep the order of the six country labels, because
			// rows are paired by position. United States ends on row 141 in the trace.
			foreach (var country in new List<Country> { Country.Brazil, Country.ChinaAndHongKong, Country.India, Country.Japan, Country.RussianFederation, Country.UnitedStates })
			{
				// Entries with a null Country are skipped before Equals is called. Any and
				// FirstOrDefault use the same predicate, so the first matching entry is used and
				// an absent country gives null and an empty cell.
				var exposure = isCountryExposureReady && formPFWorkSheetExcel.FormPFFiling.GeoAggregateHedgeFundExposures.Any(x => x.Country != null && x.Country.Equals(country)) ? formPFWorkSheetExcel.FormPFFiling.GeoAggregateHedgeFundExposures.FirstOrDefault(x => x.Country != null && x.Country.Equals(country)) : null;
				formPFWorkSheetExcel.Worksheet.Cells[String.Format("C{0}:I{0}", ++finalRow)]
					.SetValue(exposure != null ? exposure.PercentNAV.ToString() : String.Empty)
					.MergeCells()
					.HorizontalAlignmentCenter();
			}
		}
	}
}
