/*
 * Cuts toward zero to the given number of decimal places by scaling with a power of ten. Example:
 * -1.2399 at accuracy 2 scales to -123.99, truncates to -123 and divides back to -1.23.
 */
using System;

namespace Quavivex.Services.XsdFormatter
{
    public class TruncateDecimalFormatter : IDecimalFormatter
    {
        public decimal FormatDecimal(decimal value, int accuracy)
        {
            if (accuracy == 0)
            {
                return Math.Truncate(value);
            }

            // Builds 10 to the power of accuracy as a decimal.
            decimal accuracyTruncator = 10;
            for (int i = 1; i < accuracy; i++)
            {
                accuracyTruncator *= 10;
            }
            return Math.Truncate(value*accuracyTruncator)/accuracyTruncator;
        }
    }
}
