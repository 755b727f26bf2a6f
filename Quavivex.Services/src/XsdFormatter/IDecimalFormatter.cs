/*
 * Reduces a decimal to a given number of decimal places.
 */
namespace Quavivex.Services.XsdFormatter
{
    public interface IDecimalFormatter
    {
        decimal FormatDecimal(decimal value, int accuracy);
    }
}
