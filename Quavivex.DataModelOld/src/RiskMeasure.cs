using Quavivex.DataModelOld.Dictionaries;
using System;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// Form PF Structured Data Item: - 28.Risk Measures (Item Details): RiskMetric
    /// </summary>
    [Serializable]
    public class RiskMeasure
    {
        /// <summary>
        /// Item details of 28.Risk Measures
        /// </summary>
        private RiskMetric _riskMetric;

        /// <summary>
        /// Item details of 28.Risk Measures
        /// </summary>
        private decimal? _riskMeasureValue;

        /// <summary>
        /// Item details of 28.Risk Measures
        /// </summary>
        private decimal? _riskMeasureValueLessThan5Years;

        /// <summary>
        /// Item details of 28.Risk Measures
        /// </summary>
        private decimal? _riskMeasureValue5to15Years;

        /// <summary>
        /// Item details of 28.Risk Measures
        /// </summary>
        private decimal? _riskMeasureValueMoreThan15Years;
        
        /// <summary>
        /// Item details of 28.Risk Measures
        /// </summary>
        private decimal? _riskMeasureValueCurrentMarketLevel;
        
        /// <summary>
        /// Item details of 28.Risk Measures
        /// </summary>
        private decimal? _riskMeasureValueLowerMarketLevel;
        
        /// <summary>
        /// Item details of 28.Risk Measures
        /// </summary>
        private decimal? _riskMeasureValueHigherMarketLevel;

        /// <summary>
        /// Item details of 28.Risk Measures
        /// </summary>
        private string _riskMeasureDescription;

        /// <summary>
        /// Item details of 28.Risk Measures
        /// </summary>
        private VARCalculationConfiguration _varCalculationConfigurations;

        /// <summary>
        /// Form PF Structured Data Item: - 28.Risk Measures (Item Details): RiskMetric
        /// </summary>
        public RiskMetric RiskMetric { get => _riskMetric; set => _riskMetric = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 28.Risk Measures (Item Details): RiskMeasureValue
        /// </summary>
        public decimal? RiskMeasureValue { get => _riskMeasureValue; set => _riskMeasureValue = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 28.Risk Measures (Item Details): RiskMeasureValueLessThan5Years
        /// </summary>
        public decimal? RiskMeasureValueLessThan5Years { get => _riskMeasureValueLessThan5Years; set => _riskMeasureValueLessThan5Years = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 28.Risk Measures (Item Details): RiskMeasureValue5to15Years
        /// </summary>
        public decimal? RiskMeasureValue5to15Years { get => _riskMeasureValue5to15Years; set => _riskMeasureValue5to15Years = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 28.Risk Measures (Item Details): RiskMeasureValueMoreThan15Years
        /// </summary>
        public decimal? RiskMeasureValueMoreThan15Years { get => _riskMeasureValueMoreThan15Years; set => _riskMeasureValueMoreThan15Years = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 28.Risk Measures (Item Details): RiskMeasureValueCurrentMarketLevel
        /// </summary>
        public decimal? RiskMeasureValueCurrentMarketLevel { get => _riskMeasureValueCurrentMarketLevel; set => _riskMeasureValueCurrentMarketLevel = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 28.Risk Measures (Item Details): RiskMeasureValueLowerMarketLevel
        /// </summary>
        public decimal? RiskMeasureValueLowerMarketLevel { get => _riskMeasureValueLowerMarketLevel; set => _riskMeasureValueLowerMarketLevel = value; }
        
        /// <summary>
        /// Form PF Structured Data Item: - 28.Risk Measures (Item Details): RiskMeasureValueHigherMarketLevel
        /// </summary>
        public decimal? RiskMeasureValueHigherMarketLevel { get => _riskMeasureValueHigherMarketLevel; set => _riskMeasureValueHigherMarketLevel = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 28.Risk Measures (Item Details): RiskMeasureDescription
        /// </summary>
        public string RiskMeasureDescription { get => _riskMeasureDescription; set => _riskMeasureDescription = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 28.Risk Measures (Item Details): VARCalculationConfigurations
        /// </summary>
        public VARCalculationConfiguration VARCalculationConfigurations { get => _varCalculationConfigurations; set => _varCalculationConfigurations = value; }
    }
}
