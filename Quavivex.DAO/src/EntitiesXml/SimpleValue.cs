/*
 * Base for input values, pairing a data mapper with validation rules.
 */
namespace Quavivex.DAO.EntitiesXml
{
    public class SimpleValue
    {
        public Mapper Mapper { get; set; }
        public ValidationRules ValidationRules { get; set; }
    }
}
