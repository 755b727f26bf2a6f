using Quavivex.DataModelOld.Dictionaries;
using System;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// Form PF Structured Data Item: - 8.Performance by Period (Item Details): PeriodType
    /// </summary>
    [Serializable]
    public class PrivateFundPeriodPerformance
    {
        /// <summary>
        /// Item details of 8.Performance by Period
        /// </summary>
        private PerformancePeriodType _periodType;

        /// <summary>
        /// Item details of 8.Performance by Period
        /// </summary>
        private DateTime _periodLastFiscalDate;

        /// <summary>
        ///  Item details of 8.Performance by Period
        /// </summary>
        private decimal _grossPerformance;

        /// <summary>
        /// Item details of 8.Performance by Period
        /// </summary>
        private decimal _performanceNetOfManagementAndIncentiveFeesAndAllocations;

        /// <summary>
        /// Form PF Structured Data Item: - 8.Performance by Period (Item Details): PeriodType
        /// </summary>
        public PerformancePeriodType PeriodType { get => _periodType; set => _periodType = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 8.Performance by Period (Item Details): PeriodLastFiscalDate
        /// </summary>
        public DateTime PeriodLastFiscalDate { get => _periodLastFiscalDate; set => _periodLastFiscalDate = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 8.Performance by Period (Item Details): GrossPerformance
        /// </summary>
        public decimal GrossPerformance { get => _grossPerformance; set => _grossPerformance = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 8.Performance by Period (Item Details): PerformanceNetOfManagementAndIncentiveFeesAndAllocations
        /// </summary>
        public decimal PerformanceNetOfManagementAndIncentiveFeesAndAllocations { get => _performanceNetOfManagementAndIncentiveFeesAndAllocations; set => _performanceNetOfManagementAndIncentiveFeesAndAllocations = value; }
    }
}
