/*
 * Defines fixed catalogues of reference entries: performance periods, position-size bands,
 * redemption frequencies, regions, related-person kinds and risk measures. Each catalogue is a set
 * of static instances plus an array that lists them. An instance that only knows its number is
 * filled in by Initialize, which scans its class's array for a matching Id and copies the label
 * and codes into itself. When nothing matches, Initialize leaves the object untouched. Most
 * classes override Equals and GetHashCode so that instances compare by label and codes rather than
 * by reference, and the Id never takes part. Two classes add an exact name lookup over the same
 * array.
 */
using System;
using System.Linq;

namespace Quavivex.DataModel.Dictionaries
{
    /// <summary>
    /// Ids run from 0 to 16. Each quarter entry sits right after the third month it covers, and
    /// Year comes last. This class overrides neither Equals nor GetHashCode.
    /// </summary>
    [Serializable]
    public class PerformancePeriodType : DataModelDictionaryBase
    {
        public static readonly PerformancePeriodType FirstMonth = new PerformancePeriodType
        {
            Id = 0,
            Name = "First Month",
        };

        public static readonly PerformancePeriodType SecondMonth = new PerformancePeriodType
        {
            Id = 1,
            Name = "Second Month",
        };

        public static readonly PerformancePeriodType ThirdMonth = new PerformancePeriodType
        {
            Id = 2,
            Name = "Third Month",
        };

        /// <summary>
        /// Ids are used only for the lookup in Initialize, so they must stay unique across Periods;
        /// matching an entry's position in the array is not required by the lookup.
        /// </summary>
        public static readonly PerformancePeriodType FirstQuarter = new PerformancePeriodType
        {
            Id = 3,
            Name = "First Quarter",
        };

        public static readonly PerformancePeriodType FourthMonth = new PerformancePeriodType
        {
            Id = 4,
            Name = "Fourth Month",
        };

        public static readonly PerformancePeriodType FifthMonth = new PerformancePeriodType
        {
            Id = 5,
            Name = "Fifth Month",
        };

        public static readonly PerformancePeriodType SixthMonth = new PerformancePeriodType
        {
            Id = 6,
            Name = "Sixth Month",
        };

        public static readonly PerformancePeriodType SecondQuarter = new PerformancePeriodType
        {
            Id = 7,
            Name = "Second Quarter",
        };

        public static readonly PerformancePeriodType SeventhMonth = new PerformancePeriodType
        {
            Id = 8,
            Name = "Seventh Month",
        };

        public static readonly PerformancePeriodType EighthMonth = new PerformancePeriodType
        {
            Id = 9,
            Name = "Eighth Month",
        };

        public static readonly PerformancePeriodType NinthMonth = new PerformancePeriodType
        {
            Id = 10,
            Name = "Ninth Month",
        };

        public static readonly PerformancePeriodType ThirdQuarter = new PerformancePeriodType
        {
            Id = 11,
            Name = "Third Quarter",
        };

        public static readonly PerformancePeriodType TenthMonth = new PerformancePeriodType
        {
            Id = 12,
            Name = "Tenth Month",
        };

        public static readonly PerformancePeriodType EleventhMonth = new PerformancePeriodType
        {
            Id = 13,
            Name = "Eleventh Month",
        };
        
        public static readonly PerformancePeriodType TwelfthMonth = new PerformancePeriodType
        {
            Id = 14,
            Name = "Twelfth Month",
        };

        public static readonly PerformancePeriodType FourthQuarter = new PerformancePeriodType
        {
            Id = 15,
            Name = "Fourth Quarter",
        };

        /// <summary>
        /// Year is the highest Id, so any id above 16 or below 0 matches nothing in Initialize.
        /// </summary>
        public static readonly PerformancePeriodType Year = new PerformancePeriodType
        {
            Id = 16,
            Name = "Year",
        };

        /// <summary>
        /// This is the only collection Initialize searches, so a period declared above but left out
        /// of this array can never be reached by number.
        /// </summary>
        public static readonly PerformancePeriodType[] Periods = new[]
            {
                FirstMonth,
                SecondMonth,
                ThirdMonth,
                FirstQuarter,
                FourthMonth,
                FifthMonth,
                SixthMonth,
                SecondQuarter,
                SeventhMonth,
                EighthMonth,
                NinthMonth,
                ThirdQuarter,
                TenthMonth,
                EleventhMonth,
                TwelfthMonth,
                FourthQuarter,
                Year,
            };

        /// <summary>
        /// Finds the entry with a linear FirstOrDefault scan. For example, Initialize(7) finds
        /// SecondQuarter and copies "Second Quarter" and 7 into this instance.
        /// </summary>
        public override void Initialize(int id)
        {
            var item = Periods.FirstOrDefault(x => x.Id == id);

            // An unknown id returns quietly with Name and Id unchanged and no exception, so a
            // caller can only spot a miss by inspecting Name afterwards.
            if (item == null)
            {
                return;
            }

            Name = item.Name;
            // Id is rewritten with the matched entry's value, which always equals the argument.
            Id = item.Id;
        }
    }

    /// <summary>
    /// Bands are numbered 1 to 6, and each carries a code in AIFMDId alongside its label. No band
    /// has Id 0, so Initialize(0) leaves the instance as it was.
    /// </summary>
    [Serializable]
    public class PositionSize : DataModelDictionaryBase
    {
        /// <summary>
        /// The bands are inline instances with no named fields, so callers reach a band only
        /// through this array or through Initialize.
        /// </summary>
        public static PositionSize[] PositionSizes =
        {
            new PositionSize
            {
                Id = 1,
                Name = "Very Small (<€5m)",
                AIFMDId = "V_SMALL"
            },
            new PositionSize
            {
                Id = 2,
                Name = "Small (€5m to< €25m)",
                AIFMDId = "SMALL"
            },
            new PositionSize
            {
                Id = 3,
                Name = "Lower mid -market (€25m to <€150m)",
                AIFMDId = "LOW_MID_MKT"
            },
            new PositionSize
            {
                Id = 4,
                Name = "Upper mid -market (€150m to €500m)",
                AIFMDId = "UP_MID_MKT"
            },
            new PositionSize
            {
                Id = 5,
                Name = "Large cap (€500m to €1bn)",
                AIFMDId = "L_CAP"
            },
            new PositionSize
            {
                Id = 6,
                Name = "Mega cap (€1bn and greater)",
                AIFMDId = "M_CAP"
            }
        };

        /// <summary>
        /// This code is copied by Initialize, and Equals and GetHashCode both compare it.
        /// </summary>
        public string AIFMDId { get; set; }

        public override void Initialize(int id)
        {
            // Initialize(3) matches the third band and copies "Lower mid -market (€25m to
            // <€150m)", 3 and "LOW_MID_MKT".
            var item = PositionSizes.FirstOrDefault(x => x.Id == id);

            if (item == null)
            {
                return;
            }

            Name = item.Name;
            Id = item.Id;
            // All three fields come from the catalogue entry, so an instance filled here compares
            // equal to that entry.
            AIFMDId = item.AIFMDId;
        }

        /// <summary>
        /// Compares Name and AIFMDId with ordinal, case-sensitive string.Equals, where two nulls
        /// count as equal. Id is ignored, so entries with the same label and code but different
        /// numbers are equal. It is reached only from Equals(object), which has already ruled out
        /// null.
        /// </summary>
        protected bool Equals(PositionSize other)
        {
            return string.Equals(Name, other.Name) && string.Equals(AIFMDId, other.AIFMDId);
        }

        /// <summary>
        /// Checks in a fixed order: null gives false, the same reference gives true, and a
        /// different runtime type gives false, all before any field is compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Comparing exact types rather than using an is-check means a derived type never
            // equals a PositionSize, which keeps the comparison symmetric.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((PositionSize) obj);
        }

        /// <summary>
        /// Uses the same two fields as Equals, so equal instances hash alike, and a null field
        /// contributes 0. For example, if Name hashed to 2 and AIFMDId to 5, the result is (2*397)
        /// ^ 5 = 794 ^ 5 = 799. The properties have public setters, so changing either field after
        /// storing the instance in a hash-based collection changes its hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ((Name != null ? Name.GetHashCode() : 0)*397) ^ (AIFMDId != null ? AIFMDId.GetHashCode() : 0);
        }
    }

    /// <summary>
    /// Nine frequencies numbered 1 to 9, each with a one-letter AIFMDId. The static fields are the
    /// shared instances that both the array and GetByName hand out.
    /// </summary>
    [Serializable]
    public class RedemptionPeriodicity : DataModelDictionaryBase
    {
        public static readonly RedemptionPeriodicity Daily = new RedemptionPeriodicity
        {
            Name = "Daily",
            AIFMDId = "D",
            Id = 1
        };

        public static readonly RedemptionPeriodicity Weekly = new RedemptionPeriodicity
        {
            Name = "Weekly",
            AIFMDId = "W",
            Id = 2
        };

        public static readonly RedemptionPeriodicity Fortnightly = new RedemptionPeriodicity
        {
            Name = "Fortnightly",
            AIFMDId = "F",
            Id = 3
        };

        public static readonly RedemptionPeriodicity Monthly = new RedemptionPeriodicity
        {
            Name = "Monthly",
            AIFMDId = "M",
            Id = 4
        };

        public static readonly RedemptionPeriodicity Quarterly = new RedemptionPeriodicity
        {
            Name = "Quarterly",
            AIFMDId = "Q",
            Id = 5
        };

        public static readonly RedemptionPeriodicity SemiAnnual = new RedemptionPeriodicity
        {
            Name = "Semi Annual",
            AIFMDId = "H",
            Id = 6
        };

        public static readonly RedemptionPeriodicity Annual = new RedemptionPeriodicity
        {
            Name = "Annual",
            AIFMDId = "A",
            Id = 7
        };

        public static readonly RedemptionPeriodicity Other = new RedemptionPeriodicity
        {
            Name = "Other",
            AIFMDId = "O",
            Id = 8
        };

        public static readonly RedemptionPeriodicity None = new RedemptionPeriodicity
        {
            Name = "None",
            AIFMDId = "N",
            Id = 9
        };

        /// <summary>
        /// This array sets the search order for GetByName and Initialize. A frequency declared
        /// above but not listed here cannot be found by either one.
        /// </summary>
        public static RedemptionPeriodicity[] AllRedemptionPeriodicities =
        {
            Daily, Weekly, Fortnightly, Monthly, Quarterly, SemiAnnual, Annual, Other, None
        };

        public string AIFMDId { get; set; }

        /// <summary>
        /// Compares AIFMDId and then Name, ordinal and case-sensitive. Id plays no part.
        /// </summary>
        protected bool Equals(RedemptionPeriodicity other)
        {
            return string.Equals(AIFMDId, other.AIFMDId) && string.Equals(Name, other.Name);
        }

        /// <summary>
        /// Matches Name exactly with ==, so "daily" or "Semi-Annual" finds nothing, and First then
        /// throws InvalidOperationException rather than returning null. GetByName("Semi Annual")
        /// returns the shared SemiAnnual instance itself. Region.GetByName returns null on a miss
        /// instead of throwing.
        /// </summary>
        public static RedemptionPeriodicity GetByName(string name)
        {
            return AllRedemptionPeriodicities.First(x => x.Name == name);
        }

        /// <summary>
        /// Uses the same null, reference and exact-type checks as the other catalogues before
        /// comparing fields.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((RedemptionPeriodicity) obj);
        }

        /// <summary>
        /// Hashes AIFMDId first and Name second, the same order Equals uses. For Daily this is
        /// hash("D")*397 XOR hash("Daily"), and a null field contributes 0.
        /// </summary>
        public override int GetHashCode()
        {
            return ((AIFMDId != null ? AIFMDId.GetHashCode() : 0)*397) ^ (Name != null ? Name.GetHashCode() : 0);
        }

        /// <summary>
        /// Initialize(6) copies "Semi Annual", "H" and 6. Any id outside 1 to 9 leaves the instance
        /// as it was.
        /// </summary>
        public override void Initialize(int id)
        {
            var item = AllRedemptionPeriodicities.FirstOrDefault(x => x.Id == id);

            if (item == null)
            {
                return;
            }

            Name = item.Name;
            AIFMDId = item.AIFMDId;
            Id = item.Id;
        }
    }

    /// <summary>
    /// Eight regions numbered 0 to 7 with labels and no regulator code, so equality and hashing
    /// rest on Name alone.
    /// </summary>
    [Serializable]
    public class Region : DataModelDictionaryBase
    {
        public static readonly Region Africa = new Region
        {
            Name = "Africa",
            Id = 0
        };


        public static readonly Region AsiaAndPacificNotMiddleEast = new Region
        {
            Name = "Asia and Pacific (other than the Middle East)",
            Id = 1
        };

        public static readonly Region EuropeEEA = new Region
        {
            Name = "Europe (EEA)",
            Id = 2
        };

        public static readonly Region EuropeNotEEA = new Region
        {
            Name = "Europe (other than EEA)",
            Id = 3
        };

        /// <summary>
        /// This label has no space, so GetByName must be given "MiddleEast" exactly in that form.
        /// The same holds for the two America labels.
        /// </summary>
        public static readonly Region MiddleEast = new Region
        {
            Name = "MiddleEast",
            Id = 4
        };

        public static readonly Region NorthAmerica = new Region
        {
            Name = "NorthAmerica",
            Id = 5
        };

        public static readonly Region SouthAmerica = new Region
        {
            Name = "SouthAmerica",
            Id = 6
        };

        public static readonly Region Supranational = new Region
        {
            Name = "Supranational",
            Id = 7
        };

        /// <summary>
        /// Both GetByName and Initialize search only this array.
        /// </summary>
        public static Region[] Regions = new[]
            {
                Africa,
                AsiaAndPacificNotMiddleEast,
                EuropeEEA,
                EuropeNotEEA,
                MiddleEast,
                NorthAmerica,
                SouthAmerica,
                Supranational
            };

        /// <summary>
        /// Returns null when no Name matches exactly, so callers must check the result. For
        /// example, GetByName("Middle East") returns null.
        /// </summary>
        public static Region GetByName(string name)
        {
            return Regions.FirstOrDefault(x => x.Name == name);
        }

        /// <summary>
        /// Name alone decides equality, so two regions with the same label but different Ids are
        /// equal.
        /// </summary>
        protected bool Equals(Region other)
        {
            return string.Equals(Name, other.Name);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((Region) obj);
        }

        /// <summary>
        /// Returns the hash of Name, or 0 when Name is null, which stays consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return Name != null ? Name.GetHashCode() : 0;
        }

        /// <summary>
        /// Initialize(2) copies "Europe (EEA)" and 2 into this instance, and an id outside 0 to 7
        /// changes nothing.
        /// </summary>
        public override void Initialize(int id)
        {
            var item = Regions.FirstOrDefault(x => x.Id == id);

            if (item == null)
            {
                return;
            }

            Name = item.Name;
            Id = item.Id;
        }
    }

    /// <summary>
    /// Unlike the other catalogues, this class has no base type, no Id and no Initialize. Entries
    /// are reached only through the named fields or through Types.
    /// </summary>
    [Serializable]
    public class RelatedPersonType
    {
        public static readonly RelatedPersonType SECRegisteredAdviserERAActiveFirm = new RelatedPersonType
        {
            Name = "SEC Registered Adviser or ERA active firm",
            FormPFId = "RGSTD_ERA"
        };

        public static readonly RelatedPersonType CommodityPoolOperator = new RelatedPersonType
        {
            Name = "Commodity Pool Operator or Commodity Trading advisor",
            FormPFId = "CPO_CTA"
        };

        public static readonly RelatedPersonType RelyingAdviserSpecialPurposeVehicle = new RelatedPersonType
        {
            Name = "Relying Adviser or Special Purpose Vehicle",
            FormPFId = "RELY_SPV"
        };

        /// <summary>
        /// This is the complete list of related-person kinds, in declaration order.
        /// </summary>
        public static readonly RelatedPersonType[] Types =
        {
            SECRegisteredAdviserERAActiveFirm,
            CommodityPoolOperator,
            RelyingAdviserSpecialPurposeVehicle
        };

        /// <summary>
        /// Both properties are plain settable strings, which the named entries fill through object
        /// initializers.
        /// </summary>
        public string Name { get; set; }
        public string FormPFId { get; set; }

        /// <summary>
        /// Two kinds are equal when both Name and FormPFId match ordinally, with null equal to
        /// null.
        /// </summary>
        protected bool Equals(RelatedPersonType other)
        {
            return string.Equals(Name, other.Name) && string.Equals(FormPFId, other.FormPFId);
        }

        /// <summary>
        /// Uses the same null, reference and exact-type checks as the other catalogues.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((RelatedPersonType) obj);
        }

        /// <summary>
        /// Combines the Name and FormPFId hashes in the same order Equals compares them, with 0 for
        /// a null field.
        /// </summary>
        public override int GetHashCode()
        {
            return ((Name != null ? Name.GetHashCode() : 0)*397) ^ (FormPFId != null ? FormPFId.GetHashCode() : 0);
        }
    }

    /// <summary>
    /// Risk measures numbered 1 to 30, split across two overlapping arrays: one holds entries with
    /// a FormPFId, the other entries with an AIFMDId. CS01, DV01 and NetEquityDelta carry both
    /// codes and appear in both arrays.
    /// </summary>
    [Serializable]
    public class RiskMetric : DataModelDictionaryBase
    {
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
            /// This entry has both a FormPFId and an AIFMDId, so it is listed in both arrays below.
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
                AIFMDId = "NET_DV01",
                FormPFId = "DV01",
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
            /// This entry has only an AIFMDId, so its FormPFId stays null, and Initialize can reach
            /// it only through the second array.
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

            public static readonly RiskMetric VegaExpo = new RiskMetric
            {
                Name = "Vega exposure at current market levels, with market 10% lower and market 10% higher",
                AIFMDId = "VEGA_EXPO",
                Id = 30
            };

            /// <summary>
            /// Holds Ids 1 to 26 in numeric order, and every entry has a FormPFId. Ids 27 to 30 are
            /// not listed here.
            /// </summary>
            public static RiskMetric[] FormPFNotVARRiskMeasures = new[]
            {
                None,
                CashflowAtRisk,
                CS01,
                DefaultSpreadBeta,
                DV01,
                EarningsAtRisk,
                ExpectedShortfall,
                InflationBeta,
                InformationRatio,
                Kurtosis,
                LiquidityAdjustedVAR,
                MarginalExpectedShortfall,
                MaximumDrawdownOverAPeriod,
                NetEquityDelta,
                OmegaRatio,
                ProfitAtRisk,
                ResidualRisk,
                RiskBasedLeverage,
                ScenarioAnalysis,
                Semideviation,
                SharpeRatio,
                Skewness,
                SortinoRatio,
                StandardDeviation,
                StressVarStressTest,
                Other
            };

            /// <summary>
            /// Every entry here has an AIFMDId. The order is not by Id: 14, 5, 3, 27, 28, 29, 30.
            /// </summary>
            public static RiskMetric[] AIFMDRiskMeasures =
            {
                NetEquityDelta, DV01, CS01, VAR, NetFXDelta, NetCommodityDelta, VegaExpo
            };

        public string FormPFId { get; set; }
        public string AIFMDId { get; set; }

        /// <summary>
        /// Initialize never sets this field, and Equals and GetHashCode ignore it, so two metrics
        /// that differ only here compare equal.
        /// </summary>
        public string OtherRiskMetric { get; set; }

        /// <summary>
        /// A copy of this entry that carries the given other text; this entry, which may be a
        /// shared list entry, is left unchanged.
        /// </summary>
        public RiskMetric CopyWithOtherRiskMetric(string otherRiskMetric)
        {
            return new RiskMetric { Id = Id, Name = Name, FormPFId = FormPFId, AIFMDId = AIFMDId, OtherRiskMetric = otherRiskMetric };
        }

        /// <summary>
        /// Searches the first array and falls back to the second only when the first yields null.
        /// Initialize(5) stops at DV01 in the first array, Initialize(28) misses it and finds
        /// NetFXDelta in the second, and Initialize(31) leaves the instance unchanged.
        /// </summary>
        public override void Initialize(int id)
        {
            var item = FormPFNotVARRiskMeasures.FirstOrDefault(x => x.Id == id)
                       ?? AIFMDRiskMeasures.FirstOrDefault(x => x.Id == id);

            if (item == null)
            {
                return;
            }

            Name = item.Name;
            FormPFId = item.FormPFId;
            // Both codes are copied even when null. For example, initializing a metric to Kurtosis
            // replaces any earlier AIFMDId with null.
            AIFMDId = item.AIFMDId;
            Id = item.Id;
        }

        /// <summary>
        /// All three string fields must match ordinally, with null equal to null. Id and
        /// OtherRiskMetric are not compared.
        /// </summary>
        protected bool Equals(RiskMetric other)
        {
            return string.Equals(Name, other.Name) && string.Equals(FormPFId, other.FormPFId) && string.Equals(AIFMDId, other.AIFMDId);
        }

        /// <summary>
        /// Uses the same null, reference and exact-type checks as the other catalogues before the
        /// three-field comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((RiskMetric) obj);
        }

        /// <summary>
        /// Folds the three fields in the same order Equals uses. Each step multiplies the running
        /// value by 397 and XORs the next field's hash, using 0 for null. For VAR, FormPFId is
        /// null, so the middle step only multiplies. The multiply can overflow, and it wraps in the
        /// default unchecked context.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = Name != null ? Name.GetHashCode() : 0;
            hashCode = (hashCode*397) ^ (FormPFId != null ? FormPFId.GetHashCode() : 0);
            hashCode = (hashCode*397) ^ (AIFMDId != null ? AIFMDId.GetHashCode() : 0);
            return hashCode;
        }
    }
}
