namespace Quavivex.DataModelOld.Enums
{
    /// <summary>
    /// Type of period for the PF item liquidity period threshold.
    /// </summary>
    public enum LiquidityPeriodThreshold
    {
        /// <summary>
        /// 1 business day or less.
        /// </summary>
        Period1DayOrLess = 0,

        /// <summary>
        /// 2-7 business days.
        /// </summary>
        Period2To7Days = 1,

        /// <summary>
        /// 8-30 business days.
        /// </summary>
        Period8To30Days = 2,

        /// <summary>
        /// 31-90 business days.
        /// </summary>
        Period31To90Days = 3,

        /// <summary>
        /// 91-180 business days.
        /// </summary>
        Period91To180Days = 4,

        /// <summary>
        /// 181-365 business days.
        /// </summary>
        Period181To365Days = 5,

        /// <summary>
        /// More than 365 business days.
        /// </summary>
        PeriodMoreThan365Days = 6
    }
}
