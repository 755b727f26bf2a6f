/*
 * Turns the hedge funds of an internal filing model into the two section 2b item D arrays of the
 * XML filing object. Each of the two static methods walks formPFFiling.Funds, keeps only HedgeFund
 * instances in their original order, builds one output record per fund and then assigns the
 * finished array to a property of targetFormPFFiling, replacing any earlier value. The first
 * method fills derivative, collateral and financing-period figures. The second fills creditor
 * lists. They share no state, so they can run in either order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavivex.ReportDataModels.FormPF;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public partial class FormPFReportDataModelTranslationService
    {
        /// <summary>
        /// Writes exactly one record for every hedge fund, even one with no data at all. If Funds
        /// holds no hedge funds, the target property gets an empty array rather than null.
        /// </summary>
        static private void PopulateSection2BItemDHedgeFundFinancingDerivativesLiquidityInfo(PFXMLFiling targetFormPFFiling, FormPFFiling formPFFiling)
        {
            // Collected in a list because the fund count is only known after filtering, then
            // copied to the array the target type expects.
            var section2BItemDHedgeFundFinancingDerivativesLiquidityInfoes = new List<PFSection2bItemDHedgeFundFinancingDerivativesLiquidityType>();

            // The Cast cannot fail because the Where keeps only objects that are HedgeFund.
            foreach (var hedgeFund in formPFFiling.Funds.Where(fund => fund is HedgeFund).Cast<HedgeFund>())
            {
                // Index 0, 1 and 2 of each source array feed months 1, 2 and 3, so a non-null
                // array needs at least three entries. A missing array or a null entry becomes the
                // string "NA" for the derivative and mark-to-market fields but 0 for the
                // collateral fields. Invariant culture keeps the decimal point fixed, so 1234.5 is
                // written as "1234.5" on any server culture. TotalFinancingAmount falls back to 0
                // when the fund has no financing object.
                var liquidityInfo = new PFSection2bItemDHedgeFundFinancingDerivativesLiquidityType()
                    {
                        FundID = hedgeFund.FundID,
                        DerivativesPositionsMonth1Value = hedgeFund.AggregateValueOfDerivativePositions != null && hedgeFund.AggregateValueOfDerivativePositions[0] != null? new UnsignedDecimalNAExRestricted15p0Type{Value = hedgeFund.AggregateValueOfDerivativePositions[0].Value.ToString(System.Globalization.CultureInfo.InvariantCulture) } : new UnsignedDecimalNAExRestricted15p0Type { Value = "NA" },
                        DerivativesPositionsMonth2Value = hedgeFund.AggregateValueOfDerivativePositions != null && hedgeFund.AggregateValueOfDerivativePositions[1] != null ? new UnsignedDecimalNAExRestricted15p0Type { Value = hedgeFund.AggregateValueOfDerivativePositions[1].Value.ToString(System.Globalization.CultureInfo.InvariantCulture) } : new UnsignedDecimalNAExRestricted15p0Type { Value = "NA" },
                        DerivativesPositionsMonth3Value = hedgeFund.AggregateValueOfDerivativePositions != null && hedgeFund.AggregateValueOfDerivativePositions[2] != null ? new UnsignedDecimalNAExRestricted15p0Type { Value = hedgeFund.AggregateValueOfDerivativePositions[2].Value.ToString(System.Globalization.CultureInfo.InvariantCulture) } : new UnsignedDecimalNAExRestricted15p0Type { Value = "NA" },
                        
                        NetMarkToMarketMonth1Value = hedgeFund.AggregateNetMarkToMarketValueOfDerivativePositionsNotCCPCleared != null && hedgeFund.AggregateNetMarkToMarketValueOfDerivativePositionsNotCCPCleared[0] != null ? new DecimalNAExRestricted15p0Type { Value = hedgeFund.AggregateNetMarkToMarketValueOfDerivativePositionsNotCCPCleared[0].Value.ToString(System.Globalization.CultureInfo.InvariantCulture) } : new DecimalNAExRestricted15p0Type { Value = "NA" },
                        NetMarkToMarketMonth2Value = hedgeFund.AggregateNetMarkToMarketValueOfDerivativePositionsNotCCPCleared != null && hedgeFund.AggregateNetMarkToMarketValueOfDerivativePositionsNotCCPCleared[1] != null ? new DecimalNAExRestricted15p0Type { Value = hedgeFund.AggregateNetMarkToMarketValueOfDerivativePositionsNotCCPCleared[1].Value.ToString(System.Globalization.CultureInfo.InvariantCulture) } : new DecimalNAExRestricted15p0Type { Value = "NA" },
                        NetMarkToMarketMonth3Value = hedgeFund.AggregateNetMarkToMarketValueOfDerivativePositionsNotCCPCleared != null && hedgeFund.AggregateNetMarkToMarketValueOfDerivativePositionsNotCCPCleared[2] != null ? new DecimalNAExRestricted15p0Type { Value = hedgeFund.AggregateNetMarkToMarketValueOfDerivativePositionsNotCCPCleared[2].Value.ToString(System.Globalization.CultureInfo.InvariantCulture) } : new DecimalNAExRestricted15p0Type { Value = "NA"},
                        
                        NetCashCollateralMonth1Value = hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedInCash != null && hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedInCash[0] != null ? hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedInCash[0].Value : 0,
                        NetCashCollateralMonth2Value = hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedInCash != null && hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedInCash[1] != null ? hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedInCash[1].Value : 0,
                        NetCashCollateralMonth3Value = hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedInCash != null && hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedInCash[2] != null ? hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedInCash[2].Value : 0,
                        NetSecuritiesCollateralMonth1Value = hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedSecurities != null && hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedSecurities[0] != null ? hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedSecurities[0].Value : 0,
                        NetSecuritiesCollateralMonth2Value = hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedSecurities != null && hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedSecurities[1] != null ? hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedSecurities[1].Value : 0,
                        NetSecuritiesCollateralMonth3Value = hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedSecurities != null && hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedSecurities[2] != null ? hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedSecurities[2].Value : 0,
                        NetOtherCollateralMonth1Value = hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedOther != null && hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedOther[0] != null ? hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedOther[0].Value : 0,
                        NetOtherCollateralMonth2Value = hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedOther != null && hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedOther[1] != null ? hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedOther[1].Value : 0,
                        NetOtherCollateralMonth3Value = hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedOther != null && hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedOther[2] != null ? hedgeFund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedOther[2].Value : 0,
                        TotalFinancingAmount = hedgeFund.HedgeFundFinancing == null ? 0 : hedgeFund.HedgeFundFinancing.TotalFinancingAmountAvailable,
                    };

                // Without a financing object or a period list, the seven per-period fields keep
                // whatever default the output type gives them.
                if (hedgeFund.HedgeFundFinancing != null && hedgeFund.HedgeFundFinancing.TotalFinancingAmountInLiquidityPeriod != null) {
                    // Each period is found by its own scan of the list, and only the first
                    // matching entry counts, so a duplicate period entry is ignored. For example,
                    // a list holding only Period2To7Days = 40 and Period8To30Days = 60 sets just
                    // those two fields.
                    var financing = hedgeFund.HedgeFundFinancing.TotalFinancingAmountInLiquidityPeriod.FirstOrDefault(financingInPeriod => LiquidityPeriodThreshold.Period1DayOrLess.Equals(financingInPeriod.Period));
                    // A period with no entry is left unset rather than written as zero.
                    if (financing != null) {
                        // The stored value is copied unchanged, with no scaling or rounding.
                        liquidityInfo.TotalFinancingInDays0To1Percent = financing.Value;
                    }
                    // Same first-match lookup as above, this time for the two-to-seven-day band.
                    financing = hedgeFund.HedgeFundFinancing.TotalFinancingAmountInLiquidityPeriod.FirstOrDefault(financingInPeriod => LiquidityPeriodThreshold.Period2To7Days.Equals(financingInPeriod.Period));
                    if (financing != null) {
                        liquidityInfo.TotalFinancingInDays2To7Percent = financing.Value;
                    }
                    // The eight-to-thirty-day band follows the same skip-if-absent rule.
                    financing = hedgeFund.HedgeFundFinancing.TotalFinancingAmountInLiquidityPeriod.FirstOrDefault(financingInPeriod => LiquidityPeriodThreshold.Period8To30Days.Equals(financingInPeriod.Period));
                    if (financing != null) {
                        liquidityInfo.TotalFinancingInDays8To30Percent = financing.Value;
                    }
                    // The thirty-one-to-ninety-day band uses the same lookup.
                    financing = hedgeFund.HedgeFundFinancing.TotalFinancingAmountInLiquidityPeriod.FirstOrDefault(financingInPeriod => LiquidityPeriodThreshold.Period31To90Days.Equals(financingInPeriod.Period));
                    if (financing != null) {
                        liquidityInfo.TotalFinancingInDays31To90Percent = financing.Value;
                    }
                    // The ninety-one-to-one-hundred-eighty-day band uses the same lookup.
                    financing = hedgeFund.HedgeFundFinancing.TotalFinancingAmountInLiquidityPeriod.FirstOrDefault(financingInPeriod => LiquidityPeriodThreshold.Period91To180Days.Equals(financingInPeriod.Period));
                    if (financing != null) {
                        liquidityInfo.TotalFinancingInDays91To180Percent = financing.Value;
                    }
                    // The one-hundred-eighty-one-to-three-hundred-sixty-five-day band uses the
                    // same lookup.
                    financing = hedgeFund.HedgeFundFinancing.TotalFinancingAmountInLiquidityPeriod.FirstOrDefault(financingInPeriod => LiquidityPeriodThreshold.Period181To365Days.Equals(financingInPeriod.Period));
                    if (financing != null) {
                        liquidityInfo.TotalFinancingInDays181To365Percent = financing.Value;
                    }
                    // The open-ended band beyond a year is the last one checked. The order of
                    // these lookups does not affect the result, because each writes a different
                    // field.
                    financing = hedgeFund.HedgeFundFinancing.TotalFinancingAmountInLiquidityPeriod.FirstOrDefault(financingInPeriod => LiquidityPeriodThreshold.PeriodMoreThan365Days.Equals(financingInPeriod.Period));
                    if (financing != null) {
                        liquidityInfo.TotalFinancingInDays365MorePercent = financing.Value;
                    }
                }

                // Added whether or not any financing data was found, which keeps one entry per
                // hedge fund.
                section2BItemDHedgeFundFinancingDerivativesLiquidityInfoes.Add(liquidityInfo);
            }

            // The whole array is replaced at once, so calling this method twice does not append
            // duplicates.
            targetFormPFFiling.PFSection2bItemDHedgeFundFinancingDerivativesLiquidityInfo = section2BItemDHedgeFundFinancingDerivativesLiquidityInfoes.ToArray();
        }

        /// <summary>
        /// Unlike the liquidity method, this one skips a fund entirely when its financing object or
        /// creditor list is null, so the output can have fewer entries than there are hedge funds.
        /// </summary>
        static private void PopulateSection2BItemDHedgeFundCreditorsList(PFXMLFiling targetFormPFFiling, FormPFFiling formPFFiling)
        {
            // Holds one creditors record per qualifying fund, in Funds order.
            var section2BItemDHedgeFundCreditorsTypes = new List<PFSection2bItemDHedgeFundCreditorsType>();

            // The casts inside the lambda only run after the is check succeeds, because && stops
            // at the first false operand.
            foreach (var hedgeFund in formPFFiling.Funds.Where(fund => fund is HedgeFund && ((HedgeFund)fund).HedgeFundFinancing != null && ((HedgeFund)fund).HedgeFundFinancing.MajorFinancialInstitutionsCreditorsDollarAmount != null).Cast<HedgeFund>())
            {
                // Null creditor entries are dropped, so a list holding only nulls still yields a
                // record with an empty Creditors array. The explicit ulong conversion of
                // DollarAmount discards any fractional part: 1500.75 becomes 1500. Each creditor's
                // MajorFinancialInstitution must be non-null, because its FormPFId and
                // OtherMajorFinancialInstitutionName are read directly. The code is produced by
                // the Utility helper with CreditorNameType as its type argument. The other-name
                // text is copied for every creditor, whatever code it has.
                section2BItemDHedgeFundCreditorsTypes.Add(
                    new PFSection2bItemDHedgeFundCreditorsType
                    {
                        FundID = hedgeFund.FundID,
                        Creditors = hedgeFund.HedgeFundFinancing.MajorFinancialInstitutionsCreditorsDollarAmount
                            .Where(creditor => creditor != null)
                            .Select(creditor => new PFSection2bItemDHedgeFundCreditorType
                                    {
                                        AmountOwed = (ulong) creditor.DollarAmount, 
                                        CreditorNameCode = Utility.GetXmlEnumAttributeValueFromEnum<CreditorNameType>(creditor.MajorFinancialInstitution.FormPFId),
                                        CreditorOtherDescription = creditor.MajorFinancialInstitution.OtherMajorFinancialInstitutionName
                                    })
                            .ToArray()
                    });
            }

            // The whole creditors array is swapped in at once, in the same way as the liquidity
            // array.
            targetFormPFFiling.PFSection2bItemDHedgeFundCreditorsList = section2BItemDHedgeFundCreditorsTypes.ToArray();
        }
    }
}
