/*
 * Describes one portfolio position as a serializable bag of properties: its ranking, three asset
 * class levels, identifiers, market, values with their ratios, long/short side, counterparty and
 * short hedging share. Every property simply reads or writes its backing field with no validation,
 * so any consistency between the fields rests with the code that fills them.
 */
using System;
using Quavivex.DataModelOld.Dictionaries;

namespace Quavivex.DataModelOld
{
    [Serializable]
    public class PositionExposure
    {
        private int _ranking;
        /// <summary>
        /// The overall, macro and sub levels share the AssetClass type, and nothing here checks
        /// that they agree with each other.
        /// </summary>
        private AssetClass _assetClass;
        private AssetClass _macroAssetClass;
        private AssetClass _subAssetClass;
        /// <summary>
        /// ISIN and the alternative identifier are held side by side with no rule forcing either
        /// one to be set.
        /// </summary>
        private String _ISIN;
        private AlternativeInstrumentIdentifier _AIIdentifier;
        private String _instrumentName;
        private Market _market;
        /// <summary>
        /// NAV and its ratio are separate fields, so the ratio is never derived from NAV; each must
        /// be set on its own.
        /// </summary>
        private decimal _NAV;
        private decimal _NAVRatio;
        /// <summary>
        /// Held as ulong, so this value cannot be negative, unlike the decimal NAV beside it.
        /// </summary>
        private ulong _aggregatedValue;
        private decimal _aggregatedValueRatio;
        private LongShortValue _longShortType;
        private Entity _counterparty;
        /// <summary>
        /// Nullable, so null means no hedging share was given, which is kept apart from an explicit
        /// 0.
        /// </summary>
        private decimal? _shortPositionHedgingPercent;

        /// <summary>
        /// This value determines how the asset class of the asset
        /// is ranked for all other portfolio holdings.
        /// </summary>
        public int Ranking
        {
            get { return _ranking; }
            set { _ranking = value;  }
        }

        public AssetClass AssetClass
        {
            get { return _assetClass; }
            set { _assetClass = value;  }
        }

        public AssetClass MacroAssetClass
        {
            get { return _macroAssetClass; }
            set { _macroAssetClass = value; }
        }

        public AssetClass SubAssetClass
        {
            get { return _subAssetClass; }
            set { _subAssetClass = value; }
        }

        public String ISIN
        {
            get { return _ISIN; }
            set { _ISIN = value;  }
        }

        public AlternativeInstrumentIdentifier AIIdentifier
        {
            get { return _AIIdentifier; }
            set { _AIIdentifier = value; }
        }

        public String InstrumentName
        {
            get { return _instrumentName; }
            set { _instrumentName = value;  }
        }

        public Market Market
        {
            get { return _market; }
            set { _market = value; }
        }

        public decimal NAV
        {
            get { return _NAV; }
            set { _NAV = value;  }
        }

        public decimal NAVRatio
        {
            get { return _NAVRatio; }
            set { _NAVRatio = value;  }
        }

        public ulong AggregatedValue
        {
            get { return _aggregatedValue; }
            set { _aggregatedValue = value;  }
        }

        public decimal AggregatedValueRatio
        {
            get { return _aggregatedValueRatio; }
            set { _aggregatedValueRatio = value; }
        }

        public LongShortValue LongShortType
        {
            get { return _longShortType; }
            set { _longShortType = value;  }
        }

        public Entity Counterparty
        {
            get { return _counterparty; }
            set { _counterparty = value; }
        }

        public decimal? ShortPositionHedgingPercent
        {
            get { return _shortPositionHedgingPercent; }
            set { _shortPositionHedgingPercent = value; }
        }

    }
}
