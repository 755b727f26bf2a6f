/*
 * Question kinds a report definition can declare: choices, values, tables, dates and buttons.
 */
namespace Quavivex.DAO.EntitiesXml
{
    public enum QuestionType
    {
        SingleChoice,
        SimpleValue,
        FixedTable,
        ExtensibleTable,
        ComboBox,
        Date,
        RebuildTreeButton,
        CallbackButton
    }
}
