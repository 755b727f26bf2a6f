/*
 * Builds a FormPFFiling data model from a deserialized PFXMLFiling by running a fixed sequence of
 * static Populate steps, each of which reads part of the source and writes into the one shared
 * target object. The entry method sets the invariant culture, creates an empty target, calls every
 * step in order and returns the filled target. The steps shown here map the report header, the
 * firm identification and the related persons. When their source section is null, these steps
 * return without touching the target, so that target property keeps its default value.
 */
using System;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Quavivex.DataModel.Enums;
using Quavivex.ReportDataModels.FormPF;
using System.Linq;
using FilingType = Quavivex.DataModel.Dictionaries.FilingType;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public partial class FormPFXMLDataTranslationService
    {
        public static FormPFFiling GetFormPFDataModelFiling(PFXMLFiling pfxmlFiling)
        {
            // This runs before any Populate step, so the invariant culture is already in effect
            // for every step below.
            CultureManager.SetInvariantAsDefaultCulture();

            var filing = new FormPFFiling();

            PopulateReportHeader(pfxmlFiling, filing);

            PopulateSection1AItemAIdentInfo(pfxmlFiling, filing);
            PopulateSection1AItemARelatedPersons(pfxmlFiling, filing);
            PopulateSection1AItemASignatureFirmAndRelatedPersons(pfxmlFiling, filing);
            PopulateSection1AItemBFilersAssetsByFundType(pfxmlFiling, filing);
            PopulateSection1AItemCMiscellaneousItems(pfxmlFiling, filing);

            PopulateFunds(pfxmlFiling, filing);

            PopulateSection1BItemAFundsIdentInfo(pfxmlFiling, filing);
            PopulateSection1BItemBFundsAssetsFinancingInvestors(pfxmlFiling, filing);
            PopulateSection1BItemCFundsPerformance(pfxmlFiling, filing);

            PopulateSection1CItemBHedgeFundsInfo(pfxmlFiling, filing);

            PopulateSection2AItemAHedgeFundAggregatedAssetsExposurePart1(pfxmlFiling, filing);
            PopulateSection2AItemAHedgeFundAggregatedAssetsExposurePart2(pfxmlFiling, filing);
            PopulateSection2AItemAHedgeFundAggregatedAssetsExposurePart3(pfxmlFiling, filing);
            PopulateSection2AItemAHedgeFundAggregatedAssetsInvestment(pfxmlFiling, filing);

            PopulateSection2BItemBHedgeFundsExposureTradingPart1(pfxmlFiling, filing);
            PopulateSection2BItemBHedgeFundsExposureTradingPart2(pfxmlFiling, filing);
            PopulateSection2BItemBHedgeFundsExposureTradingPart3(pfxmlFiling, filing);

            PopulateSection2BItemBQ31FfHedgeFundsLiquidity(pfxmlFiling, filing);

            PopulateSection2BItemBHedgeFundsPositions(pfxmlFiling, filing);

            PopulateSection2BItemBQ38FfHedgeFundsCltrlRehyp(pfxmlFiling, filing);

            PopulateSection2BItemCHedgeFundsRiskVar(pfxmlFiling, filing);

            PopulateSection2BItemCRiskMetricsByMarketFactors(pfxmlFiling, filing);

            PopulateSection2BItemDHedgeFundFinancingBorrowings(pfxmlFiling, filing);

            PopulateSection2BItemDHedgeFundFinancingDerivativesLiquidityInfo(pfxmlFiling, filing);

            PopulateSection2BItemDHedgeFundCreditorsList(pfxmlFiling, filing);

            PopulateSection2BItemEHedgeFundInvestorsInfo(pfxmlFiling, filing);

            PopulateSection3ItemALiquidityOperationalInfos(pfxmlFiling, filing);
            PopulateSection3ItemBLiquidityFundsAssets(pfxmlFiling, filing);
            PopulateSection3ItemBQ56LiquidityExposures(pfxmlFiling, filing);
            PopulateSection3ItemBLiquidityFundsPositions(pfxmlFiling, filing);
            PopulateSection3ItemsCLiquidityFinancingInfo(pfxmlFiling, filing);
            PopulateSection3ItemDLiquidityInvestorInfoList(pfxmlFiling, filing);

            PopulateSection4ItemBPrivateEquityFinancings(pfxmlFiling, filing);

            return filing;
        }

        /// <summary>
        /// Maps the filing type, the reporting period type and the reporting period end date.
        /// </summary>
        private static void PopulateReportHeader(PFXMLFiling source, FormPFFiling target)
        {
            // The source enum's attribute value is compared with the FormPFId of each known Form
            // PF filing type. FirstOrDefault leaves FilingType null when no entry matches.
            target.FilingType = FilingType.FormPFFilingTypes.FirstOrDefault(
                t => t.FormPFId.Equals(Utility.GetEnumAttribute(source.FilingType)));

            // Only when neither the period type flag nor the quarter flag is set is the end date
            // cleared. ReportingPeriodType is then left at its default. The end date can still be
            // filled in by the step below.
            if (!source.ReportingPeriodTypeSpecified && !source.ReportingPeriodQuarterSpecified)
            {
                target.ReportingPeriodEndDate = null;
            }
            else if (source.ReportingPeriodType.Equals(PFXMLFilingReportingPeriodType.A))
            {
                // ReportingPeriodType is checked even when only the quarter flag is set. An annual
                // value maps to Y whatever the quarter holds.
                target.ReportingPeriodType = ReportingPeriodType.Y;
            }
            else
            {
                // Item1 through Item4 map to Q1 through Q4. Any other quarter value matches no
                // case and leaves ReportingPeriodType unchanged.
                switch (source.ReportingPeriodQuarter)
                {
                    case PFXMLFilingReportingPeriodQuarter.Item1:
                        target.ReportingPeriodType = ReportingPeriodType.Q1;
                        break;
                    case PFXMLFilingReportingPeriodQuarter.Item2:
                        target.ReportingPeriodType = ReportingPeriodType.Q2;
                        break;
                    case PFXMLFilingReportingPeriodQuarter.Item3:
                        target.ReportingPeriodType = ReportingPeriodType.Q3;
                        break;
                    case PFXMLFilingReportingPeriodQuarter.Item4:
                        target.ReportingPeriodType = ReportingPeriodType.Q4;
                        break;
                }
            }

            // This runs after the period logic above, so a specified date replaces the null set
            // earlier. For example, if neither flag is set but the end date flag is, the date is
            // still copied.
            if (source.ReportingPeriodEndDateSpecified)
            {
                target.ReportingPeriodEndDate = source.ReportingPeriodEndDate;
            }
        }

        private static void PopulateSection1AItemAIdentInfo(
            PFXMLFiling source, FormPFFiling target)
        {
            if (null == source.PFSection1aItemAIdentInfo)
            {
                return;
            }

            // A new FirmInfo replaces any earlier value. IsLargeHedgeFundAdvisor is true if any
            // one of the five section 2B blocks is present. For example, if only the Q31ff
            // liquidity block is present, the flag is true. If all five blocks are null, it is
            // false.
            target.FirmInfo = new FirmInfo
            {
                LargeTraderID = source.PFSection1aItemAIdentInfo.LargeTraderID,
                LargeTraderIDSuffix = source.PFSection1aItemAIdentInfo.LargeTraderIDSuffix,
                NFAFirmID = source.PFSection1aItemAIdentInfo.NFAFirmID,
                IsLargeHedgeFundAdvisor =
                    source.PFSection2bItemBHedgeFundsExposureTradingPart1 != null ||
                    source.PFSection2bItemBQ31ffHedgeFundsLiquidity != null ||
                    source.PFSection2bItemCHedgeFundsRiskVar != null ||
                    source.PFSection2bItemDHedgeFundFinancingBorrowings != null ||
                    source.PFSection2bItemEHedgeFundInvestorsInfo != null
            };
        }

        private static void PopulateSection1AItemARelatedPersons(
            PFXMLFiling source, FormPFFiling target)
        {
            if (null == source.PFSection1aItemARelatedPersons)
            {
                return;
            }

            // Each source person becomes one RelatedPerson, in source order, and the new array
            // replaces target.RelatedPersons. An empty source list gives an empty array. The
            // related person type is found by matching the source enum's ToString text against
            // FormPFId, which gives null when nothing matches. CRDNumber is copied only when its
            // flag is set. An SECNumber object is created only when its flag is set. Its type is
            // 801 when the source type is None and 802 for every other value.
            target.RelatedPersons = source.PFSection1aItemARelatedPersons.Select(
                person => new RelatedPerson
                {
                    RelatedPersonType = RelatedPersonType.Types.FirstOrDefault(
                        type => type.FormPFId.Equals(person.RelatedPersonType.ToString())),
                    CRDNumber = person.CRDNumberSpecified ? (uint?) person.CRDNumber : null,
                    LegalName = person.LegalName,
                    SECNumber = person.SECNumberSpecified
                        ? new SECNumber
                        {
                            Number = person.SECNumber,
                            SECNumberType = person.SECNumberType == SECNumberTypeType.None
                                ? Quavivex.DataModel.Enums.SECNumberType.SECNumber801
                                : Quavivex.DataModel.Enums.SECNumberType.SECNumber802
                        }
                        : null,
                    NFAFirmID = person.NFAFirmID,
                    LargeTraderID = person.LargeTraderID,
                    LargeTraderIDSuffix = person.LargeTraderIDSuffix
                }).ToArray();
        }
    }
}
