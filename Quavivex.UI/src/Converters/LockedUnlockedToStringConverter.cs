/*
 * Gives the unlock caption for true and lock caption for false; underscores mark access keys.
 */
namespace Quavivex.UI.Converters
{
    class LockedUnlockedToStringConverter : BooleanConverter<string>
    {
        public LockedUnlockedToStringConverter()
        {
            FalseValue = "_Lock report";
            TrueValue = "Un_lock report";
        }
    }
}
