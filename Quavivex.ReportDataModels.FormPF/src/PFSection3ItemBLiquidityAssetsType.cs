namespace Quavivex.ReportDataModels.FormPF {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PFSection3ItemBQ57LqdtyFundPositionItemType {
        
        private decimal nAVPercentField;
        
        private LiquidityAssetClassCDType assetClassCDField;
        
        private string assetClassOtherField;
        
        public decimal NAVPercent {
            get {
                return this.nAVPercentField;
            }
            set {
                this.nAVPercentField = value;
            }
        }
        
        public LiquidityAssetClassCDType AssetClassCD {
            get {
                return this.assetClassCDField;
            }
            set {
                this.assetClassCDField = value;
            }
        }
        
        public string AssetClassOther {
            get {
                return this.assetClassOtherField;
            }
            set {
                this.assetClassOtherField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PFSection3ItemBLqdtyFundPositionsType {
        
        private string fundIDField;
        
        private PFSection3ItemBQ57LqdtyFundPositionItemType[] liquidityFundPositionsMonthOneField;
        
        private PFSection3ItemBQ57LqdtyFundPositionItemType[] liquidityFundPositionsMonthTwoField;
        
        private PFSection3ItemBQ57LqdtyFundPositionItemType[] liquidityFundPositionsMonthThreeField;
        
        public string FundID {
            get {
                return this.fundIDField;
            }
            set {
                this.fundIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PFSection3ItemBQ57LqdtyFundPositionItem", IsNullable=false)]
        public PFSection3ItemBQ57LqdtyFundPositionItemType[] LiquidityFundPositionsMonthOne {
            get {
                return this.liquidityFundPositionsMonthOneField;
            }
            set {
                this.liquidityFundPositionsMonthOneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PFSection3ItemBQ57LqdtyFundPositionItem", IsNullable=false)]
        public PFSection3ItemBQ57LqdtyFundPositionItemType[] LiquidityFundPositionsMonthTwo {
            get {
                return this.liquidityFundPositionsMonthTwoField;
            }
            set {
                this.liquidityFundPositionsMonthTwoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PFSection3ItemBQ57LqdtyFundPositionItem", IsNullable=false)]
        public PFSection3ItemBQ57LqdtyFundPositionItemType[] LiquidityFundPositionsMonthThree {
            get {
                return this.liquidityFundPositionsMonthThreeField;
            }
            set {
                this.liquidityFundPositionsMonthThreeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PFSection3ItemBQ56LiquidityExposureItemType {
        
        private LiquidityExposureProductCodeType liquidityExposureProductCodeField;
        
        private PositiveDecimalNAExRestricted15p0Type liquidityExposureInDays0To1Field;
        
        private PositiveDecimalNAExRestricted15p0Type liquidityExposureInDays2To7Field;
        
        private PositiveDecimalNAExRestricted15p0Type liquidityExposureInDays8To30Field;
        
        private PositiveDecimalNAExRestricted15p0Type liquidityExposureInDays31To397Field;
        
        private PositiveDecimalNAExRestricted15p0Type liquidityExposureInDays397PlusField;
        
        public LiquidityExposureProductCodeType LiquidityExposureProductCode {
            get {
                return this.liquidityExposureProductCodeField;
            }
            set {
                this.liquidityExposureProductCodeField = value;
            }
        }
        
        public PositiveDecimalNAExRestricted15p0Type LiquidityExposureInDays0To1 {
            get {
                return this.liquidityExposureInDays0To1Field;
            }
            set {
                this.liquidityExposureInDays0To1Field = value;
            }
        }
        
        public PositiveDecimalNAExRestricted15p0Type LiquidityExposureInDays2To7 {
            get {
                return this.liquidityExposureInDays2To7Field;
            }
            set {
                this.liquidityExposureInDays2To7Field = value;
            }
        }
        
        public PositiveDecimalNAExRestricted15p0Type LiquidityExposureInDays8To30 {
            get {
                return this.liquidityExposureInDays8To30Field;
            }
            set {
                this.liquidityExposureInDays8To30Field = value;
            }
        }
        
        public PositiveDecimalNAExRestricted15p0Type LiquidityExposureInDays31To397 {
            get {
                return this.liquidityExposureInDays31To397Field;
            }
            set {
                this.liquidityExposureInDays31To397Field = value;
            }
        }
        
        public PositiveDecimalNAExRestricted15p0Type LiquidityExposureInDays397Plus {
            get {
                return this.liquidityExposureInDays397PlusField;
            }
            set {
                this.liquidityExposureInDays397PlusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PositiveDecimalNAExRestricted15p0Type {
        
        private string valueField;
        
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PFSection3ItemBQ56LiquidityExposureType {
        
        private string fundIDField;
        
        private PFSection3ItemBQ56LiquidityExposureItemType[] liquidityExposuresField;
        
        public string FundID {
            get {
                return this.fundIDField;
            }
            set {
                this.fundIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PFSection3ItemBQ56LiquidityExposureItem", IsNullable=false)]
        public PFSection3ItemBQ56LiquidityExposureItemType[] LiquidityExposures {
            get {
                return this.liquidityExposuresField;
            }
            set {
                this.liquidityExposuresField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PFSection3ItemBLiquidityAssetsType {
        
        private string fundIDField;
        
        private long nAVMonth1AmountField;
        
        private long nAVMonth2AmountField;
        
        private long nAVMonth3AmountField;
        
        private decimal nAVPerShareMonth1AmountField;
        
        private decimal nAVPerShareMonth2AmountField;
        
        private decimal nAVPerShareMonth3AmountField;
        
        private decimal nAVPerShareMarketBasedMonth1AmountField;
        
        private decimal nAVPerShareMarketBasedMonth2AmountField;
        
        private decimal nAVPerShareMarketBasedMonth3AmountField;
        
        private decimal wAMMonth1AmountField;
        
        private decimal wAMMonth2AmountField;
        
        private decimal wAMMonth3AmountField;
        
        private decimal wALMonth1AmountField;
        
        private decimal wALMonth2AmountField;
        
        private decimal wALMonth3AmountField;
        
        private decimal sevenDayGrossYieldMonth1AmountField;
        
        private decimal sevenDayGrossYieldMonth2AmountField;
        
        private decimal sevenDayGrossYieldMonth3AmountField;
        
        private long assetsDailyLiquidMonth1AmountField;
        
        private long assetsDailyLiquidMonth2AmountField;
        
        private long assetsDailyLiquidMonth3AmountField;
        
        private long assetsWeeklyLiquidMonth1AmountField;
        
        private long assetsWeeklyLiquidMonth2AmountField;
        
        private long assetsWeeklyLiquidMonth3AmountField;
        
        private long assetsMaturityGreater397DaysMonth1AmountField;
        
        private long assetsMaturityGreater397DaysMonth2AmountField;
        
        private long assetsMaturityGreater397DaysMonth3AmountField;
        
        public string FundID {
            get {
                return this.fundIDField;
            }
            set {
                this.fundIDField = value;
            }
        }
        
        public long NAVMonth1Amount {
            get {
                return this.nAVMonth1AmountField;
            }
            set {
                this.nAVMonth1AmountField = value;
            }
        }
        
        public long NAVMonth2Amount {
            get {
                return this.nAVMonth2AmountField;
            }
            set {
                this.nAVMonth2AmountField = value;
            }
        }
        
        public long NAVMonth3Amount {
            get {
                return this.nAVMonth3AmountField;
            }
            set {
                this.nAVMonth3AmountField = value;
            }
        }
        
        public decimal NAVPerShareMonth1Amount {
            get {
                return this.nAVPerShareMonth1AmountField;
            }
            set {
                this.nAVPerShareMonth1AmountField = value;
            }
        }
        
        public decimal NAVPerShareMonth2Amount {
            get {
                return this.nAVPerShareMonth2AmountField;
            }
            set {
                this.nAVPerShareMonth2AmountField = value;
            }
        }
        
        public decimal NAVPerShareMonth3Amount {
            get {
                return this.nAVPerShareMonth3AmountField;
            }
            set {
                this.nAVPerShareMonth3AmountField = value;
            }
        }
        
        public decimal NAVPerShareMarketBasedMonth1Amount {
            get {
                return this.nAVPerShareMarketBasedMonth1AmountField;
            }
            set {
                this.nAVPerShareMarketBasedMonth1AmountField = value;
            }
        }
        
        public decimal NAVPerShareMarketBasedMonth2Amount {
            get {
                return this.nAVPerShareMarketBasedMonth2AmountField;
            }
            set {
                this.nAVPerShareMarketBasedMonth2AmountField = value;
            }
        }
        
        public decimal NAVPerShareMarketBasedMonth3Amount {
            get {
                return this.nAVPerShareMarketBasedMonth3AmountField;
            }
            set {
                this.nAVPerShareMarketBasedMonth3AmountField = value;
            }
        }
        
        public decimal WAMMonth1Amount {
            get {
                return this.wAMMonth1AmountField;
            }
            set {
                this.wAMMonth1AmountField = value;
            }
        }
        
        public decimal WAMMonth2Amount {
            get {
                return this.wAMMonth2AmountField;
            }
            set {
                this.wAMMonth2AmountField = value;
            }
        }
        
        public decimal WAMMonth3Amount {
            get {
                return this.wAMMonth3AmountField;
            }
            set {
                this.wAMMonth3AmountField = value;
            }
        }
        
        public decimal WALMonth1Amount {
            get {
                return this.wALMonth1AmountField;
            }
            set {
                this.wALMonth1AmountField = value;
            }
        }
        
        public decimal WALMonth2Amount {
            get {
                return this.wALMonth2AmountField;
            }
            set {
                this.wALMonth2AmountField = value;
            }
        }
        
        public decimal WALMonth3Amount {
            get {
                return this.wALMonth3AmountField;
            }
            set {
                this.wALMonth3AmountField = value;
            }
        }
        
        public decimal SevenDayGrossYieldMonth1Amount {
            get {
                return this.sevenDayGrossYieldMonth1AmountField;
            }
            set {
                this.sevenDayGrossYieldMonth1AmountField = value;
            }
        }
        
        public decimal SevenDayGrossYieldMonth2Amount {
            get {
                return this.sevenDayGrossYieldMonth2AmountField;
            }
            set {
                this.sevenDayGrossYieldMonth2AmountField = value;
            }
        }
        
        public decimal SevenDayGrossYieldMonth3Amount {
            get {
                return this.sevenDayGrossYieldMonth3AmountField;
            }
            set {
                this.sevenDayGrossYieldMonth3AmountField = value;
            }
        }
        
        public long AssetsDailyLiquidMonth1Amount {
            get {
                return this.assetsDailyLiquidMonth1AmountField;
            }
            set {
                this.assetsDailyLiquidMonth1AmountField = value;
            }
        }
        
        public long AssetsDailyLiquidMonth2Amount {
            get {
                return this.assetsDailyLiquidMonth2AmountField;
            }
            set {
                this.assetsDailyLiquidMonth2AmountField = value;
            }
        }
        
        public long AssetsDailyLiquidMonth3Amount {
            get {
                return this.assetsDailyLiquidMonth3AmountField;
            }
            set {
                this.assetsDailyLiquidMonth3AmountField = value;
            }
        }
        
        public long AssetsWeeklyLiquidMonth1Amount {
            get {
                return this.assetsWeeklyLiquidMonth1AmountField;
            }
            set {
                this.assetsWeeklyLiquidMonth1AmountField = value;
            }
        }
        
        public long AssetsWeeklyLiquidMonth2Amount {
            get {
                return this.assetsWeeklyLiquidMonth2AmountField;
            }
            set {
                this.assetsWeeklyLiquidMonth2AmountField = value;
            }
        }
        
        public long AssetsWeeklyLiquidMonth3Amount {
            get {
                return this.assetsWeeklyLiquidMonth3AmountField;
            }
            set {
                this.assetsWeeklyLiquidMonth3AmountField = value;
            }
        }
        
        public long AssetsMaturityGreater397DaysMonth1Amount {
            get {
                return this.assetsMaturityGreater397DaysMonth1AmountField;
            }
            set {
                this.assetsMaturityGreater397DaysMonth1AmountField = value;
            }
        }
        
        public long AssetsMaturityGreater397DaysMonth2Amount {
            get {
                return this.assetsMaturityGreater397DaysMonth2AmountField;
            }
            set {
                this.assetsMaturityGreater397DaysMonth2AmountField = value;
            }
        }
        
        public long AssetsMaturityGreater397DaysMonth3Amount {
            get {
                return this.assetsMaturityGreater397DaysMonth3AmountField;
            }
            set {
                this.assetsMaturityGreater397DaysMonth3AmountField = value;
            }
        }
    }
}
