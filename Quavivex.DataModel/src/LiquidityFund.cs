using System;
using Quavivex.DataModel.Dictionaries;
using Newtonsoft.Json;

namespace Quavivex.DataModel
{
    #region LiquidityFund

    /// <summary>
    /// Defines the <see cref="LiquidityFund" />.
    /// </summary>
    [Serializable]
    public  class LiquidityFund : PrivateFund
    {
        #region Constructor
        /// <summary>
        /// Creates the monthly container so the per-month accessors below can index it; every other
        /// MonthlyValue property stays null.
        /// </summary>
        public LiquidityFund()
        {
            LargestPositionExposures = new MonthlyValue<PositionExposure[]>();
        }

        /// <summary>
        /// Runs the Fund copy constructor, which copies the identity fields only, then creates the
        /// same container as the default constructor.
        /// </summary>
        public LiquidityFund(Fund fund): base(fund)
        {
            LargestPositionExposures = new MonthlyValue<PositionExposure[]>();
        }
        #endregion
        /// <summary>
        /// Gets or sets a value indicating whether IsAmortizedCostMethodUsed.
        /// </summary>
        public bool IsAmortizedCostMethodUsed { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsPennyRoundingMethodUsed.
        /// </summary>
        public bool IsPennyRoundingMethodUsed { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether DoesFundComplyWithRule2a7RiskCondition.
        /// </summary>
        public bool DoesFundComplyWithRule2a7RiskCondition { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether DoesFundComplyWithRule2a7DiversificationCondition.
        /// </summary>
        public bool? DoesFundComplyWithRule2a7DiversificationCondition { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether DoesFundComplyWithComplyRule2a7CreditQualityCondition.
        /// </summary>
        public bool? DoesFundComplyWithComplyRule2a7CreditQualityCondition { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether DoesFundComplyWithComplyRule2a7LiquidityCondition.
        /// </summary>
        public bool? DoesFundComplyWithComplyRule2a7LiquidityCondition { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether DoesFundComplyWithComplyRule2a7MaturityCondition.
        /// </summary>
        public bool? DoesFundComplyWithComplyRule2a7MaturityCondition { get; set; }

        /// <summary>
        /// Gets or sets the NAV.
        /// </summary>
        public MonthlyValue<long> NAV { get; set; }

        /// <summary>
        /// Gets or sets the NAVPerShare.
        /// </summary>
        public MonthlyValue<decimal> NAVPerShare { get; set; }

        /// <summary>
        /// Gets or sets the NAVPerShareExcludingCapitalSupport.
        /// </summary>
        public MonthlyValue<decimal> NAVPerShareExcludingCapitalSupport { get; set; }

        /// <summary>
        /// Gets or sets the WAM.
        /// </summary>
        public MonthlyValue<decimal> WAM { get; set; }

        /// <summary>
        /// Gets or sets the WAL.
        /// </summary>
        public MonthlyValue<decimal> WAL { get; set; }

        /// <summary>
        /// Gets or sets the SevenDaysGrossYield.
        /// </summary>
        public MonthlyValue<decimal> SevenDaysGrossYield { get; set; }

        /// <summary>
        /// Gets or sets the DailyLiquidAssetsDollarValue.
        /// </summary>
        public MonthlyValue<long> DailyLiquidAssetsDollarValue { get; set; }

        /// <summary>
        /// Gets or sets the WeeklyLiquidAssetsDollarValue.
        /// </summary>
        public MonthlyValue<long> WeeklyLiquidAssetsDollarValue { get; set; }

        /// <summary>
        /// Gets or sets the CapitalMarketAssetsDollarValue.
        /// </summary>
        public MonthlyValue<long> CapitalMarketAssetsDollarValue { get; set; }

        /// <summary>
        /// Gets or sets ProductExposuresByMaturities.
        /// </summary>
        public ProductExposuresByMaturities[] ProductExposuresByMaturities { get; set; }

        /// <summary>
        /// Gets or sets LargestPositionExposures.
        /// </summary>
        public MonthlyValue<PositionExposure[]> LargestPositionExposures { get; set; }



        /// <summary>
        /// Gets or sets Financing.
        /// </summary>
        public LiquidityFundFinancing Financing { get; set; }

        /// <summary>
        /// Gets or sets InvestorsInformation.
        /// </summary>
        public LiquidityFundInvestors InvestorsInformation { get; set; }

        #region Properties
        #region Largest Position Exposures
        /// <summary>
        /// Reads index 0 of LargestPositionExposures; a month that was never set returns null.
        /// These accessors throw if the container has been replaced with null.
        /// </summary>
        public PositionExposure[] LargestPositionExposuresFirstMonth
        {
            get { return LargestPositionExposures[0]; }
            // Null assignments are skipped, so a stored month keeps its previous array.
            set { if (value != null) LargestPositionExposures[0] = value; }
        }

        public PositionExposure[] LargestPositionExposuresSecondMonth
        {
            get { return LargestPositionExposures[1]; }
            set { if (value != null) LargestPositionExposures[1] = value; }
        }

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
