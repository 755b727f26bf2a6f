/*
 * Validation settings for one input; all values except Required, including MaxLength, are held as
 * strings.
 */
namespace Quavivex.DataModel.Report.ReportDefinition
{
    public class ValidationRules
    {
        public string Regex { get; set; }

        public string MaskRegexp { get; set; }

        public string DefaultValue { get; set; }

        public string Comment { get; set; }

        public string MaxLength { get; set; }

        public bool Required { get; set; } 
    }
}
