/*
 * Catalogues thirty risk measures, each with a display name and, depending on the regime, a Form
 * PF code, an AIFMD code or both. Two arrays group the measures by regime and may share entries:
 * CS01, DV01 and NetEquityDelta sit in both, carry both codes, and are the same objects in each.
 * Initialize fills an instance from an Id by searching the Form PF array first and the AIFMD array
 * second, then copying the name, both codes and the Id. Equality compares the name and both codes,
 * leaving out Id and the free-text OtherRiskMetric.
 */
using System.Linq;

namespace Quavivex.DataModelOld.Dictionaries
{
    [System.Serializable]
    public class RiskMetric : DataModelDictionaryBase
    {
        /// <summary>
        /// Id 1 marks the absence of a measure while still being a real entry with its own code
        /// "NONE".
        /// </summary>
        public static readonly RiskMetric None = new RiskMetric
        {
            Name = "None",
            FormPFId = "NONE",
            Id = 1
        };

        public static readonly RiskMetric CashflowAtRisk = new RiskMetric
        {
            Name = "Cashflow-at-risk",
            FormPFId = "CASH_RISK",
            Id = 2
        };

        /// <summary>
        /// This entry holds both codes, so it can be reported under either regime with its own
        /// identifier in each.
        /// </summary>
        public static readonly RiskMetric CS01 = new RiskMetric
        {
            Name = "CS01",
            FormPFId = "CS01",
            AIFMDId = "NET_CS01",
            Id = 3
        };

        public static readonly RiskMetric DefaultSpreadBeta = new RiskMetric
        {
            Name = "Default Spread Beta",
            FormPFId = "DEF_BETA",
            Id = 4
        };

        public static readonly RiskMetric DV01 = new RiskMetric
        {
            Name = "DV01",
            FormPFId = "DV01",
            AIFMDId = "NET_DV01",
            Id = 5
        };

        public static readonly RiskMetric EarningsAtRisk = new RiskMetric
        {
            Name = "Earnings-at-risk",
            FormPFId = "EARN_RISK",
            Id = 6
        };

        public static readonly RiskMetric ExpectedShortfall = new RiskMetric
        {
            Name = "Expected shortfall",
            FormPFId = "XPCTD_SHRTFALL",
            Id = 7
        };

        public static readonly RiskMetric InflationBeta = new RiskMetric
        {
            Name = "Inflation Beta",
            FormPFId = "INFLATION",
            Id = 8
        };

        public static readonly RiskMetric InformationRatio = new RiskMetric
        {
            Name = "Information ratio",
            FormPFId = "INFO_RATIO",
            Id = 9
        };

        public static readonly RiskMetric Kurtosis = new RiskMetric
        {
            Name = "Kurtosis",
            FormPFId = "KURTOSIS",
            Id = 10
        };

        public static readonly RiskMetric LiquidityAdjustedVAR = new RiskMetric
        {
            Name = "Liquidity Adjusted Value at Risk",
            FormPFId = "LQDTY_AJSTD",
            Id = 11
        };

        public static readonly RiskMetric MarginalExpectedShortfall = new RiskMetric
        {
            Name = "Marginal expected shortfall",
            FormPFId = "MARGINAL",
            Id = 12
        };

        public static readonly RiskMetric MaximumDrawdownOverAPeriod = new RiskMetric
        {
            Name = "Maximum Drawdown (period specific, over a quarter, or over a year)",
            FormPFId = "MAX",
            Id = 13
        };

        public static readonly RiskMetric NetEquityDelta = new RiskMetric
        {
            Name = "Net Equity Delta", 
            FormPFId = "NET_EQTY", 
            AIFMDId = "NET_EQTY_DELTA",
            Id = 14
        };

        public static readonly RiskMetric OmegaRatio = new RiskMetric
        {
            Name = "Omega Ratio",
            FormPFId = "OMEGA_RATIO",
            Id = 15
        };

        public static readonly RiskMetric ProfitAtRisk = new RiskMetric
        {
            Name = "Profit-at-risk",
            FormPFId = "PROFIT",
            Id = 16
        };

        public static readonly RiskMetric ResidualRisk = new RiskMetric
        {
            Name = "Residual risk",
            FormPFId = "RESIDUE",
            Id = 17
        };

        public static readonly RiskMetric RiskBasedLeverage = new RiskMetric
        {
            Name = "Risk based leverage",
            FormPFId = "RISK_LEVERAGE",
            Id = 18
        };

        public static readonly RiskMetric ScenarioAnalysis = new RiskMetric
        {
            Name = "Scenario analysis",
            FormPFId = "SCENARIO",
            Id = 19
        };

        public static readonly RiskMetric Semideviation = new RiskMetric
        {
            Name = "Semideviation",
            FormPFId = "SEMI_DVTN",
            Id = 20
        };

        public static readonly RiskMetric SharpeRatio = new RiskMetric
        {
            Name = "Sharpe Ratio",
            FormPFId = "SHARPE",
            Id = 21
        };

        public static readonly RiskMetric Skewness = new RiskMetric
        {
            Name = "Skewness",
            FormPFId = "SKEWNESS",
            Id = 22
        };

        public static readonly RiskMetric SortinoRatio = new RiskMetric
        {
            Name = "Sortino Ratio",
            FormPFId = "SORTINO",
            Id = 23
        };

        public static readonly RiskMetric StandardDeviation = new RiskMetric
        {
            Name = "Standard Deviation",
            FormPFId = "STD",
            Id = 24
        };

        public static readonly RiskMetric StressVarStressTest = new RiskMetric
        {
            Name = "Stress Var/Stress test",
            FormPFId = "STRESS",
            Id = 25
        };

        public static readonly RiskMetric Other = new RiskMetric
        {
            Name = "Other",
            FormPFId = "OTH",
            Id = 26
        };

        /// <summary>
        /// From here to VegaExpo the entries have no Form PF code, so FormPFId stays null.
        /// Initialize can reach them only through AIFMDRiskMeasures.
        /// </summary>
        public static readonly RiskMetric VAR = new RiskMetric
        {
            Name = "Value-at-risk",
            AIFMDId = "VAR",
            Id = 27
        };

        public static readonly RiskMetric NetFXDelta = new RiskMetric
        {
            Name = "Net FX Delta",
            AIFMDId = "NET_FX_DELTA",
            Id = 28
        };

        public static readonly RiskMetric NetCommodityDelta = new RiskMetric
        {
            Name = "Net Commodity Delta",
            AIFMDId = "NET_CTY_DELTA",
            Id = 29
        };

        /// <summary>
        /// Id 30 is the highest Id defined, so Initialize(31) finds nothing in either array.
        /// </summary>
        public static readonly RiskMetric VegaExpo = new RiskMetric
        {
            Name = "Vega exposure at current market levels, with market 10% lower and market 10% higher",
            AIFMDId = "VEGA_EXPO",
            Id = 30

        };

        /// <summary>
        /// Contains every entry with a Form PF code, Ids 1 to 26 in order, and is the array
        /// Initialize searches first.
        /// </summary>
        public static RiskMetric[] FormPFNotVARRiskMeasures = new RiskMetric[]
        {
            RiskMetric.None,
            RiskMetric.CashflowAtRisk,
            RiskMetric.CS01,
            RiskMetric.DefaultSpreadBeta,
            RiskMetric.DV01,
            RiskMetric.EarningsAtRisk,
            RiskMetric.ExpectedShortfall,
            RiskMetric.InflationBeta,
            RiskMetric.InformationRatio,
            RiskMetric.Kurtosis,
            RiskMetric.LiquidityAdjustedVAR,
            RiskMetric.MarginalExpectedShortfall,
            RiskMetric.MaximumDrawdownOverAPeriod,
            RiskMetric.NetEquityDelta,
            RiskMetric.OmegaRatio,
            RiskMetric.ProfitAtRisk,
            RiskMetric.ResidualRisk,
            RiskMetric.RiskBasedLeverage,
            RiskMetric.ScenarioAnalysis,
            RiskMetric.Semideviation,
            RiskMetric.SharpeRatio,
            RiskMetric.Skewness,
            RiskMetric.SortinoRatio,
            RiskMetric.StandardDeviation,
            RiskMetric.StressVarStressTest,
            RiskMetric.Other
        };

        /// <summary>
        /// This array is not in Id order. It holds the seven entries with an AIFMD code, three of
        /// which also appear in the Form PF array.
        /// </summary>
        public static RiskMetric[] AIFMDRiskMeasures = new RiskMetric[]
        {
            RiskMetric.NetEquityDelta,
            RiskMetric.DV01,
            RiskMetric.CS01,
            RiskMetric.VAR,
            RiskMetric.NetFXDelta,
            RiskMetric.NetCommodityDelta,
            RiskMetric.VegaExpo, 
        };

        private string _formPFId;
        private string _aifmdId;
        /// <summary>
        /// Initialize does not fill this field and Equals does not compare it. Any text here
        /// belongs to one instance only, and two metrics differing only in it are equal.
        /// </summary>
        private string _otherRiskMetric;

        public string FormPFId
        {
            get { return _formPFId; }
            set { _formPFId = value; }
        }

        public string AIFMDId
        {
            get { return _aifmdId; }
            set { _aifmdId = value; }
        }

        public string OtherRiskMetric
        {
            get { return _otherRiskMetric; }
            set { _otherRiskMetric = value; }
        }

        public override void Initialize(int id)
        {
            // For Id 5 the first search already returns DV01, so the second is skipped. For Id 28
            // the first search yields null and the ?? falls through to find NetFXDelta. Because
            // the shared entries are the same objects, the search order never changes the result.
            var key = FormPFNotVARRiskMeasures.FirstOrDefault(x => x.Id == id)
                      ??
                      AIFMDRiskMeasures.FirstOrDefault(x => x.Id == id);

            // An Id found in neither array, such as 0 or 31, leaves every field, including
            // OtherRiskMetric, as it was.
            if (key == null)
                return;
            
                this.Name = key.Name;
                this.FormPFId = key.FormPFId;
                // AIFMDId is copied even when null, so loading a Form PF-only entry clears any
                // AIFMD code the instance held before. FormPFId likewise clears when an AIFMD-only
                // entry is loaded.
                this.AIFMDId = key.AIFMDId;
                this.Id = key.Id;
        }

        protected bool Equals(RiskMetric other)
        {
            // Id is not compared, matching the hash code below, which uses the same three fields.
            return string.Equals(Name, other.Name) && string.Equals(FormPFId, other.FormPFId) && string.Equals(AIFMDId, other.AIFMDId);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != this.GetType())
                return false;
            return Equals((RiskMetric)obj);
        }

        public override int GetHashCode()
        {
            // unchecked lets the repeated multiply by 397 wrap on overflow instead of throwing in
            // a checked build; null fields contribute 0.
            unchecked
            {
                int hashCode = (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (FormPFId != null ? FormPFId.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (AIFMDId != null ? AIFMDId.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
