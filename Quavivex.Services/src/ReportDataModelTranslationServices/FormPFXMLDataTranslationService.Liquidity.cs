/*
 * Copies Form PF Section 3 liquidity fund data from the parsed XML filing onto the matching
 * LiquidityFund objects already in the target report model. Each of the four static methods takes
 * the same source and target. Each returns early when its source collection or target.Funds is
 * null, then walks only the liquidity funds and looks up the first source record with the same
 * FundID. Funds without a record are skipped. The methods write separate fund properties and share
 * only target.FirmInfo.IsLargeLiquidityFundAdvisor, which the three Item B methods set to true and
 * never reset, so their relative order does not change the result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Quavivex.ReportDataModels.FormPF;

namespace Quavivex.Services.ReportDataModelTranslationServices {
    public partial class FormPFXMLDataTranslationService {
        /// <summary>
        /// Handles Section 3, Item A
        /// </summary>
        private static void PopulateSection3ItemALiquidityOperationalInfos(
            PFXMLFiling source, FormPFFiling target) {
            // A missing collection on either side means there is nothing to map; no fund is
            // created here, only funds already present on the target are filled in.
            if ((source.PFSection3ItemALiquidityOperationalInfos == null) || (target.Funds == null))
                return;

            // The type filter keeps the explicit LiquidityFund loop variable from failing its cast
            // on other fund types held in target.Funds.
            foreach (LiquidityFund liquidityFund in target.Funds.Where(f => f is LiquidityFund)) {
                // Matching is by FundID only; if the XML holds several records for one fund, only
                // the first is used and the rest are ignored.
                PFSection3ItemALiquidityOperationalInfoType qd
                    = source.PFSection3ItemALiquidityOperationalInfos
                        .FirstOrDefault(x => x.FundID == liquidityFund.FundID);
                if (qd == null)
                    continue;

                // The first three flags are copied directly, while the four Rule 2a-7 conditions
                // below go through their Specified flags, so a condition whose Specified flag is
                // false becomes null on the fund rather than false.
                liquidityFund.IsAmortizedCostMethodUsed = qd.UseAmortizedCostMethod;
                liquidityFund.IsPennyRoundingMethodUsed = qd.UsePennyRoundingMethod;
                liquidityFund.DoesFundComplyWithRule2a7RiskCondition = qd.ComplyRule2a7RiskCondition;
                liquidityFund.DoesFundComplyWithRule2a7DiversificationCondition
                    = qd.ComplyRule2a7DiversificationConditionSpecified
                        ? (bool?)qd.ComplyRule2a7DiversificationCondition : null;
                liquidityFund.DoesFundComplyWithComplyRule2a7CreditQualityCondition
                    = qd.ComplyRule2a7CreditQualityConditionSpecified
                        ? (bool?)qd.ComplyRule2a7CreditQualityCondition : null;
                liquidityFund.DoesFundComplyWithComplyRule2a7LiquidityCondition
                    = qd.ComplyRule2a7LiquidityConditionSpecified
                        ? (bool?)qd.ComplyRule2a7LiquidityCondition : null;
                liquidityFund.DoesFundComplyWithComplyRule2a7MaturityCondition
                    = qd.ComplyRule2a7MaturityConditionSpecified
                        ? (bool?)qd.ComplyRule2a7MaturityCondition : null;
            }
        }

        /// <summary>
        /// Handles Section 3, Item B
        /// </summary>
        private static void PopulateSection3ItemBLiquidityFundsAssets(PFXMLFiling source, FormPFFiling target) {
            // Same early exit as the other methods: without source assets or target funds nothing
            // is touched.
            if ((source.PFSection3ItemBLiquidityFundsAssets == null) || (target.Funds == null))
                return;

            // Packs three monthly amounts into a MonthlyValue keyed 0, 1, 2 for months one to
            // three. When all three are zero it returns null: (0, 0, 0) gives null, while (0, 5,
            // 0) keeps all three entries including the zeros, so an all-zero report cannot be told
            // apart from no data.
            Func<long, long, long, MonthlyValue<long>> to3MonthsLongValues
                = (month1, month2, month3) => {
                      var values = new MonthlyValue<long> {
                          MonthlyValues = new Dictionary<int, long> {
                                                                        {0, month1},
                                                                        {1, month2},
                                                                        {2, month3}}
                      };
                      return values.MonthlyValues.Values.Any(x => x != 0) ? values : null;
                  };

            // Decimal counterpart of the helper above with the same all-zero rule; for example NAV
            // per share of 1.00, 1.00, 0 is kept, and 0, 0, 0 becomes null.
            Func<decimal, decimal, decimal, MonthlyValue<decimal>> to3MonthsDecimalValues
                = (month1, month2, month3) => {
                      var values = new MonthlyValue<decimal> {
                          MonthlyValues = new Dictionary<int, decimal> {
                                                                           {0, month1},
                                                                           {1, month2},
                                                                           {2, month3}}
                      };
                      return values.MonthlyValues.Values.Any(x => x != 0) ? values : null;
                  };

            foreach (
                var liquidityFund in target.Funds.Where(f => f is LiquidityFund).Cast<LiquidityFund>()) {
                // The flag is set before the FundID lookup, so any liquidity fund marks the firm
                // even when it has no matching record, provided the source collection itself is
                // non-null.
                target.FirmInfo.IsLargeLiquidityFundAdvisor = true;
                PFSection3ItemBLiquidityAssetsType item = source.PFSection3ItemBLiquidityFundsAssets
                    .FirstOrDefault(x => x.FundID == liquidityFund.FundID);
                if (item == null)
                    continue;

                // Each metric is assigned outright, so a fund whose three months are all zero ends
                // up with null here, replacing whatever value it held before.
                liquidityFund.NAV = to3MonthsLongValues(
                    item.NAVMonth1Amount, item.NAVMonth2Amount, item.NAVMonth3Amount);
                liquidityFund.NAVPerShare = to3MonthsDecimalValues(
                    item.NAVPerShareMonth1Amount, item.NAVPerShareMonth2Amount, item.NAVPerShareMonth3Amount);
                liquidityFund.NAVPerShareExcludingCapitalSupport = to3MonthsDecimalValues(
                    item.NAVPerShareMarketBasedMonth1Amount, item.NAVPerShareMarketBasedMonth2Amount,
                    item.NAVPerShareMarketBasedMonth3Amount);
                liquidityFund.WAM = to3MonthsDecimalValues(
                    item.WAMMonth1Amount, item.WAMMonth2Amount, item.WAMMonth3Amount);
                liquidityFund.WAL = to3MonthsDecimalValues(
                    item.WALMonth1Amount, item.WALMonth2Amount, item.WALMonth3Amount);
                liquidityFund.SevenDaysGrossYield = to3MonthsDecimalValues(
                    item.SevenDayGrossYieldMonth1Amount, item.SevenDayGrossYieldMonth2Amount,
                    item.SevenDayGrossYieldMonth3Amount);
                liquidityFund.DailyLiquidAssetsDollarValue = to3MonthsLongValues(
                    item.AssetsDailyLiquidMonth1Amount, item.AssetsDailyLiquidMonth2Amount, item.AssetsDailyLiquidMonth3Amount);
                liquidityFund.WeeklyLiquidAssetsDollarValue = to3MonthsLongValues(
                    item.AssetsWeeklyLiquidMonth1Amount, item.AssetsWeeklyLiquidMonth2Amount,
                    item.AssetsWeeklyLiquidMonth3Amount);
                // The capital market asset value is filled from the source amounts for assets
                // maturing beyond 397 days.
                liquidityFund.CapitalMarketAssetsDollarValue = to3MonthsLongValues(
                    item.AssetsMaturityGreater397DaysMonth1Amount, item.AssetsMaturityGreater397DaysMonth2Amount,
                    item.AssetsMaturityGreater397DaysMonth3Amount);
            }
        }

        /// <summary>
        /// Handles Section 3, Item B, Q56: LIQUIDITY EXPOSURES FOR LIQUIDITY FUND
        /// </summary>
        private static void PopulateSection3ItemBQ56LiquidityExposures(PFXMLFiling source, FormPFFiling target) {
            // Exits without changes when the Q56 exposures or the target funds are absent.
            if ((source.PFSection3ItemBQ56LiquidityExposures == null) || (target.Funds == null))
                return;

            foreach (var liquidityFund in target.Funds.Where(f => f is LiquidityFund).Cast<LiquidityFund>()) {
                // As in Item B, any liquidity fund marks the firm, whether or not a Q56 record
                // matches it.
                target.FirmInfo.IsLargeLiquidityFundAdvisor = true;
                PFSection3ItemBQ56LiquidityExposureType item = source.PFSection3ItemBQ56LiquidityExposures
                    .FirstOrDefault(x => x.FundID == liquidityFund.FundID);
                if (item == null)
                    continue;

                var exposures = new List<ProductExposuresByMaturities>();
                // Parses the wrapper's string Value with NumberStyles.Number and the invariant
                // culture, so "1,234.5" becomes 1234.5 on any machine locale. A null wrapper, null
                // text or non-numeric text yields null instead of throwing, which lets empty
                // buckets drop out below.
                Func<PositiveDecimalNAExRestricted15p0Type, decimal?> safeGetDecimal =
                    exposureValue => {
                        decimal decResult;
                        bool result = decimal.TryParse(exposureValue == null ? null : exposureValue.Value, NumberStyles.Number, CultureInfo.InvariantCulture,
                                                       out decResult);
                        return result ? (decimal?)decResult : null;
                    };

                foreach (PFSection3ItemBQ56LiquidityExposureItemType q56Item in item.LiquidityExposures) {
                    int intResult;
                    LiquidityExposureProductType productType = null;
                    // The product code enum is turned into a string by Utility.GetEnumAttribute,
                    // and that string must parse as an integer. The integer is then matched
                    // against FormPFId of the known product types; a code that fails either step
                    // leaves productType null and the whole row is skipped.
                    if (Int32.TryParse(Utility.GetEnumAttribute(q56Item.LiquidityExposureProductCode), out intResult)) {
                        productType = LiquidityExposureProductType.FormPFAllLiquidityExposureProductTypes
                            .FirstOrDefault(x => x.FormPFId == intResult);
                    }

                    if (productType == null)
                        continue;

                    // One entry per maturity bucket, each holding the parsed value or null for
                    // that bucket's XML element.
                    var periodValues = new Dictionary<LiquidityPeriodThreshold, decimal?> {
                     {LiquidityPeriodThreshold.Period1DayOrLess, safeGetDecimal(q56Item.LiquidityExposureInDays0To1)},
                     {LiquidityPeriodThreshold.Period2To7Days, safeGetDecimal(q56Item.LiquidityExposureInDays2To7)},
                     {LiquidityPeriodThreshold.Period8To30Days, safeGetDecimal(q56Item.LiquidityExposureInDays8To30)},
                     {LiquidityPeriodThreshold.Period31To397Days, safeGetDecimal(q56Item.LiquidityExposureInDays31To397)},
                     {
                         LiquidityPeriodThreshold.PeriodMoreThan397Days,
                         safeGetDecimal(q56Item.LiquidityExposureInDays397Plus)
                     }};

                    // Only buckets that parsed become rows. A product with values in the 2 to 7
                    // and 8 to 30 day buckets adds two ProductExposuresByMaturities entries
                    // sharing the same productType, and rows from all products accumulate in
                    // source order.
                    exposures.AddRange(
                        periodValues.Where(x => x.Value.HasValue)
                            .Select(x => new ProductExposuresByMaturities {
                                       LiquidityExposureProductType = productType,
                                       Period = x.Key,
                                       Value = x.Value.Value
                                   }));
                }

                // When no row survives, the fund's existing ProductExposuresByMaturities is left
                // as it was rather than replaced by an empty array.
                if (exposures.Any())
                    liquidityFund.ProductExposuresByMaturities = exposures.ToArray();
            }
        }

        /// <summary>
        /// Handles Section 3, Item B, Q57: Positions of Liquidity Fund
        /// </summary>
        private static void PopulateSection3ItemBLiquidityFundsPositions(PFXMLFiling source,
                                                                         FormPFFiling target) {
            // Exits without changes when the Q57 positions or the target funds are absent.
            if ((source.PFSection3ItemBLiquidityFundsPositions == null) || (target.Funds == null))
                return;

            // Finds the asset class whose FormPFId equals the string form of AssetClassCD, then
            // copies the position's AssetClassOther text onto the object found. An unmatched code
            // returns null, but the position is still kept below with a null AssetClass and its
            // NAVRatio.
            Func<PFSection3ItemBQ57LqdtyFundPositionItemType, AssetClass> getAssetClass =
                position => {
                    AssetClass assetClass = AssetClass.FormPFFundExposureAssetClasses
                        .FirstOrDefault(x => x.FormPFId == position.AssetClassCD.ToString());
                    if (assetClass == null)
                        return null;

                    assetClass.AssetClassOther = position.AssetClassOther;
                    return assetClass;
                };

            foreach (
                var liquidityFund in target.Funds.Where(f => f is LiquidityFund).Cast<LiquidityFund>()) {
                // The firm is marked for each liquidity fund before the lookup, as in the other
                // Item B methods.
                target.FirmInfo.IsLargeLiquidityFundAdvisor = true;
                PFSection3ItemBLqdtyFundPositionsType item
                    = source.PFSection3ItemBLiquidityFundsPositions
                        .FirstOrDefault(x => x.FundID == liquidityFund.FundID);
                if (item == null)
                    continue;

                // Each month maps its positions one to one and in source order: a null month list
                // stays null, and an empty list gives an empty array.
                liquidityFund.LargestPositionExposuresFirstMonth = item.LiquidityFundPositionsMonthOne == null
                                                                    ? null :
                                                                        item.LiquidityFundPositionsMonthOne.Select(
                                                                            p => new PositionExposure {
                                                                                     AssetClass =
                                                                                         getAssetClass(p),
                                                                                     NAVRatio = p.NAVPercent
                                                                                 }).
                                                                            ToArray();

                // Same mapping for the second month's positions, independent of whether the first
                // month was present.
                liquidityFund.LargestPositionExposuresSecondMonth = item.LiquidityFundPositionsMonthTwo == null
                                                                    ? null :
                                                                        item.LiquidityFundPositionsMonthTwo.Select(
                                                                            p => new PositionExposure {
                                                                                     AssetClass =
                                                                                         getAssetClass(p),
                                                                                     NAVRatio = p.NAVPercent
                                                                                 }).
                                                                            ToArray();

                // Third month follows the same rule, so each month can be null on its own without
                // affecting the other two.
                liquidityFund.LargestPositionExposuresThirdMonth = item.LiquidityFundPositionsMonthThree == null
                                                                   ? null :
                                                                       item.LiquidityFundPositionsMonthThree.Select(
                                                                           p => new PositionExposure {
                                                                                    AssetClass =
                                                                                        getAssetClass(p),
                                                                                    NAVRatio = p.NAVPercent
                                                                                }).
                                                                           ToArray();
            }
        }
    }
}
