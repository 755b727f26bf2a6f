/*
 * Value transformation kinds that a Mapper's MappingType attribute selects.
 */
namespace Quavivex.DAO.EntitiesXml
{
    public enum MappingType
    {
        Identity,
        Scalar,
        Array,
        Dictionary,
        MonthlyValue,
        MonthlyValueVertical
    }
}
