/*
 * Rounds with Math.Round, so midpoints go to the even digit: 2.345 at accuracy 2 gives 2.34.
 */
using System;

namespace Quavivex.Services.XsdFormatter
{
    public class RoundingDecimalFormatter : IDecimalFormatter
    {
        public decimal FormatDecimal(decimal value, int accuracy)
        {
            return Math.Round(value, accuracy);
        }
    }
}
