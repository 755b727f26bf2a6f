/*
 * Inverts a boolean binding value: true yields false, false yields true.
 */
namespace Quavivex.UI.Converters
{
    class LockedUnlockedConverter : BooleanConverter<bool>
    {
        public LockedUnlockedConverter()
        {
            FalseValue = true;
            TrueValue = false;
        }
    }
}
