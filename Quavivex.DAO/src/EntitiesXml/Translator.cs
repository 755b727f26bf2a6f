/*
 * Adds nothing to Mapper; it types the Translator element nested in a Mapper.
 */
namespace Quavivex.DAO.EntitiesXml
{
    public class Translator : Mapper
    {
    }
}
