/*
 * Bundles a worksheet with the row and question counters, dictionary style, filing and fund that
 * code working on that sheet reads and updates together.
 */
using Quavivex.DataModel;

namespace Quavivex.Services
{
    using OfficeOpenXml;

    /// <summary>
    /// Worksheet information.
    /// </summary>
    public class FormPFWorkSheetExcel
    {
        public ReportDataModelTranslationServices.DictionaryStyleEnum DictionaryStyle { get; set; }

        public ExcelWorksheet Worksheet { get; set; }

        public int RowNumber { get; set; }

        public int QuestionNumber { get; set; }

        public FormPFFiling FormPFFiling { get; set; }

        public Fund Fund { get; set; }
    }
}
