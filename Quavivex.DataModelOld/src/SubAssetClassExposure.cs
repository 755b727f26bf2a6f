using Quavivex.DataModelOld.Dictionaries;
using System;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// Form PF Structured Data Item: - 9.Sub-Asset Class Exposure (Item Details): SubAssetClass
    /// </summary>
    [Serializable]
    public class SubAssetClassExposure
    {
        /// <summary>
        /// Item details of 9.Sub-Asset Class Exposure
        /// </summary>
        private AssetClass _subAssetClass;

        /// <summary>
        /// Item details of 9.Sub-Asset Class Exposure
        /// </summary>
        private ExposureMeasure _exposureMeasure;
        

        /// <summary>
        /// Item details of 9.Sub-Asset Class Exposure
        /// </summary>
        private MonthlyValue<decimal?> _monthlyLongValueMeasure;

        /// <summary>
        /// Item details of 9.Sub-Asset Class Exposure
        /// </summary>
        private MonthlyValue<decimal?> _monthlyShortValueMeasure;

        /// <summary>
        /// Item details of 9.Sub-Asset Class Exposure
        /// </summary>
        private ulong? _longValue;

        /// <summary>
        /// Item details of 9.Sub-Asset Class Exposure
        /// </summary>
        private ulong? _shortValue;

        /// <summary>
        /// Item details of 9.Sub-Asset Class Exposure
        /// </summary>
        private ulong? _grossValue;
        
        /// <summary>
        /// Form PF Structured Data Item: - 9.Sub-Asset Class Exposure (Item Details): SubAssetClass
        /// </summary>
        public AssetClass SubAssetClass { get => _subAssetClass; set => _subAssetClass = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 9.Sub-Asset Class Exposure (Item Details): ExposureMeasure
        /// </summary>
        public ExposureMeasure ExposureMeasure { get => _exposureMeasure; set => _exposureMeasure = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 9.Sub-Asset Class Exposure (Item Details): MonthlyLongValueMeasure
        /// </summary>
        public MonthlyValue<decimal?> MonthlyLongValueMeasure { get => _monthlyLongValueMeasure; set => _monthlyLongValueMeasure = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 9.Sub-Asset Class Exposure (Item Details): MonthlyShortValueMeasure
        /// </summary>
        public MonthlyValue<decimal?> MonthlyShortValueMeasure { get => _monthlyShortValueMeasure; set => _monthlyShortValueMeasure = value; }
        
        /// <summary>
        /// Form PF Structured Data Item: - 9.Sub-Asset Class Exposure (Item Details): LongValue
        /// </summary>
        public ulong? LongValue { get => _longValue; set => _longValue = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 9.Sub-Asset Class Exposure (Item Details): ShortValue
        /// </summary>
        public ulong? ShortValue { get => _shortValue; set => _shortValue = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 9.Sub-Asset Class Exposure (Item Details): GrossValue
        /// </summary>
        public ulong? GrossValue { get => _grossValue; set => _grossValue = value; }
    }
}
