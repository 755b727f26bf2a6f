/*
 * One input of a simple value question, ranked by Order, inheriting mapper and validation rules.
 */
namespace Quavivex.DataModel.Report.ReportDefinition
{
    public class SimpleValueOption : SimpleValue
    {
        public SimpleValueQuestion Question { get; set; }

        public int Order { get; set; }

        public string Value { get; set; }

        public bool NAAllowed { get; set; }

    }
}
