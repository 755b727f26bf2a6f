/*
 * Holds the fixed catalogue of fund strategies, each with a display name, an optional US form
 * code, an optional EU directive code and a numeric Id. The shared instances are grouped twice: a
 * flat array for the US form, and a dictionary that splits the directive entries by fund type,
 * with several instances appearing in both. Callers take a shared instance directly, resolve one
 * by directive code and fund type through GetByAIFMDId, or fill an existing object from an Id
 * through Initialize. Equality and hashing are value-based over the text fields, so a fresh object
 * filled by Initialize equals the shared entry it was copied from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Quavivex.DataModel.Dictionaries
{
    /// <summary>
    /// Name and Id come from DataModelDictionaryBase; this class adds the two report codes and a
    /// free-text description.
    /// </summary>
    [Serializable]
    public class Strategy : DataModelDictionaryBase
    {
        /// <summary>
        /// Form PF Id of the strategy
        /// </summary>
        public string FormPFId { get; set; }

        /// <summary>
        /// AIFMD Id of the strategy
        /// </summary>
        public  string AIFMDId { get; set; }

        /// <summary>
        /// Description of the strategy (free text field)
        /// </summary>
        public string OtherStrategyDescription { get; set; }

        /// <summary>
        /// Uses ordinal, null-safe string comparison of the four text fields, so two nulls match.
        /// Id takes no part: two entries with the same codes and different Ids count as equal.
        /// </summary>
        protected bool Equals(Strategy other)
        {
            return string.Equals(Name, other.Name) && string.Equals(FormPFId, other.FormPFId) && string.Equals(AIFMDId, other.AIFMDId) && string.Equals(OtherStrategyDescription, other.OtherStrategyDescription);
        }

        /// <summary>
        /// Null returns false before the cast. The exact runtime type must match, so an instance of
        /// a class derived from Strategy never equals a plain Strategy, even with identical fields.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((Strategy) obj);
        }

        /// <summary>
        /// Picks the fund type's array and returns the first entry whose AIFMDId matches exactly,
        /// case included. An absent fund type throws KeyNotFoundException from the indexer, and a
        /// code not in that type's list throws InvalidOperationException from First. For example,
        /// "MACR_MACR" with FundType.HedgeFund returns Macro, while the same code with
        /// FundType.PrivateEquityFund throws. The shared instance itself is returned, not a copy.
        /// </summary>
        public static Strategy GetByAIFMDId(string id, FundType type)
        {
            return AIFMDStrategiesByFundType[type].First(x => x.AIFMDId == id);
        }

        /// <summary>
        /// Hashes the same four fields that Equals compares, so equal strategies always hash alike.
        /// String hash codes are not guaranteed stable across processes, so the result suits
        /// in-memory sets and dictionaries only.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                // A null field contributes 0, so an entry with all four fields null hashes to 0.
                var hashCode = (Name != null ? Name.GetHashCode() : 0);
                // Each step multiplies the running value by 397 and XORs in the next field's hash.
                // The unchecked block makes the multiplication wrap on overflow instead of
                // throwing, even under checked compilation.
                hashCode = (hashCode*397) ^ (FormPFId != null ? FormPFId.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (AIFMDId != null ? AIFMDId.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (OtherStrategyDescription != null ? OtherStrategyDescription.GetHashCode() : 0);
                return hashCode;
            }
        }

        /// <summary>
        /// The entries from here to Other carry FormPFId "1" to "22" in order, and only some of
        /// them also carry an AIFMDId. The Ids do not follow declaration order (EquityMarketNeutral
        /// is 45, EquityLongShort is 1), so lookups must use Id values, never array positions.
        /// </summary>
        public static readonly Strategy EquityMarketNeutral = new Strategy {Name = "Equity, Market Neutral", FormPFId = "1", AIFMDId = "EQTY_MTNL", Id = 45};
        public static readonly Strategy EquityLongShort = new Strategy { Name = "Equity, Long/Short", FormPFId = "2", AIFMDId = "EQTY_LGST", Id = 1 };
        public static readonly Strategy EquityShortBias = new Strategy { Name = "Equity, Short Bias", FormPFId = "3", AIFMDId = "EQTY_STBS", Id = 2 };
        public static readonly Strategy EquityLongBias = new Strategy { Name = "Equity, Long Bias", FormPFId = "4", AIFMDId = "EQTY_LGBS", Id = 46 };
        /// <summary>
        /// The macro, fixed income relative value, investment-in-other-funds and Other entries have
        /// no AIFMDId, so they appear only in FormPFStrategies.
        /// </summary>
        public static readonly Strategy MacroActiveTrading = new Strategy { Name = "Macro, Active Trading", FormPFId = "5", Id = 4 };
        public static readonly Strategy MacroCommodity = new Strategy { Name = "Macro, Commodity", FormPFId = "6", Id = 5 };
        public static readonly Strategy MacroCurrency = new Strategy { Name = "Macro, Currency", FormPFId = "7", Id = 6 };
        public static readonly Strategy MacroGlobalMacro = new Strategy { Name = "Macro, Global Macro", FormPFId = "8", Id = 7 };
        public static readonly Strategy RelativeValueFixedIncomeAssetBacked = new Strategy { Name = "Relative Value, Fixed Income Asset Backed", FormPFId = "9", Id = 8 };
        public static readonly Strategy RelativeValueFixedIncomeConvertibleArbitrage = new Strategy { Name = "Relative Value, Fixed Income Convertible Arbitrage", FormPFId = "10", Id = 9 };
        public static readonly Strategy RelativeValueFixedIncomeCorporate = new Strategy { Name = "Relative Value, Fixed Income Corporate", FormPFId = "11", Id = 10 };
        public static readonly Strategy RelativeValueFixedIncomeSovereign = new Strategy { Name = "Relative Value, Fixed Income Sovereign", FormPFId = "12", Id = 11 };
        public static readonly Strategy RelativeValueVolatilityArbitrage = new Strategy { Name = "Relative Value, Volatility Arbitrage", FormPFId = "13", AIFMDId = "RELV_VLAR", Id = 12 };
        public static readonly Strategy EventDrivenDistressedRestructuring = new Strategy { Name = "Event Driven, Distressed/Restructuring", FormPFId = "14", AIFMDId = "EVDR_DSRS", Id = 13 };
        public static readonly Strategy EventDrivenRiskArbitrageMergerArbitrage = new Strategy { Name = "Event Driven, Risk Arbitrage/Merger Arbitrage", FormPFId = "15", AIFMDId = "EVDR_RAMA", Id = 14 };
        public static readonly Strategy EventDrivenEquitySpecialSituations = new Strategy { Name = "Event Driven, Equity Special Situations", FormPFId = "16", AIFMDId = "EVDR_EYSS", Id = 15 };
        public static readonly Strategy CreditLongShort = new Strategy { Name = "Credit, Long/Short", FormPFId = "17", AIFMDId = "CRED_LGST", Id = 16 };
        public static readonly Strategy CreditAssetBasedLending = new Strategy { Name = "Credit, Asset Based Lending", FormPFId = "18", AIFMDId = "CRED_ABLG", Id = 17 };
        public static readonly Strategy ManagedFuturesCTAFundamental = new Strategy { Name = "Managed Futures/CTA, Fundamental", FormPFId = "19", AIFMDId = "MANF_CTAF", Id = 18 };
        public static readonly Strategy ManagedFuturesCTAQuantitative = new Strategy { Name = "Managed Futures/CTA, Quantitative", FormPFId = "20", AIFMDId = "MANF_CTAQ", Id = 19 };
        public static readonly Strategy InvestmentInOtherFunds = new Strategy { Name = "Investment in other funds", FormPFId = "21", Id = 20 };
        public static readonly Strategy Other = new Strategy { Name = "Other", FormPFId = "22", Id = 21 };

        /// <summary>
        /// The entries from here on have no FormPFId and take Ids 22 to 44. They are reachable only
        /// through the per-fund-type lists below, in the groups those lists assign them to.
        /// </summary>
        public static readonly Strategy RelativeValueFixedIncomeArbitrage = new Strategy {Name = "Relative Value, Fixed Income Arbitrage", AIFMDId = "RELV_FXIA", Id = 22};
        public static readonly Strategy RelativeValueConvertibleBondArbitrage = new Strategy {Name = "Relative Value, Convertible Bond Arbitrage", AIFMDId = "RELV_CBAR", Id = 23};
        public static readonly Strategy Macro = new Strategy {Name = "Macro", AIFMDId = "MACR_MACR", Id = 24};
        public static readonly Strategy MultiStrategyHedgeFund = new Strategy {Name = "Multi-strategy hedge fund", AIFMDId = "MULT_HFND", Id = 25};
        public static readonly Strategy OtherHedgeFundStrategy = new Strategy {Name = "Other hedge fund strategy", AIFMDId = "OTHR_HFND", Id = 26};

        public static readonly Strategy VentureCapital = new Strategy {Name = "Venture Capital", AIFMDId = "VENT_CAPL", Id = 27};
        public static readonly Strategy GrowthCapital = new Strategy {Name = "Growth Capital", AIFMDId = "GRTH_CAPL", Id = 28};
        public static readonly Strategy MezzanineCapital = new Strategy {Name = "Mezzanine Capital", AIFMDId = "MZNE_CAPL", Id = 29};
        public static readonly Strategy MultiStrategyPrivateEquityFund = new Strategy {Name = "Multi-strategy private equity fund", AIFMDId = "MULT_PEQF", Id = 30};
        public static readonly Strategy OtherPrivateEquityFundStrategy = new Strategy {Name = "Other private equity fund strategy", AIFMDId = "OTHR_PEQF", Id = 31};

        public static readonly Strategy ResidentialRealEstate = new Strategy {Name = "Residential real estate", AIFMDId = "RESL_REST", Id = 32};
        public static readonly Strategy CommercialRealEstate = new Strategy {Name = "Commercial real estate", AIFMDId = "COML_REST", Id = 33};
        public static readonly Strategy IndustrialRealEstate = new Strategy {Name = "Industrial real estate", AIFMDId = "INDL_REST", Id = 34};
        public static readonly Strategy MultiStrategyRealEstateFund = new Strategy {Name = "Multi-strategy real estate fund", AIFMDId = "MULT_REST", Id = 35};
        public static readonly Strategy OtherRealEstateFundStrategy = new Strategy {Name = "Other real estate fund strategy", AIFMDId = "OTHR_REST", Id = 36};


        public static readonly Strategy FundOfHedgeFunds = new Strategy {Name = "Fund of hedge funds", AIFMDId = "FOFS_FHFS", Id = 37};
        public static readonly Strategy FundOfPrivateEquity = new Strategy {Name = "Fund of private equity", AIFMDId = "FOFS_PRIV", Id = 38};
        public static readonly Strategy OtherFundOfFunds = new Strategy {Name = "Other fund of funds", AIFMDId = "OTHR_FOFS", Id = 39};

        public static readonly Strategy CommodityFund = new Strategy {Name = "Commodity Fund", AIFMDId = "OTHR_COMF", Id = 40};
        public static readonly Strategy EquityFund = new Strategy {Name = "Equity fund", AIFMDId = "OTHR_EQYF", Id = 41};
        public static readonly Strategy FixedIncomeFund = new Strategy {Name = "Fixed income fund", AIFMDId = "OTHR_FXIF", Id = 42};
        public static readonly Strategy InfrastructureFund = new Strategy {Name = "Infrastructure fund", AIFMDId = "OTHR_INFF", Id = 43};
        public static readonly Strategy OtherFund = new Strategy { Name = "Other fund", AIFMDId = "OTHR_OTHF", Id = 44 };




        /// <summary>
        /// Static fields initialize in textual order, so this array and the dictionary below must
        /// stay after the instances they list; placed earlier, they would hold nulls. It holds all
        /// 22 entries that have a FormPFId, in FormPFId order.
        /// </summary>
        public static Strategy[] FormPFStrategies = new []{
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
            Other
        };

        /// <summary>
        /// Maps each fund type to the strategies it may report under the directive. GetByAIFMDId
        /// searches only the list for the given type, while Initialize scans all lists. The hedge
        /// fund list reuses the equity, volatility arbitrage, event driven, credit and managed
        /// futures instances from the US form array, so those entries are the same objects in both.
        /// </summary>
        public static Dictionary<FundType, Strategy[]> AIFMDStrategiesByFundType = new Dictionary<FundType, Strategy[]>
        {
            {FundType.HedgeFund, new[]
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
                OtherHedgeFundStrategy
            }},

            {FundType.PrivateEquityFund, new[]
            {
                VentureCapital,
                GrowthCapital,
                MezzanineCapital,
                MultiStrategyPrivateEquityFund,
                OtherPrivateEquityFundStrategy
            }},

            {FundType.RealEstateFund, new []
            {
                ResidentialRealEstate,
                CommercialRealEstate,
                IndustrialRealEstate,
                MultiStrategyRealEstateFund,
                OtherRealEstateFundStrategy
            }},

            {FundType.FundOfFunds, new []
            {
                FundOfHedgeFunds,
                FundOfPrivateEquity,
                OtherFundOfFunds
            }},

            {FundType.OtherFund, new[]
            {
                CommodityFund,
                EquityFund,
                FixedIncomeFund,
                InfrastructureFund,
                OtherFund
            }}
        };

        /// <summary>
        /// Fills this instance from the catalogue entry with the given Id, searching
        /// FormPFStrategies first and then every fund-type list. For example, Id 45 resolves to
        /// EquityMarketNeutral on the first search, while Id 24 is absent from the US form array
        /// and is found as Macro in the hedge fund list. Name, FormPFId, AIFMDId and Id are copied,
        /// and OtherStrategyDescription keeps whatever value it already had.
        /// </summary>
        public override void Initialize(int id)
        {
            var obj = FormPFStrategies.FirstOrDefault(x => x.Id == id);
            if (obj == null)
            {
                // Takes each list's first match and keeps the first non-null one. Shared entries
                // are the same objects in every list they appear in, so which list matches first
                // does not change the copied values.
                obj =
                    AIFMDStrategiesByFundType
                        .Values
                        .Select(value => value.FirstOrDefault(x => x.Id == id))
                        .FirstOrDefault(objToFind => objToFind != null);

                // An unknown Id, such as 99, returns without touching any field, so the object
                // keeps its previous values.
                if (obj == null) return;
            }

            this.Name = obj.Name;
            this.FormPFId = obj.FormPFId;
            this.AIFMDId = obj.AIFMDId;
            this.Id = obj.Id;
        }
    }
}
