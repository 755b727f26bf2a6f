/*
 * Builds the Section 1a part of a Form PF Excel export and the dictionary worksheet whose named
 * lists back the answer cells' drop-downs. GenerateFormPFExcelGeneral applies document styles and
 * fills a "Section1(a)" sheet and a "Section2(a)" sheet. Each sheet gets its own
 * FormPFWorkSheetExcel, which carries the worksheet, the filing, the dictionary style and a
 * running row number. The method then writes the "Dictionary" sheet. On the Section 1a sheet each
 * question takes one row: a label merged across B:E, an answer merged across F:J and, for coded
 * answers, a list validation on column F named after a dictionary block. Every row write
 * pre-increments RowNumber, so the helpers must run in order on the same FormPFWorkSheetExcel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using OfficeOpenXml;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public static partial class FormPFExcelExportService
    {
        /// <summary>
        /// Writes the dictionary style block and then one block per code list onto a single
        /// worksheet. The name strings here are the same ones passed to Setup on the answer cells,
        /// such as "Boolean", "FilingType" and "ReportingPeriodType", so the two sides must be kept
        /// in step.
        /// </summary>
        internal static void GenerateFormPFDictionaries(this ExcelWorksheet dictionaryWorksheet, ExcelWorkbook workbook, DictionaryStyleEnum style)
        {
            // Passed by reference to each call below, so each call sees the row where the previous
            // call left off.
            var row = 0;
            dictionaryWorksheet.PopulateDictionaryStyle(workbook, "DictionaryStyle", ref row, style);

            dictionaryWorksheet.PopulateDictionary(workbook, BooleanType.BooleanTypes, x => x.FormPFId, "Boolean", ref row, style);
            dictionaryWorksheet.PopulateDictionary(workbook, FilingType.FormPFFilingTypes, x => x.FormPFId, "FilingType", ref row, style);
            dictionaryWorksheet.PopulateDictionary(workbook, ReportingPeriodType.FormPFReportingPeriods, x => x.FormPFId, "ReportingPeriodType", ref row, style);
            dictionaryWorksheet.PopulateDictionary(workbook, FundType.FormPFPrivateFundTypes, x => x.FormPFId, "FundType", ref row, style);
            dictionaryWorksheet.PopulateDictionary(workbook, StrategyType.StrategyTypes, x => x.FormPFId, "StrategyType", ref row, style);
            dictionaryWorksheet.PopulateDictionary(workbook, HFTStrategyAllocation.AllAllocations, x => x.FormPFId, "HFTStrategyAllocation", ref row, style);
            dictionaryWorksheet.PopulateDictionary(workbook, MajorFinancialInstitution.AllInstitutionsWithNA, x => x.FormPFId, "MajorFinancialInstitution", ref row, style);
            dictionaryWorksheet.PopulateDictionary(workbook, ExposureMeasure.Measures, x => x.FormPFId, "ExposureMeasure", ref row, style);
            dictionaryWorksheet.PopulateDictionary(workbook, Currency.FormPFAllCurrencies, x => x.FormPFId, "Currency", ref row, style);
            dictionaryWorksheet.PopulateDictionary(workbook, AssetClass.FormPFFundExposureAssetClasses, x => x.FormPFId, "FormPFFundExposureAssetClasses", ref row, style);
            // Most lists are keyed by FormPFId. The industry, country and state lists use Code or
            // ISO2Code instead, and the yes/no/N.A. list uses Id.
            dictionaryWorksheet.PopulateDictionary(workbook, NAICIndustryClassification.NAICItemsWithNA, x => x.Code, "NAICItemsWithNA", ref row, style);
            dictionaryWorksheet.PopulateDictionary(workbook, Country.FormPFAllCountries, x => x.ISO2Code, "Countries", ref row, style);
            dictionaryWorksheet.PopulateDictionary(workbook, USState.States, x => x.Code, "States", ref row, style);
            dictionaryWorksheet.PopulateDictionary(workbook, VARWeightingMethod.Methods, x => x.FormPFId, "VARWeightingMethod", ref row, style);
            dictionaryWorksheet.PopulateDictionary(workbook, VARCalculationMethod.AllVARCalculationMethods, x => x.FormPFId, "VARCalculationMethod", ref row, style);
            dictionaryWorksheet.PopulateDictionary(workbook, RiskMetric.FormPFNotVARRiskMeasures, x => x.FormPFId, "RiskMetric", ref row, style);
            dictionaryWorksheet.PopulateDictionary(workbook, MarketFactorRelevance.Relevances, x => x.FormPFId, "MarketFactorRelevance", ref row, style);
            dictionaryWorksheet.PopulateDictionary(workbook, YesNoNAQuestion.Answers, x => x.Id, "YesNoNAQuestion", ref row, style);

        }
        /// <summary>
        /// Writes the sheet title, the three large-advisor flags, and the Section 1a filing type,
        /// end date and reporting period type, one row per question.
        /// </summary>
        private static void PopulateReportHeaderExcel(FormPFWorkSheetExcel formPFWorkSheetExcel)
        {
            // Pre-increment moves to a new row before writing. If RowNumber is 0 on entry, the
            // title fills A1:J1, the three flags take rows 2 to 4, the section headings rows 5 and
            // 6, and filing type, end date and period type rows 7 to 9.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}:J{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells().SetValue("Form PF").SetStyleName(_headerStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:E{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells().SetValue("Is Large Hedge Fund Advisor").SetStyleName(_questionStyle);

            // Validation is set on F only, the top-left cell of the merged F:J answer range
            // written next.
            formPFWorkSheetExcel.Worksheet.DataValidations.AddListValidation(string.Format("F{0}", formPFWorkSheetExcel.RowNumber))
                .Setup("Boolean");

            // The bool flag is looked up in BooleanTypes by Key and rendered through GetResult
            // with the sheet's DictionaryStyle. With no FirmInfo the cell gets an empty string.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:J{0}", formPFWorkSheetExcel.RowNumber)]
                .MergeCells().SetValue(formPFWorkSheetExcel.FormPFFiling.FirmInfo == null ? "" : BooleanType.BooleanTypes.FirstOrDefault(x => x.Key == formPFWorkSheetExcel.FormPFFiling.FirmInfo.IsLargeHedgeFundAdvisor).GetResult(x => x.FormPFId, formPFWorkSheetExcel.DictionaryStyle))
                .HorizontalAlignmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:E{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells().SetValue("Is Large Liquidity Fund Advisor").SetStyleName(_questionStyle);
            
            formPFWorkSheetExcel.Worksheet.DataValidations.AddListValidation(string.Format("F{0}", formPFWorkSheetExcel.RowNumber))
                .Setup("Boolean");
            
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:J{0}", formPFWorkSheetExcel.RowNumber)]
                .MergeCells().SetValue(formPFWorkSheetExcel.FormPFFiling.FirmInfo == null ? "" : BooleanType.BooleanTypes.FirstOrDefault(x => x.Key == formPFWorkSheetExcel.FormPFFiling.FirmInfo.IsLargeLiquidityFundAdvisor).GetResult(x => x.FormPFId, formPFWorkSheetExcel.DictionaryStyle))
                .HorizontalAlignmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:E{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells().SetValue("Is Large PrivateEquity Fund Advisor").SetStyleName(_questionStyle);

            formPFWorkSheetExcel.Worksheet.DataValidations.AddListValidation(string.Format("F{0}", formPFWorkSheetExcel.RowNumber))
                .Setup("Boolean");
            
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:J{0}", formPFWorkSheetExcel.RowNumber)]
                .MergeCells().SetValue(formPFWorkSheetExcel.FormPFFiling.FirmInfo == null ? "" : BooleanType.BooleanTypes.FirstOrDefault(x => x.Key == formPFWorkSheetExcel.FormPFFiling.FirmInfo.IsLargePrivateEquityAdvisor).GetResult(x => x.FormPFId, formPFWorkSheetExcel.DictionaryStyle))
                .HorizontalAlignmentCenter();



            // Two heading rows follow with no answer cell or validation. The subheading starts at
            // column B, under the section title.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}:J{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells().SetValue("Section 1").SetStyleName(_headerStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:J{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells().SetValue("Section 1a: Information about you and your related persons").SetStyleName(_headerStyle);



            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:E{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells().SetValue("(A) Filing type").SetStyleName(_questionStyle);
            
            formPFWorkSheetExcel.Worksheet.DataValidations.AddListValidation(string.Format("F{0}", formPFWorkSheetExcel.RowNumber))
                .Setup("FilingType");

            // Unlike the flags, a missing filing type writes null rather than an empty string. The
            // match is made on FormPFId against the Form PF filing type list.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:J{0}", formPFWorkSheetExcel.RowNumber)]
                .MergeCells().HorizontalAlignmentCenter().SetValue(formPFWorkSheetExcel.FormPFFiling.FilingType == null ?
                null : FilingType.FormPFFilingTypes.FirstOrDefault(x => x.FormPFId == formPFWorkSheetExcel.FormPFFiling.FilingType.FormPFId).GetResult(x => x.FormPFId, formPFWorkSheetExcel.DictionaryStyle));


            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:E{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells().SetValue("Reporting period end date").SetStyleName(_questionStyle);

            // True only when a date is present and equals the DateTime default. A null date
            // compares unequal, so val stays false.
            var val = formPFWorkSheetExcel.FormPFFiling.ReportingPeriodEndDate == new DateTime();
            // There are three outcomes: the default date gives an empty string, a null date gives
            // null, and any other date is written as text via ToShortDateString, which follows the
            // current culture. This row has no list validation.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:J{0}", formPFWorkSheetExcel.RowNumber)]
                .MergeCells().HorizontalAlignmentCenter().SetValue(val ? "" : formPFWorkSheetExcel.FormPFFiling.ReportingPeriodEndDate.HasValue ? formPFWorkSheetExcel.FormPFFiling.ReportingPeriodEndDate.Value.ToShortDateString() : null);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:E{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells().SetValue("(B) Reporting period type").SetStyleName(_questionStyle);
            
            formPFWorkSheetExcel.Worksheet.DataValidations.AddListValidation(string.Format("F{0}", formPFWorkSheetExcel.RowNumber))
                .Setup("ReportingPeriodType");

            // Same pattern as the filing type row, matched on FormPFId in the reporting period
            // list.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:J{0}", formPFWorkSheetExcel.RowNumber)]
                .MergeCells().HorizontalAlignmentCenter().SetValue(formPFWorkSheetExcel.FormPFFiling.ReportingPeriodType == null ?
                null : ReportingPeriodType.FormPFReportingPeriods.FirstOrDefault(x => x.FormPFId == formPFWorkSheetExcel.FormPFFiling.ReportingPeriodType.FormPFId).GetResult(x => x.FormPFId, formPFWorkSheetExcel.DictionaryStyle));
            
        }

        /// <summary>
        /// Adds worksheets in the order Section1(a), Section2(a), Dictionary. When IsLargeHedgeFund
        /// is false, Section 2a is built from a fresh empty FormPFFiling, so the sheet gets its
        /// layout without this filing's data. The style argument, ValueStyle by default, goes both
        /// to the sheets and to the dictionary, so answers and lists share the same form.
        /// </summary>
        private static void GenerateFormPFExcelGeneral(ExcelPackage package, FormPFFiling formPFFiling, bool IsLargeHedgeFund, DictionaryStyleEnum style = DictionaryStyleEnum.ValueStyle)
        {
            // Runs on the whole package before any worksheet is added.
            SetStyleForDocument(package);

            //Section1-1a
            FormPFExcelSection1_1a(new FormPFWorkSheetExcel
            {
                Worksheet = package.Workbook.Worksheets.Add("Section1(a)"),
                FormPFFiling = formPFFiling,
                DictionaryStyle = style
            });
            
            //Section2-2a
            FormPFExcelSection2_2a(new FormPFWorkSheetExcel
            {
                Worksheet = package.Workbook.Worksheets.Add("Section2(a)"),
                FormPFFiling = IsLargeHedgeFund ? formPFFiling : new FormPFFiling(),
                DictionaryStyle = style
            });


           GenerateFormPFDictionaries(package.Workbook.Worksheets.Add("Dictionary"), package.Workbook, style);
        }

        /// <summary>
        /// Fills one Section 1a sheet: header rows, then items A, B and C in that order. It then
        /// sizes and borders everything from A1 to the last row written.
        /// </summary>
        public static void FormPFExcelSection1_1a(FormPFWorkSheetExcel formPFWorkSheetExcel)
        {
            PopulateReportHeaderExcel(formPFWorkSheetExcel);

            PopulateSection1AItemA(formPFWorkSheetExcel);
            PopulateSection1AItemB(formPFWorkSheetExcel);
            PopulateSection1AItemC(formPFWorkSheetExcel);

            // RowNumber now holds the last row written, so the range covers exactly the filled
            // rows.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A1:J{0}", formPFWorkSheetExcel.RowNumber)]
                .AutoSizeFitColums();
            // Column 6 is F, the first column of every merged answer range. It is widened to four
            // times its auto-fit width, which only holds because this line comes after the
            // auto-fit call.
            formPFWorkSheetExcel.Worksheet.Column(6).Width *= 4;
            // Borders go on last, over the same A1:J range that was auto-fitted.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A1:J{0}", formPFWorkSheetExcel.RowNumber)]
                .SetBorder();
        }
    }

}
