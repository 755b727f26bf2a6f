/*
 * Defines liquidity period bands in days as shared static instances, each with a Name, a short
 * Label such as "8-30" and an Id. Periods holds the seven labelled bands with Ids 1 to 7. Two more
 * entries, Ids 8 and 9, carry the label "NA" and sit outside that array. GetByLabel resolves a
 * label to a shared band, and Initialize copies any of the nine into the current object by Id.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public class LiquidityPeriodThreshold : DataModelDictionaryBase
    {
        public static readonly LiquidityPeriodThreshold Period1DayOrLess = new LiquidityPeriodThreshold
        {
            Name = "Period1DayOrLess",
            Label = "<=1",
            Id = 1
        };

        public static readonly LiquidityPeriodThreshold Period2To7Days = new LiquidityPeriodThreshold
        {
            Name = "Period2To7Days",
            Label = "2-7",
            Id = 2
        };

        public static readonly LiquidityPeriodThreshold Period8To30Days = new LiquidityPeriodThreshold
        {
            Name = "Period8To30Days",
            Label = "8-30",
            Id = 3
        };

        public static readonly LiquidityPeriodThreshold Period31To90Days = new LiquidityPeriodThreshold
        {
            Name = "Period31To90Days",
            Label = "31-90",
            Id = 4
        };

        public static readonly LiquidityPeriodThreshold Period91To180Days = new LiquidityPeriodThreshold
        {
            Name = "Period91To180Days",
            Label = "91-180",
            Id = 5
        };

        public static readonly LiquidityPeriodThreshold Period181To365Days = new LiquidityPeriodThreshold
        {
            Name = "Period181To365Days",
            Label = "181-365",
            Id = 6
        };

        public static readonly LiquidityPeriodThreshold PeriodMoreThan365Days = new LiquidityPeriodThreshold
        {
            Name = "PeriodMoreThan365Days",
            Label = ">365",
            Id = 7
        };

        /// <summary>
        /// Kept out of Periods, so GetByLabel can never return it; only Initialize(8) reaches it.
        /// </summary>
        public static readonly LiquidityPeriodThreshold Period31To397Days = new LiquidityPeriodThreshold
        {
            Name = "Period31To397Days",
            Label = "NA",
            Id = 8
        };

        public static readonly LiquidityPeriodThreshold PeriodMoreThan397Days = new LiquidityPeriodThreshold
        {
            Name = "PeriodMoreThan397Days",
            Label = "NA",
            Id = 9
        };

        /// <summary>
        /// Ordered from the shortest period to the longest, with Ids 1 to 7 following that order.
        /// </summary>
        public static readonly LiquidityPeriodThreshold[] Periods = new[]
        {
            Period1DayOrLess,
            Period2To7Days,
            Period8To30Days,
            Period31To90Days,
            Period91To180Days,
            Period181To365Days,
            PeriodMoreThan365Days
        };

        /// <summary>
        /// Looks for an exact Label match among the seven Periods only. GetByLabel("31-90") returns
        /// Period31To90Days, while "NA", null or an unknown label makes First throw
        /// InvalidOperationException.
        /// </summary>
        public static LiquidityPeriodThreshold GetByLabel(string label)
        {
            return Periods.First(x => x.Label == label);
        }

        public override void Initialize(int id)
        {
            var item = Periods
                .FirstOrDefault(x => x.Id == id);

            if (item == null)
            {
                // Ids 8 and 9 are checked explicitly because they are not in Periods. Any other
                // id, such as 0 or 10, returns with the object unchanged.
                if (Period31To397Days.Id == id)
                {
                    item = Period31To397Days;
                }
                else if (PeriodMoreThan397Days.Id == id)
                {
                    item = PeriodMoreThan397Days;
                }
                else
                {
                    return;
                }
            }

            Id = item.Id;
            Name = item.Name;
            Label = item.Label;
        }

        /// <summary>
        /// Private, so only this class sets or reads it; Initialize copies it along with Name and
        /// Id.
        /// </summary>
        private string Label { get; set; }
    }
}
