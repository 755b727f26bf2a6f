namespace Quavivex.DataModelOld.Enums
{
    /// <summary>
    /// Form PF Structured Data Item: - 8.Performance by Period (Item Details): PeriodType
    /// </summary>
    public enum PerformancePeriodType
    {
        /// <summary>
        /// Performance period type is 'year'.
        /// </summary>
        Year = 0,

        /// <summary>
        /// Performance period type is 'quarter'.
        /// </summary>
        Quarter = 1,

        /// <summary>
        /// Performance period type is 'month'.
        /// </summary>
        Month = 2
    }
}
