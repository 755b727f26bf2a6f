namespace Quavivex.ReportDataModels.FormPF {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemCHedgeFundCreditSpreadsMarketFactorsType {
        
        private HedgeFundMarketFactorRelevanceType relevanceTypeCDField;
        
        private PFSection2bItemCHedgeFundCreditSpreadsMarketFactorEffectType[] hedgeFundMarketFactorEffectsField;
        
        public HedgeFundMarketFactorRelevanceType RelevanceTypeCD {
            get {
                return this.relevanceTypeCDField;
            }
            set {
                this.relevanceTypeCDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("HedgeFundMarketFactorEffect", IsNullable=false)]
        public PFSection2bItemCHedgeFundCreditSpreadsMarketFactorEffectType[] HedgeFundMarketFactorEffects {
            get {
                return this.hedgeFundMarketFactorEffectsField;
            }
            set {
                this.hedgeFundMarketFactorEffectsField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorEffectType {
        
        private long marketFactorLongEffectPctField;
        
        private bool marketFactorLongEffectPctFieldSpecified;
        
        private long marketFactorShortEffectPctField;
        
        private bool marketFactorShortEffectPctFieldSpecified;
        
        private HedgeFundRiskFreeInterestRatesMarketFactorChangeCodeType marketFactorEffectChangeCDField;
        
        private bool marketFactorEffectChangeCDFieldSpecified;
        
        public long MarketFactorLongEffectPct {
            get {
                return this.marketFactorLongEffectPctField;
            }
            set {
                this.marketFactorLongEffectPctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarketFactorLongEffectPctSpecified {
            get {
                return this.marketFactorLongEffectPctFieldSpecified;
            }
            set {
                this.marketFactorLongEffectPctFieldSpecified = value;
            }
        }
        
        public long MarketFactorShortEffectPct {
            get {
                return this.marketFactorShortEffectPctField;
            }
            set {
                this.marketFactorShortEffectPctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarketFactorShortEffectPctSpecified {
            get {
                return this.marketFactorShortEffectPctFieldSpecified;
            }
            set {
                this.marketFactorShortEffectPctFieldSpecified = value;
            }
        }
        
        public HedgeFundRiskFreeInterestRatesMarketFactorChangeCodeType MarketFactorEffectChangeCD {
            get {
                return this.marketFactorEffectChangeCDField;
            }
            set {
                this.marketFactorEffectChangeCDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarketFactorEffectChangeCDSpecified {
            get {
                return this.marketFactorEffectChangeCDFieldSpecified;
            }
            set {
                this.marketFactorEffectChangeCDFieldSpecified = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorsType {
        
        private HedgeFundMarketFactorRelevanceType relevanceTypeCDField;
        
        private PFSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorEffectType[] hedgeFundMarketFactorEffectsField;
        
        public HedgeFundMarketFactorRelevanceType RelevanceTypeCD {
            get {
                return this.relevanceTypeCDField;
            }
            set {
                this.relevanceTypeCDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("HedgeFundMarketFactorEffect", IsNullable=false)]
        public PFSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorEffectType[] HedgeFundMarketFactorEffects {
            get {
                return this.hedgeFundMarketFactorEffectsField;
            }
            set {
                this.hedgeFundMarketFactorEffectsField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemCHedgeFundEquityMarketFactorEffectType {
        
        private long marketFactorLongEffectPctField;
        
        private bool marketFactorLongEffectPctFieldSpecified;
        
        private long marketFactorShortEffectPctField;
        
        private bool marketFactorShortEffectPctFieldSpecified;
        
        private HedgeFundEquityMarketFactorChangeCodeType marketFactorEffectChangeCDField;
        
        private bool marketFactorEffectChangeCDFieldSpecified;
        
        public long MarketFactorLongEffectPct {
            get {
                return this.marketFactorLongEffectPctField;
            }
            set {
                this.marketFactorLongEffectPctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarketFactorLongEffectPctSpecified {
            get {
                return this.marketFactorLongEffectPctFieldSpecified;
            }
            set {
                this.marketFactorLongEffectPctFieldSpecified = value;
            }
        }
        
        public long MarketFactorShortEffectPct {
            get {
                return this.marketFactorShortEffectPctField;
            }
            set {
                this.marketFactorShortEffectPctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarketFactorShortEffectPctSpecified {
            get {
                return this.marketFactorShortEffectPctFieldSpecified;
            }
            set {
                this.marketFactorShortEffectPctFieldSpecified = value;
            }
        }
        
        public HedgeFundEquityMarketFactorChangeCodeType MarketFactorEffectChangeCD {
            get {
                return this.marketFactorEffectChangeCDField;
            }
            set {
                this.marketFactorEffectChangeCDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarketFactorEffectChangeCDSpecified {
            get {
                return this.marketFactorEffectChangeCDFieldSpecified;
            }
            set {
                this.marketFactorEffectChangeCDFieldSpecified = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemCHedgeFundEquityMarketFactorsType {
        
        private HedgeFundMarketFactorRelevanceType relevanceTypeCDField;
        
        private PFSection2bItemCHedgeFundEquityMarketFactorEffectType[] hedgeFundMarketFactorEffectsField;
        
        public HedgeFundMarketFactorRelevanceType RelevanceTypeCD {
            get {
                return this.relevanceTypeCDField;
            }
            set {
                this.relevanceTypeCDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("HedgeFundMarketFactorEffect", IsNullable=false)]
        public PFSection2bItemCHedgeFundEquityMarketFactorEffectType[] HedgeFundMarketFactorEffects {
            get {
                return this.hedgeFundMarketFactorEffectsField;
            }
            set {
                this.hedgeFundMarketFactorEffectsField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemCHedgeFundRiskMetricsByMarketFactorsType {
        
        private string fundIDField;
        
        private PFSection2bItemCHedgeFundEquityMarketFactorsType hedgeFundEquityPricesRelevanceTypeMarketFactorField;
        
        private PFSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorsType hedgeFundRiskFreeInterestRatesRelevanceTypeMarketFactorField;
        
        private PFSection2bItemCHedgeFundCreditSpreadsMarketFactorsType hedgeFundCreditSpreadsRelevanceTypeMarketFactorField;
        
        private PFSection2bItemCHedgeFundCurrencyRatesMarketFactorsType hedgeFundCurrencyRatesRelevanceTypeMarketFactorField;
        
        private PFSection2bItemCHedgeFundCommodityPricesMarketFactorsType hedgeFundCommodityPricesRelevanceTypeMarketFactorField;
        
        private PFSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorsType hedgeFundOptionImpliedVolatilitiesRelevanceTypeMarketFactorField;
        
        private PFSection2bItemCHedgeFundDefaultRatesABSMarketFactorsType hedgeFundDefaultRatesRelevanceTypeMarketFactorField;
        
        private PFSection2bItemCHedgeFundDefaultRatesCDSMarketFactorsType hedgeFundDefaultRatesBondsCDsRelevanceTypeMarketFactorField;
        
        public string FundID {
            get {
                return this.fundIDField;
            }
            set {
                this.fundIDField = value;
            }
        }
        
        public PFSection2bItemCHedgeFundEquityMarketFactorsType HedgeFundEquityPricesRelevanceTypeMarketFactor {
            get {
                return this.hedgeFundEquityPricesRelevanceTypeMarketFactorField;
            }
            set {
                this.hedgeFundEquityPricesRelevanceTypeMarketFactorField = value;
            }
        }
        
        public PFSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorsType HedgeFundRiskFreeInterestRatesRelevanceTypeMarketFactor {
            get {
                return this.hedgeFundRiskFreeInterestRatesRelevanceTypeMarketFactorField;
            }
            set {
                this.hedgeFundRiskFreeInterestRatesRelevanceTypeMarketFactorField = value;
            }
        }
        
        public PFSection2bItemCHedgeFundCreditSpreadsMarketFactorsType HedgeFundCreditSpreadsRelevanceTypeMarketFactor {
            get {
                return this.hedgeFundCreditSpreadsRelevanceTypeMarketFactorField;
            }
            set {
                this.hedgeFundCreditSpreadsRelevanceTypeMarketFactorField = value;
            }
        }
        
        public PFSection2bItemCHedgeFundCurrencyRatesMarketFactorsType HedgeFundCurrencyRatesRelevanceTypeMarketFactor {
            get {
                return this.hedgeFundCurrencyRatesRelevanceTypeMarketFactorField;
            }
            set {
                this.hedgeFundCurrencyRatesRelevanceTypeMarketFactorField = value;
            }
        }
        
        public PFSection2bItemCHedgeFundCommodityPricesMarketFactorsType HedgeFundCommodityPricesRelevanceTypeMarketFactor {
            get {
                return this.hedgeFundCommodityPricesRelevanceTypeMarketFactorField;
            }
            set {
                this.hedgeFundCommodityPricesRelevanceTypeMarketFactorField = value;
            }
        }
        
        public PFSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorsType HedgeFundOptionImpliedVolatilitiesRelevanceTypeMarketFactor {
            get {
                return this.hedgeFundOptionImpliedVolatilitiesRelevanceTypeMarketFactorField;
            }
            set {
                this.hedgeFundOptionImpliedVolatilitiesRelevanceTypeMarketFactorField = value;
            }
        }
        
        public PFSection2bItemCHedgeFundDefaultRatesABSMarketFactorsType HedgeFundDefaultRatesRelevanceTypeMarketFactor {
            get {
                return this.hedgeFundDefaultRatesRelevanceTypeMarketFactorField;
            }
            set {
                this.hedgeFundDefaultRatesRelevanceTypeMarketFactorField = value;
            }
        }
        
        public PFSection2bItemCHedgeFundDefaultRatesCDSMarketFactorsType HedgeFundDefaultRatesBondsCDsRelevanceTypeMarketFactor {
            get {
                return this.hedgeFundDefaultRatesBondsCDsRelevanceTypeMarketFactorField;
            }
            set {
                this.hedgeFundDefaultRatesBondsCDsRelevanceTypeMarketFactorField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemCHedgeFundRiskVarMetricType {
        
        private NonVaRRiskMetricCodeType nonVaRRiskMetricCodeField;
        
        private string nonVaRRiskMetricOtherField;
        
        public NonVaRRiskMetricCodeType NonVaRRiskMetricCode {
            get {
                return this.nonVaRRiskMetricCodeField;
            }
            set {
                this.nonVaRRiskMetricCodeField = value;
            }
        }
        
        public string NonVaRRiskMetricOther {
            get {
                return this.nonVaRRiskMetricOtherField;
            }
            set {
                this.nonVaRRiskMetricOtherField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PositiveDecimalNAExRestricted15p2Type {
        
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
    public class PFSection2bItemCHedgeFundRiskVarCalculatedType {
        
        private byte confidenceIntervalPercentField;
        
        private decimal timeHorizonDaysField;
        
        private WeightedMethodCodeType weightedMethodCodeField;
        
        private string weightedMethodCodeOtherField;
        
        private decimal weightedFactorValueField;
        
        private bool weightedFactorValueFieldSpecified;
        
        private CalculationMethodCodeType calculationMethodCodeField;
        
        private string calculationMethodCodeOtherField;
        
        private PositiveDecimalNAExRestricted15p2Type historicalLookbackPeriodYearsField;
        
        private decimal vaRMonth1PercentField;
        
        private decimal vaRMonth2PercentField;
        
        private decimal vaRMonth3PercentField;
        
        public byte ConfidenceIntervalPercent {
            get {
                return this.confidenceIntervalPercentField;
            }
            set {
                this.confidenceIntervalPercentField = value;
            }
        }
        
        public decimal TimeHorizonDays {
            get {
                return this.timeHorizonDaysField;
            }
            set {
                this.timeHorizonDaysField = value;
            }
        }
        
        public WeightedMethodCodeType WeightedMethodCode {
            get {
                return this.weightedMethodCodeField;
            }
            set {
                this.weightedMethodCodeField = value;
            }
        }
        
        public string WeightedMethodCodeOther {
            get {
                return this.weightedMethodCodeOtherField;
            }
            set {
                this.weightedMethodCodeOtherField = value;
            }
        }
        
        public decimal WeightedFactorValue {
            get {
                return this.weightedFactorValueField;
            }
            set {
                this.weightedFactorValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WeightedFactorValueSpecified {
            get {
                return this.weightedFactorValueFieldSpecified;
            }
            set {
                this.weightedFactorValueFieldSpecified = value;
            }
        }
        
        public CalculationMethodCodeType CalculationMethodCode {
            get {
                return this.calculationMethodCodeField;
            }
            set {
                this.calculationMethodCodeField = value;
            }
        }
        
        public string CalculationMethodCodeOther {
            get {
                return this.calculationMethodCodeOtherField;
            }
            set {
                this.calculationMethodCodeOtherField = value;
            }
        }
        
        public PositiveDecimalNAExRestricted15p2Type HistoricalLookbackPeriodYears {
            get {
                return this.historicalLookbackPeriodYearsField;
            }
            set {
                this.historicalLookbackPeriodYearsField = value;
            }
        }
        
        public decimal VaRMonth1Percent {
            get {
                return this.vaRMonth1PercentField;
            }
            set {
                this.vaRMonth1PercentField = value;
            }
        }
        
        public decimal VaRMonth2Percent {
            get {
                return this.vaRMonth2PercentField;
            }
            set {
                this.vaRMonth2PercentField = value;
            }
        }
        
        public decimal VaRMonth3Percent {
            get {
                return this.vaRMonth3PercentField;
            }
            set {
                this.vaRMonth3PercentField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemCHedgeFundRiskVarType {
        
        private string fundIDField;
        
        private bool vaRCalculatedRegularlyField;
        
        private PFSection2bItemCHedgeFundRiskVarCalculatedType[] calculatedRiskField;
        
        private PFSection2bItemCHedgeFundRiskVarMetricType[] metricsField;
        
        public string FundID {
            get {
                return this.fundIDField;
            }
            set {
                this.fundIDField = value;
            }
        }
        
        public bool VaRCalculatedRegularly {
            get {
                return this.vaRCalculatedRegularlyField;
            }
            set {
                this.vaRCalculatedRegularlyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PFSection2bItemCHedgeFundRiskVarCalculated", IsNullable=false)]
        public PFSection2bItemCHedgeFundRiskVarCalculatedType[] CalculatedRisk {
            get {
                return this.calculatedRiskField;
            }
            set {
                this.calculatedRiskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PFSection2bItemCHedgeFundRiskVarMetric", IsNullable=false)]
        public PFSection2bItemCHedgeFundRiskVarMetricType[] Metrics {
            get {
                return this.metricsField;
            }
            set {
                this.metricsField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemBQ38ffHedgeCltrlRehypType {
        
        private string fundIDField;
        
        private byte counterpartyToFundCollateralMaybeRehypPctField;
        
        private bool counterpartyToFundCollateralMaybeRehypPctFieldSpecified;
        
        private byte counterpartyToFundCollateralHasRehypPctField;
        
        private bool counterpartyToFundCollateralHasRehypPctFieldSpecified;
        
        private byte fundToCounterpartyCollateralMaybeRehypPctField;
        
        private bool fundToCounterpartyCollateralMaybeRehypPctFieldSpecified;
        
        private BooleanYNType clearTransactionsThroughCCPField;
        
        private bool clearTransactionsThroughCCPFieldSpecified;
        
        public string FundID {
            get {
                return this.fundIDField;
            }
            set {
                this.fundIDField = value;
            }
        }
        
        public byte CounterpartyToFundCollateralMaybeRehypPct {
            get {
                return this.counterpartyToFundCollateralMaybeRehypPctField;
            }
            set {
                this.counterpartyToFundCollateralMaybeRehypPctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CounterpartyToFundCollateralMaybeRehypPctSpecified {
            get {
                return this.counterpartyToFundCollateralMaybeRehypPctFieldSpecified;
            }
            set {
                this.counterpartyToFundCollateralMaybeRehypPctFieldSpecified = value;
            }
        }
        
        public byte CounterpartyToFundCollateralHasRehypPct {
            get {
                return this.counterpartyToFundCollateralHasRehypPctField;
            }
            set {
                this.counterpartyToFundCollateralHasRehypPctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CounterpartyToFundCollateralHasRehypPctSpecified {
            get {
                return this.counterpartyToFundCollateralHasRehypPctFieldSpecified;
            }
            set {
                this.counterpartyToFundCollateralHasRehypPctFieldSpecified = value;
            }
        }
        
        public byte FundToCounterpartyCollateralMaybeRehypPct {
            get {
                return this.fundToCounterpartyCollateralMaybeRehypPctField;
            }
            set {
                this.fundToCounterpartyCollateralMaybeRehypPctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FundToCounterpartyCollateralMaybeRehypPctSpecified {
            get {
                return this.fundToCounterpartyCollateralMaybeRehypPctFieldSpecified;
            }
            set {
                this.fundToCounterpartyCollateralMaybeRehypPctFieldSpecified = value;
            }
        }
        
        public BooleanYNType ClearTransactionsThroughCCP {
            get {
                return this.clearTransactionsThroughCCPField;
            }
            set {
                this.clearTransactionsThroughCCPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClearTransactionsThroughCCPSpecified {
            get {
                return this.clearTransactionsThroughCCPFieldSpecified;
            }
            set {
                this.clearTransactionsThroughCCPFieldSpecified = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemBHedgeFundPositionItemType {
        
        private decimal nAVPercentField;
        
        private HedgeAssetClassCDType assetClassCDField;
        
        private string assetClassOtherField;
        
        public decimal NAVPercent {
            get {
                return this.nAVPercentField;
            }
            set {
                this.nAVPercentField = value;
            }
        }
        
        public HedgeAssetClassCDType AssetClassCD {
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
    public class PFSection2bItemBHedgeFundPositionsType {
        
        private string fundIDField;
        
        private PFSection2bItemBHedgeFundPositionItemType[] hedgeFundPositionsMonthOneField;
        
        private PFSection2bItemBHedgeFundPositionItemType[] hedgeFundPositionsMonthTwoField;
        
        private PFSection2bItemBHedgeFundPositionItemType[] hedgeFundPositionsMonthThreeField;
        
        public string FundID {
            get {
                return this.fundIDField;
            }
            set {
                this.fundIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PFSection2bItemBHedgeFundPositionItem", IsNullable=false)]
        public PFSection2bItemBHedgeFundPositionItemType[] HedgeFundPositionsMonthOne {
            get {
                return this.hedgeFundPositionsMonthOneField;
            }
            set {
                this.hedgeFundPositionsMonthOneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PFSection2bItemBHedgeFundPositionItem", IsNullable=false)]
        public PFSection2bItemBHedgeFundPositionItemType[] HedgeFundPositionsMonthTwo {
            get {
                return this.hedgeFundPositionsMonthTwoField;
            }
            set {
                this.hedgeFundPositionsMonthTwoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PFSection2bItemBHedgeFundPositionItem", IsNullable=false)]
        public PFSection2bItemBHedgeFundPositionItemType[] HedgeFundPositionsMonthThree {
            get {
                return this.hedgeFundPositionsMonthThreeField;
            }
            set {
                this.hedgeFundPositionsMonthThreeField = value;
            }
        }
    }
}
