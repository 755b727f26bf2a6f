/*
 * Translates parts of a FormPFFiling data model into the PF report types for Section 2b: Item C
 * market factor effects and Item D hedge fund financing borrowings. Seven helpers share one
 * pattern. Each picks the first non-null ChangesInMarketFactor whose MarketMoveMeasure equals the
 * requested measure, turns its long and short effect percentages into a typed effect record tagged
 * with the supplied change code, and returns null when nothing matches.
 * PopulateSection2BItemDHedgeFundFinancingBorrowings walks the filing's hedge funds and converts
 * every financing series through the overloaded GetFinanceBorrowingMonthlyValue helpers. It then
 * writes the finished array onto the target filing. All methods are static and keep no shared
 * state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Quavivex.ReportDataModels.FormPF;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public partial class FormPFReportDataModelTranslationService
    {
        /// <summary>
        /// Builds the risk-free interest rate effect for one market move. changesInMarketFactor
        /// must not be null, since FirstOrDefault throws on a null source, but null elements inside
        /// it are skipped. The comparison calls Equals on marketMoveMeasure, so that argument must
        /// be non-null whenever the array holds a non-null entry. chanceCode is copied to the
        /// result unchanged and takes no part in the lookup.
        /// </summary>
        private static PFSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorEffectType GetMarketFactorEffectRiskFreeInterestRates(ChangesInMarketFactor[] changesInMarketFactor, MarketMoveMeasure marketMoveMeasure, HedgeFundRiskFreeInterestRatesMarketFactorChangeCodeType chanceCode)
        {
            // Only the first matching entry counts. A later entry with an equal MarketMoveMeasure
            // is ignored, so duplicates in the input never produce a second record.
            var marketFactorChange = changesInMarketFactor.FirstOrDefault(change => change != null && marketMoveMeasure.Equals(change.MarketMoveMeasure));
            if (marketFactorChange != null)
            {
                // Each percentage is copied with a paired Specified flag. A missing value becomes
                // 0 with its flag false, so a reported 0, whose flag is true, stays
                // distinguishable from an absent one. If the stored value has a fraction, the
                // explicit long cast drops it toward zero: -2.7 is stored as -2 and 3.9 as 3. The
                // change code flag is always true because a code is always supplied.
                return new PFSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorEffectType
                {
                    MarketFactorEffectChangeCD = chanceCode,
                    MarketFactorEffectChangeCDSpecified = true,
                    MarketFactorLongEffectPct = marketFactorChange.EffectOnLongComponentOfPortfolioPercentNAV.HasValue ? (long)marketFactorChange.EffectOnLongComponentOfPortfolioPercentNAV : 0,
                    MarketFactorLongEffectPctSpecified = marketFactorChange.EffectOnLongComponentOfPortfolioPercentNAV.HasValue,
                    MarketFactorShortEffectPct = marketFactorChange.EffectOnShortComponentOfPortfolioPercentNAV.HasValue ? (long)marketFactorChange.EffectOnShortComponentOfPortfolioPercentNAV : 0,
                    MarketFactorShortEffectPctSpecified = marketFactorChange.EffectOnShortComponentOfPortfolioPercentNAV.HasValue,
                };
            }
            // When there is no entry for this measure, the method returns null rather than an
            // empty record, so callers must handle a missing factor effect.
            return null;
        }

        /// <summary>
        /// Credit spread variant of GetMarketFactorEffectRiskFreeInterestRates. It uses the same
        /// lookup, the same null rules and the same copying of the two percentages with their
        /// Specified flags. Only the result type and the change code type differ.
        /// </summary>
        private static PFSection2bItemCHedgeFundCreditSpreadsMarketFactorEffectType GetMarketFactorEffectCreditSpreads(ChangesInMarketFactor[] changesInMarketFactor, MarketMoveMeasure marketMoveMeasure, HedgeFundCreditSpreadsMarketFactorChangeCodeType chanceCode)
        {
            // Matching again takes the first non-null entry whose MarketMoveMeasure equals
            // marketMoveMeasure. A null marketMoveMeasure throws here as soon as a non-null entry
            // is reached.
            var marketFactorChange = changesInMarketFactor.FirstOrDefault(change => change != null && marketMoveMeasure.Equals(change.MarketMoveMeasure));
            if (marketFactorChange != null)
            {
                // Long and short effects map as in the risk-free rate case. A null effect gives 0
                // with Specified false, and a present one is cast to long, losing any fractional
                // part.
                return new PFSection2bItemCHedgeFundCreditSpreadsMarketFactorEffectType
                {
                    MarketFactorEffectChangeCD = chanceCode,
                    MarketFactorEffectChangeCDSpecified = true,
                    MarketFactorLongEffectPct = marketFactorChange.EffectOnLongComponentOfPortfolioPercentNAV.HasValue ? (long)marketFactorChange.EffectOnLongComponentOfPortfolioPercentNAV : 0,
                    MarketFactorLongEffectPctSpecified = marketFactorChange.EffectOnLongComponentOfPortfolioPercentNAV.HasValue,
                    MarketFactorShortEffectPct = marketFactorChange.EffectOnShortComponentOfPortfolioPercentNAV.HasValue ? (long)marketFactorChange.EffectOnShortComponentOfPortfolioPercentNAV : 0,
                    MarketFactorShortEffectPctSpecified = marketFactorChange.EffectOnShortComponentOfPortfolioPercentNAV.HasValue,
                };
            }
            // Returns null when the array has no entry for this measure, including when the array
            // is empty.
            return null;
        }

        /// <summary>
        /// Currency rate variant of the same lookup and mapping. The result carries a
        /// HedgeFundCurrencyRatesMarketFactorChangeCodeType code instead.
        /// </summary>
        private static PFSection2bItemCHedgeFundCurrencyRatesMarketFactorEffectType GetMarketFactorEffectCurrencyRates(ChangesInMarketFactor[] changesInMarketFactor, MarketMoveMeasure marketMoveMeasure, HedgeFundCurrencyRatesMarketFactorChangeCodeType chanceCode)
        {
            var marketFactorChange = changesInMarketFactor.FirstOrDefault(change => change != null && marketMoveMeasure.Equals(change.MarketMoveMeasure));
            if (marketFactorChange != null)
            {
                // A match does not require the effect values to be set. An entry with both effects
                // null still yields a record with both percentages 0 and both Specified flags
                // false, and only the change code is marked present.
                return new PFSection2bItemCHedgeFundCurrencyRatesMarketFactorEffectType
                {
                    MarketFactorEffectChangeCD = chanceCode,
                    MarketFactorEffectChangeCDSpecified = true,
                    MarketFactorLongEffectPct = marketFactorChange.EffectOnLongComponentOfPortfolioPercentNAV.HasValue ? (long)marketFactorChange.EffectOnLongComponentOfPortfolioPercentNAV : 0,
                    MarketFactorLongEffectPctSpecified = marketFactorChange.EffectOnLongComponentOfPortfolioPercentNAV.HasValue,
                    MarketFactorShortEffectPct = marketFactorChange.EffectOnShortComponentOfPortfolioPercentNAV.HasValue ? (long)marketFactorChange.EffectOnShortComponentOfPortfolioPercentNAV : 0,
                    MarketFactorShortEffectPctSpecified = marketFactorChange.EffectOnShortComponentOfPortfolioPercentNAV.HasValue,
                };
            }
            return null;
        }

        /// <summary>
        /// Commodity price variant of the same lookup and mapping.
        /// </summary>
        private static PFSection2bItemCHedgeFundCommodityPricesMarketFactorEffectType GetMarketFactorEffectCommodityPrices(ChangesInMarketFactor[] changesInMarketFactor, MarketMoveMeasure marketMoveMeasure, HedgeFundCommodityPricesMarketFactorChangeCodeType chanceCode)
        {
            // Example: take entries [null, {measure A, long 1.5, short null}, {measure A, long 4}]
            // and marketMoveMeasure A. The leading null is skipped and the second entry wins, so
            // the record holds long 1 (specified) and short 0 (not specified). The third entry is
            // never read.
            var marketFactorChange = changesInMarketFactor.FirstOrDefault(change => change != null && marketMoveMeasure.Equals(change.MarketMoveMeasure));
            if (marketFactorChange != null)
            {
                return new PFSection2bItemCHedgeFundCommodityPricesMarketFactorEffectType
                {
                    MarketFactorEffectChangeCD = chanceCode,
                    MarketFactorEffectChangeCDSpecified = true,
                    MarketFactorLongEffectPct = marketFactorChange.EffectOnLongComponentOfPortfolioPercentNAV.HasValue ? (long)marketFactorChange.EffectOnLongComponentOfPortfolioPercentNAV : 0,
                    MarketFactorLongEffectPctSpecified = marketFactorChange.EffectOnLongComponentOfPortfolioPercentNAV.HasValue,
                    MarketFactorShortEffectPct = marketFactorChange.EffectOnShortComponentOfPortfolioPercentNAV.HasValue ? (long)marketFactorChange.EffectOnShortComponentOfPortfolioPercentNAV : 0,
                    MarketFactorShortEffectPctSpecified = marketFactorChange.EffectOnShortComponentOfPortfolioPercentNAV.HasValue,
                };
            }
            return null;
        }

        /// <summary>
        /// Option implied volatility variant of the same pattern, returning the implied
        /// volatilities effect type with its own change code type.
        /// </summary>
        private static PFSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorEffectType GetMarketFactorEffectOptionsImpliedVolatility(ChangesInMarketFactor[] changesInMarketFactor, MarketMoveMeasure marketMoveMeasure, HedgeFundOptionImpliedVolatilitiesMarketFactorChangeCodeType chanceCode)
        {
            var marketFactorChange = changesInMarketFactor.FirstOrDefault(change => change != null && marketMoveMeasure.Equals(change.MarketMoveMeasure));
            if (marketFactorChange != null)
            {
                return new PFSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorEffectType
                {
                    MarketFactorEffectChangeCD = chanceCode,
                    MarketFactorEffectChangeCDSpecified = true,
                    MarketFactorLongEffectPct = marketFactorChange.EffectOnLongComponentOfPortfolioPercentNAV.HasValue ? (long)marketFactorChange.EffectOnLongComponentOfPortfolioPercentNAV : 0,
                    MarketFactorLongEffectPctSpecified = marketFactorChange.EffectOnLongComponentOfPortfolioPercentNAV.HasValue,
                    MarketFactorShortEffectPct = marketFactorChange.EffectOnShortComponentOfPortfolioPercentNAV.HasValue ? (long)marketFactorChange.EffectOnShortComponentOfPortfolioPercentNAV : 0,
                    MarketFactorShortEffectPctSpecified = marketFactorChange.EffectOnShortComponentOfPortfolioPercentNAV.HasValue,
                };
            }
            // As in the other helpers, no matching entry gives null.
            return null;
        }

        /// <summary>
        /// Default rate variant built on the ABS result and code types, with the same first-match
        /// lookup and percentage mapping.
        /// </summary>
        private static PFSection2bItemCHedgeFundDefaultRatesABSMarketFactorEffectType GetMarketFactorEffectDefaultRatesABS(ChangesInMarketFactor[] changesInMarketFactor, MarketMoveMeasure marketMoveMeasure,HedgeFundDefaultRatesABSMarketFactorChangeCodeType chanceCode)
        {
            var marketFactorChange = changesInMarketFactor.FirstOrDefault(change => change != null && marketMoveMeasure.Equals(change.MarketMoveMeasure));
            if (marketFactorChange != null)
            {
                return new PFSection2bItemCHedgeFundDefaultRatesABSMarketFactorEffectType
                {
                    MarketFactorEffectChangeCD = chanceCode,
                    MarketFactorEffectChangeCDSpecified = true,
                    MarketFactorLongEffectPct = marketFactorChange.EffectOnLongComponentOfPortfolioPercentNAV.HasValue ? (long)marketFactorChange.EffectOnLongComponentOfPortfolioPercentNAV : 0,
                    MarketFactorLongEffectPctSpecified = marketFactorChange.EffectOnLongComponentOfPortfolioPercentNAV.HasValue,
                    MarketFactorShortEffectPct = marketFactorChange.EffectOnShortComponentOfPortfolioPercentNAV.HasValue ? (long)marketFactorChange.EffectOnShortComponentOfPortfolioPercentNAV : 0,
                    MarketFactorShortEffectPctSpecified = marketFactorChange.EffectOnShortComponentOfPortfolioPercentNAV.HasValue,
                };
            }
            return null;
        }

        /// <summary>
        /// Default rate variant built on the CDS result and code types. The lookup, the Specified
        /// flags and the truncating long casts match the other six helpers.
        /// </summary>
        private static PFSection2bItemCHedgeFundDefaultRatesCDSMarketFactorEffectType GetMarketFactorEffectDefaultRatesBondsCDS(ChangesInMarketFactor[] changesInMarketFactor, MarketMoveMeasure marketMoveMeasure, HedgeFundDefaultRatesCDSMarketFactorChangeCodeType chanceCode)
        {
            var marketFactorChange = changesInMarketFactor.FirstOrDefault(change => change != null && marketMoveMeasure.Equals(change.MarketMoveMeasure));
            if (marketFactorChange != null)
            {
                return new PFSection2bItemCHedgeFundDefaultRatesCDSMarketFactorEffectType
                {
                    MarketFactorEffectChangeCD = chanceCode,
                    MarketFactorEffectChangeCDSpecified = true,
                    MarketFactorLongEffectPct = marketFactorChange.EffectOnLongComponentOfPortfolioPercentNAV.HasValue ? (long)marketFactorChange.EffectOnLongComponentOfPortfolioPercentNAV : 0,
                    MarketFactorLongEffectPctSpecified = marketFactorChange.EffectOnLongComponentOfPortfolioPercentNAV.HasValue,
                    MarketFactorShortEffectPct = marketFactorChange.EffectOnShortComponentOfPortfolioPercentNAV.HasValue ? (long)marketFactorChange.EffectOnShortComponentOfPortfolioPercentNAV : 0,
                    MarketFactorShortEffectPctSpecified = marketFactorChange.EffectOnShortComponentOfPortfolioPercentNAV.HasValue,
                };
            }
            return null;
        }

        /// <summary>
        /// Fills Item D on targetFormPFFiling with one borrowing record for each hedge fund that
        /// has financing data. formPFFiling.Funds must not be null, because Where throws on a null
        /// source. Any earlier value of PFSection2bItemDHedgeFundFinancingBorrowings is replaced,
        /// not merged.
        /// </summary>
        private static void PopulateSection2BItemDHedgeFundFinancingBorrowings(PFXMLFiling targetFormPFFiling, FormPFFiling formPFFiling)
        {
            // A list is used because the number of qualifying funds is not known up front. It is
            // turned into an array once the loop ends.
            var financingBorrowings = new List<PFSection2bItemDHedgeFundFinancingBorrowingType>();
            // The filter keeps only HedgeFund instances with non-null HedgeFundFinancing, so the
            // loop body can read HedgeFundFinancing without a null check. The cast in the foreach
            // cannot fail because of the type test. Other fund types and hedge funds without
            // financing produce no record, and records come out in the order of Funds.
            foreach (HedgeFund hedgeFund in formPFFiling.Funds.Where(fund => fund is HedgeFund && ((HedgeFund)fund).HedgeFundFinancing != null))
            {
                // Each property goes through the GetFinanceBorrowingMonthlyValue overload picked
                // at compile time by the element type of its source MonthlyValue (ulong?, long? or
                // byte?). That overload decides whether the property becomes an Item15p, Item16p
                // or Item3p record. A null source series stays null in the output rather than
                // becoming three zeros. Changing a source property's element type silently
                // switches the overload and the output type, and it only compiles if the target
                // property accepts that type.
                var financingBorrowing = new PFSection2bItemDHedgeFundFinancingBorrowingType
                                               {
                                                   FundID = hedgeFund.FundID,
                                                   UnsecuredBorrowingAmount =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.UnsecuredBorrowingAmount),
                                                   UnsecuredBorrowingUSFinancialInstitutionPercent =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.UnsecuredBorrowingUSFinancialInstitutionPercent),
                                                   UnsecuredBorrowingNonUSFinancialInstitutionPercent =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.UnsecuredBorrowingNonUSFinancialInstitutionPercent),
                                                   UnsecuredBorrowingOtherUSCreditorsPercent =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.UnsecuredBorrowingOtherUSCreditorsPercent),
                                                   UnsecuredBorrowingOtherNonUSCreditorsPercent =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.UnsecuredBorrowingOtherNonUSCreditorsPercent),
                                                   SecuredBorrowingPrimeBrokerageAmount =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.SecuredBorrowingPrimeBrokerageAmount),
                                                   SecuredBorrowingPrimeBrokerageCashCollateralAmount =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.SecuredBorrowingPrimeBrokerageCashCollateralAmount),
                                                   SecuredBorrowingPrimeBrokerageSecuritiesCollateralAmount =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.SecuredBorrowingPrimeBrokerageSecuritiesCollateralAmount),
                                                   SecuredBorrowingPrimeBrokerageOtherCollateralAmount =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.SecuredBorrowingPrimeBrokerageOtherCollateralAmount),
                                                   SecuredBorrowingPrimeBrokerageUSFinancialInstitutionPercent =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.SecuredBorrowingPrimeBrokerageUSFinancialInstitutionPercent),
                                                   SecuredBorrowingPrimeBrokerageNonUSFinancialInstitutionPercent =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.SecuredBorrowingPrimeBrokerageNonUSFinancialInstitutionPercent),
                                                   SecuredBorrowingPrimeBrokerageOtherUSCreditorsPercent =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.SecuredBorrowingPrimeBrokerageOtherUSCreditorsPercent),
                                                   SecuredBorrowingPrimeBrokerageOtherNonUSCreditorsPercent =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.SecuredBorrowingPrimeBrokerageOtherNonUSCreditorsPercent),
                                                   SecuredBorrowingReverseRepoAmount =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.SecuredBorrowingReverseRepoAmount),
                                                   SecuredBorrowingReverseRepoCashCollateralAmount =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.SecuredBorrowingReverseRepoCashCollateralAmount),
                                                   SecuredBorrowingReverseRepoSecuritiesCollateralAmount =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.SecuredBorrowingReverseRepoSecuritiesCollateralAmount),
                                                   SecuredBorrowingReverseRepoOtherCollateralAmount =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.SecuredBorrowingReverseRepoOtherCollateralAmount),
                                                   SecuredBorrowingReverseRepoUSFinancialInstitutionPercent =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.SecuredBorrowingReverseRepoUSFinancialInstitutionPercent),
                                                   SecuredBorrowingReverseRepoNonUSFinancialInstitutionPercent =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.SecuredBorrowingReverseRepoNonUSFinancialInstitutionPercent),
                                                   SecuredBorrowingReverseRepoOtherUSCreditorsPercent =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.SecuredBorrowingReverseRepoOtherUSCreditorsPercent),
                                                   SecuredBorrowingReverseRepoOtherNonUSCreditorsPercent =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.SecuredBorrowingReverseRepoOtherNonUSCreditorsPercent),
                                                   SecuredBorrowingOtherAmount =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.SecuredBorrowingOtherAmount),
                                                   SecuredBorrowingOtherCashCollateralAmount =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.SecuredBorrowingOtherCashCollateralAmount),
                                                   SecuredBorrowingOtherSecuritiesCollateralAmount =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.SecuredBorrowingOtherSecuritiesCollateralAmount),
                                                   SecuredBorrowingOtherOtherCollateralAmount =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.SecuredBorrowingOtherOtherCollateralAmount),
                                                   SecuredBorrowingOtherUSFinancialInstitutionPercent =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.SecuredBorrowingOtherUSFinancialInstitutionPercent),
                                                   SecuredBorrowingOtherNonUSFinancialInstitutionPercent =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.SecuredBorrowingOtherNonUSFinancialInstitutionPercent),
                                                   SecuredBorrowingOtherOtherUSCreditorsPercent =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.SecuredBorrowingOtherOtherUSCreditorsPercent),
                                                   SecuredBorrowingOtherOtherNonUSCreditorsPercent =
                                                       GetFinanceBorrowingMonthlyValue(hedgeFund.HedgeFundFinancing.SecuredBorrowingOtherOtherNonUSCreditorsPercent),
                                               };

                // The record is added even when every series on the fund is null, so each
                // qualifying fund still yields a record carrying its FundID.
                financingBorrowings.Add(financingBorrowing);
            }
            // With no qualifying funds this assigns an empty array, not null.
            targetFormPFFiling.PFSection2bItemDHedgeFundFinancingBorrowings = financingBorrowings.ToArray();

        }

        /// <summary>
        /// Maps a three-month series of ulong? values to an Item15p record. It reads indices 0, 1
        /// and 2 only, in that order, as Month1 to Month3.
        /// </summary>
        private static FinanceBorrowingItem15pType GetFinanceBorrowingMonthlyValue(MonthlyValue<ulong?> monthlyValue)
        {
            // A missing series returns null, which keeps the target field absent instead of
            // reporting zeros.
            if (monthlyValue == null) return null;

            // A null month becomes 0, so a gap and a reported zero look the same in the result.
            // For example, [5, null, 7] gives Month1 5, Month2 0 and Month3 7.
            return new FinanceBorrowingItem15pType
            {
                Month1 = monthlyValue[0] ?? 0,
                Month2 = monthlyValue[1] ?? 0,
                Month3 = monthlyValue[2] ?? 0,
            };
        }

        /// <summary>
        /// Same mapping for signed long? series, producing an Item16p record. Negative months pass
        /// through unchanged.
        /// </summary>
        private static FinanceBorrowingItem16pType GetFinanceBorrowingMonthlyValue(MonthlyValue<long?> monthlyValue)
        {
            // As with the other overloads, a null series maps to null rather than to a record of
            // zeros.
            if (monthlyValue == null) return null;

            // Null months again default to 0. For example, [-3, null, null] gives -3, 0 and 0.
            return new FinanceBorrowingItem16pType
            {
                Month1 = monthlyValue[0] ?? 0,
                Month2 = monthlyValue[1] ?? 0,
                Month3 = monthlyValue[2] ?? 0,
            };
        }

        /// <summary>
        /// Same mapping for byte? series, producing an Item3p record, so each month holds a value
        /// from 0 to 255.
        /// </summary>
        private static FinanceBorrowingItem3pType GetFinanceBorrowingMonthlyValue(MonthlyValue<byte?> monthlyValue)
        {
            // A null series gives null, so the matching output property is left unset.
            if (monthlyValue == null) return null;

            // For example, [null, 100, 255] gives Month1 0, Month2 100 and Month3 255.
            return new FinanceBorrowingItem3pType
            {
                Month1 = monthlyValue[0] ?? 0,
                Month2 = monthlyValue[1] ?? 0,
                Month3 = monthlyValue[2] ?? 0,
            };
        }
    }
}
