/*
 * Defines the fund strategy reference list: each entry pairs a display name with a FormPFId, an
 * AIFMDId or both, and is keyed by an integer Id. The entries are shared static instances. They
 * are gathered into a flat list in FormPFId order and into per-FundType groups for AIFMD.
 * Initialize looks up an Id in the flat list first and then in each group, and copies the matching
 * entry's fields into the current object. Equals and GetHashCode use the text fields but not Id,
 * so two objects loaded from the same entry compare equal unless their OtherStrategyDescription
 * values differ.
 */
using System.Collections.Generic;
using System.Linq;
using System;
namespace Quavivex.DataModelOld.Dictionaries
{
    /// <summary>
    /// Id is the lookup key and does not follow FormPFId order: EquityMarketNeutral has FormPFId
    /// "1" but Id 45, and EquityLongBias has FormPFId "4" but Id 46. No entry uses Id 3.
    /// </summary>
    [Serializable()]
    public class Strategy : DataModelDictionaryBase
    {
        /// <summary>
        /// Null on the entries that carry only an AIFMDId (Ids 22 to 44).
        /// </summary>
        public string FormPFId { get; set; }
        /// <summary>
        /// Null on the ten FormPF-only entries (the four Macro ones, the four Relative Value, Fixed
        /// Income ones with Ids 8 to 11, InvestmentInOtherFunds and Other), and none of these
        /// appears in an AIFMD group.
        /// </summary>
        public string AIFMDId { get; set; }
        /// <summary>
        /// No static entry sets this, and Initialize neither sets nor clears it, yet it takes part
        /// in Equals and GetHashCode.
        /// </summary>
        public string OtherStrategyDescription { get; set; }

        /// <summary>
        /// Static fields are initialized in textual order, so every entry must stay declared above
        /// FormPFStrategies and AIFMDStrategiesByFundType. An entry declared below them would still
        /// be null when those collections are built, and the lookups in Initialize would then throw
        /// when reading x.Id.
        /// </summary>
        public static readonly Strategy EquityMarketNeutral = new Strategy()
        {
            Name = "Equity, Market Neutral",
            FormPFId = "1",
            AIFMDId = "EQTY_MTNL",
            Id = 45,
        };

        public static readonly Strategy EquityLongShort = new Strategy()
        {
            Name = "Equity, Long/Short",
            FormPFId = "2",
            AIFMDId = "EQTY_LGST",
            Id = 1,
        };

        public static readonly Strategy EquityShortBias = new Strategy()
        {
            Name = "Equity, Short Bias",
            FormPFId = "3",
            AIFMDId = "EQTY_STBS",
            Id = 2,
        };

        public static readonly Strategy EquityLongBias = new Strategy()
        {
            Name = "Equity, Long Bias",
            FormPFId = "4",
            AIFMDId = "EQTY_LGBS",
            Id = 46,
        };

        public static readonly Strategy MacroActiveTrading = new Strategy()
        {
            Name = "Macro, Active Trading",
            FormPFId = "5",
            Id = 4,
        };

        public static readonly Strategy MacroCommodity = new Strategy()
        {
            Name = "Macro, Commodity",
            FormPFId = "6",
            Id = 5,
        };

        public static readonly Strategy MacroCurrency = new Strategy()
        {
            Name = "Macro, Currency",
            FormPFId = "7",
            Id = 6,
        };

        public static readonly Strategy MacroGlobalMacro = new Strategy()
        {
            Name = "Macro, Global Macro",
            FormPFId = "8",
            Id = 7,
        };

        public static readonly Strategy RelativeValueFixedIncomeAssetBacked = new Strategy()
        {
            Name = "Relative Value, Fixed Income Asset Backed",
            FormPFId = "9",
            Id = 8,
        };

        public static readonly Strategy RelativeValueFixedIncomeConvertibleArbitrage = new Strategy()
        {
            Name = "Relative Value, Fixed Income Convertible Arbitrage",
            FormPFId = "10",
            Id = 9,
        };

        public static readonly Strategy RelativeValueFixedIncomeCorporate = new Strategy()
        {
            Name = "Relative Value, Fixed Income Corporate",
            FormPFId = "11",
            Id = 10,
        };

        public static readonly Strategy RelativeValueFixedIncomeSovereign = new Strategy()
        {
            Name = "Relative Value, Fixed Income Sovereign",
            FormPFId = "12",
            Id = 11,
        };

        public static readonly Strategy RelativeValueVolatilityArbitrage = new Strategy()
        {
            Name = "Relative Value, Volatility Arbitrage",
            FormPFId = "13",
            AIFMDId = "RELV_VLAR",
            Id = 12,
        };

        public static readonly Strategy EventDrivenDistressedRestructuring = new Strategy()
        {
            Name = "Event Driven, Distressed/Restructuring",
            FormPFId = "14",
            AIFMDId = "EVDR_DSRS",
            Id = 13,
        };

        public static readonly Strategy EventDrivenRiskArbitrageMergerArbitrage = new Strategy()
        {
            Name = "Event Driven, Risk Arbitrage/Merger Arbitrage",
            FormPFId = "15",
            AIFMDId = "EVDR_RAMA",
            Id = 14,
        };

        public static readonly Strategy EventDrivenEquitySpecialSituations = new Strategy()
        {
            Name = "Event Driven, Equity Special Situations",
            FormPFId = "16",
            AIFMDId = "EVDR_EYSS",
            Id = 15,
        };

        public static readonly Strategy CreditLongShort = new Strategy()
        {
            Name = "Credit, Long/Short",
            FormPFId = "17",
            AIFMDId = "CRED_LGST",
            Id = 16,
        };

        public static readonly Strategy CreditAssetBasedLending = new Strategy()
        {
            Name = "Credit, Asset Based Lending",
            FormPFId = "18",
            AIFMDId = "CRED_ABLG",
            Id = 17,
        };

        public static readonly Strategy ManagedFuturesCTAFundamental = new Strategy()
        {
            Name = "Managed Futures/CTA, Fundamental",
            FormPFId = "19",
            AIFMDId = "MANF_CTAF",
            Id = 18,
        };

        public static readonly Strategy ManagedFuturesCTAQuantitative = new Strategy()
        {
            Name = "Managed Futures/CTA, Quantitative",
            FormPFId = "20",
            AIFMDId = "MANF_CTAQ",
            Id = 19,
        };

        public static readonly Strategy InvestmentInOtherFunds = new Strategy()
        {
            Name = "Investment in other funds",
            FormPFId = "21",
            Id = 20,
        };

        public static readonly Strategy Other = new Strategy()
        {
            Name = "Other",
            FormPFId = "22",
            Id = 21,
        };

        /// <summary>
        /// From here to Id 44 the entries carry only an AIFMDId, so Initialize can reach them only
        /// through the AIFMD groups.
        /// </summary>
        public static readonly Strategy RelativeValueFixedIncomeArbitrage = new Strategy()
        {
            Name = "Relative Value, Fixed Income Arbitrage",
            AIFMDId = "RELV_FXIA",
            Id = 22,
        };

        public static readonly Strategy RelativeValueConvertibleBondArbitrage = new Strategy()
        {
            Name = "Relative Value, Convertible Bond Arbitrage",
            AIFMDId = "RELV_CBAR",
            Id=23,
        };

        public static readonly Strategy Macro = new Strategy()
        {
            Name = "Macro",
            AIFMDId = "MACR_MACR",
            Id = 24,
        };

        public static readonly Strategy MultiStrategyHedgeFund = new Strategy()
        {
            Name = "Multi-strategy hedge fund",
            AIFMDId = "MULT_HFND",
            Id = 25,
        };

        public static readonly Strategy OtherHedgeFundStrategy = new Strategy()
        {
            Name = "Other hedge fund strategy",
            AIFMDId = "OTHR_HFND",
            Id = 26,
        };

        public static readonly Strategy VentureCapital = new Strategy()
        {
            Name = "Venture Capital",
            AIFMDId = "VENT_CAPL",
            Id = 27,
        };

        public static readonly Strategy GrowthCapital = new Strategy()
        {
            Name = "Growth Capital",
            AIFMDId = "GRTH_CAPL",
            Id = 28,
        };

        public static readonly Strategy MezzanineCapital = new Strategy()
        {
            Name = "Mezzanine Capital",
            AIFMDId = "MZNE_CAPL",
            Id = 29,
        };

        public static readonly Strategy MultiStrategyPrivateEquityFund = new Strategy()
        {
            Name = "Multi-strategy private equity fund",
            AIFMDId = "MULT_PEQF",
            Id = 30,
        };

        public static readonly Strategy OtherPrivateEquityFundStrategy = new Strategy()
        {
            Name = "Other private equity fund strategy",
            AIFMDId = "OTHR_PEQF",
            Id = 31,
        };

        public static readonly Strategy ResidentialRealEstate = new Strategy()
        {
            Name = "Residential real estate",
            AIFMDId = "RESL_REST",
            Id = 32,
        };

        public static readonly Strategy CommercialRealEstate = new Strategy()
        {
            Name = "Commercial real estate",
            AIFMDId = "COML_REST",
            Id = 33,
        };

        public static readonly Strategy IndustrialRealEstate = new Strategy()
        {
            Name = "Industrial real estate",
            AIFMDId = "INDL_REST",
            Id = 34,
        };

        public static readonly Strategy MultiStrategyRealEstateFund = new Strategy()
        {
            Name = "Multi-strategy real estate fund",
            AIFMDId = "MULT_REST",
            Id = 35,
        };

        public static readonly Strategy OtherRealEstateFundStrategy = new Strategy()
        {
            Name = "Other real estate fund strategy",
            AIFMDId = "OTHR_REST",
            Id = 36,
        };

        public static readonly Strategy FundOfHedgeFunds = new Strategy()
        {
            Name = "Fund of hedge funds",
            AIFMDId = "FOFS_FHFS",
            Id = 37,
        };

        public static readonly Strategy FundOfPrivateEquity = new Strategy()
        {
            Name = "Fund of private equity",
            AIFMDId = "FOFS_PRIV",
            Id = 38,
        };

        public static readonly Strategy OtherFundOfFunds = new Strategy()
        {
            Name = "Other fund of funds",
            AIFMDId = "OTHR_FOFS",
            Id = 39,
        };

        public static readonly Strategy CommodityFund = new Strategy()
        {
            Name = "Commodity Fund",
            AIFMDId = "OTHR_COMF",
            Id = 40,
        };

        public static readonly Strategy EquityFund = new Strategy()
        {
            Name="Equity fund",
            AIFMDId = "OTHR_EQYF",
            Id = 41,
        };

        public static readonly Strategy FixedIncomeFund = new Strategy()
        {
            Name = "Fixed income fund",
            AIFMDId = "OTHR_FXIF",
            Id = 42,
        };

        public static readonly Strategy InfrastructureFund = new Strategy()
        {
            Name = "Infrastructure fund",
            AIFMDId = "OTHR_INFF",
            Id = 43,
        };

        public static readonly Strategy OtherFund = new Strategy()
        {
            Name="Other fund",
            AIFMDId = "OTHR_OTHF",
            Id = 44,
        };

        /// <summary>
        /// Holds the 22 entries that have a FormPFId, ordered by that code from "1" to "22".
        /// Initialize searches this array before any AIFMD group.
        /// </summary>
        public static Strategy[] FormPFStrategies = new Strategy[]
        {
            EquityMarketNeutral,
            EquityLongShort,
            EquityShortBias,
            EquityLongBias,
            MacroActiveTrading,
            MacroCommodity,
            MacroCurrency,
            MacroGlobalMacro,
            RelativeValueFixedIncomeAssetBacked,
            RelativeValueFixedIncomeConvertibleArbitrage,
            RelativeValueFixedIncomeCorporate,
            RelativeValueFixedIncomeSovereign,
            RelativeValueVolatilityArbitrage,
            EventDrivenDistressedRestructuring,
            EventDrivenRiskArbitrageMergerArbitrage,
            EventDrivenEquitySpecialSituations,
            CreditLongShort,
            CreditAssetBasedLending,
            ManagedFuturesCTAFundamental,
            ManagedFuturesCTAQuantitative,
            InvestmentInOtherFunds,
            Other,
        };

        /// <summary>
        /// Groups the AIFMD choices by FundType. Twelve entries, such as EquityLongShort and
        /// CreditLongShort, also sit in FormPFStrategies. They are the same instances, so
        /// Initialize copies identical values whichever list it finds them in. Each entry belongs
        /// to only one group, so the order in which the groups are scanned never changes the
        /// result.
        /// </summary>
        public static Dictionary<FundType, Strategy[]> AIFMDStrategiesByFundType = new Dictionary<FundType, Strategy[]>()
        {
            {
                FundType.HedgeFund,
                new Strategy[]
                {
                    EquityLongBias,
                    EquityLongShort,
                    EquityMarketNeutral,
                    EquityShortBias,
                    RelativeValueFixedIncomeArbitrage,
                    RelativeValueConvertibleBondArbitrage,
                    RelativeValueVolatilityArbitrage,
                    EventDrivenDistressedRestructuring,
                    EventDrivenRiskArbitrageMergerArbitrage,
                    EventDrivenEquitySpecialSituations,
                    CreditLongShort,
                    CreditAssetBasedLending,
                    Macro,
                    ManagedFuturesCTAFundamental,
                    ManagedFuturesCTAQuantitative,
                    MultiStrategyHedgeFund,
                    OtherHedgeFundStrategy,
                }
            },
            {
                FundType.PrivateEquityFund,
                new Strategy[]
                {
                    VentureCapital,
                    GrowthCapital,
                    MezzanineCapital,
                    MultiStrategyPrivateEquityFund,
                    OtherPrivateEquityFundStrategy,
                }
            },
            {
                FundType.RealEstateFund,
                new Strategy[]
                {
                    ResidentialRealEstate,
                    CommercialRealEstate,
                    IndustrialRealEstate,
                    MultiStrategyRealEstateFund,
                    OtherRealEstateFundStrategy,
                }
            },
            {
                FundType.FundOfFunds,
                new Strategy[]
                {
                    FundOfHedgeFunds,
                    FundOfPrivateEquity,
                    OtherFundOfFunds,
                }
            },
            {
                FundType.OtherFund,
                new Strategy[]
                {
                    CommodityFund,
                    EquityFund,
                    FixedIncomeFund,
                    InfrastructureFund,
                    OtherFund,
                }
            }
        };

        /// <summary>
        /// Compares the four text fields by ordinal string equality, with null matching null. Id is
        /// left out. The argument must be non-null; the public overload checks for null before
        /// calling this.
        /// </summary>
        protected bool Equals(Strategy other)
        {
            return string.Equals(Name, other.Name) && string.Equals(FormPFId, other.FormPFId) && string.Equals(AIFMDId, other.AIFMDId) && string.Equals(OtherStrategyDescription, other.OtherStrategyDescription);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Comparing GetType rather than using "is" means an instance of a class derived from
            // Strategy never equals a plain Strategy, which keeps the relation symmetric.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((Strategy)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Mixes the same four fields that Equals compares, so equal objects always hash
                // alike. A null field counts as 0, and unchecked lets the multiply by 397 wrap on
                // overflow instead of throwing in a checked build. The fields have public setters,
                // and changing one changes the hash, so an instance must not be altered while it
                // is a key in a dictionary or a member of a set.
                int hashCode = (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (FormPFId != null ? FormPFId.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (AIFMDId != null ? AIFMDId.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (OtherStrategyDescription != null ? OtherStrategyDescription.GetHashCode() : 0);
                return hashCode;
            }
        }

        /// <summary>
        /// Fills this object from the static entry whose Id matches. The lookup is a linear scan,
        /// first over FormPFStrategies and then over each fund-type group.
        /// </summary>
        public override void Initialize(int id)
        {
            var source = FormPFStrategies.FirstOrDefault(x => x.Id == id);
            if(source == null)
            {
                // No FormPF entry matched, so each fund-type group is scanned in dictionary
                // enumeration order, stopping at the first hit. Example: Initialize(22) finds
                // nothing in FormPFStrategies, then finds RelativeValueFixedIncomeArbitrage in the
                // HedgeFund group. It copies Name "Relative Value, Fixed Income Arbitrage" and
                // AIFMDId "RELV_FXIA", and FormPFId becomes null.
                foreach(var indexValue in AIFMDStrategiesByFundType)
                {
                    source = indexValue.Value.FirstOrDefault(x => x.Id == id);
                    if (source != null)
                    {
                        break;
                    }
                }

                if (source == null)
                {
                    // An Id that no entry uses, such as 3, 0 or any negative value, returns here
                    // without an error and leaves every field of this object as it was.
                    return;
                }
            }

            // Values are copied rather than the shared entry being handed out, so later changes to
            // this object never alter the static list. OtherStrategyDescription is not copied and
            // keeps its earlier value.
            this.Name = source.Name;
            this.FormPFId = source.FormPFId;
            this.AIFMDId = source.AIFMDId;
            this.Id = source.Id;
        }
    }
}
