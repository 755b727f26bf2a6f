using System;
using Quavivex.DataModelOld.Dictionaries;

namespace Quavivex.DataModelOld
{
    // HF-ILRSAR Item 4 Fund Level Information
    [Serializable]
    public class LiquidityFund : PrivateFund
    {
        /// <summary>
        /// Only LargestPositionExposures is created here. The other monthly values stay null until
        /// assigned, but the month accessors below need this one to exist.
        /// </summary>
        public LiquidityFund(Fund fund) : base(fund)
        {
            LargestPositionExposures = new MonthlyValue<PositionExposure[]>();
        }

        /// <summary>
        /// A parameterless constructor is kept for serializers. It must create
        /// LargestPositionExposures just as the other constructor does.
        /// </summary>
        public LiquidityFund()
        {
            LargestPositionExposures = new MonthlyValue<PositionExposure[]>();
        }

        // Item a. Is the fund a money market fund that
        // uses either the amortized cost method or the penny-rounding method to
        // value any portion of its portfolio?
        public bool IsAmortizedCostMethodUsed { get; set; }

        /// <summary>
        /// Item b, the penny-rounding counterpart of item a.
        /// </summary>
        public bool IsPennyRoundingMethodUsed { get; set; }

        /// <summary>
        /// Item c. Unlike items d to g it is not nullable, so "no answer" cannot be stored.
        /// </summary>
        public bool DoesFundComplyWithRule2a7RiskCondition { get; set; }

        // Item d. Does the fund comply with Rule 2a-7’s limitation require-
        // ments on portfolio investments? [WARNING: BETA (may
        // submit “No answer”)]
        public bool? DoesFundComplyWithRule2a7DiversificationCondition { get; set; }

        // Item e. Does the fund comply with Rule 2a-7’s minimal credit risks
        // requirements? [WARNING: BETA (may submit “No answer”)]
        public bool? DoesFundComplyWithComplyRule2a7CreditQualityCondition { get; set; }

        // Item f. Does the fund comply with Rule 2a-7’s portfolio liquidity
        // requirements? [WARNING: BETA (may submit “No answer”)]
        public bool? DoesFundComplyWithComplyRule2a7LiquidityCondition { get; set; }

        // Item g. Does the fund comply with Rule 2a-7’s maturity requirements?
        // [WARNING: BETA (may submit “No answer”)]
        public bool? DoesFundComplyWithComplyRule2a7MaturityCondition { get; set; }

        // Item 3a
        public MonthlyValue<long> NAV { get; set; }

        // Item 3b With at most 2 decimal digits
        public MonthlyValue<decimal> NAVPerShare { get; set; }

        // Item 3c With at most 2 decimal digits
        public MonthlyValue<decimal> NAVPerShareExcludingCapitalSupport { get; set; }

        // Item 3d WAM
        public MonthlyValue<decimal> WAM { get; set; }

        // Item 3e
        public MonthlyValue<decimal> WAL { get; set; }

        // Item 5b 7-day gross yield
        public MonthlyValue<decimal> SevenDaysGrossYield { get; set; }

        /// <summary>
        /// Dollar amounts are whole numbers (long), one per month.
        /// </summary>
        public MonthlyValue<long> DailyLiquidAssetsDollarValue { get; set; }

        public MonthlyValue<long> WeeklyLiquidAssetsDollarValue { get; set; }

        public MonthlyValue<long> CapitalMarketAssetsDollarValue { get; set; }

        // Item 6b
        public ProductExposuresByMaturities[] ProductExposuresByMaturities { get; set; }

        // Item 7b
        public MonthlyValue<PositionExposure[]> LargestPositionExposures { get; set; }

        // Item 6b
        public LiquidityFundFinancing Financing { get; set; }

        // Item 9b
        public LiquidityFundInvestors InvestorsInformation { get; set; }

        /// <summary>
        /// Flat view of month index 0 (the first month), for consumers that cannot bind to the
        /// indexed MonthlyValue.
        /// </summary>
        public PositionExposure[] LargestPositionExposuresFirstMonth
        {
            get
            {
                return this.LargestPositionExposures[0];
            }
            set
            {
                this.LargestPositionExposures[0] = value;
            }
        }

        /// <summary>
        /// Month index 1, the second month.
        /// </summary>
        public PositionExposure[] LargestPositionExposuresSecondMonth
        {
            get
            {
                return this.LargestPositionExposures[1];
            }
            set
            {
                this.LargestPositionExposures[1] = value;
            }
        }

        /// <summary>
        /// Month index 2, the third month.
        /// </summary>
        public PositionExposure[] LargestPositionExposuresThirdMonth
        {
            get
            {
                return this.LargestPositionExposures[2];
            }
            set
            {
                this.LargestPositionExposures[2] = value;
            }
        }
  }
}
