namespace Quavivex.DataModelOld
{
    using Quavivex.DataModelOld.Dictionaries;
    using Quavivex.DataModelOld.Interfaces;

    using Newtonsoft.Json;

    /// <summary>
    /// The hedge fund.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage(
        "StyleCop.CSharp.LayoutRules", 
        "SA1502:ElementMustNotBeOnSingleLine", 
        Justification = "Reviewed. Suppression is OK here.")]
    [System.Serializable]
    public class HedgeFund : PrivateFund, ILiquidityLevelAttribution
    {
        #region Fields

        /// <summary>
        /// The is multi strategy.
        /// </summary>
        private bool? isMultiStrategy;

        /// <summary>
        /// The strategy allocations.
        /// </summary>
        private StrategyAllocation[] strategyAllocations;

        /// <summary>
        /// The H ft strategy allocation.
        /// </summary>
        private HFTStrategyAllocation hFTStrategyAllocation;

        /// <summary>
        /// The largest nav percent exposure counterparties.
        /// </summary>
        private Counterparty[] largestNAVPercentExposureCounterparties;

        /// <summary>
        /// The largest dollar exposure counterparties.
        /// </summary>
        private Counterparty[] largestDollarExposureCounterparties;

        /// <summary>
        /// Trading and clearing mechanism attribution
        /// </summary>
        private TradingAndClearingMechanismAttribution tradingAndClearingMechanismAttribution;

        /// <summary>
        /// The sub asset class individual hedge fund exposures.
        /// </summary>
        private SubAssetClassExposure[] subAssetClassIndividualHedgeFundExposures;

        /// <summary>
        /// The fund base currency
        /// </summary>
        private Currency fundBaseCurrency;

        /// <summary>
        /// Asset class turnover
        /// </summary>
        private AssetClassTurnover[] assetClassIndividualHedgeFundTurnover;

        /// <summary>
        /// Geographical exposures
        /// </summary>
        private GeoExposure[] geoIndividualHedgeFundExposures;

        /// <summary>
        /// Portfolio liquidity levels
        /// </summary>
        private LiquidityLevelAttribution[] portfolioLiquidityLevelAttributions;

        /// <summary>
        /// Unencumbered cash monthly value
        /// </summary>
        private MonthlyValue<long?> unencumberedCashMonthlyValue;

        /// <summary>
        /// Total open positions
        /// </summary>
        private MonthlyValue<ulong?> totalOpenPositions;

        /// <summary>
        /// Largest positions monthly values
        /// </summary>
        private MonthlyValue<PositionExposure[]> largestPositionExposures;

        /// <summary>
        /// The counterparty to fund collateral maybe rehypothecated percent.
        /// </summary>
        private byte? counterpartyToFundCollateralMaybeRehypothecatedPercent;

        /// <summary>
        /// The counterparty collateral has fund rehypothecated percent.
        /// </summary>
        private byte? counterpartyCollateralHasFundRehypothecatedPercent;

        /// <summary>
        /// The fund to counterparty collateral maybe rehypothecated percent.
        /// </summary>
        private byte? fundToCounterpartyCollateralMaybeRehypothecatedPercent;

        /// <summary>
        /// The clear transactions through ccp.
        /// </summary>
        private bool? clearTransactionsThroughCCP;

        /// <summary>
        /// Market risk profile
        /// </summary>
        private MarketRiskProfile marketRiskProfile;

        /// <summary>
        /// Financing
        /// </summary>
        private HedgeFundFinancing hedgeFundFinancing;

        /// <summary>
        /// The aggregate value of derivative postions.
        /// </summary>
        private MonthlyValue<decimal?> aggregateValueOfDerivativePositions;

        /// <summary>
        /// The aggregate net mark to market value of derivative positions not c c p cleared.
        /// </summary>
        private MonthlyValue<decimal?> aggregateNetMarkToMarketValueOfDerivativePositionsNotCCPCleared;

        /// <summary>
        /// The net value of collateral posted by fund for derivative positions not c c p cleared in cash.
        /// </summary>
        private MonthlyValue<decimal?> netValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedInCash;

        /// <summary>
        /// The net value of collateral posted by fund for derivative positions not c c p cleared securities.
        /// </summary>
        private MonthlyValue<decimal?> netValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedSecurities;

        /// <summary>
        /// The net value of collateral posted by fund for derivative positions not c c p cleared other.
        /// </summary>
        private MonthlyValue<decimal?> netValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedOther;

        /// <summary>
        /// Liquidity
        /// </summary>
        private InvestorRedemptionsAndLiquidityProfile investorRedemptionsAndLiquidityProfile;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="HedgeFund"/> class.
        /// </summary>
        public HedgeFund()
        {
            // Only LargestPositionExposures is created up front, because the three month helper
            // properties index into it and would throw on a null container. Every other
            // MonthlyValue field starts null and means "not supplied".
            this.LargestPositionExposures = new MonthlyValue<PositionExposure[]>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HedgeFund"/> class.
        /// </summary>
        /// <param name="fund">
        /// The fund.
        /// </param>
        public HedgeFund(Fund fund)
            : base(fund)
        {
            // This must match the parameterless constructor so that a fund built from a base Fund
            // can also use the month helpers straight away. The base constructor runs first and
            // does not set this.
            this.LargestPositionExposures = new MonthlyValue<PositionExposure[]>();
        }

        /// <summary>
        /// Gets or sets a value indicating whether is multi strategy.
        /// </summary>
        public bool? IsMultiStrategy
        {
            get
            {
                // Null means the question was not answered, which is different from false.
                return this.isMultiStrategy;
            }

            set
            {
                this.isMultiStrategy = value;
            }
        }

        /// <summary>
        /// Gets or sets the strategy allocations.
        /// </summary>
        public StrategyAllocation[] StrategyAllocations
        {
            get
            {
                return this.strategyAllocations;
            }

            set
            {
                // The array reference is stored as given, not copied, so later changes the caller
                // makes to its elements show up here.
                this.strategyAllocations = value;
            }
        }

        /// <summary>
        /// Gets or sets the H ft strategy allocation.
        /// </summary>
        public HFTStrategyAllocation HFTStrategyAllocation
        {
            get
            {
                return this.hFTStrategyAllocation;
            }

            set
            {
                this.hFTStrategyAllocation = value;
            }
        }

        /// <summary>
        /// Gets or sets the largest nav percent exposure counterparties.
        /// </summary>
        public Counterparty[] LargestNAVPercentExposureCounterparties
        {
            get
            {
                return this.largestNAVPercentExposureCounterparties;
            }

            set
            {
                // The array is kept by reference as passed. Null and an empty array stay different
                // states.
                this.largestNAVPercentExposureCounterparties = value;
            }
        }

        /// <summary>
        /// Gets or sets the largest dollar exposure counterparties.
        /// </summary>
        public Counterparty[] LargestDollarExposureCounterparties
        {
            get
            {
                return this.largestDollarExposureCounterparties;
            }

            set
            {
                // The array is kept by reference, and nothing here checks order, length or
                // duplicates.
                this.largestDollarExposureCounterparties = value;
            }
        }

        /// <summary>
        /// Gets or sets trading and clearing mechanism attribution
        /// </summary>
        public TradingAndClearingMechanismAttribution TradingAndClearingMechanismAttribution
        {
            get
            {
                return this.tradingAndClearingMechanismAttribution;
            }

            set
            {
                this.tradingAndClearingMechanismAttribution = value;
            }
        }

        /// <summary>
        /// Gets or sets the sub asset class individual hedge fund exposures.
        /// </summary>
        public SubAssetClassExposure[] SubAssetClassIndividualHedgeFundExposures
        {
            get
            {
                return this.subAssetClassIndividualHedgeFundExposures;
            }

            set
            {
                this.subAssetClassIndividualHedgeFundExposures = value;
            }
        }

        /// <summary>
        /// Gets or sets the fund base currency
        /// </summary>
        public Currency FundBaseCurrency
        {
            get
            {
                return this.fundBaseCurrency;
            }

            set
            {
                this.fundBaseCurrency = value;
            }
        }

        /// <summary>
        /// Gets or sets asset class turnover
        /// </summary>
        public AssetClassTurnover[] AssetClassIndividualHedgeFundTurnover
        {
            get
            {
                return this.assetClassIndividualHedgeFundTurnover;
            }

            set
            {
                this.assetClassIndividualHedgeFundTurnover = value;
            }
        }

        /// <summary>
        /// Gets or sets geographical exposures
        /// </summary>
        public GeoExposure[] GeoIndividualHedgeFundExposures
        {
            get
            {
                return this.geoIndividualHedgeFundExposures;
            }

            set
            {
                this.geoIndividualHedgeFundExposures = value;
            }
        }

        /// <summary>
        /// Gets or sets portfolio liquidity levels
        /// </summary>
        public LiquidityLevelAttribution[] PortfolioLiquidityLevelAttributions
        {
            get
            {
                return this.portfolioLiquidityLevelAttributions;
            }

            set
            {
                this.portfolioLiquidityLevelAttributions = value;
            }
        }

        /// <summary>
        /// Gets or sets unencumbered cash
        /// </summary>
        public MonthlyValue<long?> UnencumberedCashMonthlyValue
        {
            get
            {
                return this.unencumberedCashMonthlyValue;
            }

            set
            {
                // The value is signed (long?), unlike the unsigned counts, so a negative cash
                // amount can be stored.
                this.unencumberedCashMonthlyValue = value;
            }
        }

        /// <summary>
        /// Gets or sets total open positions
        /// </summary>
        public MonthlyValue<ulong?> TotalOpenPositions
        {
            get
            {
                return this.totalOpenPositions;
            }

            set
            {
                // The value is unsigned, so a negative count cannot be stored. Null in the
                // container means not supplied.
                this.totalOpenPositions = value;
            }
        }

        /// <summary>
        /// Gets or sets largest position exposures monthly values
        /// </summary>
        public MonthlyValue<PositionExposure[]> LargestPositionExposures
        {
            get
            {
                return this.largestPositionExposures;
            }

            set
            {
                // Setting this to null makes all three month helper properties throw, since they
                // dereference it without a check. Replacing it swaps out the data the helpers read
                // and write.
                this.largestPositionExposures = value;
            }
        }

        /// <summary>
        /// Gets or sets the counterparty to fund collateral maybe rehypothecated percent.
        /// </summary>
        public byte? CounterpartyToFundCollateralMaybeRehypothecatedPercent
        {
            get
            {
                return this.counterpartyToFundCollateralMaybeRehypothecatedPercent;
            }

            set
            {
                // This is a byte, so it can hold 0 to 255. Nothing here limits it to 100 or checks
                // it against the other rehypothecation percentages.
                this.counterpartyToFundCollateralMaybeRehypothecatedPercent = value;
            }
        }

        /// <summary>
        /// Gets or sets the counterparty collateral has fund rehypothecated percent.
        /// </summary>
        public byte? CounterpartyCollateralHasFundRehypothecatedPercent
        {
            get
            {
                return this.counterpartyCollateralHasFundRehypothecatedPercent;
            }

            set
            {
                // This is a byte with the range 0 to 255. No percent bound is applied here.
                this.counterpartyCollateralHasFundRehypothecatedPercent = value;
            }
        }

        /// <summary>
        /// Gets or sets the fund to counterparty collateral maybe rehypothecated percent.
        /// </summary>
        public byte? FundToCounterpartyCollateralMaybeRehypothecatedPercent
        {
            get
            {
                return this.fundToCounterpartyCollateralMaybeRehypothecatedPercent;
            }

            set
            {
                // This is a byte with the range 0 to 255. No percent bound is applied here.
                this.fundToCounterpartyCollateralMaybeRehypothecatedPercent = value;
            }
        }

        /// <summary>
        /// Gets or sets the clear transactions through ccp.
        /// </summary>
        public bool? ClearTransactionsThroughCCP
        {
            get
            {
                // Null means unanswered, which is different from false.
                return this.clearTransactionsThroughCCP;
            }

            set
            {
                this.clearTransactionsThroughCCP = value;
            }
        }

        /// <summary>
        /// Gets or sets market risk profile
        /// </summary>
        public MarketRiskProfile MarketRiskProfile
        {
            get
            {
                return this.marketRiskProfile;
            }

            set
            {
                this.marketRiskProfile = value;
            }
        }

        /// <summary>
        /// Gets or sets financing
        /// </summary>
        public HedgeFundFinancing HedgeFundFinancing
        {
            get
            {
                return this.hedgeFundFinancing;
            }

            set
            {
                this.hedgeFundFinancing = value;
            }
        }

        /// <summary>
        /// Gets or sets the aggregate value of derivative postions.
        /// </summary>
        public MonthlyValue<decimal?> AggregateValueOfDerivativePositions
        {
            get
            {
                return this.aggregateValueOfDerivativePositions;
            }

            set
            {
                this.aggregateValueOfDerivativePositions = value;
            }
        }

        /// <summary>
        /// Gets or sets the aggregate net mark to market value of derivative positions not c c p cleared.
        /// </summary>
        public MonthlyValue<decimal?> AggregateNetMarkToMarketValueOfDerivativePositionsNotCCPCleared
        {
            get
            {
                return this.aggregateNetMarkToMarketValueOfDerivativePositionsNotCCPCleared;
            }

            set
            {
                this.aggregateNetMarkToMarketValueOfDerivativePositionsNotCCPCleared = value;
            }
        }

        /// <summary>
        /// Gets or sets the net value of collateral posted by fund for derivative positions not c c p cleared in cash.
        /// </summary>
        public MonthlyValue<decimal?> NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedInCash
        {
            get
            {
                return this.netValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedInCash;
            }

            set
            {
                this.netValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedInCash = value;
            }
        }

        /// <summary>
        /// Gets or sets the net value of collateral posted by fund for derivative positions not c c p cleared securities.
        /// </summary>
        public MonthlyValue<decimal?> NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedSecurities
        {
            get
            {
                return this.netValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedSecurities;
            }

            set
            {
                this.netValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedSecurities = value;
            }
        }

        /// <summary>
        /// Gets or sets the net value of collateral posted by fund for derivative positions not c c p cleared other.
        /// </summary>
        public MonthlyValue<decimal?> NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedOther
        {
            get
            {
                return this.netValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedOther;
            }

            set
            {
                this.netValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedOther = value;
            }
        }

        /// <summary>
        /// Gets or sets liquidity
        /// </summary>
        public InvestorRedemptionsAndLiquidityProfile InvestorRedemptionsAndLiquidityProfile
        {
            get
            {
                return this.investorRedemptionsAndLiquidityProfile;
            }

            set
            {
                this.investorRedemptionsAndLiquidityProfile = value;
            }
        }

        // Helpers to be compaitible with flat schema

        /// <summary>
        /// Largest position by month helpers
        /// </summary>
        public PositionExposure[] LargestPositionExposuresFirstMonth
        {
            // These helpers expose the same monthly data as flat per-month properties. Index 0 is
            // the first month, 1 the second and 2 the third. Reads and writes go straight through
            // to LargestPositionExposures, so both views always agree.
            get
            {
                return this.LargestPositionExposures[0];
            }

            set
            {
                // This writes into the shared container, so it replaces whatever element 0 held,
                // including a value set through LargestPositionExposures.
                this.LargestPositionExposures[0] = value;
            }
        }

        /// <summary>
        /// The largest position exposures second month.
        /// </summary>
        public PositionExposure[] LargestPositionExposuresSecondMonth
        {
            get
            {
                return this.LargestPositionExposures[1];
            }

            set
            {
                // Index 1 holds the second month, in the same storage the other helpers and
                // LargestPositionExposures use.
                this.LargestPositionExposures[1] = value;
            }
        }

        /// <summary>
        /// The largest position exposures third month.
        /// </summary>
        public PositionExposure[] LargestPositionExposuresThirdMonth
        {
            get
            {
                return this.LargestPositionExposures[2];
            }

            set
            {
                // Index 2 holds the third month. A serializer that writes both the container and
                // these helpers will emit the same data twice.
                this.LargestPositionExposures[2] = value;
            }
        }
    }
}
