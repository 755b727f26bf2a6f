/*
 * Base for single input values, pairing an identifier with a mapper and validation rules.
 */
using Quavivex.DataMappers.ViewModelMappers;

namespace Quavivex.DataModel.Report.ReportDefinition
{
    public class SimpleValue
    {
        public long Id { get; set; }

        public IPropertyMapper Mapper { get; set; }

        public ValidationRules ValidationRules { get; set; }

    }
}
