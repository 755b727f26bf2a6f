/*
 * Dictionary reference of a table header: element id, dictionary type and two field names.
 */
namespace Quavivex.DataModel.Report.ReportDefinition
{
    public class TableHeaderDictionary
    {
        public int DictionaryElementId { get; set; }
        public string DictionaryType { get; set; }
        public string FieldName { get; set; }
        public string IsTrueIdentifyFieldName { get; set; }
    }
}
