/*
 * Lists two dictionary styles, KeyStyle and ValueStyle, in that order.
 */
using Quavivex.DataModel;
using Quavivex.ReportDataModels;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public enum DictionaryStyleEnum
    {
        KeyStyle,
        ValueStyle
    }
}
