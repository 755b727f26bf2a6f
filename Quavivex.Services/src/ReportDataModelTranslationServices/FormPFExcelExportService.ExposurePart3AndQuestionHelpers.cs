/*
 * Appends Form PF question blocks to a worksheet, one row at a time. Each helper pre-increments
 * the shared excel.RowNumber before it writes a row and leaves it on the last row it wrote, so
 * rows appear in call order and the caller continues from there. Exposure rows look up one
 * SubAssetClassExposure per asset class and write long and short values for three months. The
 * liquidity, question 43 and question 55 helpers write monthly or per-period values into fixed
 * columns. Question35Or57Populate builds three month tables whose length follows the input arrays.
 */
using System;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public static partial class FormPFExcelExportService
    {
        //Populate Section 2, Question 7
        private static void PopulateExposureTrandingPart3(FormPFWorkSheetExcel excel, SubAssetClassExposure[] exposures)
        {
            // Each group starts with a heading row merged across B:I; the pre-increment moves to a
            // fresh row, so the heading sits above the exposure rows that follow it.
            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells().SetValue("Credit derivatives").SetStyleName(_subQuestionStyle);
            PopulateExposure(excel, exposures, "Single name CDS", AssetClass.CreditDerivativesSingleNameCDS);
            PopulateExposure(excel, exposures, "Index CDS", AssetClass.CreditDerivativesIndexCDS);
            PopulateExposure(excel, exposures, "Exotic CDS", AssetClass.CreditDerivativesExoticCDS);

            // A merged row with an empty value separates groups that have no printed title while
            // keeping the same styling as titled headings.
            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells().SetValue("").SetStyleName(_subQuestionStyle);
            PopulateExposure(excel, exposures, "Foreign exchange derivatives (investment)", AssetClass.ForeignExchangeDerivativesInvestment);
            PopulateExposure(excel, exposures, "Foreign exchange derivatives (hedging)", AssetClass.ForeignExchangeDerivativesHedging);
            PopulateExposure(excel, exposures, "Non-U.S. currency holdings", AssetClass.NonUSCurrencyHoldings);

            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells().SetValue("").SetStyleName(_subQuestionStyle);
            PopulateExposure(excel, exposures, "Interest rate derivatives", AssetClass.InterestRateDerivatives);

            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells().SetValue("Commodities (derivatives)").SetStyleName(_subQuestionStyle);
            PopulateExposure(excel, exposures, "Crude oil", AssetClass.CommoditiesDerivativesCrudeOil);
            PopulateExposure(excel, exposures, "Natural gas", AssetClass.CommoditiesDerivativesNaturalGas);
            PopulateExposure(excel, exposures, "Gold", AssetClass.CommoditiesDerivativesGold);
            PopulateExposure(excel, exposures, "Power", AssetClass.CommoditiesDerivativesPower);
            PopulateExposure(excel, exposures, "Other commodities", AssetClass.CommoditiesDerivativesOther);

            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells().SetValue("Commodities (physical)").SetStyleName(_subQuestionStyle);
            PopulateExposure(excel, exposures, "Crude oil", AssetClass.CommoditiesPhysicalCrudeOil);
            PopulateExposure(excel, exposures, "Natural gas", AssetClass.CommoditiesPhysicalNaturalGas);
            PopulateExposure(excel, exposures, "Gold", AssetClass.CommoditiesPhysicalGold);
            PopulateExposure(excel, exposures, "Power", AssetClass.CommoditiesPhysicalPower);
            PopulateExposure(excel, exposures, "Other commodities", AssetClass.CommoditiesPhysicalOther);

            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells().SetValue("").SetStyleName(_subQuestionStyle);
            PopulateExposure(excel, exposures, "Other derivatives", AssetClass.OtherDerivatives);

            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells().SetValue("").SetStyleName(_subQuestionStyle);
            PopulateExposure(excel, exposures, "Physical real estate", AssetClass.PhysicalRealEstate);

            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells().SetValue("").SetStyleName(_subQuestionStyle);
            PopulateExposure(excel, exposures, "Investments in internal private funds", AssetClass.InvestmentsInInternalPrivateFunds);
            PopulateExposure(excel, exposures, "Investments in external private funds", AssetClass.InvestmentsInExternalPrivateFunds);
            PopulateExposure(excel, exposures, "Investments in registered investment companies", AssetClass.InvestmentsInRegisteredInvestmentCompanies);

            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells().SetValue("Cash and cash equivalents").SetStyleName(_subQuestionStyle);
            PopulateExposure(excel, exposures, "Certificates of deposit", AssetClass.CashEquivalentsCD);
            PopulateExposure(excel, exposures, "duration/WAT/10-year eq.", AssetClass.CashEquivalentsCD, true);
            PopulateExposure(excel, exposures, "Other deposits", AssetClass.CashEquivalentsOtherDeposits);
            PopulateExposure(excel, exposures, "Money market funds", AssetClass.CashEquivalentsMoneyMarketFunds);
            PopulateExposure(excel, exposures, "Other cash and cash equivalents", AssetClass.CashEquivalentsOther);

            // No heading row is written before these last two rows, so they follow the cash group
            // directly.
            PopulateExposure(excel, exposures, "Investments in funds for cash management purposes", AssetClass.InvestmentsNonMoneyMarketFunds);

            PopulateExposure(excel, exposures, "Investments in other sub-asset classes", AssetClass.InvestmentsOtherSubAssets);
        }

        //Populate Section 2, Question 7
        private static void PopulateExposure(FormPFWorkSheetExcel excel, SubAssetClassExposure[] exposures, string question, AssetClass subAssetClass, bool isMeasure = false)
        {
            // Both the asset class and the measure flag must match, so one asset class can have a
            // plain row and a measure row. When several items match, the first wins; a null array
            // or no match gives null.
            SubAssetClassExposure exposure = exposures != null
                ? exposures.FirstOrDefault(item => item != null
                    && item.SubAssetClass != null
                    && item.SubAssetClass.Equals(subAssetClass)
                    && item.IsExposureMeasure == isMeasure)
                : null;

            // The label is written whatever the data holds, so each call adds exactly one row, and
            // the layout stays fixed even when exposures is null.
            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue(question).SetStyleName(_rightAlignmentQuestionStyle);

            if (exposure != null
                && exposure.MonthlyLongValueMeasure != null)
            {
                // Indexes 0, 1 and 2 are the three months. Long values go to C, D and E, and short
                // values go to F, G and H. Each side is skipped on its own when its measure is
                // null, leaving those cells empty.
                excel.Worksheet.Cells[string.Format("C{0}", excel.RowNumber)].SetValue(exposure.MonthlyLongValueMeasure[0]).HorizontalAlignmentCenter();
                excel.Worksheet.Cells[string.Format("D{0}", excel.RowNumber)].SetValue(exposure.MonthlyLongValueMeasure[1]).HorizontalAlignmentCenter();
                excel.Worksheet.Cells[string.Format("E{0}", excel.RowNumber)].SetValue(exposure.MonthlyLongValueMeasure[2]).HorizontalAlignmentCenter();
            }
            if (exposure != null
                && exposure.MonthlyShortValueMeasure != null)
            {
                excel.Worksheet.Cells[string.Format("F{0}", excel.RowNumber)].SetValue(exposure.MonthlyShortValueMeasure[0]).HorizontalAlignmentCenter();
                excel.Worksheet.Cells[string.Format("G{0}", excel.RowNumber)].SetValue(exposure.MonthlyShortValueMeasure[1]).HorizontalAlignmentCenter();
                excel.Worksheet.Cells[string.Format("H{0}", excel.RowNumber)].SetValue(exposure.MonthlyShortValueMeasure[2]).HorizontalAlignmentCenter();
            }

            if (isMeasure)
            {
                // The list validation points at the ExposureMeasure name and is added even when no
                // value exists, so the cell can be filled in later from the dropdown.
                excel.Worksheet.Cells[string.Format("I{0}", excel.RowNumber)].DataValidation.AddListDataValidation().Setup("=ExposureMeasure");
                if (exposure != null
                    && exposure.ExposureMeasure != null)
                {
                    // The stored measure is matched to the ExposureMeasure.Measures entry with the
                    // same FormPFId, then rendered by GetResult in the workbook's DictionaryStyle.
                    excel.Worksheet.Cells[string.Format("I{0}", excel.RowNumber)].SetValue(ExposureMeasure.Measures.FirstOrDefault(x => x.FormPFId == exposure.ExposureMeasure.FormPFId).GetResult(x => x.FormPFId, excel.DictionaryStyle)).HorizontalAlignmentCenter();
                }
            }
            else
            {
                excel.Worksheet.Cells[string.Format("I{0}", excel.RowNumber)].SetStyleName(_inaccessibleCellStyle);
            }
        }

        //Section 4, question 43
        private static ExcelRange Question43PopulateSubItem<T>(FormPFWorkSheetExcel excel, string question, MonthlyValue<T> val)
        {
            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue(question).SetStyleName(_rightAlignmentQuestionStyle);
            excel.Worksheet.Cells[string.Format("C{0}:D{0}", excel.RowNumber)].MergeCells().SetValue(val != null ? val[0] : default(T)).HorizontalAlignmentCenter();
            excel.Worksheet.Cells[string.Format("E{0}:F{0}", excel.RowNumber)].MergeCells().SetValue(val != null ? val[1] : default(T)).HorizontalAlignmentCenter();
            excel.Worksheet.Cells[string.Format("G{0}:I{0}", excel.RowNumber)].MergeCells().SetValue(val != null ? val[2] : default(T)).HorizontalAlignmentCenter();
            return excel.Worksheet.Cells[string.Format("B{0}:I{0}", excel.RowNumber)];
        }

        //Populates question 46 and 50 liquidity name
        private static void Question46or50PopulateSubItem(FormPFWorkSheetExcel excel, string tableHeader, LiquidityPeriodThresholdDecimalValue[] periodValues)
        {
            //sub function
            Action<string, LiquidityPeriodThresholdDecimalValue> action = (string question, LiquidityPeriodThresholdDecimalValue period) =>
            {
                // The lambda captures excel, so its pre-increment moves the same row counter the
                // rest of the method uses; each call adds one row.
                excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue(question).SetStyleName(_rightAlignmentQuestionStyle);
                excel.Worksheet.Cells[string.Format("C{0}:I{0}", excel.RowNumber)].MergeCells().SetValue(period != null ? period.Value : default(decimal?)).HorizontalAlignmentCenter();
            };

            excel.Worksheet.Cells[string.Format("C{0}:I{0}", ++excel.RowNumber)].MergeCells().SetValue(tableHeader).SetStyleName(_tableHeaderStyle);
            // Exactly seven period rows are written, always in this order. A missing period, a
            // null entry or a null array leaves the value cell as a null decimal rather than
            // dropping the row.
            action("1 day or less", periodValues != null ? periodValues.FirstOrDefault(x => x != null && x.Period.Equals(LiquidityPeriodThreshold.Period1DayOrLess)) : null);
            action("2 days – 7 days", periodValues != null ? periodValues.FirstOrDefault(x => x != null && x.Period.Equals(LiquidityPeriodThreshold.Period2To7Days)) : null);
            action("8 days – 30 days", periodValues != null ? periodValues.FirstOrDefault(x => x != null && x.Period.Equals(LiquidityPeriodThreshold.Period8To30Days)) : null);
            action("31 days – 90 days", periodValues != null ? periodValues.FirstOrDefault(x => x != null && x.Period.Equals(LiquidityPeriodThreshold.Period31To90Days)) : null);
            action("91 days – 180 days", periodValues != null ? periodValues.FirstOrDefault(x => x != null && x.Period.Equals(LiquidityPeriodThreshold.Period91To180Days)) : null);
            action("181 days – 365 days", periodValues != null ? periodValues.FirstOrDefault(x => x != null && x.Period.Equals(LiquidityPeriodThreshold.Period181To365Days)) : null);
            action("Longer than 365 days", periodValues != null ? periodValues.FirstOrDefault(x => x != null && x.Period.Equals(LiquidityPeriodThreshold.PeriodMoreThan365Days)) : null);
        }

        //section 6 question 55
        private static void Question55PopulateSubItem<T>(MonthlyValue<T> monthValue, FormPFWorkSheetExcel formPFWorkSheetExcel)
        {
            // Does not advance RowNumber; it fills E, F and G of the current row, so the caller
            // must already be on the row for this sub-item. Months are looked up with ContainsKey,
            // and a missing month writes an empty string.
            bool isInputMeasure = monthValue != null && monthValue.MonthlyValues != null;
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}", formPFWorkSheetExcel.RowNumber)].HorizontalAlignmentCenter().VerticalAligmentCenter().SetValue(isInputMeasure && monthValue.MonthlyValues.ContainsKey(0) ? monthValue.MonthlyValues[0].ToString() : "");
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}", formPFWorkSheetExcel.RowNumber)].HorizontalAlignmentCenter().VerticalAligmentCenter().SetValue(isInputMeasure && monthValue.MonthlyValues.ContainsKey(1) ? monthValue.MonthlyValues[1].ToString() : "");
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("G{0}", formPFWorkSheetExcel.RowNumber)].HorizontalAlignmentCenter().VerticalAligmentCenter().SetValue(isInputMeasure && monthValue.MonthlyValues.ContainsKey(2) ? monthValue.MonthlyValues[2].ToString() : "");
        }

        //Section 5 question 35 and Section 7 Question 57
        //[RT-3841] Dynamic up down the size of the question 35 and 57
        private static void Question35Or57Populate(PositionExposure[] firstMonth, PositionExposure[] secondMonth, PositionExposure[] thirdMonth, FormPFWorkSheetExcel formPFWorkSheetExcel, string rightBound = null)
        {
            // The right edge of the merged "Other" column defaults to G. Appending "{0}" turns it
            // into a row template, so rightBound "I" on row 12 gives "G12:I12".
            string right = String.IsNullOrEmpty(rightBound) ? "G" : rightBound;
            right = right + "{0}";
            Action<PositionExposure[], FormPFWorkSheetExcel> action = (month, excel) =>
            {
                // i is the 1-based number shown in column B, and j indexes the month array. Both
                // restart for each month.
                int i = 0;
                int j = 0;
                // The do-while always writes at least one row, so a null or empty month still gets
                // a blank row numbered 1. An array of three gives rows numbered 1 to 3.
                do{
                    // A null element still produces a numbered row, with its cells left empty.
                    bool isExists = month != null && j < month.Length && month[j] != null;

                    excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].HorizontalAlignmentCenter().SetValue(++i);
                    excel.Worksheet.Cells[string.Format("C{0}:D{0}", excel.RowNumber)].MergeCells().HorizontalAlignmentCenter().SetValue(isExists ? month[j].NAVRatio.ToString() : "");
                    //Dropdown
                    excel.Worksheet.Cells[string.Format("E{0}:F{0}", excel.RowNumber)].MergeCells().DataValidation.AddListDataValidation().Setup("=FormPFFundExposureAssetClasses");
                    // G is merged through the chosen right column before any value is written into
                    // that range.
                    excel.Worksheet.Cells[string.Format("G{0}:"+ right, excel.RowNumber)].MergeCells();
                    //Value from dropdown
                    excel.Worksheet.Cells[string.Format("E{0}:F{0}", excel.RowNumber)].HorizontalAlignmentCenter().SetValue(isExists && month[j].AssetClass != null ? month[j].AssetClass.GetResult(x => x.FormPFId, excel.DictionaryStyle) : "");
                    //[RT-2242] Text box
                    excel.Worksheet.Cells[string.Format("G{0}:" + right, excel.RowNumber)].HorizontalAlignmentCenter().SetValue(isExists && month[j].AssetClass != null ? month[j].AssetClass.AssetClassOther : "");
                    // The loop test rechecks for null, so a null month stops after the single
                    // blank row.
                    ++j;
                } while(month != null && j < month.Length);
            };
            // The column header row comes first, then each month's subheading and rows. The three
            // months are written in order, so the final RowNumber depends on the lengths of all
            // three arrays.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue("% of net asset value").SetStyleName(_columnHeaderStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}:F{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue("% Sub-asset class").SetStyleName(_columnHeaderStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("G{0}:"+ right, formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue("Other").SetStyleName(_columnHeaderStyle);

            // The month subheading spans B through the same right edge as the data rows beneath
            // it.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:" + right, ++formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue("(a) First month of the reporting period").SetStyleName(_subQuestionStyle);
            action(firstMonth, formPFWorkSheetExcel);
            
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:" + right, ++formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue("(b) Second month of the reporting period").SetStyleName(_subQuestionStyle);
            action(secondMonth, formPFWorkSheetExcel);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:" + right, ++formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue("(c) Third month of the reporting period").SetStyleName(_subQuestionStyle);
            action(thirdMonth, formPFWorkSheetExcel);
        }
    }
}
