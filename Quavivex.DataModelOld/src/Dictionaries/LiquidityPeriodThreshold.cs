/*
 * Defines a fixed set of liquidity period buckets as shared static instances, each a numeric id
 * paired with a name, and lets an instance copy one of them by id. Ids 1 to 7 are grouped in
 * Periods, while ids 8 and 9 exist as separate instances outside that array and are reached only
 * through the fallback in Initialize.
 */
using System;
using System.Linq;

namespace Quavivex.DataModelOld.Dictionaries
{
    [Serializable]
    public class LiquidityPeriodThreshold : DataModelDictionaryBase
    {
        public override void Initialize(int id)
        {
            // Searches the seven-entry array first. Ids 8 and 9 are absent from it, so
            // Initialize(8) gets null here, falls through to the explicit checks, and ends with Id
            // 8 and Name "Period31To397Days".
            var val = Periods.FirstOrDefault(x => x.Id == id);
            if (val == null)
            {
                if (Period31To397Days.Id == id)
                {
                    val = Period31To397Days;
                }
                else if (PeriodMoreThan397Days.Id == id)
                {
                    val = PeriodMoreThan397Days;
                }
                else
                {
                    // An unknown id such as 0 or 10 leaves Id and Name as they were, and no error
                    // is raised.
                    return;
                }
            }
            Id = val.Id;
            Name = val.Name;
        }

        public static readonly LiquidityPeriodThreshold Period1DayOrLess = new LiquidityPeriodThreshold
            {
                Name = "Period1DayOrLess", Id = 1
            };

        public static readonly LiquidityPeriodThreshold Period2To7Days = new LiquidityPeriodThreshold
            {
                Name = "Period2To7Days", Id = 2
            };

        public static readonly LiquidityPeriodThreshold Period8To30Days = new LiquidityPeriodThreshold
            {
                Name = "Period8To30Days", Id = 3
            };

        public static readonly LiquidityPeriodThreshold Period31To90Days = new LiquidityPeriodThreshold
            {
                Name = "Period31To90Days", Id = 4
            };

        public static readonly LiquidityPeriodThreshold Period91To180Days = new LiquidityPeriodThreshold
            {
                Name = "Period91To180Days", Id = 5
            };

        public static readonly LiquidityPeriodThreshold Period181To365Days = new LiquidityPeriodThreshold
            {
                Name = "Period181To365Days", Id = 6
            };

        public static readonly LiquidityPeriodThreshold PeriodMoreThan365Days = new LiquidityPeriodThreshold
            {
                Name = "PeriodMoreThan365Days", Id = 7
            };

        public static readonly LiquidityPeriodThreshold Period31To397Days = new LiquidityPeriodThreshold
        {
            Name = "Period31To397Days", Id = 8
        };

        public static readonly LiquidityPeriodThreshold PeriodMoreThan397Days = new LiquidityPeriodThreshold
        {
            Name = "PeriodMoreThan397Days", Id = 9
        };

        /// <summary>
        /// Declared after the instances it lists because static initializers run in textual order.
        /// Moved above them, the array would hold nulls and the x.Id lookup in Initialize would
        /// throw.
        /// </summary>
        public static readonly LiquidityPeriodThreshold[] Periods = new LiquidityPeriodThreshold[]
        {
            Period1DayOrLess, Period2To7Days, 
            Period8To30Days, Period31To90Days, 
            Period91To180Days, Period181To365Days, PeriodMoreThan365Days
        };
    }
}
