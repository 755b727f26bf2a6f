using Quavivex.DataModelOld.Dictionaries;
using System;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// Form PF Structured Data Item: - 28.Risk Measures - 28.2 VAR Calculation Configurations (Item Details): ConfidenceIntervalPercent
    /// </summary>
    [Serializable]
    public class VARCalculationConfiguration
    {
        /// <summary>
        /// Item details of 28.Risk Measures - 28.2 VAR Calculation Configurations
        /// </summary>
        private byte _confidenceIntervalPercent;

        /// <summary>
        /// Item details of 28.Risk Measures - 28.2 VAR Calculation Configurations
        /// </summary>
        private decimal _timeHorizonDays;

        /// <summary>
        /// Item details of 28.Risk Measures - 28.2 VAR Calculation Configurations
        /// </summary>
        private VARWeightingMethod _varWeightingMethod;

        /// <summary>
        /// Item details of 28.Risk Measures - 28.2 VAR Calculation Configurations
        /// </summary>
        private string _varWeightingMethodOtherDescription;
        
        /// <summary>
        /// Item details of 28.Risk Measures - 28.2 VAR Calculation Configurations
        /// </summary>
        private decimal? _weightingFactor;
        
        /// <summary>
        /// Item details of 28.Risk Measures - 28.2 VAR Calculation Configurations
        /// </summary>
        private VARCalculationMethod _varCalculationMethod;

        /// <summary>
        /// Item details of 28.Risk Measures - 28.2 VAR Calculation Configurations
        /// </summary>
        private string _varCalculationMethodOtherDescription;

        /// <summary>
        /// Item details of 28.Risk Measures - 28.2 VAR Calculation Configurations
        /// </summary>
        private decimal? _historicalLookbackPeriodYears;

        /// <summary>
        /// Item details of 28.Risk Measures - 28.2 VAR Calculation Configurations
        /// </summary>
        private MonthlyValue<decimal?> _varMonthlyNAVRatio;

        /// <summary>
        /// Form PF Structured Data Item: - 28.Risk Measures - 28.2 VAR Calculation Configurations (Item Details): ConfidenceIntervalPercent
        /// </summary>
        public byte ConfidenceIntervalPercent { get => _confidenceIntervalPercent; set => _confidenceIntervalPercent = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 28.Risk Measures - 28.2 VAR Calculation Configurations (Item Details): TimeHorizonDays
        /// </summary>
        public decimal TimeHorizonDays { get => _timeHorizonDays; set => _timeHorizonDays = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 28.Risk Measures - 28.2 VAR Calculation Configurations (Item Details): VARWeightingMethod
        /// </summary>
        public VARWeightingMethod VARWeightingMethod { get => _varWeightingMethod; set => _varWeightingMethod = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 28.Risk Measures - 28.2 VAR Calculation Configurations (Item Details): VARWeightingMethodOtherDescription
        /// </summary>
        public string VARWeightingMethodOtherDescription { get => _varWeightingMethodOtherDescription; set => _varWeightingMethodOtherDescription = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 28.Risk Measures - 28.2 VAR Calculation Configurations (Item Details): WeightingFactor
        /// </summary>
        public decimal? WeightingFactor { get => _weightingFactor; set => _weightingFactor = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 28.Risk Measures - 28.2 VAR Calculation Configurations (Item Details): VARCalculationMethod
        /// </summary>
        public VARCalculationMethod VARCalculationMethod { get => _varCalculationMethod; set => _varCalculationMethod = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 28.Risk Measures - 28.2 VAR Calculation Configurations (Item Details): VARCalculationMethodOtherDescription
        /// </summary>
        public string VARCalculationMethodOtherDescription { get => _varCalculationMethodOtherDescription; set => _varCalculationMethodOtherDescription = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 28.Risk Measures - 28.2 VAR Calculation Configurations (Item Details): HistoricalLookbackPeriodYears
        /// </summary>
        public decimal? HistoricalLookbackPeriodYears { get => _historicalLookbackPeriodYears; set => _historicalLookbackPeriodYears = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 28.Risk Measures - 28.2 VAR Calculation Configurations (Item Details): VARMonthlyNAVRatio
        /// </summary>
        public MonthlyValue<decimal?> VARMonthlyNAVRatio { get => _varMonthlyNAVRatio; set => _varMonthlyNAVRatio = value; }
    }
}
