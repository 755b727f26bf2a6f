using Quavivex.DataModelOld.Dictionaries;
using System;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// Form PF Structured Data Item: - 16.Product Exposures By Maturities (Item Details): LiquidityExposureProductType
    /// </summary>
    [Serializable]
    public class ProductExposuresByMaturities
    {
        /// <summary>
        /// Item details of 16.Product Exposures By Maturities
        /// </summary>
        private LiquidityExposureProductType _liquidityExposureProductType;

        /// <summary>
        /// Item details of 16.Product Exposures By Maturities
        /// </summary>
        private LiquidityPeriodThreshold _period;

        /// <summary>
        /// Item details of 16.Product Exposures By Maturities
        /// </summary>
        private decimal _value;

        /// <summary>
        /// Form PF Structured Data Item: - 16.Product Exposures By Maturities (Item Details): LiquidityExposureProductType
        /// </summary>
        public LiquidityExposureProductType LiquidityExposureProductType { get => _liquidityExposureProductType; set => _liquidityExposureProductType = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 16.Product Exposures By Maturities (Item Details): Period
        /// </summary>
        public LiquidityPeriodThreshold Period { get => _period; set => _period = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 16.Product Exposures By Maturities (Item Details): Value
        /// </summary>
        public decimal Value { get => _value; set => _value = value; }
    }
}
