/*
 * Adds the hedge fund sheets of a Form PF Excel workbook to the given package. It adds
 * Section1(b), Section1(c), Section2(b) and Dictionary in that order, so the tabs appear in that
 * order. Each section writer gets a FormPFWorkSheetExcel with the shared style, its new sheet, the
 * fund and a fixed question number.
 */
using Quavivex.DataModel;
using OfficeOpenXml;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    /// <summary>
    ///   Form PF service.
    /// </summary>
    public static partial class FormPFExcelExportService
    {
        
        private static void GenerateFormPFExcelHedgeFund(ExcelPackage package, Fund fund, DictionaryStyleEnum style = DictionaryStyleEnum.ValueStyle)
        {
            FormPFExcelSection1_1b(new FormPFWorkSheetExcel
                {
                    DictionaryStyle = style,
                    Worksheet = package.Workbook.Worksheets.Add("Section1(b)"),
                    Fund = fund,
                    QuestionNumber = 5
                });
            FormPFExcelSection1_1c(new FormPFWorkSheetExcel
                {
                    DictionaryStyle = style,
                    Worksheet = package.Workbook.Worksheets.Add("Section1(c)"),
                    Fund = fund,
                    QuestionNumber = 18
                });
            // A non-qualifying fund is swapped for an empty new HedgeFund, so the Section2(b)
            // sheet is still created but is filled from default data.
            FormPFExcelSection2_2b(new FormPFWorkSheetExcel
                {
                    DictionaryStyle = style,
                    Worksheet = package.Workbook.Worksheets.Add("Section2(b)"),
                    Fund = fund.IsQualifying?fund:new HedgeFund(),
                    QuestionNumber = 29
                });
            // Added after the section sheets and given the whole workbook together with the style.
            GenerateFormPFDictionaries(package.Workbook.Worksheets.Add("Dictionary"), package.Workbook, style);
        }
    }
}
