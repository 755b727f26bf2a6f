using System;
using System.Xml.Serialization;

namespace Quavivex.ReportDataModels.FormPF
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class PFXMLFiling 
    {
        private PFXMLFilingFilingType filingTypeField;
        
        private PFXMLFilingReportingPeriodType reportingPeriodTypeField;
        
        private bool reportingPeriodTypeFieldSpecified;
        
        private System.DateTime reportingPeriodEndDateField;
        
        private bool reportingPeriodEndDateFieldSpecified;
        
        private PFXMLFilingReportingPeriodQuarter reportingPeriodQuarterField;
        
        private bool reportingPeriodQuarterFieldSpecified;
        
        private PFXMLFilingPFSection1aItemAIdentInfo pFSection1aItemAIdentInfoField;
        
        private PFSection1aItemARelatedPersonType[] pFSection1aItemARelatedPersonsField;
        
        private PFSection1aItemASignatureMainType pFSection1aItemASignatureFirmAndRelatedPersonsField;
        
        private PFSection1aItemASignatureRltdPrsnType[] pFSection1aItemASignaturesRelatedPersonsField;
        
        private PFXMLFilingPFSection1aItemBFilersAssetsByFundType pFSection1aItemBFilersAssetsByFundTypeField;
        
        private PFSection1aItemCMiscellaneousType[] pFSection1aItemCMiscellaneousItemsField;
        
        private PFFundType[] pFFundsField;
        
        private PFSection1bItemAFundIdentInfoType[] pFSection1bItemAFundsIdentInfoField;
        
        private PFSection1bItemBFundAssetType[] pFSection1bItemBFundsAssetsFinancingInvestorsField;
        
        private PFSection1bItemCFundPerformanceType[] pFSection1bItemCFundsPerformanceField;
        
        private PFSection1cItemBHedgeFundInfoType[] pFSection1cItemBHedgeFundsInfoField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposurePart1Type pFSection2aItemAHedgeFundAggregatedAssetsExposurePart1Field;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposurePart2Type pFSection2aItemAHedgeFundAggregatedAssetsExposurePart2Field;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposurePart3Type pFSection2aItemAHedgeFundAggregatedAssetsExposurePart3Field;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsInvestmentType pFSection2aItemAHedgeFundAggregatedAssetsInvestmentField;
        
        private bool pFSection2bItemBAdviseSingleHedgeFundField;
        
        private bool pFSection2bItemBAdviseSingleHedgeFundFieldSpecified;
        
        private PFSection2bItemBHedgeFundExposureTradingPart1Type[] pFSection2bItemBHedgeFundsExposureTradingPart1Field;
        
        private PFSection2bItemBHedgeFundExposureTradingPart2Type[] pFSection2bItemBHedgeFundsExposureTradingPart2Field;
        
        private PFSection2bItemBHedgeFundExposureTradingPart3Type[] pFSection2bItemBHedgeFundsExposureTradingPart3Field;
        
        private PFSection2bItemBQ31ffHedgeLiquidityType[] pFSection2bItemBQ31ffHedgeFundsLiquidityField;
        
        private PFSection2bItemBHedgeFundPositionsType[] pFSection2bItemBHedgeFundsPositionsField;
        
        private PFSection2bItemBQ38ffHedgeCltrlRehypType[] pFSection2bItemBQ38ffHedgeFundsCltrlRehypField;
        
        private PFSection2bItemCHedgeFundRiskVarType[] pFSection2bItemCHedgeFundsRiskVarField;
        
        private PFSection2bItemCHedgeFundRiskMetricsByMarketFactorsType[] pFSection2bItemCRiskMetricsByMarketFactorsField;
        
        private PFSection2bItemDHedgeFundFinancingBorrowingType[] pFSection2bItemDHedgeFundFinancingBorrowingsField;
        
        private PFSection2bItemDHedgeFundFinancingDerivativesLiquidityType[] pFSection2bItemDHedgeFundFinancingDerivativesLiquidityInfoField;
        
        private PFSection2bItemDHedgeFundCreditorsType[] pFSection2bItemDHedgeFundCreditorsListField;
        
        private PFSection2bItemEHedgeFundInvestorInfoType[] pFSection2bItemEHedgeFundInvestorsInfoField;
        
        private PFSection3ItemALiquidityOperationalInfoType[] pFSection3ItemALiquidityOperationalInfosField;
        
        private PFSection3ItemBLiquidityAssetsType[] pFSection3ItemBLiquidityFundsAssetsField;
        
        private PFSection3ItemBQ56LiquidityExposureType[] pFSection3ItemBQ56LiquidityExposuresField;
        
        private PFSection3ItemBLqdtyFundPositionsType[] pFSection3ItemBLiquidityFundsPositionsField;
        
        private PFSection3ItemCLiquidityFinancingInfoType[] pFSection3ItemsCLiquidityFinancingInfoField;
        
        private PFSection3ItemDLiquidityInvestorInfoType[] pFSection3ItemDLiquidityInvestorInfoListField;
        
        private PFSection4ItemBPrivateEquityFinancingType[] pFSection4ItemBPrivateEquityFinancingsField;
        
        public PFXMLFilingFilingType FilingType 
        {
            get 
            {
                return this.filingTypeField;
            }
            set 
            {
                this.filingTypeField = value;
            }
        }
        
        public PFXMLFilingReportingPeriodType ReportingPeriodType 
        {
            get 
            {
                return this.reportingPeriodTypeField;
            }
            set 
            {
                this.reportingPeriodTypeField = value;
            }
        }
        
        [XmlIgnore()]
        public bool ReportingPeriodTypeSpecified 
        {
            get 
            {
                return this.reportingPeriodTypeFieldSpecified;
            }
            set 
            {
                this.reportingPeriodTypeFieldSpecified = value;
            }
        }
        
        [XmlElement(DataType="date")]
        public System.DateTime ReportingPeriodEndDate 
        {
            get 
            {
                return this.reportingPeriodEndDateField;
            }
            set 
            {
                this.reportingPeriodEndDateField = value;
            }
        }
        
        [XmlIgnore()]
        public bool ReportingPeriodEndDateSpecified 
        {
            get 
            {
                return this.reportingPeriodEndDateFieldSpecified;
            }
            set 
            {
                this.reportingPeriodEndDateFieldSpecified = value;
            }
        }
        
        public PFXMLFilingReportingPeriodQuarter ReportingPeriodQuarter 
        {
            get 
            {
                return this.reportingPeriodQuarterField;
            }
            set 
            {
                this.reportingPeriodQuarterField = value;
            }
        }
        
        [XmlIgnore()]
        public bool ReportingPeriodQuarterSpecified 
        {
            get 
            {
                return this.reportingPeriodQuarterFieldSpecified;
            }
            set 
            {
                this.reportingPeriodQuarterFieldSpecified = value;
            }
        }
        
        public PFXMLFilingPFSection1aItemAIdentInfo PFSection1aItemAIdentInfo 
        {
            get 
            {
                return this.pFSection1aItemAIdentInfoField;
            }
            set 
            {
                this.pFSection1aItemAIdentInfoField = value;
            }
        }
        
        [XmlArrayItem("PFSection1aItemARelatedPerson", IsNullable=false)]
        public PFSection1aItemARelatedPersonType[] PFSection1aItemARelatedPersons 
        {
            get 
            {
                return this.pFSection1aItemARelatedPersonsField;
            }
            set 
            {
                this.pFSection1aItemARelatedPersonsField = value;
            }
        }
        
        public PFSection1aItemASignatureMainType PFSection1aItemASignatureFirmAndRelatedPersons 
        {
            get 
            {
                return this.pFSection1aItemASignatureFirmAndRelatedPersonsField;
            }
            set 
            {
                this.pFSection1aItemASignatureFirmAndRelatedPersonsField = value;
            }
        }
        
        [XmlArrayItem("PFSection1aItemASignature", IsNullable=false)]
        public PFSection1aItemASignatureRltdPrsnType[] PFSection1aItemASignaturesRelatedPersons 
        {
            get 
            {
                return this.pFSection1aItemASignaturesRelatedPersonsField;
            }
            set 
            {
                this.pFSection1aItemASignaturesRelatedPersonsField = value;
            }
        }
        
        public PFXMLFilingPFSection1aItemBFilersAssetsByFundType PFSection1aItemBFilersAssetsByFundType 
        {
            get 
            {
                return this.pFSection1aItemBFilersAssetsByFundTypeField;
            }
            set 
            {
                this.pFSection1aItemBFilersAssetsByFundTypeField = value;
            }
        }
        
        [XmlArrayItem("PFSection1aItemCMiscellaneous", IsNullable=false)]
        public PFSection1aItemCMiscellaneousType[] PFSection1aItemCMiscellaneousItems 
        {
            get 
            {
                return this.pFSection1aItemCMiscellaneousItemsField;
            }
            set 
            {
                this.pFSection1aItemCMiscellaneousItemsField = value;
            }
        }
        
        [XmlArrayItem("PFFund", IsNullable=false)]
        public PFFundType[] PFFunds 
        {
            get 
            {
                return this.pFFundsField;
            }
            set 
            {
                this.pFFundsField = value;
            }
        }
        
        [XmlArrayItem("PFSection1bItemAFundIdentInfo", IsNullable=false)]
        public PFSection1bItemAFundIdentInfoType[] PFSection1bItemAFundsIdentInfo 
        {
            get 
            {
                return this.pFSection1bItemAFundsIdentInfoField;
            }
            set 
            {
                this.pFSection1bItemAFundsIdentInfoField = value;
            }
        }
        
        [XmlArrayItem("PFSection1bItemBFundAssetsFinancingInvestors", IsNullable=false)]
        public PFSection1bItemBFundAssetType[] PFSection1bItemBFundsAssetsFinancingInvestors 
        {
            get 
            {
                return this.pFSection1bItemBFundsAssetsFinancingInvestorsField;
            }
            set 
            {
                this.pFSection1bItemBFundsAssetsFinancingInvestorsField = value;
            }
        }
        
        [XmlArrayItem("PFSection1bItemCFundPerformance", IsNullable=false)]
        public PFSection1bItemCFundPerformanceType[] PFSection1bItemCFundsPerformance 
        {
            get 
            {
                return this.pFSection1bItemCFundsPerformanceField;
            }
            set 
            {
                this.pFSection1bItemCFundsPerformanceField = value;
            }
        }
        
        [XmlArrayItem("PFSection1cItemBHedgeFundInfo", IsNullable=false)]
        public PFSection1cItemBHedgeFundInfoType[] PFSection1cItemBHedgeFundsInfo 
        {
            get 
            {
                return this.pFSection1cItemBHedgeFundsInfoField;
            }
            set 
            {
                this.pFSection1cItemBHedgeFundsInfoField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposurePart1Type PFSection2aItemAHedgeFundAggregatedAssetsExposurePart1 
        {
            get 
            {
                return this.pFSection2aItemAHedgeFundAggregatedAssetsExposurePart1Field;
            }
            set 
            {
                this.pFSection2aItemAHedgeFundAggregatedAssetsExposurePart1Field = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposurePart2Type PFSection2aItemAHedgeFundAggregatedAssetsExposurePart2 
        {
            get 
            {
                return this.pFSection2aItemAHedgeFundAggregatedAssetsExposurePart2Field;
            }
            set 
            {
                this.pFSection2aItemAHedgeFundAggregatedAssetsExposurePart2Field = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposurePart3Type PFSection2aItemAHedgeFundAggregatedAssetsExposurePart3 
        {
            get 
            {
                return this.pFSection2aItemAHedgeFundAggregatedAssetsExposurePart3Field;
            }
            set 
            {
                this.pFSection2aItemAHedgeFundAggregatedAssetsExposurePart3Field = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsInvestmentType PFSection2aItemAHedgeFundAggregatedAssetsInvestment 
        {
            get 
            {
                return this.pFSection2aItemAHedgeFundAggregatedAssetsInvestmentField;
            }
            set 
            {
                this.pFSection2aItemAHedgeFundAggregatedAssetsInvestmentField = value;
            }
        }
        
        public bool PFSection2bItemBAdviseSingleHedgeFund 
        {
            get 
            {
                return this.pFSection2bItemBAdviseSingleHedgeFundField;
            }
            set 
            {
                this.pFSection2bItemBAdviseSingleHedgeFundField = value;
            }
        }
        
        [XmlIgnore()]
        public bool PFSection2bItemBAdviseSingleHedgeFundSpecified 
        {
            get 
            {
                return this.pFSection2bItemBAdviseSingleHedgeFundFieldSpecified;
            }
            set 
            {
                this.pFSection2bItemBAdviseSingleHedgeFundFieldSpecified = value;
            }
        }
        
        [XmlArrayItem("PFSection2bItemBHedgeFundExposureTradingPart1", IsNullable=false)]
        public PFSection2bItemBHedgeFundExposureTradingPart1Type[] PFSection2bItemBHedgeFundsExposureTradingPart1 
        {
            get 
            {
                return this.pFSection2bItemBHedgeFundsExposureTradingPart1Field;
            }
            set 
            {
                this.pFSection2bItemBHedgeFundsExposureTradingPart1Field = value;
            }
        }
        
        [XmlArrayItem("PFSection2bItemBHedgeFundExposureTradingPart2", IsNullable=false)]
        public PFSection2bItemBHedgeFundExposureTradingPart2Type[] PFSection2bItemBHedgeFundsExposureTradingPart2 
        {
            get 
            {
                return this.pFSection2bItemBHedgeFundsExposureTradingPart2Field;
            }
            set 
            {
                this.pFSection2bItemBHedgeFundsExposureTradingPart2Field = value;
            }
        }
        
        [XmlArrayItem("PFSection2bItemBHedgeFundExposureTradingPart3", IsNullable=false)]
        public PFSection2bItemBHedgeFundExposureTradingPart3Type[] PFSection2bItemBHedgeFundsExposureTradingPart3 
        {
            get 
            {
                return this.pFSection2bItemBHedgeFundsExposureTradingPart3Field;
            }
            set 
            {
                this.pFSection2bItemBHedgeFundsExposureTradingPart3Field = value;
            }
        }
        
        [XmlArrayItem("PFSection2bItemBQ31ffHedgeLiquidity", IsNullable=false)]
        public PFSection2bItemBQ31ffHedgeLiquidityType[] PFSection2bItemBQ31ffHedgeFundsLiquidity 
        {
            get 
            {
                return this.pFSection2bItemBQ31ffHedgeFundsLiquidityField;
            }
            set 
            {
                this.pFSection2bItemBQ31ffHedgeFundsLiquidityField = value;
            }
        }
        
        [XmlArrayItem("PFSection2bItemBHedgeFundPositions", IsNullable=false)]
        public PFSection2bItemBHedgeFundPositionsType[] PFSection2bItemBHedgeFundsPositions 
        {
            get 
            {
                return this.pFSection2bItemBHedgeFundsPositionsField;
            }
            set 
            {
                this.pFSection2bItemBHedgeFundsPositionsField = value;
            }
        }
        
        [XmlArrayItem("PFSection2bItemBQ38ffHedgeCltrlRehyp", IsNullable=false)]
        public PFSection2bItemBQ38ffHedgeCltrlRehypType[] PFSection2bItemBQ38ffHedgeFundsCltrlRehyp 
        {
            get 
            {
                return this.pFSection2bItemBQ38ffHedgeFundsCltrlRehypField;
            }
            set 
            {
                this.pFSection2bItemBQ38ffHedgeFundsCltrlRehypField = value;
            }
        }
        
        [XmlArrayItem("PFSection2bItemCHedgeFundRiskVar", IsNullable=false)]
        public PFSection2bItemCHedgeFundRiskVarType[] PFSection2bItemCHedgeFundsRiskVar 
        {
            get 
            {
                return this.pFSection2bItemCHedgeFundsRiskVarField;
            }
            set 
            {
                this.pFSection2bItemCHedgeFundsRiskVarField = value;
            }
        }
        
        [XmlArrayItem("PFSection2bItemCHedgeFundRiskMetricsByMarketFactors", IsNullable=false)]
        public PFSection2bItemCHedgeFundRiskMetricsByMarketFactorsType[] PFSection2bItemCRiskMetricsByMarketFactors 
        {
            get 
            {
                return this.pFSection2bItemCRiskMetricsByMarketFactorsField;
            }
            set 
            {
                this.pFSection2bItemCRiskMetricsByMarketFactorsField = value;
            }
        }
        
        [XmlArrayItem("PFSection2bItemDHedgeFundFinancingBorrowing", IsNullable=false)]
        public PFSection2bItemDHedgeFundFinancingBorrowingType[] PFSection2bItemDHedgeFundFinancingBorrowings 
        {
            get 
            {
                return this.pFSection2bItemDHedgeFundFinancingBorrowingsField;
            }
            set 
            {
                this.pFSection2bItemDHedgeFundFinancingBorrowingsField = value;
            }
        }
        
        [XmlArrayItem("PFSection2bItemDHedgeFundFinancingDerivativesLiquidity", IsNullable=false)]
        public PFSection2bItemDHedgeFundFinancingDerivativesLiquidityType[] PFSection2bItemDHedgeFundFinancingDerivativesLiquidityInfo 
        {
            get 
            {
                return this.pFSection2bItemDHedgeFundFinancingDerivativesLiquidityInfoField;
            }
            set 
            {
                this.pFSection2bItemDHedgeFundFinancingDerivativesLiquidityInfoField = value;
            }
        }
        
        [XmlArrayItem("PFSection2bItemDHedgeFundCreditors", IsNullable=false)]
        public PFSection2bItemDHedgeFundCreditorsType[] PFSection2bItemDHedgeFundCreditorsList 
        {
            get 
            {
                return this.pFSection2bItemDHedgeFundCreditorsListField;
            }
            set 
            {
                this.pFSection2bItemDHedgeFundCreditorsListField = value;
            }
        }
        
        [XmlArrayItem("PFSection2bItemEHedgeFundInvestorInfo", IsNullable=false)]
        public PFSection2bItemEHedgeFundInvestorInfoType[] PFSection2bItemEHedgeFundInvestorsInfo 
        {
            get 
            {
                return this.pFSection2bItemEHedgeFundInvestorsInfoField;
            }
            set 
            {
                this.pFSection2bItemEHedgeFundInvestorsInfoField = value;
            }
        }
        
        [XmlArrayItem("PFSection3ItemALiquidityOperationalInfo", IsNullable=false)]
        public PFSection3ItemALiquidityOperationalInfoType[] PFSection3ItemALiquidityOperationalInfos 
        {
            get 
            {
                return this.pFSection3ItemALiquidityOperationalInfosField;
            }
            set 
            {
                this.pFSection3ItemALiquidityOperationalInfosField = value;
            }
        }
        
        [XmlArrayItem("PFSection3ItemBLiquidityAssets", IsNullable=false)]
        public PFSection3ItemBLiquidityAssetsType[] PFSection3ItemBLiquidityFundsAssets 
        {
            get 
            {
                return this.pFSection3ItemBLiquidityFundsAssetsField;
            }
            set 
            {
                this.pFSection3ItemBLiquidityFundsAssetsField = value;
            }
        }
        
        [XmlArrayItem("PFSection3ItemBQ56LiquidityExposure", IsNullable=false)]
        public PFSection3ItemBQ56LiquidityExposureType[] PFSection3ItemBQ56LiquidityExposures 
        {
            get 
            {
                return this.pFSection3ItemBQ56LiquidityExposuresField;
            }
            set 
            {
                this.pFSection3ItemBQ56LiquidityExposuresField = value;
            }
        }
        
        [XmlArrayItem("PFSection3ItemBQ57LqdtyFundPositions", IsNullable=false)]
        public PFSection3ItemBLqdtyFundPositionsType[] PFSection3ItemBLiquidityFundsPositions 
        {
            get 
            {
                return this.pFSection3ItemBLiquidityFundsPositionsField;
            }
            set 
            {
                this.pFSection3ItemBLiquidityFundsPositionsField = value;
            }
        }
        
        [XmlArrayItem("PFSection3ItemCLiquidityFinancingInfo", IsNullable=false)]
        public PFSection3ItemCLiquidityFinancingInfoType[] PFSection3ItemsCLiquidityFinancingInfo 
        {
            get 
            {
                return this.pFSection3ItemsCLiquidityFinancingInfoField;
            }
            set 
            {
                this.pFSection3ItemsCLiquidityFinancingInfoField = value;
            }
        }
        
        [XmlArrayItem("PFSection3ItemDLiquidityInvestorInfo", IsNullable=false)]
        public PFSection3ItemDLiquidityInvestorInfoType[] PFSection3ItemDLiquidityInvestorInfoList 
        {
            get 
            {
                return this.pFSection3ItemDLiquidityInvestorInfoListField;
            }
            set 
            {
                this.pFSection3ItemDLiquidityInvestorInfoListField = value;
            }
        }
        
        [XmlArrayItem("PFSection4ItemBPrivateEquityFinancing", IsNullable=false)]
        public PFSection4ItemBPrivateEquityFinancingType[] PFSection4ItemBPrivateEquityFinancings 
        {
            get 
            {
                return this.pFSection4ItemBPrivateEquityFinancingsField;
            }
            set 
            {
                this.pFSection4ItemBPrivateEquityFinancingsField = value;
            }
        }
    }
}
