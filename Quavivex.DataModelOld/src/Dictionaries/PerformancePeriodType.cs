/*
 * Defines the seventeen reporting periods of a year as shared instances and lets an instance copy
 * one of them by number. Ids run from 0 to 16 in calendar order, with each quarter placed straight
 * after its third month and the year last. Because of that, Initialize only has to search Periods
 * for the matching Id and copy Name and Id onto itself.
 */
using System.Linq;

namespace Quavivex.DataModelOld.Dictionaries
{
    [System.Serializable]
    public class PerformancePeriodType : DataModelDictionaryBase
    {
        /// <summary>
        /// Ids start at 0 here, unlike the lists whose first entry is 1, so a lookup with 0 returns
        /// this entry rather than finding nothing.
        /// </summary>
        public static readonly PerformancePeriodType FirstMonth = new PerformancePeriodType() { Id = 0, Name = "First Month" };
        public static readonly PerformancePeriodType SecondMonth = new PerformancePeriodType() { Id = 1, Name = "Second Month" };
        public static readonly PerformancePeriodType ThirdMonth = new PerformancePeriodType() { Id = 2, Name = "Third Month" };
        public static readonly PerformancePeriodType FirstQuarter = new PerformancePeriodType() { Id = 3, Name = "First Quarter" };
        public static readonly PerformancePeriodType FourthMonth = new PerformancePeriodType() { Id = 4, Name = "Fourth Month" };
        public static readonly PerformancePeriodType FifthMonth = new PerformancePeriodType() { Id = 5, Name = "Fifth Month" };
        public static readonly PerformancePeriodType SixthMonth = new PerformancePeriodType() { Id = 6, Name = "Sixth Month" };
        public static readonly PerformancePeriodType SecondQuarter = new PerformancePeriodType() { Id = 7, Name = "Second Quarter" };
        public static readonly PerformancePeriodType SeventhMonth = new PerformancePeriodType() { Id = 8, Name = "Seventh Month" };
        public static readonly PerformancePeriodType EighthMonth = new PerformancePeriodType() { Id = 9, Name = "Eighth Month" };
        public static readonly PerformancePeriodType NinthMonth = new PerformancePeriodType() { Id = 10, Name = "Ninth Month" };
        public static readonly PerformancePeriodType ThirdQuarter = new PerformancePeriodType() { Id = 11, Name = "Third Quarter" };
        public static readonly PerformancePeriodType TenthMonth = new PerformancePeriodType() { Id = 12, Name = "Tenth Month" };
        public static readonly PerformancePeriodType EleventhMonth = new PerformancePeriodType() { Id = 13, Name = "Eleventh Month" };
        public static readonly PerformancePeriodType TwelfthMonth = new PerformancePeriodType() { Id = 14, Name = "Twelfth Month" };
        public static readonly PerformancePeriodType FourthQuarter = new PerformancePeriodType() { Id = 15, Name = "Fourth Quarter" };
        public static readonly PerformancePeriodType Year = new PerformancePeriodType() { Id = 16, Name = "Year" };

        /// <summary>
        /// Initialize searches only this array, so a period left out of it could never be loaded by
        /// number. The order matches the Ids: index 7 holds SecondQuarter with Id 7.
        /// </summary>
        public static readonly PerformancePeriodType[] Periods = new PerformancePeriodType[] { FirstMonth, SecondMonth, ThirdMonth, FirstQuarter, FourthMonth, FifthMonth, SixthMonth, SecondQuarter, SeventhMonth, EighthMonth, NinthMonth, ThirdQuarter, TenthMonth, EleventhMonth, TwelfthMonth, FourthQuarter, Year };

        /// <summary>
        /// Initializes this instance of PerformancePeriodType
        /// </summary>
        public override void Initialize(int id)
        {
            // This is a linear search where the first match wins; for id 11 it yields
            // ThirdQuarter, and for 17 or -1 it yields null.
            var key = Periods.FirstOrDefault(x => x.Id == id);

            // An unknown id returns without touching the instance, so any Name and Id it already
            // held stay as they were.
            if (key == null)
                return;
            this.Name = key.Name;
            this.Id = key.Id;
        }
    }
}
