/*
 * Converts fund records from a FormPFFiling into the matching record arrays of a PFXMLFiling for
 * Section 2b Item E and Section 3 Items A and B. Each of the four static methods picks funds of
 * one concrete type from formPFFiling.Funds, builds one target record per fund into a local list,
 * and then assigns that list as an array to its own property of targetFormPFFiling. The methods
 * read only their two arguments and write separate properties, so they can run in any order.
 * Nullable source values become defaults, with paired Specified flags that record whether a real
 * value was supplied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.ReportDataModels;
using Quavivex.ReportDataModels.FormPF;
using Quavivex.DataModel.Dictionaries;
using Quavivex.DAO;
using Quavivex.DataMappers;
using Quavivex.DataModel.Report;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public partial class FormPFReportDataModelTranslationService
    {
        /// <summary>
        /// Builds one hedge fund investor record for each HedgeFund that has a liquidity profile,
        /// copying side pocket, withdrawal and investor liquidity bucket data.
        /// </summary>
        private static void PopulateSection2BItemEHedgeFundInvestorsInfo(PFXMLFiling targetFormPFFiling, FormPFFiling formPFFiling)
        {
            List<PFSection2bItemEHedgeFundInvestorInfoType> targetInvestorInfoList = new List<PFSection2bItemEHedgeFundInvestorInfoType>();
            // Funds whose InvestorRedemptionsAndLiquidityProfile is null get no record at all, so
            // the rest of the loop can read that profile without null checks. The cast in the
            // second Where cannot fail because the first Where already kept only HedgeFund
            // instances.
            var hedgeFunds = formPFFiling.Funds.Where(fund => fund is HedgeFund).Where(fund => ((HedgeFund)fund).InvestorRedemptionsAndLiquidityProfile != null);
            foreach (HedgeFund targetHedgeFund in hedgeFunds)
            {
                // A null withdrawal rights answer counts as false. When the flag is false, all
                // four withdrawal percentages below become 0 and their Specified flags become
                // false, whatever ratios the source holds.
                var provideWithdrawRightsFlag = targetHedgeFund.InvestorRedemptionsAndLiquidityProfile.FundProvidesWithdrawalRights ?? false;
                // The side pocket percent maps null to 0. The side pocket code is three-way: null
                // gives NA, true gives Y and false gives N. For each withdrawal ratio, the
                // Specified flag is true only when the flag is true and the ratio is non-null. For
                // example, with the flag true and a null ratio the percent is 0 and Specified is
                // false. With the flag false and a ratio of 25, the percent is still 0 and
                // Specified is false.
                var targetLiquidityInfo = new PFSection2bItemEHedgeFundInvestorInfoType
                    {
                        FundID = targetHedgeFund.FundID,
                        SidePocketArrangementPercent = (byte)(targetHedgeFund.InvestorRedemptionsAndLiquidityProfile.SidePocketArrangementRatio ?? 0),
                        AdditionalAssetsInSidePocketCode = targetHedgeFund.InvestorRedemptionsAndLiquidityProfile.HaveAdditionalAssetsBeenPlacesInASidePocketThisPeriod == null ? AdditionalAssetsInSidePocketCodeType.NA :
                                                    targetHedgeFund.InvestorRedemptionsAndLiquidityProfile.HaveAdditionalAssetsBeenPlacesInASidePocketThisPeriod.Value == true ? AdditionalAssetsInSidePocketCodeType.Y : AdditionalAssetsInSidePocketCodeType.N,
                        ProvideWithdrawalRightsFlag=provideWithdrawRightsFlag,
                        WithdrawalSuspensionMaybeSubjectedPercent = provideWithdrawRightsFlag ? targetHedgeFund.InvestorRedemptionsAndLiquidityProfile.WithdrawalSuspensionMaybeSubjectedNAVRatio ?? 0 : (byte)0 ,
                        WithdrawalSuspensionMaybeSubjectedPercentSpecified = provideWithdrawRightsFlag && targetHedgeFund.InvestorRedemptionsAndLiquidityProfile.WithdrawalSuspensionMaybeSubjectedNAVRatio != null ,
                        WithdrawalMaterialRestrictionMaybeSubjectedPercent = provideWithdrawRightsFlag ? targetHedgeFund.InvestorRedemptionsAndLiquidityProfile.WithdrawalMaterialRestrictionMaybeSubjectedNAVRatio ?? 0 : (byte)0,
                        WithdrawalMaterialRestrictionMaybeSubjectedPercentSpecified = provideWithdrawRightsFlag && targetHedgeFund.InvestorRedemptionsAndLiquidityProfile.WithdrawalMaterialRestrictionMaybeSubjectedNAVRatio != null ,
                        WithdrawalSuspensionIsSubjectedPercent= provideWithdrawRightsFlag ? targetHedgeFund.InvestorRedemptionsAndLiquidityProfile.WithdrawalSuspensionIsSubjectedNAVRatio ?? 0 : (byte)0,
                        WithdrawalSuspensionIsSubjectedPercentSpecified = provideWithdrawRightsFlag && targetHedgeFund.InvestorRedemptionsAndLiquidityProfile.WithdrawalSuspensionIsSubjectedNAVRatio != null ,
                        WithdrawalMaterialRestrictionIsSubjectedPercent = provideWithdrawRightsFlag ? targetHedgeFund.InvestorRedemptionsAndLiquidityProfile.WithdrawalMaterialRestrictionIsSubjectedNAVRatio ?? 0 : (byte)0,
                        WithdrawalMaterialRestrictionIsSubjectedPercentSpecified = provideWithdrawRightsFlag && targetHedgeFund.InvestorRedemptionsAndLiquidityProfile.WithdrawalMaterialRestrictionIsSubjectedNAVRatio != null 
                };

                // A null ratio list leaves all seven investor liquidity percentages at the default
                // values of the new record.
                if (targetHedgeFund.InvestorRedemptionsAndLiquidityProfile.InvestorLiquidityNAVRatio != null)
                {
                    // Only the first entry for each period is used, so any later duplicate for the
                    // same period is ignored. A period with no entry leaves its property unset
                    // rather than setting it to 0.
                    var financingInPeriod = targetHedgeFund.InvestorRedemptionsAndLiquidityProfile.InvestorLiquidityNAVRatio.FirstOrDefault(financingInPeriod0 => LiquidityPeriodThreshold.Period1DayOrLess.Equals(financingInPeriod0.Period));
                    if (financingInPeriod != null)
                    {
                        targetLiquidityInfo.InvestorLiquidityInDays0To1Percent = financingInPeriod.Value;
                    }
                    financingInPeriod = targetHedgeFund.InvestorRedemptionsAndLiquidityProfile.InvestorLiquidityNAVRatio.FirstOrDefault(financingInPeriod0 => LiquidityPeriodThreshold.Period2To7Days.Equals(financingInPeriod0.Period));
                    if (financingInPeriod != null)
                    {
                        targetLiquidityInfo.InvestorLiquidityInDays2To7Percent = financingInPeriod.Value;
                    }
                    financingInPeriod = targetHedgeFund.InvestorRedemptionsAndLiquidityProfile.InvestorLiquidityNAVRatio.FirstOrDefault(financingInPeriod0 => LiquidityPeriodThreshold.Period8To30Days.Equals(financingInPeriod0.Period));
                    if (financingInPeriod != null)
                    {
                        targetLiquidityInfo.InvestorLiquidityInDays8To30Percent = financingInPeriod.Value;
                    }
                    // These buckets run 31–90, 91–180, 181–365 and over 365 days. They are not the
                    // same as the 31–397 and over-397 buckets used for liquidity fund exposures
                    // further down.
                    financingInPeriod = targetHedgeFund.InvestorRedemptionsAndLiquidityProfile.InvestorLiquidityNAVRatio.FirstOrDefault(financingInPeriod0 => LiquidityPeriodThreshold.Period31To90Days.Equals(financingInPeriod0.Period));
                    if (financingInPeriod != null)
                    {
                        targetLiquidityInfo.InvestorLiquidityInDays31To90Percent = financingInPeriod.Value;
                    }
                    financingInPeriod = targetHedgeFund.InvestorRedemptionsAndLiquidityProfile.InvestorLiquidityNAVRatio.FirstOrDefault(financingInPeriod0 => LiquidityPeriodThreshold.Period91To180Days.Equals(financingInPeriod0.Period));
                    if (financingInPeriod != null)
                    {
                        targetLiquidityInfo.InvestorLiquidityInDays91To180Percent = financingInPeriod.Value;
                    }
                    financingInPeriod = targetHedgeFund.InvestorRedemptionsAndLiquidityProfile.InvestorLiquidityNAVRatio.FirstOrDefault(financingInPeriod0 => LiquidityPeriodThreshold.Period181To365Days.Equals(financingInPeriod0.Period));
                    if (financingInPeriod != null)
                    {
                        targetLiquidityInfo.InvestorLiquidityInDays181To365Percent = financingInPeriod.Value;
                    }
                    financingInPeriod = targetHedgeFund.InvestorRedemptionsAndLiquidityProfile.InvestorLiquidityNAVRatio.FirstOrDefault(financingInPeriod0 => LiquidityPeriodThreshold.PeriodMoreThan365Days.Equals(financingInPeriod0.Period));
                    if (financingInPeriod != null)
                    {
                        targetLiquidityInfo.InvestorLiquidityInDays365MorePercent = financingInPeriod.Value;
                    }
                }
                // The record is added only after every optional bucket has been filled in.
                targetInvestorInfoList.Add(targetLiquidityInfo);
            }
            // The property is replaced, not appended to. When no hedge fund qualifies, it becomes
            // an empty array rather than null.
            targetFormPFFiling.PFSection2bItemEHedgeFundInvestorsInfo = targetInvestorInfoList.ToArray();
        }

        /// <summary>
        /// Builds one Section 3 Item A record per LiquidityFund, copying the valuation method flags
        /// and the Rule 2a7 compliance answers.
        /// </summary>
        private static void PopulateSection3ItemALiquidityOperationalInfos(PFXMLFiling targetFormPFFiling, FormPFFiling formPFFiling)
        {
            List<PFSection3ItemALiquidityOperationalInfoType> targetLiquidityOperationalInfos = new List<PFSection3ItemALiquidityOperationalInfoType>();
            // Every LiquidityFund is included, with no null filter, so this section has one record
            // per liquidity fund.
            var liquidityFunds = formPFFiling.Funds.Where(fund => fund is LiquidityFund);
            foreach (LiquidityFund targetLiquidityFund in liquidityFunds)
            {
                // The risk condition is a plain bool here and acts as a gate for the four detailed
                // conditions below.
                var doesFundComplyWithRule2A7RiskCondition = targetLiquidityFund.DoesFundComplyWithRule2a7RiskCondition;
                // When the risk condition is true, each detailed condition is written as false
                // with Specified false. When it is false, each detailed condition copies its
                // nullable source value, with null becoming false, and Specified is true only for
                // a non-null source. For example, risk false and a null liquidity answer gives
                // false and not Specified. Risk false and a maturity answer of true gives true and
                // Specified.
                targetLiquidityOperationalInfos.Add(new PFSection3ItemALiquidityOperationalInfoType
                    {
                        FundID = targetLiquidityFund.FundID,
                        UseAmortizedCostMethod = targetLiquidityFund.IsAmortizedCostMethodUsed,
                        UsePennyRoundingMethod = targetLiquidityFund.IsPennyRoundingMethodUsed,
                        ComplyRule2a7RiskCondition = doesFundComplyWithRule2A7RiskCondition,
                        ComplyRule2a7DiversificationCondition = !doesFundComplyWithRule2A7RiskCondition ? targetLiquidityFund.DoesFundComplyWithRule2a7DiversificationCondition ?? false : false,
                        ComplyRule2a7DiversificationConditionSpecified = !doesFundComplyWithRule2A7RiskCondition && targetLiquidityFund.DoesFundComplyWithRule2a7DiversificationCondition != null,
                        ComplyRule2a7CreditQualityCondition = !doesFundComplyWithRule2A7RiskCondition ? targetLiquidityFund.DoesFundComplyWithComplyRule2a7CreditQualityCondition ?? false : false,
                        ComplyRule2a7CreditQualityConditionSpecified = !doesFundComplyWithRule2A7RiskCondition && targetLiquidityFund.DoesFundComplyWithComplyRule2a7CreditQualityCondition != null,
                        ComplyRule2a7LiquidityCondition = !doesFundComplyWithRule2A7RiskCondition ? targetLiquidityFund.DoesFundComplyWithComplyRule2a7LiquidityCondition ?? false : false,
                        ComplyRule2a7LiquidityConditionSpecified = !doesFundComplyWithRule2A7RiskCondition && targetLiquidityFund.DoesFundComplyWithComplyRule2a7LiquidityCondition != null,
                        ComplyRule2a7MaturityCondition = !doesFundComplyWithRule2A7RiskCondition ? targetLiquidityFund.DoesFundComplyWithComplyRule2a7MaturityCondition ?? false : false,
                        ComplyRule2a7MaturityConditionSpecified = !doesFundComplyWithRule2A7RiskCondition && targetLiquidityFund.DoesFundComplyWithComplyRule2a7MaturityCondition != null
                    });
            }
            // The earlier array is overwritten; an input with no liquidity funds yields an empty
            // array.
            targetFormPFFiling.PFSection3ItemALiquidityOperationalInfos = targetLiquidityOperationalInfos.ToArray();
        }

        /// <summary>
        /// Copies three monthly values of each liquidity fund metric into numbered Month1 to Month3
        /// fields. Element 0 maps to month 1, element 1 to month 2 and element 2 to month 3.
        /// </summary>
        private static void PopulateSection3ItemBLiquidityFundsAssets(PFXMLFiling targetFormPFFiling, FormPFFiling formPFFiling)
        {
            List<PFSection3ItemBLiquidityAssetsType> targetLiquidityAssetsInfos = new List<PFSection3ItemBLiquidityAssetsType>();
            // This uses the same type filter as Item A, so both sections list the same liquidity
            // funds in the same order.
            var liquidityFunds = formPFFiling.Funds.Where(fund => fund is LiquidityFund);
            foreach (LiquidityFund targetLiquidityFund in liquidityFunds)
            {
                // A null series gives 0 for all three months. A non-null series must hold at least
                // three elements, because indexes 0 to 2 are read without a length check. The
                // CapitalMarketAssetsDollarValue series feeds the AssetsMaturityGreater397Days
                // fields.
                targetLiquidityAssetsInfos.Add(new PFSection3ItemBLiquidityAssetsType
                {
                    FundID = targetLiquidityFund.FundID,

                    NAVMonth1Amount = targetLiquidityFund.NAV == null ? 0 : targetLiquidityFund.NAV[0],
                    NAVMonth2Amount = targetLiquidityFund.NAV == null ? 0 : targetLiquidityFund.NAV[1],
                    NAVMonth3Amount = targetLiquidityFund.NAV == null ? 0 : targetLiquidityFund.NAV[2], 

                    NAVPerShareMonth1Amount = targetLiquidityFund.NAVPerShare == null ? 0 : targetLiquidityFund.NAVPerShare[0],
                    NAVPerShareMonth2Amount = targetLiquidityFund.NAVPerShare == null ? 0 : targetLiquidityFund.NAVPerShare[1],
                    NAVPerShareMonth3Amount = targetLiquidityFund.NAVPerShare == null ? 0 : targetLiquidityFund.NAVPerShare[2],
                    NAVPerShareMarketBasedMonth1Amount = targetLiquidityFund.NAVPerShareExcludingCapitalSupport == null ? 0 : targetLiquidityFund.NAVPerShareExcludingCapitalSupport[0],
                    NAVPerShareMarketBasedMonth2Amount = targetLiquidityFund.NAVPerShareExcludingCapitalSupport == null ? 0 : targetLiquidityFund.NAVPerShareExcludingCapitalSupport[1],
                    NAVPerShareMarketBasedMonth3Amount = targetLiquidityFund.NAVPerShareExcludingCapitalSupport == null ? 0 : targetLiquidityFund.NAVPerShareExcludingCapitalSupport[2], 

                    WAMMonth1Amount = targetLiquidityFund.WAM == null ? 0 : targetLiquidityFund.WAM[0],
                    WAMMonth2Amount = targetLiquidityFund.WAM == null ? 0 : targetLiquidityFund.WAM[1],
                    WAMMonth3Amount = targetLiquidityFund.WAM == null ? 0 : targetLiquidityFund.WAM[2],

                    WALMonth1Amount = targetLiquidityFund.WAL == null ? 0 : targetLiquidityFund.WAL[0],
                    WALMonth2Amount = targetLiquidityFund.WAL == null ? 0 : targetLiquidityFund.WAL[1],
                    WALMonth3Amount = targetLiquidityFund.WAL == null ? 0 : targetLiquidityFund.WAL[2], 

                    SevenDayGrossYieldMonth1Amount = targetLiquidityFund.SevenDaysGrossYield == null ? 0 : targetLiquidityFund.SevenDaysGrossYield[0],
                    SevenDayGrossYieldMonth2Amount = targetLiquidityFund.SevenDaysGrossYield == null ? 0 : targetLiquidityFund.SevenDaysGrossYield[1],
                    SevenDayGrossYieldMonth3Amount = targetLiquidityFund.SevenDaysGrossYield == null ? 0 : targetLiquidityFund.SevenDaysGrossYield[2],

                    AssetsDailyLiquidMonth1Amount = targetLiquidityFund.DailyLiquidAssetsDollarValue == null ? 0 : targetLiquidityFund.DailyLiquidAssetsDollarValue[0],
                    AssetsDailyLiquidMonth2Amount = targetLiquidityFund.DailyLiquidAssetsDollarValue == null ? 0 : targetLiquidityFund.DailyLiquidAssetsDollarValue[1],
                    AssetsDailyLiquidMonth3Amount = targetLiquidityFund.DailyLiquidAssetsDollarValue == null ? 0 : targetLiquidityFund.DailyLiquidAssetsDollarValue[2], 
                                    
                    AssetsWeeklyLiquidMonth1Amount = targetLiquidityFund.WeeklyLiquidAssetsDollarValue == null ? 0 : targetLiquidityFund.WeeklyLiquidAssetsDollarValue[0],
                    AssetsWeeklyLiquidMonth2Amount = targetLiquidityFund.WeeklyLiquidAssetsDollarValue == null ? 0 : targetLiquidityFund.WeeklyLiquidAssetsDollarValue[1],
                    AssetsWeeklyLiquidMonth3Amount = targetLiquidityFund.WeeklyLiquidAssetsDollarValue == null ? 0 : targetLiquidityFund.WeeklyLiquidAssetsDollarValue[2],

                    AssetsMaturityGreater397DaysMonth1Amount = targetLiquidityFund.CapitalMarketAssetsDollarValue == null ? 0 : targetLiquidityFund.CapitalMarketAssetsDollarValue[0],
                    AssetsMaturityGreater397DaysMonth2Amount = targetLiquidityFund.CapitalMarketAssetsDollarValue == null ? 0 : targetLiquidityFund.CapitalMarketAssetsDollarValue[1],
                    AssetsMaturityGreater397DaysMonth3Amount = targetLiquidityFund.CapitalMarketAssetsDollarValue == null ? 0 : targetLiquidityFund.CapitalMarketAssetsDollarValue[2]
                });
            }
            // The filing property is replaced with one asset record per liquidity fund.
            targetFormPFFiling.PFSection3ItemBLiquidityFundsAssets = targetLiquidityAssetsInfos.ToArray();
        }

        /// <summary>
        /// Builds, for each liquidity fund with exposure data, a grid with one item per known
        /// product type and five maturity buckets. Each cell holds either an amount or the text NA.
        /// </summary>
        private static void PopulateSection3ItemBQ56LiquidityExposures(PFXMLFiling targetFormPFFiling, FormPFFiling formPFFiling)
        {
            List<PFSection3ItemBQ56LiquidityExposureType> targetLiquidityExposuresList = new List<PFSection3ItemBQ56LiquidityExposureType>();
            // Funds whose ProductExposuresByMaturities is null are left out, unlike in Items A and
            // B. The cast in the second Where relies on the first Where.
            var liquidityFunds = formPFFiling.Funds.Where(fund => fund is LiquidityFund).Where(fund => ((LiquidityFund)fund).ProductExposuresByMaturities!=null);
            foreach (LiquidityFund targetLiquidityFund in liquidityFunds)
            {
                // The parent record is added to the list before its items exist. Its
                // LiquidityExposures array is attached only after the inner loop finishes.
                PFSection3ItemBQ56LiquidityExposureType targetLiquidityExposure = new PFSection3ItemBQ56LiquidityExposureType 
                    {FundID = targetLiquidityFund.FundID};
                targetLiquidityExposuresList.Add(targetLiquidityExposure);

                List<PFSection3ItemBQ56LiquidityExposureItemType> targetLiquidityExpurseItemsList= new List<PFSection3ItemBQ56LiquidityExposureItemType>();
                // The loop runs over the full product type list, not over the fund's own data. So
                // every included fund gets one item per product type, and a product with no data
                // has NA in all five buckets.
                foreach (LiquidityExposureProductType product in LiquidityExposureProductType.FormPFAllLiquidityExposureProductTypes)
                {
                    // The product's FormPFId is formatted with the invariant culture and
                    // left-padded with zeros to three characters, so 7 becomes "007" and 123 stays
                    // "123". That string is passed to Utility.GetXmlEnumAttributeValueFromEnum to
                    // get the LiquidityExposureProductCodeType value.
                    PFSection3ItemBQ56LiquidityExposureItemType targetExpursureItem = new PFSection3ItemBQ56LiquidityExposureItemType
                                                                                          {
                                                                                              LiquidityExposureProductCode = Utility.GetXmlEnumAttributeValueFromEnum<LiquidityExposureProductCodeType>(product.FormPFId.ToString(System.Globalization.CultureInfo.InvariantCulture).PadLeft(3, '0'))
                                                                                          };
                    // The item is added to the list first and has its bucket fields set
                    // afterwards, on the same object.
                    targetLiquidityExpurseItemsList.Add(targetExpursureItem);


                    // A match needs both the product and the period to be equal, and only the
                    // first match is used. If nothing matches, the text "NA" is written. Otherwise
                    // the value is formatted with the invariant culture, so the decimal separator
                    // is always a dot: 1234.5 becomes "1234.5" even under a culture that uses a
                    // comma.
                    var targetProductExposuresByMaturity = targetLiquidityFund.ProductExposuresByMaturities.FirstOrDefault(exp => product.Equals(exp.LiquidityExposureProductType) && LiquidityPeriodThreshold.Period1DayOrLess.Equals(exp.Period));
                    targetExpursureItem.LiquidityExposureInDays0To1 = new PositiveDecimalNAExRestricted15p0Type
                                                                               {
                                                                                   Value = targetProductExposuresByMaturity == null ? "NA" : targetProductExposuresByMaturity.Value.ToString(System.Globalization.CultureInfo.InvariantCulture)
                                                                               };

                    targetProductExposuresByMaturity = targetLiquidityFund.ProductExposuresByMaturities.FirstOrDefault(exp => product.Equals(exp.LiquidityExposureProductType) && LiquidityPeriodThreshold.Period2To7Days.Equals(exp.Period));
                    targetExpursureItem.LiquidityExposureInDays2To7 = new PositiveDecimalNAExRestricted15p0Type
                    {
                        Value = targetProductExposuresByMaturity == null ? "NA" : targetProductExposuresByMaturity.Value.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    };

                    targetProductExposuresByMaturity = targetLiquidityFund.ProductExposuresByMaturities.FirstOrDefault(exp => product.Equals(exp.LiquidityExposureProductType) && LiquidityPeriodThreshold.Period8To30Days.Equals(exp.Period));
                    targetExpursureItem.LiquidityExposureInDays8To30 = new PositiveDecimalNAExRestricted15p0Type
                    {
                        Value = targetProductExposuresByMaturity == null ? "NA" : targetProductExposuresByMaturity.Value.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    };

                    // The middle bucket here covers 31 to 397 days in one range, matching the
                    // 397-day limit used in the asset fields of Item B.
                    targetProductExposuresByMaturity = targetLiquidityFund.ProductExposuresByMaturities.FirstOrDefault(exp => product.Equals(exp.LiquidityExposureProductType) && LiquidityPeriodThreshold.Period31To397Days.Equals(exp.Period));
                    targetExpursureItem.LiquidityExposureInDays31To397 = new PositiveDecimalNAExRestricted15p0Type
                    {
                        Value = targetProductExposuresByMaturity == null ? "NA" : targetProductExposuresByMaturity.Value.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    };

                    // The final bucket takes everything over 397 days, which finishes the
                    // five-bucket row for this product.
                    targetProductExposuresByMaturity = targetLiquidityFund.ProductExposuresByMaturities.FirstOrDefault(exp => product.Equals(exp.LiquidityExposureProductType) && LiquidityPeriodThreshold.PeriodMoreThan397Days.Equals(exp.Period));
                    targetExpursureItem.LiquidityExposureInDays397Plus = new PositiveDecimalNAExRestricted15p0Type
                    {
                        Value = targetProductExposuresByMaturity == null ? "NA" : targetProductExposuresByMaturity.Value.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    };
                }
                // The items are converted to an array only after all product types are processed,
                // so the array holds one item per product type.
                targetLiquidityExposure.LiquidityExposures = targetLiquidityExpurseItemsList.ToArray();
            }
            // The property is replaced with one exposure record per fund that has exposure data;
            // if no fund has such data, it becomes an empty array.
            targetFormPFFiling.PFSection3ItemBQ56LiquidityExposures = targetLiquidityExposuresList.ToArray();
        }
    }
}
