/*
 * Builds the XML filing object for a Form PF report by copying data from a FormPFFiling through a
 * fixed sequence of populate steps, each filling its own part of the same PFXMLFiling instance.
 * Header and Section 1A steps always run. Fund-level sections run only when the funds collection
 * exists, and each depends on which fund types are present and on the firm's large-adviser flags.
 * Section 2A aggregate steps depend only on the large hedge fund adviser flag.
 */
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;
using Quavivex.ReportDataModels.FormPF;
using Quavivex.DataModel;
using Quavivex.DataModel.Enums;
using Quavivex.ReportDataModels;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public partial class FormPFReportDataModelTranslationService
    {
        public static PFXMLFiling GetPFXMLFiling(FormPFFiling formPFFiling)
        {
            // Runs before any populate step, so that culture-dependent formatting inside those
            // steps uses the culture this call sets.
            CultureManager.SetInvariantAsDefaultCulture();

            var pfXMLFiling = new PFXMLFiling();

            // These first steps run for every filing, even one with no funds.
            PopulateReportHeader(pfXMLFiling, formPFFiling);
            PopulateSection1AItemAIdentInfo(pfXMLFiling, formPFFiling);
            PopulateSection1AItemARelatedPersons(pfXMLFiling, formPFFiling);
            PopulateSection1AItemASignatureFirmAndRelatedPersons(pfXMLFiling, formPFFiling);
            PopulateSection1AItemBFilersAssetsByFundType(pfXMLFiling, formPFFiling);
            PopulateSection1AItemCMiscellaneousItems(pfXMLFiling, formPFFiling);
            // A null Funds collection skips all fund-level sections below. Sections 2A and the
            // single-hedge-fund flag are still handled after this block.
            if (formPFFiling.Funds != null)
            {
                PopulateFunds(pfXMLFiling, formPFFiling);

                // A non-empty list whose entries are all null gets Section 1C, 2B, 3 or 4 output
                // from none of the later checks, because a type test on a null entry is false.
                if (formPFFiling.Funds.Any(fund => fund != null))
                {
                    PopulateSection1BItemAFundsIdentInfo(pfXMLFiling, formPFFiling);
                    PopulateSection1BItemBFundsAssetsFinancingInvestors(pfXMLFiling, formPFFiling);
                    PopulateSection1BItemCFundsPerformance(pfXMLFiling, formPFFiling);
                }

                // Section 2B needs both a hedge fund in the list and the large hedge fund adviser
                // flag. Section 1C needs only the hedge fund.
                if (formPFFiling.Funds.Any(fund => fund is HedgeFund))
                {
                    PopulateSection1CItemBHedgeFundsInfo(pfXMLFiling, formPFFiling);

                    if (formPFFiling.FirmInfo.IsLargeHedgeFundAdvisor)
                    {
                        PopulateSection2BItemBHedgeFundsExposureTradingPart1(pfXMLFiling, formPFFiling);
                        PopulateSection2BItemBHedgeFundsExposureTradingPart2(pfXMLFiling, formPFFiling);
                        PopulateSection2BItemBHedgeFundsExposureTradingPart3(pfXMLFiling, formPFFiling);
                        PopulateSection2BItemBQ31FfHedgeFundsLiquidity(pfXMLFiling, formPFFiling);
                        PopulateSection2BItemBHedgeFundsPositions(pfXMLFiling, formPFFiling);
                        PopulateSection2BItemBQ38FfHedgeFundsCltrlRehyp(pfXMLFiling, formPFFiling);
                        PopulateSection2BItemCHedgeFundsRiskVar(pfXMLFiling, formPFFiling);
                        PopulateSection2BItemCRiskMetricsByMarketFactors(pfXMLFiling, formPFFiling);
                        PopulateSection2BItemDHedgeFundFinancingBorrowings(pfXMLFiling, formPFFiling);
                        PopulateSection2BItemDHedgeFundFinancingDerivativesLiquidityInfo(pfXMLFiling, formPFFiling);
                        PopulateSection2BItemDHedgeFundCreditorsList(pfXMLFiling, formPFFiling);
                        PopulateSection2BItemEHedgeFundInvestorsInfo(pfXMLFiling, formPFFiling);
                    }
                }

                // Liquidity sections need a liquidity fund and the large liquidity fund adviser
                // flag. Either alone skips all six steps.
                if (formPFFiling.Funds.Any(fund => fund is LiquidityFund))
                    if (formPFFiling.FirmInfo.IsLargeLiquidityFundAdvisor)
                    {
                        PopulateSection3ItemALiquidityOperationalInfos(pfXMLFiling, formPFFiling);
                        PopulateSection3ItemBLiquidityFundsAssets(pfXMLFiling, formPFFiling);
                        PopulateSection3ItemBQ56LiquidityExposures(pfXMLFiling, formPFFiling);
                        PopulateSection3ItemBLiquidityFundsPositions(pfXMLFiling, formPFFiling);
                        PopulateSection3ItemsCLiquidityFinancingInfo(pfXMLFiling, formPFFiling);
                        PopulateSection3ItemDLiquidityInvestorInfoList(pfXMLFiling, formPFFiling);
                    }

                if (formPFFiling.Funds.Any(fund => fund is PrivateEquityFund))
                    if (formPFFiling.FirmInfo.IsLargePrivateEquityAdvisor)
                        PopulateSection4ItemBPrivateEquityFinancings(pfXMLFiling, formPFFiling);
            }

            // Section 2A is gated only on the firm flag. It runs even when Funds is null or holds
            // no hedge fund.
            if (formPFFiling.FirmInfo.IsLargeHedgeFundAdvisor)
            {
                PopulateSection2AItemAHedgeFundAggregatedAssetsExposurePart1(pfXMLFiling, formPFFiling);
                PopulateSection2AItemAHedgeFundAggregatedAssetsExposurePart2(pfXMLFiling, formPFFiling);
                PopulateSection2AItemAHedgeFundAggregatedAssetsExposurePart3(pfXMLFiling, formPFFiling);
                PopulateSection2AItemAHedgeFundAggregatedAssetsInvestment(pfXMLFiling, formPFFiling);
            }

            // A null IsSingleHedgeFundAdvisor becomes false here, but the matching Specified
            // property below is then false too. Under XmlSerializer's Specified convention, that
            // pair leaves the element out rather than writing false.
            pfXMLFiling.PFSection2bItemBAdviseSingleHedgeFund = formPFFiling.IsSingleHedgeFundAdvisor ?? false;
            pfXMLFiling.PFSection2bItemBAdviseSingleHedgeFundSpecified = formPFFiling.IsSingleHedgeFundAdvisor.HasValue;

            return pfXMLFiling;
        }
    }
}
