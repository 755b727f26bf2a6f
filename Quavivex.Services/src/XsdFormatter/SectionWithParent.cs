/*
 * Links a report section to its enclosing section's wrapper; root sections have a null Parent.
 */
using Quavivex.DAO.EntitiesXml;

namespace Quavivex.Services.XsdFormatter
{
    public class SectionWithParent
    {
        public Section Current { get; set; }
        public SectionWithParent Parent { get; set; }
    }
}
