/*
 * Translates each fund of a Form PF filing model into the report types for Section 1b items B and
 * C. The item B method builds one asset, financing and investor record for each non-null fund that
 * has finance or investor-concentration data, and it turns nullable amounts into a value plus a
 * Specified flag. The item C method builds one performance record for each fund with period
 * performances, filling seventeen periods with a date, a gross value and a net value. Two lookup
 * helpers produce these, and they return "NA" for any period the fund lacks. Both methods replace
 * a whole array on the target filing and share no state, so they can run in either order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Quavivex.ReportDataModels.FormPF;

using PFFiling = Quavivex.DataModel.FormPFFiling;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public partial class FormPFReportDataModelTranslationService
    {
        /// <summary>
        /// Builds the item B array. Funds.Where is called directly, so formPFFiling.Funds must not
        /// be null or an ArgumentNullException is thrown. An empty Funds collection gives an empty
        /// array, not null.
        /// </summary>
        private static void PopulateSection1BItemBFundsAssetsFinancingInvestors(PFXMLFiling targetFormPFFiling, PFFiling formPFFiling)
        {
            // Records are collected in a list and turned into an array only at the end, because
            // the number of funds that qualify is not known in advance.
            var targetSection1BItemBFundAssetTypeList = new List<PFSection1bItemBFundAssetType>();
            // Null entries in Funds are skipped here, so the code below can read fund members
            // without null checks.
            foreach (var fund in formPFFiling.Funds.Where(fund => fund != null))
            {
                // A fund with neither Finance nor InvestorConcentrations gets no record at all.
                // The output array can therefore be shorter than Funds, and its positions need not
                // match the fund indexes.
                if (fund.Finance != null || fund.InvestorConcentrations != null)
                {
                    var targetSection1BItemBFundAssetType = new PFSection1bItemBFundAssetType();
                    // The record is added to the list before it is filled. This works because the
                    // list holds a reference, so the assignments below still reach the stored
                    // record.
                    targetSection1BItemBFundAssetTypeList.Add(targetSection1BItemBFundAssetType);

                    // FundID is the only value copied for every record. It ties the record back to
                    // its fund whichever of the two blocks below runs.
                    targetSection1BItemBFundAssetType.FundID = fund.FundID;

                    if (fund.Finance != null)
                    {
                        // These four values are copied as they are, with no null fallback and no
                        // Specified flag. Only the amounts further down follow the value-plus-flag
                        // pattern.
                        targetSection1BItemBFundAssetType.GrossAssetValue = fund.Finance.GrossAssetValue;
                        targetSection1BItemBFundAssetType.NetAssetValue = fund.Finance.NetAssetValue;
                        targetSection1BItemBFundAssetType.EquityValueInOtherFunds = fund.Finance.EquityValueInOtherFunds;
                        targetSection1BItemBFundAssetType.ParallelManagedAccountValue = fund.Finance.ParallelManagedAccountValue;

                        // A null source becomes 0 together with Specified false, so the serializer
                        // leaves the element out. A reported 0 becomes 0 with Specified true and
                        // is written. This is how an explicit zero is kept apart from a missing
                        // amount.
                        targetSection1BItemBFundAssetType.BorrowedTotalAmount = fund.Finance.BorrowedTotalAmount ?? 0;
                        targetSection1BItemBFundAssetType.BorrowedTotalAmountSpecified = fund.Finance.BorrowedTotalAmount != null;

                        // The four borrowing breakdowns use the same value and Specified pattern
                        // as the total. Each flag is set on its own, and nothing checks that the
                        // breakdowns add up to BorrowedTotalAmount.
                        targetSection1BItemBFundAssetType.BorrowedFromUSFinancialInstitutionAmount = fund.Finance.BorrowedFromUSFinancialInstitutionAmount ?? 0;
                        targetSection1BItemBFundAssetType.BorrowedFromUSFinancialInstitutionAmountSpecified = fund.Finance.BorrowedFromUSFinancialInstitutionAmount != null;
                        targetSection1BItemBFundAssetType.BorrowedFromNonUSFinancialInstitutionAmount = fund.Finance.BorrowedFromNonUSFinancialInstitutionAmount ?? 0;
                        targetSection1BItemBFundAssetType.BorrowedFromNonUSFinancialInstitutionAmountSpecified = fund.Finance.BorrowedFromNonUSFinancialInstitutionAmount != null;
                        targetSection1BItemBFundAssetType.BorrowedFromUSNonFinancialInstitutionAmount = fund.Finance.BorrowedFromUSNonFinancialInstitutionAmount ?? 0;
                        targetSection1BItemBFundAssetType.BorrowedFromUSNonFinancialInstitutionAmountSpecified = fund.Finance.BorrowedFromUSNonFinancialInstitutionAmount != null;
                        targetSection1BItemBFundAssetType.BorrowedFromNonUSNonFinancialInstitutionAmount = fund.Finance.BorrowedFromNonUSNonFinancialInstitutionAmount ?? 0;
                        targetSection1BItemBFundAssetType.BorrowedFromNonUSNonFinancialInstitutionAmountSpecified = fund.Finance.BorrowedFromNonUSNonFinancialInstitutionAmount != null;

                        // When the answer is not given, the value is false and the flag is off, so
                        // the element is omitted and not written as "false".
                        targetSection1BItemBFundAssetType.HasDerivativesPositions = fund.Finance.HasDerivativesPositions ?? false;
                        targetSection1BItemBFundAssetType.HasDerivativesPositionsSpecified = fund.Finance.HasDerivativesPositions != null;

                        // The value is chosen from the nullable flag. When the flag is false, the
                        // value is forced to 0 and any stored DerivativesPositionsValue is
                        // ignored. When the flag is true, the stored value is used, or 0 if it is
                        // null. When the flag is null, "!= false" is true, so the stored value is
                        // still copied.
                        targetSection1BItemBFundAssetType.DerivativesPositionsValue = fund.Finance.HasDerivativesPositions != false ? fund.Finance.DerivativesPositionsValue ?? 0 : 0;
                        // The element is marked present only when HasDerivativesPositions is
                        // explicitly true and a value exists. For example, a null flag with a
                        // value of 500 sets the value to 500 but leaves Specified false, so the
                        // value is not written.
                        targetSection1BItemBFundAssetType.DerivativesPositionsValueSpecified = (fund.Finance.HasDerivativesPositions ?? false) && fund.Finance.DerivativesPositionsValue != null;

                        // Asset amounts for each fair-value level and for cost-based assets each
                        // get their own value and Specified pair. A null becomes 0 and the element
                        // is omitted, so a partly filled hierarchy writes only the levels that
                        // were given.
                        targetSection1BItemBFundAssetType.FairValueLevel1AssetsAmount = fund.Finance.FairValueLevel1AssetsAmount ?? 0;
                        targetSection1BItemBFundAssetType.FairValueLevel1AssetsAmountSpecified = fund.Finance.FairValueLevel1AssetsAmount != null;
                        targetSection1BItemBFundAssetType.FairValueLevel2AssetsAmount = fund.Finance.FairValueLevel2AssetsAmount ?? 0;
                        targetSection1BItemBFundAssetType.FairValueLevel2AssetsAmountSpecified = fund.Finance.FairValueLevel2AssetsAmount != null;
                        targetSection1BItemBFundAssetType.FairValueLevel3AssetsAmount = fund.Finance.FairValueLevel3AssetsAmount ?? 0;
                        targetSection1BItemBFundAssetType.FairValueLevel3AssetsAmountSpecified = fund.Finance.FairValueLevel3AssetsAmount != null;
                        targetSection1BItemBFundAssetType.CostBasedAssetsAmount = fund.Finance.CostBasedAssetsAmount ?? 0;
                        targetSection1BItemBFundAssetType.CostBasedAssetsAmountSpecified = fund.Finance.CostBasedAssetsAmount != null;

                        // Liability amounts mirror the asset block line for line, with the same
                        // null-to-0 and Specified rule for each level.
                        targetSection1BItemBFundAssetType.FairValueLevel1LiabilitiesAmount = fund.Finance.FairValueLevel1LiabilitiesAmount ?? 0;
                        targetSection1BItemBFundAssetType.FairValueLevel1LiabilitiesAmountSpecified = fund.Finance.FairValueLevel1LiabilitiesAmount != null;
                        targetSection1BItemBFundAssetType.FairValueLevel2LiabilitiesAmount = fund.Finance.FairValueLevel2LiabilitiesAmount ?? 0;
                        targetSection1BItemBFundAssetType.FairValueLevel2LiabilitiesAmountSpecified = fund.Finance.FairValueLevel2LiabilitiesAmount != null;
                        targetSection1BItemBFundAssetType.FairValueLevel3LiabilitiesAmount = fund.Finance.FairValueLevel3LiabilitiesAmount ?? 0;
                        targetSection1BItemBFundAssetType.FairValueLevel3LiabilitiesAmountSpecified = fund.Finance.FairValueLevel3LiabilitiesAmount != null;
                        targetSection1BItemBFundAssetType.CostBasedLiabilitiesAmount = fund.Finance.CostBasedLiabilitiesAmount ?? 0;
                        targetSection1BItemBFundAssetType.CostBasedLiabilitiesAmountSpecified = fund.Finance.CostBasedLiabilitiesAmount != null;
                    }

                    // This block runs separately from the Finance block. A fund with only
                    // concentration data still gets a record, with FundID and the percentages set
                    // and every finance member left at its default.
                    if (fund.InvestorConcentrations != null)
                    {
                        // The percentages are copied without conversion or Specified flags.
                        // Nothing checks that the categories sum to 100, and whether nulls are
                        // allowed depends on the target property types.
                        targetSection1BItemBFundAssetType.BeneficiallyOwnedByTop5Percent = fund.InvestorConcentrations.BeneficiallyOwnedByTop5Percent;
                        targetSection1BItemBFundAssetType.BeneficiallyOwnedByUSPersonsPercent = fund.InvestorConcentrations.BeneficiallyOwnedByUSPersonsPercent;
                        targetSection1BItemBFundAssetType.BeneficiallyOwnedByNonUSPersonsPercent = fund.InvestorConcentrations.BeneficiallyOwnedByNonUSPersonsPercent;
                        targetSection1BItemBFundAssetType.BeneficiallyOwnedByBrokerDealersPercent = fund.InvestorConcentrations.BeneficiallyOwnedByBrokerDealersPercent;
                        targetSection1BItemBFundAssetType.BeneficiallyOwnedByInsuranceCompaniesPercent = fund.InvestorConcentrations.BeneficiallyOwnedByInsuranceCompaniesPercent;
                        targetSection1BItemBFundAssetType.BeneficiallyOwnedByInvestmentCompaniesPercent = fund.InvestorConcentrations.BeneficiallyOwnedByInvestmentCompaniesPercent;
                        targetSection1BItemBFundAssetType.BeneficiallyOwnedByPrivateFundsPercent = fund.InvestorConcentrations.BeneficiallyOwnedByPrivateFundsPercent;
                        targetSection1BItemBFundAssetType.BeneficiallyOwnedByNonProfitsPercent = fund.InvestorConcentrations.BeneficiallyOwnedByNonProfitsPercent;
                        targetSection1BItemBFundAssetType.BeneficiallyOwnedByPensionPlansPercent = fund.InvestorConcentrations.BeneficiallyOwnedByPensionPlansPercent;
                        targetSection1BItemBFundAssetType.BeneficiallyOwnedByBankingInstitutionsPercent = fund.InvestorConcentrations.BeneficiallyOwnedByBankingInstitutionsPercent;
                        targetSection1BItemBFundAssetType.BeneficiallyOwnedByGovernmentEntitiesPercent = fund.InvestorConcentrations.BeneficiallyOwnedByGovernmentEntitiesPercent;
                        targetSection1BItemBFundAssetType.BeneficiallyOwnedByGovernmentPensionsPercent = fund.InvestorConcentrations.BeneficiallyOwnedByGovernmentPensionsPercent;
                        targetSection1BItemBFundAssetType.BeneficiallyOwnedByForeignInstitutionsPercent = fund.InvestorConcentrations.BeneficiallyOwnedByForeignInstitutionsPercent;
                        targetSection1BItemBFundAssetType.BeneficiallyOwnedByNonUSIntermediariesPercent = fund.InvestorConcentrations.BeneficiallyOwnedByNonUSIntermediariesPercent;
                        targetSection1BItemBFundAssetType.BeneficiallyOwnedByOthersPercent = fund.InvestorConcentrations.BeneficiallyOwnedByOthersPercent;
                    }
                }
            }

            // The whole array is assigned, so any earlier item B content on the target is replaced
            // and not merged.
            targetFormPFFiling.PFSection1bItemBFundsAssetsFinancingInvestors = targetSection1BItemBFundAssetTypeList.ToArray();
        }

        /// <summary>
        /// Builds the item C array in one LINQ pass. Funds must not be null, and a fund with a null
        /// PeriodPerformances array is skipped, so it has no performance record at all. This is
        /// different from a fund that has an empty array, which gets a record with every period set
        /// to "NA".
        /// </summary>
        private static void PopulateSection1BItemCFundsPerformance(PFXMLFiling targetFormPFFiling, PFFiling formPFFiling)
        {
            // Each of the seventeen periods (twelve months, four quarters and the year) is looked
            // up three times: once for the date, once for gross and once for net. Each lookup
            // scans the performance array from the start, which is 51 scans per fund. The filter
            // on PeriodPerformances guarantees the helpers never receive a null array.
            targetFormPFFiling.PFSection1bItemCFundsPerformance = formPFFiling.Funds.Where(fund => fund != null && fund.PeriodPerformances != null).Select(fund => new PFSection1bItemCFundPerformanceType
            {
                FundID = fund.FundID,

                LastFiscalDateMonth1 = GetPeriodLastFiscalDate(fund.PeriodPerformances, PerformancePeriodType.FirstMonth),
                LastFiscalDateMonth2 = GetPeriodLastFiscalDate(fund.PeriodPerformances, PerformancePeriodType.SecondMonth),
                LastFiscalDateMonth3 = GetPeriodLastFiscalDate(fund.PeriodPerformances, PerformancePeriodType.ThirdMonth),
                LastFiscalDateMonth4 = GetPeriodLastFiscalDate(fund.PeriodPerformances, PerformancePeriodType.FourthMonth),
                LastFiscalDateMonth5 = GetPeriodLastFiscalDate(fund.PeriodPerformances, PerformancePeriodType.FifthMonth),
                LastFiscalDateMonth6 = GetPeriodLastFiscalDate(fund.PeriodPerformances, PerformancePeriodType.SixthMonth),
                LastFiscalDateMonth7 = GetPeriodLastFiscalDate(fund.PeriodPerformances, PerformancePeriodType.SeventhMonth),
                LastFiscalDateMonth8 = GetPeriodLastFiscalDate(fund.PeriodPerformances, PerformancePeriodType.EighthMonth),
                LastFiscalDateMonth9 = GetPeriodLastFiscalDate(fund.PeriodPerformances, PerformancePeriodType.NinthMonth),
                LastFiscalDateMonth10 = GetPeriodLastFiscalDate(fund.PeriodPerformances, PerformancePeriodType.TenthMonth),
                LastFiscalDateMonth11 = GetPeriodLastFiscalDate(fund.PeriodPerformances, PerformancePeriodType.EleventhMonth),
                LastFiscalDateMonth12 = GetPeriodLastFiscalDate(fund.PeriodPerformances, PerformancePeriodType.TwelfthMonth),
                LastFiscalDateQuarter1 = GetPeriodLastFiscalDate(fund.PeriodPerformances, PerformancePeriodType.FirstQuarter),
                LastFiscalDateQuarter2 = GetPeriodLastFiscalDate(fund.PeriodPerformances, PerformancePeriodType.SecondQuarter),
                LastFiscalDateQuarter3 = GetPeriodLastFiscalDate(fund.PeriodPerformances, PerformancePeriodType.ThirdQuarter),
                LastFiscalDateQuarter4 = GetPeriodLastFiscalDate(fund.PeriodPerformances, PerformancePeriodType.FourthQuarter),
                LastFiscalDateYear = GetPeriodLastFiscalDate(fund.PeriodPerformances, PerformancePeriodType.Year),

                GrossValueMonth1 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.FirstMonth, true),
                GrossValueMonth2 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.SecondMonth, true),
                GrossValueMonth3 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.ThirdMonth, true),
                GrossValueMonth4 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.FourthMonth, true),
                GrossValueMonth5 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.FifthMonth, true),
                GrossValueMonth6 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.SixthMonth, true),
                GrossValueMonth7 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.SeventhMonth, true),
                GrossValueMonth8 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.EighthMonth, true),
                GrossValueMonth9 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.NinthMonth, true),
                GrossValueMonth10 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.TenthMonth, true),
                GrossValueMonth11 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.EleventhMonth, true),
                GrossValueMonth12 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.TwelfthMonth, true),
                GrossValueQuarter1 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.FirstQuarter, true),
                GrossValueQuarter2 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.SecondQuarter, true),
                GrossValueQuarter3 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.ThirdQuarter, true),
                GrossValueQuarter4 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.FourthQuarter, true),
                GrossValueYear = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.Year, true),

                NetValueMonth1 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.FirstMonth, false),
                NetValueMonth2 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.SecondMonth, false),
                NetValueMonth3 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.ThirdMonth, false),
                NetValueMonth4 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.FourthMonth, false),
                NetValueMonth5 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.FifthMonth, false),
                NetValueMonth6 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.SixthMonth, false),
                NetValueMonth7 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.SeventhMonth, false),
                NetValueMonth8 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.EighthMonth, false),
                NetValueMonth9 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.NinthMonth, false),
                NetValueMonth10 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.TenthMonth, false),
                NetValueMonth11 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.EleventhMonth, false),
                NetValueMonth12 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.TwelfthMonth, false),
                NetValueQuarter1 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.FirstQuarter, false),
                NetValueQuarter2 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.SecondQuarter, false),
                NetValueQuarter3 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.ThirdQuarter, false),
                NetValueQuarter4 = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.FourthQuarter, false),
                NetValueYear = GetPeriodGrossOrNetValue(fund.PeriodPerformances, PerformancePeriodType.Year, false)
            }).ToArray();
        }

        /// <summary>
        /// Returns one period's gross or net performance as text for the report. The flag
        /// grossValue picks which member is read. A missing period gives "NA", which the report
        /// type accepts in place of a number.
        /// </summary>
        private static DecimalNAExRestricted10p2Type GetPeriodGrossOrNetValue(PrivateFundPeriodPerformance[] periodPerformances, PerformancePeriodType periodType, bool grossValue)
        {
            // The first non-null entry whose PeriodType equals the requested one wins. Later
            // duplicates for the same period are ignored, and null entries in the array are passed
            // over. The caller must pass a non-null array, because FirstOrDefault throws on null.
            var periodPerformance = periodPerformances.FirstOrDefault(pp => pp != null && periodType.Equals(pp.PeriodType));
            if (periodPerformance == null)
            {
                // "NA" is returned both when no entry has this period type and when the array is
                // empty. The output therefore always holds an object, never null, for each period.
                return new DecimalNAExRestricted10p2Type
                {
                    Value = "NA"
                };
            }

            // When grossValue is true, GrossPerformance is read. Otherwise the value net of
            // management and incentive fees and allocations is read.
            if (grossValue)
            {
                // The invariant culture fixes "." as the decimal separator and uses no grouping.
                // For example, 1.25 becomes "1.25" even on a machine whose culture would print
                // "1,25". No rounding is done here, so any limit on digits is left to the value as
                // stored.
                return new DecimalNAExRestricted10p2Type
                {
                    Value = periodPerformance.GrossPerformance.ToString(System.Globalization.CultureInfo.InvariantCulture)
                };
            }

            // This net branch is reached only when grossValue is false. It formats with the
            // invariant culture in the same way as the gross branch.
            return new DecimalNAExRestricted10p2Type
            {
                Value = periodPerformance.PerformanceNetOfManagementAndIncentiveFeesAndAllocations.ToString(System.Globalization.CultureInfo.InvariantCulture)
            };
        }

        /// <summary>
        /// Returns the period's last fiscal date as report text. It uses the same first-match
        /// lookup as the value helper, so it agrees with it on which entry represents a period.
        /// </summary>
        private static DateNAExType GetPeriodLastFiscalDate(PrivateFundPeriodPerformance[] periodPerformances, PerformancePeriodType periodType)
        {
            // Duplicates and null entries are handled exactly as in GetPeriodGrossOrNetValue. A
            // date and its values therefore always come from the same entry.
            var periodPerformance = periodPerformances.FirstOrDefault(pp => pp != null && periodType.Equals(pp.PeriodType));
            if (periodPerformance == null)
            {
                // A missing period becomes "NA" here too. The date, gross and net columns for that
                // period all read "NA" together.
                return new DateNAExType
                {
                    Value = "NA"
                };
            }

            // The "yyyy-MM-dd" pattern gives a four-digit year, a zero-padded month and a
            // zero-padded day. Capital MM means month, whereas lowercase mm would mean minutes.
            // The invariant culture keeps the Gregorian calendar and ASCII digits whatever the
            // culture of the thread, and no time part is written.
            return new DateNAExType
            {
                Value = periodPerformance.PeriodLastFiscalDate.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture)
            };
        }
    }
}
