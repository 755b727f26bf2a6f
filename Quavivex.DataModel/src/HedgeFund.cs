/*
 * Holds the hedge-fund data layered on PrivateFund and Fund: strategy, counterparty, exposure,
 * liquidity, financing and risk sections. Many of these sections are held per month through
 * MonthlyValue. The constructors create only LargestPositionExposures, so every other
 * reference-typed property stays null until a caller assigns it. The three
 * LargestPositionExposures…Month properties read and write keys 0, 1 and 2 of that MonthlyValue,
 * so values set through them and through LargestPositionExposures are the same data.
 */
using System;
using Quavivex.DataModel.Dictionaries;
using Quavivex.DataModel.Interfaces;
using Newtonsoft.Json;

namespace Quavivex.DataModel
{
    #region HedgeFund

    /// <summary>
    /// Defines the <see cref="HedgeFund" />.
    /// </summary>
    [Serializable]
    public  class HedgeFund : PrivateFund, ILiquidityLevelAttribution
    {
        #region Constructor
        /// <summary>
        /// Creates LargestPositionExposures up front because the three month accessors index into
        /// it without a null check.
        /// </summary>
        public HedgeFund()
        {
            LargestPositionExposures = new MonthlyValue<PositionExposure[]>();
        }

        /// <summary>
        /// Copies the base Fund fields, including FundInternalId, through PrivateFund's protected
        /// constructor; no hedge-fund data is copied. When fund is null, Fund's constructor returns
        /// early and the object keeps its freshly generated identifier.
        /// </summary>
        public HedgeFund(Fund fund): base(fund)
        {
            LargestPositionExposures = new MonthlyValue<PositionExposure[]>();
        }

        #endregion
        /// <summary>
        /// Gets or sets a value indicating whether IsMultiStrategy.
        /// </summary>
        public bool? IsMultiStrategy { get; set; }

        /// <summary>
        /// Gets or sets StrategyAllocations.
        /// </summary>
        public StrategyAllocation[] StrategyAllocations { get; set; }

        /// <summary>
        /// Gets or sets HFTStrategyAllocation.
        /// </summary>
        public HFTStrategyAllocation HFTStrategyAllocation { get; set; }

        /// <summary>
        /// Gets or sets LargestNAVPercentExposureCounterparties.
        /// </summary>
        public Counterparty[] LargestNAVPercentExposureCounterparties { get; set; }

        /// <summary>
        /// Gets or sets LargestDollarExposureCounterparties.
        /// </summary>
        public Counterparty[] LargestDollarExposureCounterparties { get; set; }

        /// <summary>
        /// Gets or sets TradingAndClearingMechanismAttribution.
        /// </summary>
        public TradingAndClearingMechanismAttribution TradingAndClearingMechanismAttribution { get; set; }

        /// <summary>
        /// Gets or sets SubAssetClassIndividualHedgeFundExposures.
        /// </summary>
        public SubAssetClassExposure[] SubAssetClassIndividualHedgeFundExposures { get; set; }

        /// <summary>
        /// Gets or sets FundBaseCurrency.
        /// </summary>
        public Currency FundBaseCurrency { get; set; }

        /// <summary>
        /// Gets or sets AssetClassIndividualHedgeFundTurnover.
        /// </summary>
        public AssetClassTurnover[] AssetClassIndividualHedgeFundTurnover { get; set; }

        /// <summary>
        /// Gets or sets GeoIndividualHedgeFundExposures.
        /// </summary>
        public GeoExposure[] GeoIndividualHedgeFundExposures { get; set; }

        /// <summary>
        /// Gets or sets PortfolioLiquidityLevelAttributions.
        /// </summary>
        public LiquidityLevelAttribution[] PortfolioLiquidityLevelAttributions { get; set; }

        /// <summary>Gets or sets the UnencumberedCashMonthlyValue.
        /// </summary>
        public MonthlyValue<long?> UnencumberedCashMonthlyValue { get; set; }

        /// <summary>
        /// Like the other MonthlyValue properties here except LargestPositionExposures, this one is
        /// null until assigned, so a caller must create it before indexing.
        /// </summary>
        public MonthlyValue<ulong?> TotalOpenPositions { get; set; }

        public MonthlyValue<PositionExposure[]> LargestPositionExposures { get; set; }

        /// <summary>
        /// The three rehypothecation percentages are whole numbers in a byte, so a value such as
        /// 12.5 cannot be stored and the range is 0 to 255.
        /// </summary>
        public byte? CounterpartyToFundCollateralMaybeRehypothecatedPercent { get; set; }

        public byte? CounterpartyCollateralHasFundRehypothecatedPercent { get; set; }

        public byte? FundToCounterpartyCollateralMaybeRehypothecatedPercent { get; set; }

        public bool? ClearTransactionsThroughCCP { get; set; }

        public MarketRiskProfile MarketRiskProfile { get; set; }

        public HedgeFundFinancing HedgeFundFinancing { get; set; }

        public MonthlyValue<decimal?> AggregateValueOfDerivativePositions { get; set; }

        public MonthlyValue<decimal?> AggregateNetMarkToMarketValueOfDerivativePositionsNotCCPCleared { get; set; }

        public MonthlyValue<decimal?> NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedInCash { get; set; }

        public MonthlyValue<decimal?> NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedSecurities
        {
            get; set;
        }

        public MonthlyValue<decimal?> NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedOther { get; set; }


        public InvestorRedemptionsAndLiquidityProfile InvestorRedemptionsAndLiquidityProfile { get; set; }

        #region Properties
        #region Largest Position Exposures
        /// <summary>
        /// Reads key 0 and returns null when that month is absent. The setter ignores null, so a
        /// month once stored cannot be cleared through this property.
        /// </summary>
        public PositionExposure[] LargestPositionExposuresFirstMonth
        {
            get { return LargestPositionExposures[0]; }
            set { if(value !=null) LargestPositionExposures[0] = value; }
        }

        /// <summary>
        /// Same pattern at key 1: after LargestPositionExposures[1] = arr this returns arr, and
        /// setting it to null afterwards still leaves arr.
        /// </summary>
        public PositionExposure[] LargestPositionExposuresSecondMonth
        {
            get { return LargestPositionExposures[1]; }
            set { if (value != null) LargestPositionExposures[1] = value; }
        }

        /// <summary>
        /// Uses key 2; the MonthlyValue getter returns null for a missing key, so an unset third
        /// month reads as null rather than throwing.
        /// </summary>
        public PositionExposure[] LargestPositionExposuresThirdMonth
        {
            get { return LargestPositionExposures[2]; }
            set { if (value != null) LargestPositionExposures[2] = value; }
        }
        #endregion

        #endregion
    }

    #endregion
}
