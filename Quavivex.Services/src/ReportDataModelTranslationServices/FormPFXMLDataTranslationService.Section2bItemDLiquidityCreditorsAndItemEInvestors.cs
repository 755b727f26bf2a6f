/*
 * Copies Form PF section 2b item D and item E data from the parsed XML filing onto the hedge funds
 * of the domain filing. Each of the three methods returns early if its source section or
 * target.Funds is null. Otherwise it visits only the HedgeFund entries, takes the source record
 * whose FundID matches, marks the fund qualifying and copies the values. Empty input (zeros,
 * unparsable strings, unspecified or NA answers) becomes null, so a group with nothing in it stays
 * unset. HedgeFundFinancing and InvestorRedemptionsAndLiquidityProfile are created only when
 * absent, and the methods set different properties on the shared financing object, so either call
 * order keeps both results.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using Quavivex.ReportDataModels.FormPF;
using dm = Quavivex.DataModel;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public partial class FormPFXMLDataTranslationService
    {
        #region regions
        #region Private Methods

        /// <summary>
        /// Fills the derivatives and financing-liquidity fields of each matched hedge fund. A fund
        /// with no matching record is left untouched, including its IsQualifying flag.
        /// </summary>
        private static void PopulateSection2BItemDHedgeFundFinancingDerivativesLiquidityInfo(PFXMLFiling source, dm.FormPFFiling target)
        {
            // Either list being null makes the whole step a no-op rather than a null dereference
            // inside the loop.
            if (source.PFSection2bItemDHedgeFundFinancingDerivativesLiquidityInfo == null || target.Funds == null) return;

            // Funds of other types are skipped by the Where filter, so the cast in the foreach
            // never fails.
            foreach (dm.HedgeFund localHedgeFund in target.Funds.Where(f => f is dm.HedgeFund))
            {
                // Only the first record with a matching FundID is used; later duplicates are
                // ignored. Only a matched fund is flagged as qualifying.
                var i = source.PFSection2bItemDHedgeFundFinancingDerivativesLiquidityInfo.FirstOrDefault(x => x.FundID == localHedgeFund.FundID);
                if (i != null)
                {
                    // Set as soon as a record matches, even if every value in it is empty and no
                    // other field ends up assigned.
                    localHedgeFund.IsQualifying = true;
                    // Shared out target for every TryParse below. Each dictionary entry reads it
                    // right after its own parse, so reusing it across entries carries no value
                    // between months.
                    decimal tempDecimal;

                    #region Derivatives

                    #region DerivativesPositionsMonthValue
                    // Keys 0, 1 and 2 stand for months 1 to 3. A missing element or a string that
                    // fails to parse gives null for that month. With NumberStyles.Number and the
                    // invariant culture, "1,234.50" parses to 1234.50 and "-7" to -7, while
                    // "1.234,50" fails and gives null.
                    dm.MonthlyValue<decimal?> derivativesPositionsMonthlyValue = new dm.MonthlyValue<decimal?>
                    {
                        MonthlyValues = new Dictionary<int, decimal?>
                            {
                                {0, i.DerivativesPositionsMonth1Value != null ? (decimal.TryParse(i.DerivativesPositionsMonth1Value.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out tempDecimal) ? (decimal?)tempDecimal : null) : null},
                                {1, i.DerivativesPositionsMonth2Value != null ? (decimal.TryParse(i.DerivativesPositionsMonth2Value.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out tempDecimal) ? (decimal?)tempDecimal : null) : null},
                                {2, i.DerivativesPositionsMonth3Value != null ? (decimal.TryParse(i.DerivativesPositionsMonth3Value.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out tempDecimal) ? (decimal?)tempDecimal : null) : null}
                            }
                    };
                    // The property is assigned only if at least one month parsed. Three empty
                    // months leave whatever value the fund already had.
                    if (derivativesPositionsMonthlyValue.MonthlyValues.Values.Any(x => x.HasValue))
                    {
                        localHedgeFund.AggregateValueOfDerivativePositions = derivativesPositionsMonthlyValue;
                    }
                    #endregion
                    #region NetMarkToMarketMonthValue
                    // Parsed the same way as the derivatives positions: keys 0 to 2, and null for
                    // a missing or unparsable month.
                    dm.MonthlyValue<decimal?> netMarkToMarketMonthlyValue = new dm.MonthlyValue<decimal?>
                    {
                        MonthlyValues = new Dictionary<int, decimal?>
                            {
                                {0, i.NetMarkToMarketMonth1Value != null ? (decimal.TryParse(i.NetMarkToMarketMonth1Value.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out tempDecimal) ? (decimal?)tempDecimal : null) : null},
                                {1, i.NetMarkToMarketMonth2Value != null ? (decimal.TryParse(i.NetMarkToMarketMonth2Value.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out tempDecimal) ? (decimal?)tempDecimal : null) : null},
                                {2, i.NetMarkToMarketMonth3Value != null ? (decimal.TryParse(i.NetMarkToMarketMonth3Value.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out tempDecimal) ? (decimal?)tempDecimal : null) : null}
                            }
                    };
                    // Same all-empty rule as above: with no parsed month the property keeps its
                    // previous value.
                    if (netMarkToMarketMonthlyValue.MonthlyValues.Values.Any(x => x.HasValue))
                    {
                        localHedgeFund.AggregateNetMarkToMarketValueOfDerivativePositionsNotCCPCleared = netMarkToMarketMonthlyValue;
                    }
                    #endregion
                    #region NetValueOfCollateralPostedBy...
                    // Unlike the parsed values above, this property is always overwritten, with
                    // null when all three months are zero. If any month is non-zero, all three are
                    // kept, zeros included: months 0, 5 and 0 give {0:0, 1:5, 2:0}.
                    localHedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedInCash =
                        i.NetCashCollateralMonth1Value == 0 && i.NetCashCollateralMonth2Value == 0 && i.NetCashCollateralMonth3Value == 0 ? null : new dm.MonthlyValue<decimal?>()
                    {
                        MonthlyValues = new Dictionary<int, decimal?>
                            {
                                {0, i.NetCashCollateralMonth1Value},
                                {1, i.NetCashCollateralMonth2Value},
                                {2, i.NetCashCollateralMonth3Value}
                            }
                    };
                    // Same rule as the cash collateral: all three months zero gives null,
                    // otherwise the three months are copied as they are.
                    localHedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedSecurities =
                        i.NetSecuritiesCollateralMonth1Value == 0 && i.NetSecuritiesCollateralMonth2Value == 0 && i.NetSecuritiesCollateralMonth3Value == 0 ? null : new dm.MonthlyValue<decimal?>()
                        {
                            MonthlyValues = new Dictionary<int, decimal?>
                                {
                                    {0, i.NetSecuritiesCollateralMonth1Value},
                                    {1, i.NetSecuritiesCollateralMonth2Value},
                                    {2, i.NetSecuritiesCollateralMonth3Value}
                                }
                        };
                    // Same all-zero-to-null rule, applied to the other-collateral months.
                    localHedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedOther =
                        i.NetOtherCollateralMonth1Value == 0 && i.NetOtherCollateralMonth2Value == 0 && i.NetOtherCollateralMonth3Value == 0 ? null : new dm.MonthlyValue<decimal?>()
                        {
                            MonthlyValues = new Dictionary<int, decimal?>
                                {
                                    {0, i.NetOtherCollateralMonth1Value},
                                    {1, i.NetOtherCollateralMonth2Value},
                                    {2, i.NetOtherCollateralMonth3Value}
                                }
                        };
                    #endregion

                    #endregion

                    #region Financing

                    // A zero total counts as not reported. It neither creates the financing object
                    // nor overwrites an amount already stored there.
                    if (i.TotalFinancingAmount != 0)
                    {
                        // Created only when absent, so an object already filled with creditor data
                        // is reused instead of replaced.
                        if (localHedgeFund.HedgeFundFinancing == null) localHedgeFund.HedgeFundFinancing = new dm.HedgeFundFinancing();
                        localHedgeFund.HedgeFundFinancing.TotalFinancingAmountAvailable = i.TotalFinancingAmount;
                    }

                    // Maps each of the seven liquidity buckets to its percentage. A Dictionary
                    // needs distinct keys, so listing the same period twice here would throw at
                    // runtime.
                    var periodPercentMap = new Dictionary<dm.Dictionaries.LiquidityPeriodThreshold, decimal>
                    {
                         {dm.Dictionaries.LiquidityPeriodThreshold.Period1DayOrLess, i.TotalFinancingInDays0To1Percent},
                        {dm.Dictionaries.LiquidityPeriodThreshold.Period2To7Days, i.TotalFinancingInDays2To7Percent},
                        {dm.Dictionaries.LiquidityPeriodThreshold.Period8To30Days, i.TotalFinancingInDays8To30Percent},
                        {dm.Dictionaries.LiquidityPeriodThreshold.Period31To90Days, i.TotalFinancingInDays31To90Percent},
                        {dm.Dictionaries.LiquidityPeriodThreshold.Period91To180Days, i.TotalFinancingInDays91To180Percent},
                        {dm.Dictionaries.LiquidityPeriodThreshold.Period181To365Days, i.TotalFinancingInDays181To365Percent},
                        {dm.Dictionaries.LiquidityPeriodThreshold.PeriodMoreThan365Days, i.TotalFinancingInDays365MorePercent}
                    };
                    // If any bucket is non-zero, all seven are written, zero buckets included. If
                    // all are zero, the existing value is left as it is.
                    if (periodPercentMap.Values.Any(x => x != 0))
                    {
                        if (localHedgeFund.HedgeFundFinancing == null) localHedgeFund.HedgeFundFinancing = new dm.HedgeFundFinancing();
                        // Each bucket becomes a period/value pair, so a nonzero 2-to-7-day
                        // percentage becomes the pair (Period2To7Days, that value) in the stored
                        // array.
                        localHedgeFund.HedgeFundFinancing.TotalFinancingAmountInLiquidityPeriod = periodPercentMap.Select(x => new dm.LiquidityPeriodThresholdDecimalValue
                            {
                                Period = x.Key,
                                Value = x.Value
                            }).ToArray();
                    }
                    #endregion

                }

            }
        }

        /// <summary>
        /// Replaces the creditor list on the financing object of each matched hedge fund with one
        /// entry per creditor in the source record.
        /// </summary>
        private static void PopulateSection2BItemDHedgeFundCreditorsList(PFXMLFiling source, dm.FormPFFiling target)
        {
            // Same early exit as the other methods when either side is null.
            if (source.PFSection2bItemDHedgeFundCreditorsList == null || target.Funds == null) return;

            // Resolves a creditor to a major financial institution entry. It returns null when no
            // known entry matches, and the creditor amount is still recorded in that case.
            Func<PFSection2bItemDHedgeFundCreditorType, dm.Dictionaries.MajorFinancialInstitution> getMajorFinancingInstitution = creditor =>
            {
                // Matches the entry whose FormPFId equals the attribute value attached to the
                // creditor's CreditorNameCode enum member.
                var majorFinancialInstitution = dm.Dictionaries.MajorFinancialInstitution.AllInstitutionsWithNA.FirstOrDefault(x =>
                    x.FormPFId == creditor.CreditorNameCode.GetEnumAttribute<CreditorNameType>());
                if (majorFinancialInstitution == null)
                {
                    return null;
                }

                // Each creditor gets its own copy of the shared entry, which carries its
                // description; the entry in AllInstitutionsWithNA is left unchanged.
                return majorFinancialInstitution.CopyWithOtherName(creditor.CreditorOtherDescription);
            };

            foreach (dm.HedgeFund localHedgeFund in target.Funds.Where(f => f is dm.HedgeFund))
            {
                // Like the item D lookup, only the first record with this FundID is used.
                var i = source.PFSection2bItemDHedgeFundCreditorsList.FirstOrDefault(x => x.FundID == localHedgeFund.FundID);
                if (i != null)
                {
                    // Set for any matched fund, even one whose creditor list turns out empty.
                    localHedgeFund.IsQualifying = true;
                    // Created only if absent, so totals and liquidity buckets already set by the
                    // item D method are kept.
                    if (localHedgeFund.HedgeFundFinancing == null) localHedgeFund.HedgeFundFinancing = new dm.HedgeFundFinancing();

                    // The whole array is replaced, not appended to, so creditors from an earlier
                    // call for the same fund are dropped. The cast turns AmountOwed into the
                    // decimal the domain type stores.
                    localHedgeFund.HedgeFundFinancing.MajorFinancialInstitutionsCreditorsDollarAmount =
                        i.Creditors.Select(creditor => new dm.MajorFinancialInstitutionsCreditorsDollarAmount
                        {
                            DollarAmount = (decimal)creditor.AmountOwed,
                            MajorFinancialInstitution = getMajorFinancingInstitution(creditor)
                        }).ToArray();
                }
            }
        }

        /// <summary>
        /// Fills the redemption and investor-liquidity profile of each matched hedge fund from the
        /// item E record.
        /// </summary>
        private static void PopulateSection2BItemEHedgeFundInvestorsInfo(PFXMLFiling source, dm.FormPFFiling target)
        {
            // Returns before touching any fund when the item E section or the fund list is
            // missing.
            if (source.PFSection2bItemEHedgeFundInvestorsInfo == null || target.Funds == null) return;

            foreach (dm.HedgeFund localHedgeFund in target.Funds.Where(f => f is dm.HedgeFund))
            {
                var i = source.PFSection2bItemEHedgeFundInvestorsInfo.FirstOrDefault(x => x.FundID == localHedgeFund.FundID);
                if (i != null)
                {
                    // Marks the fund qualifying before any value is checked, as the other two
                    // methods do.
                    localHedgeFund.IsQualifying = true;
                    #region InvestorRedemptionsLiquidityProfile
                    // Collects the profile answers as boxed values so one null check covers them
                    // all. A zero side-pocket percentage becomes null. An NA code becomes null, Y
                    // becomes true and any other code false. A percentage whose XmlSerializer
                    // Specified flag is false becomes null, so a percentage of 0 that is present
                    // in the XML is kept as 0.
                    var investorRedemptionsAndLiquidityProfileMap = new Dictionary<string, object>
                        {
                            {"SidePocketArrangementRatio", i.SidePocketArrangementPercent == 0 ? (decimal?)null : (decimal)i.SidePocketArrangementPercent},
                            {"HaveAdditionalAssetsBeenPlacesInASidePocketThisPeriod", i.AdditionalAssetsInSidePocketCode == AdditionalAssetsInSidePocketCodeType.NA ? (bool?)null : i.AdditionalAssetsInSidePocketCode == AdditionalAssetsInSidePocketCodeType.Y},
                            {"FundProvidesWithdrawalRights", i.ProvideWithdrawalRightsFlag},
                            {"WithdrawalSuspensionMaybeSubjectedNAVRatio", i.WithdrawalSuspensionMaybeSubjectedPercentSpecified ? i.WithdrawalSuspensionMaybeSubjectedPercent : (byte?)null},
                            {"WithdrawalMaterialRestrictionMaybeSubjectedNAVRatio", i.WithdrawalMaterialRestrictionMaybeSubjectedPercentSpecified ? i.WithdrawalMaterialRestrictionMaybeSubjectedPercent : (byte?)null},
                            {"WithdrawalSuspensionIsSubjectedNAVRatio", i.WithdrawalSuspensionIsSubjectedPercentSpecified ? i.WithdrawalSuspensionIsSubjectedPercent : (byte?)null},
                            {"WithdrawalMaterialRestrictionIsSubjectedNAVRatio", i.WithdrawalMaterialRestrictionIsSubjectedPercentSpecified ? i.WithdrawalMaterialRestrictionIsSubjectedPercent : (byte?)null}
                    };
                    // The reads below use "as", which yields null if the stored value's type
                    // differs from the requested one. Each entry's type must therefore match its
                    // read exactly: a decimal stored under a key read as byte? would be silently
                    // lost. If every entry is null, the profile is left as it was.
                    if (investorRedemptionsAndLiquidityProfileMap.Values.Any(x => x != null))
                        localHedgeFund.InvestorRedemptionsAndLiquidityProfile =
                            new dm.InvestorRedemptionsAndLiquidityProfile()
                            {
                                SidePocketArrangementRatio = investorRedemptionsAndLiquidityProfileMap["SidePocketArrangementRatio"] as decimal?,
                                HaveAdditionalAssetsBeenPlacesInASidePocketThisPeriod = investorRedemptionsAndLiquidityProfileMap["HaveAdditionalAssetsBeenPlacesInASidePocketThisPeriod"] as bool?,
                                FundProvidesWithdrawalRights = investorRedemptionsAndLiquidityProfileMap["FundProvidesWithdrawalRights"] as bool?,
                                WithdrawalSuspensionMaybeSubjectedNAVRatio = investorRedemptionsAndLiquidityProfileMap["WithdrawalSuspensionMaybeSubjectedNAVRatio"] as byte?,
                                WithdrawalMaterialRestrictionMaybeSubjectedNAVRatio = investorRedemptionsAndLiquidityProfileMap["WithdrawalMaterialRestrictionMaybeSubjectedNAVRatio"] as byte?,
                                WithdrawalSuspensionIsSubjectedNAVRatio = investorRedemptionsAndLiquidityProfileMap["WithdrawalSuspensionIsSubjectedNAVRatio"] as byte?,
                                WithdrawalMaterialRestrictionIsSubjectedNAVRatio = investorRedemptionsAndLiquidityProfileMap["WithdrawalMaterialRestrictionIsSubjectedNAVRatio"] as byte?
                            };
                    #endregion

                    // The seven investor liquidity buckets, keyed like the financing buckets in
                    // item D.
                    var periodPercentMap = new Dictionary<dm.Dictionaries.LiquidityPeriodThreshold, decimal>
                    {
                        {dm.Dictionaries.LiquidityPeriodThreshold.Period1DayOrLess, i.InvestorLiquidityInDays0To1Percent},
                        {dm.Dictionaries.LiquidityPeriodThreshold.Period2To7Days, i.InvestorLiquidityInDays2To7Percent},
                        {dm.Dictionaries.LiquidityPeriodThreshold.Period8To30Days, i.InvestorLiquidityInDays8To30Percent},
                        {dm.Dictionaries.LiquidityPeriodThreshold.Period31To90Days, i.InvestorLiquidityInDays31To90Percent},
                        {dm.Dictionaries.LiquidityPeriodThreshold.Period91To180Days, i.InvestorLiquidityInDays91To180Percent},
                        {dm.Dictionaries.LiquidityPeriodThreshold.Period181To365Days, i.InvestorLiquidityInDays181To365Percent},
                        {dm.Dictionaries.LiquidityPeriodThreshold.PeriodMoreThan365Days, i.InvestorLiquidityInDays365MorePercent}
                    };
                    // Written only if some bucket is non-zero, and then all seven are stored. An
                    // all-zero set leaves the profile untouched.
                    if (periodPercentMap.Values.Any(x => x != 0))
                    {
                        // Needed when the answers above were all empty and no profile was created,
                        // so the buckets still have an object to go on.
                        if (localHedgeFund.InvestorRedemptionsAndLiquidityProfile == null) localHedgeFund.InvestorRedemptionsAndLiquidityProfile = new dm.InvestorRedemptionsAndLiquidityProfile();
                        // Each bucket becomes a period/value pair, replacing any earlier array on
                        // the profile.
                        localHedgeFund.InvestorRedemptionsAndLiquidityProfile.InvestorLiquidityNAVRatio = periodPercentMap.Select(x => new dm.LiquidityPeriodThresholdDecimalValue()
                        {
                            Period = x.Key,
                            Value = x.Value
                        }).ToArray();
                    }
                }
            }
        }

        #endregion
        #endregion
    }
}
