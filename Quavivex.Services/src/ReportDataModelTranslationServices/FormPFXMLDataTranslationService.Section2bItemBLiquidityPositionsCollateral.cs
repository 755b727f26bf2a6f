/*
 * Copies Form PF Section 2b Item B answers from a parsed XML filing onto the hedge funds of a
 * target filing model. Three independent static methods handle portfolio liquidity with monthly
 * counts and cash, the largest position exposures per month, and collateral rehypothecation with
 * central clearing. Each returns early when its source section or the target's fund list is null,
 * then walks the target's HedgeFund entries and takes the first source record whose FundID is
 * equal. Unmatched funds are left as they were; matched ones get IsQualifying set to true and the
 * section's fields overwritten.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Quavivex.ReportDataModels.FormPF;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public partial class FormPFXMLDataTranslationService
    {
        /// <summary>
        /// Fills base currency, the seven liquidity buckets and the three-month open-position and
        /// unencumbered-cash figures for each hedge fund that has a Q31 record.
        /// </summary>
        private static void PopulateSection2BItemBQ31FfHedgeFundsLiquidity(PFXMLFiling source, FormPFFiling target)
        {
            // A missing section or fund list is treated as nothing to copy, not as an error.
            if (source.PFSection2bItemBQ31ffHedgeFundsLiquidity == null || target.Funds == null)
                return;
            // Only HedgeFund instances are visited; other fund types in Funds are skipped by the
            // type filter before the cast.
            foreach (var hedgeFund in target.Funds.Where(f => f is HedgeFund).Cast<HedgeFund>())
            {
                // If several records share a FundID, only the first is used and the rest are
                // ignored.
                var s = source.PFSection2bItemBQ31ffHedgeFundsLiquidity.FirstOrDefault(h => h.FundID.Equals(hedgeFund.FundID));
                if (s == null) continue;
                int currencyFormPFId;
                hedgeFund.IsQualifying = true;
                // The currency code's enum attribute is parsed as an integer Form PF id and looked
                // up in the currency list; for example, an attribute of "5" selects the first
                // currency whose FormPFId is 5. A non-numeric attribute or an id with no match
                // leaves FundBaseCurrency null.
                hedgeFund.FundBaseCurrency = int.TryParse(s.CurrencyCode.GetEnumAttribute(), out currencyFormPFId)
                                                 ? Currency.FormPFAllCurrencies.FirstOrDefault(
                                                     x => x.FormPFId == currencyFormPFId)
                                                 : null;
                // Seven entries are always built, in ascending period order, whether or not each
                // bucket was reported, so a position in the array always means the same period.
                var liquidity = new List<LiquidityLevelAttribution>
                {
                    new LiquidityLevelAttribution
                        {
                            // When a bucket's Specified flag is false, the threshold is null but
                            // the percentage is still copied, so the entry carries the source
                            // field's unset value alongside a null period.
                            LiquidityPeriodThreshold = s.PortfolioLiquidatableInDays0To1PercentSpecified ? LiquidityPeriodThreshold.Period1DayOrLess : null,
                            PortfolioPercentLiquidatableWithinPeriod = s.PortfolioLiquidatableInDays0To1Percent
                        },
                    new LiquidityLevelAttribution
                        {
                            LiquidityPeriodThreshold = s.PortfolioLiquidatableInDays2To7PercentSpecified ? LiquidityPeriodThreshold.Period2To7Days : null,
                            PortfolioPercentLiquidatableWithinPeriod = s.PortfolioLiquidatableInDays2To7Percent
                        },
                    new LiquidityLevelAttribution
                        {
                            LiquidityPeriodThreshold = s.PortfolioLiquidatableInDays8To30PercentSpecified ? LiquidityPeriodThreshold.Period8To30Days : null,
                            PortfolioPercentLiquidatableWithinPeriod = s.PortfolioLiquidatableInDays8To30Percent
                        },
                    new LiquidityLevelAttribution
                        {
                            LiquidityPeriodThreshold = s.PortfolioLiquidatableInDays31To90PercentSpecified ? LiquidityPeriodThreshold.Period31To90Days : null,
                            PortfolioPercentLiquidatableWithinPeriod = s.PortfolioLiquidatableInDays31To90Percent
                        },
                    new LiquidityLevelAttribution
                        {
                            LiquidityPeriodThreshold = s.PortfolioLiquidatableInDays91To180PercentSpecified ? LiquidityPeriodThreshold.Period91To180Days : null,
                            PortfolioPercentLiquidatableWithinPeriod = s.PortfolioLiquidatableInDays91To180Percent
                        },
                    new LiquidityLevelAttribution
                        {
                            LiquidityPeriodThreshold = s.PortfolioLiquidatableInDays181To365PercentSpecified ? LiquidityPeriodThreshold.Period181To365Days : null,
                            PortfolioPercentLiquidatableWithinPeriod = s.PortfolioLiquidatableInDays181To365Percent
                        },
                    new LiquidityLevelAttribution
                        {
                            LiquidityPeriodThreshold = s.PortfolioLiquidatableInDays365MorePercentSpecified ? LiquidityPeriodThreshold.PeriodMoreThan365Days : null,
                            PortfolioPercentLiquidatableWithinPeriod = s.PortfolioLiquidatableInDays365MorePercent
                        }
                };
                // Replaces any earlier attribution array on the fund rather than merging with it.
                hedgeFund.PortfolioLiquidityLevelAttributions = liquidity.ToArray();
                // Slots 0, 1 and 2 hold the first, second and third month of the reporting period.
                hedgeFund.TotalOpenPositions = new MonthlyValue<ulong?>();
                // The nullable cast lets both branches of the conditional share one type; an
                // unspecified month becomes null instead of zero.
                hedgeFund.TotalOpenPositions[0] = s.TotalOpenPositionsMonth1Specified ? (ulong?)s.TotalOpenPositionsMonth1 : null;
                hedgeFund.TotalOpenPositions[1] = s.TotalOpenPositionsMonth2Specified ? (ulong?)s.TotalOpenPositionsMonth2 : null;
                hedgeFund.TotalOpenPositions[2] = s.TotalOpenPositionsMonth3Specified ? (ulong?)s.TotalOpenPositionsMonth3 : null;
                // Cash uses a signed long while open positions use ulong; the same
                // Specified-to-null rule applies to each month.
                hedgeFund.UnencumberedCashMonthlyValue = new MonthlyValue<long?>();
                hedgeFund.UnencumberedCashMonthlyValue[0] = s.UnencumberedCashMonth1Specified ? (long?)s.UnencumberedCashMonth1 : null;
                hedgeFund.UnencumberedCashMonthlyValue[1] = s.UnencumberedCashMonth2Specified ? (long?)s.UnencumberedCashMonth2 : null;
                hedgeFund.UnencumberedCashMonthlyValue[2] = s.UnencumberedCashMonth3Specified ? (long?)s.UnencumberedCashMonth3 : null;
            }
        }

        /// <summary>
        /// Maps the reported largest positions for each of three months to PositionExposure arrays
        /// on matching hedge funds.
        /// </summary>
        private static void PopulateSection2BItemBHedgeFundsPositions(PFXMLFiling source, FormPFFiling target)
        {
            if (source.PFSection2bItemBHedgeFundsPositions == null || target.Funds == null)
                return;
            // Resolves an asset class by comparing its FormPFId with the string form of the
            // position's code, so the code's ToString value must equal the id exactly; no match
            // gives null.
            Func<PFSection2bItemBHedgeFundPositionItemType, AssetClass> getAssetClass = position =>
            {
                var result = AssetClass.FormPFFundExposureAssetClasses
                    .FirstOrDefault(x => x.FormPFId == position.AssetClassCD.ToString());
                if (result == null)
                    return null;
                // Only the "other" asset class takes the position's free-text description; every
                // other class is returned as found.
                if (result.Equals(AssetClass.OtherAssetClass))
                    result.AssetClassOther = position.AssetClassOther;
                return result;
            };
            foreach (var hedgeFund in target.Funds.Where(f => f is HedgeFund).Cast<HedgeFund>())
            {
                // As in the liquidity section, the flag is set only for funds listed in this
                // section.
                var s = source.PFSection2bItemBHedgeFundsPositions.FirstOrDefault(f => f.FundID.Equals(hedgeFund.FundID));
                if (s == null) continue;
                hedgeFund.IsQualifying = true;
                // Each month is mapped on its own, preserving source order; a null month list
                // gives a null array rather than an empty one, and a position whose class cannot
                // be resolved still yields an exposure with a null AssetClass.
                hedgeFund.LargestPositionExposuresFirstMonth = s.HedgeFundPositionsMonthOne != null
                    ? s.HedgeFundPositionsMonthOne.Select(p =>
                        new PositionExposure
                        {
                            AssetClass = getAssetClass(p),
                            NAVRatio = p.NAVPercent
                        }).ToArray()
                    : null;
                // Same mapping as the first month, applied to the second month's positions.
                hedgeFund.LargestPositionExposuresSecondMonth = s.HedgeFundPositionsMonthTwo != null
                    ? s.HedgeFundPositionsMonthTwo.Select(p =>
                        new PositionExposure
                        {
                            AssetClass = getAssetClass(p),
                            NAVRatio = p.NAVPercent
                        }).ToArray()
                    : null;
                // Same mapping again for the third month's positions.
                hedgeFund.LargestPositionExposuresThirdMonth = s.HedgeFundPositionsMonthThree != null
                    ? s.HedgeFundPositionsMonthThree.Select(p =>
                        new PositionExposure
                        {
                            AssetClass = getAssetClass(p),
                            NAVRatio = p.NAVPercent
                        }).ToArray()
                    : null;
            }
        }

        /// <summary>
        /// Copies three rehypothecation percentages and the central-clearing answer onto hedge
        /// funds matched by FundID.
        /// </summary>
        private static void PopulateSection2BItemBQ38FfHedgeFundsCltrlRehyp(PFXMLFiling source, FormPFFiling target)
        {
            if (source.PFSection2bItemBQ38ffHedgeFundsCltrlRehyp == null || target.Funds == null)
                return;
            foreach (var hedgeFund in target.Funds.Where(f => f is HedgeFund).Cast<HedgeFund>())
            {
                // IsQualifying is set only after a match, as in the Q31 section.
                var s =
                    source.PFSection2bItemBQ38ffHedgeFundsCltrlRehyp.FirstOrDefault(
                        x => x.FundID.Equals(hedgeFund.FundID));
                if (s == null) continue;
                hedgeFund.IsQualifying = true;
                // Each percentage is narrowed to a nullable byte; an unspecified value becomes
                // null rather than zero.
                hedgeFund.CounterpartyToFundCollateralMaybeRehypothecatedPercent =
                    s.CounterpartyToFundCollateralMaybeRehypPctSpecified
                        ? (byte?) s.CounterpartyToFundCollateralMaybeRehypPct
                        : null;
                // Reads the counterparty-to-fund "has rehypothecated" value from the source,
                // guarded by its own Specified flag.
                hedgeFund.CounterpartyCollateralHasFundRehypothecatedPercent =
                    s.CounterpartyToFundCollateralHasRehypPctSpecified
                        ? (byte?) s.CounterpartyToFundCollateralHasRehypPct
                        : null;
                // Covers the opposite direction: collateral the fund gave to counterparties.
                hedgeFund.FundToCounterpartyCollateralMaybeRehypothecatedPercent =
                    s.FundToCounterpartyCollateralMaybeRehypPctSpecified
                        ? (byte?) s.FundToCounterpartyCollateralMaybeRehypPct
                        : null;
                // A specified answer becomes true only for Y and false for any other value; an
                // unspecified answer stays null.
                hedgeFund.ClearTransactionsThroughCCP = s.ClearTransactionsThroughCCPSpecified
                    ? (bool?) s.ClearTransactionsThroughCCP.Equals(BooleanYNType.Y)
                    : null;
            }
        }
    }
}
