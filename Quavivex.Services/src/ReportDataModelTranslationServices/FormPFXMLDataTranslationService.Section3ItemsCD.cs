/*
 * Copies Form PF Section 3 items C and D from the XML filing model onto the liquidity funds of the
 * target filing. Each populate method walks the liquidity funds in target.Funds and marks the firm
 * as a large liquidity fund advisor. It then takes the first source entry whose FundID matches and
 * builds that fund's financing (item C) or investor information (item D). Item C splits borrowing
 * measures by maturity type code into secured and unsecured sets. GetBorrowing then pivots each
 * set into one record per maturity period, with one amount per creditor category.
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
		#region Item C - кредиты/заём

		private static void PopulateSection3ItemsCLiquidityFinancingInfo(PFXMLFiling source, FormPFFiling target)
		{
			// If either list is missing, nothing is written, including the advisor flag.
			if (source.PFSection3ItemsCLiquidityFinancingInfo == null
				|| target.Funds == null)
			{
				return;
			}

			//Secured borrowing: F3ItemC/MaturityType code 4,5,6,7 or unsecured borrowing: F3ItemC/MaturityType code 0,1,2,3
			Func<PFSection3FinancingInfoMeasureType[], bool, PFSection3FinancingInfoMeasureType[]> getMassureList = (borrowingList, isSequred) =>
			{
				// A null list stays null, so GetBorrowing also returns null for that side.
				if (borrowingList == null)
				{
					return null;
				}
				// Codes 4–7 count as secured and 0–3 as unsecured; a code in neither set is
				// dropped from both results.
				if (isSequred)
				{
					return borrowingList.Where(x => x.LiquidityFinancingMaturityTypeCode.Equals(LiquidityFinancingMaturityTypeCodeType.Item7)
							|| x.LiquidityFinancingMaturityTypeCode.Equals(LiquidityFinancingMaturityTypeCodeType.Item5)
							|| x.LiquidityFinancingMaturityTypeCode.Equals(LiquidityFinancingMaturityTypeCodeType.Item6)
							|| x.LiquidityFinancingMaturityTypeCode.Equals(LiquidityFinancingMaturityTypeCodeType.Item4))
							.ToArray();
				}
				return borrowingList.Where(x => x.LiquidityFinancingMaturityTypeCode.Equals(LiquidityFinancingMaturityTypeCodeType.Item3)
					|| x.LiquidityFinancingMaturityTypeCode.Equals(LiquidityFinancingMaturityTypeCodeType.Item1)
					|| x.LiquidityFinancingMaturityTypeCode.Equals(LiquidityFinancingMaturityTypeCodeType.Item2)
					|| x.LiquidityFinancingMaturityTypeCode.Equals(LiquidityFinancingMaturityTypeCodeType.Item0))
					.ToArray();
			};

			// Funds that are not LiquidityFund instances are skipped.
			foreach (var fund in from f in target.Funds
								 where f is LiquidityFund
								 select (LiquidityFund)f)
			{
				// Set for every liquidity fund, even one with no matching source entry.
				target.FirmInfo.IsLargeLiquidityFundAdvisor = true;
				// If several entries share a FundID, only the first is used.
				var sectionItem = source.PFSection3ItemsCLiquidityFinancingInfo.FirstOrDefault(x => x.FundID == fund.FundID);
				if (sectionItem != null)
				{
					LiquidityFund liquidityFund = fund;
					// Replaces any Financing already on the fund. The committed facilities amount
					// becomes null when its Specified flag is false.
					liquidityFund.Financing = new LiquidityFundFinancing
					{
						BorrowedTotalAmountGreaterThan5PercentNAV = sectionItem.BorrowedTotalAmountGreater5Percent,
						HasCommittedLiquidityFacilities = sectionItem.HasCommittedLiquidityFacilities,
						CommittedLiquidityFacilitiesAmount = sectionItem.CommittedLiquidityFacilitiesAmountSpecified
						? sectionItem.CommittedLiquidityFacilitiesAmount
						: (ulong?) null,
						SecuredBorrowing = GetBorrowing(getMassureList(sectionItem.FinancingBorrowingList, true)),
						UnsecuredBorrowing = GetBorrowing(getMassureList(sectionItem.FinancingBorrowingList, false))
					};
				}
			}
		}

		/// <summary>
		/// Returns null for null input and an empty array for an empty array. Otherwise it returns
		/// up to five records, one per maturity period, created in the loop's period order.
		/// </summary>
		private static LiquidityPeriodThresholdBorrowing[] GetBorrowing(PFSection3FinancingInfoMeasureType[] measures)
		{
			if (measures == null)
			{
				return null;
			}

			List<LiquidityPeriodThresholdBorrowing> borrowingList = new List<LiquidityPeriodThresholdBorrowing>();
			
			// Maps a period to the matching maturity column of the measure; periods outside these
			// five yield 0.
			Func<PFSection3FinancingInfoMeasureType, LiquidityPeriodThreshold, ulong> getValue = (measureType, period) =>
			{
				if (period.Equals(LiquidityPeriodThreshold.Period1DayOrLess))
				{
					return measureType.BorrowedAmountMaturityInDays0To1Amount;
				}
				if (period.Equals(LiquidityPeriodThreshold.Period2To7Days))
				{
					return measureType.BorrowedAmountMaturityInDays2To7Amount;
				}
				if (period.Equals(LiquidityPeriodThreshold.Period8To30Days))
				{
					return measureType.BorrowedAmountMaturityInDays8To30Amount;
				}
				if (period.Equals(LiquidityPeriodThreshold.Period31To397Days))
				{
					return measureType.BorrowedAmountMaturityInDays31To397Amount;
				}
				if (period.Equals(LiquidityPeriodThreshold.PeriodMoreThan397Days))
				{
					return measureType.BorrowedAmountMaturityInDays397MoreAmount;
				}

				return 0;
			};

			Action<PFSection3FinancingInfoMeasureType, LiquidityPeriodThreshold> handlePeriod = (measureType, period) =>
			{
				// Period records are shared across all measures, so each measure fills its own
				// creditor field on the same five records. For example, measures with codes 0 and
				// 2 produce five records, each carrying both a US financial institution amount and
				// an other US creditors amount.
				var borrowing = borrowingList.FirstOrDefault(x => x.Period.Equals(period));
				if (borrowing == null)
				{
					borrowing = new LiquidityPeriodThresholdBorrowing { Period = period };
					borrowingList.Add(borrowing);
				}

				// Secured and unsecured codes map onto the same fields in pairs (3/7, 1/5, 2/6,
				// 0/4), because each set is pivoted separately. A later measure with a repeated
				// code overwrites the earlier amount rather than adding to it. A code matching no
				// case still creates the period records but leaves their amounts unset.
				switch (measureType.LiquidityFinancingMaturityTypeCode)
				{
					case LiquidityFinancingMaturityTypeCodeType.Item3:
					case LiquidityFinancingMaturityTypeCodeType.Item7:
						borrowing.OtherNonUSCreditorsAmountByTerm = getValue(measureType, period);
						break;
					case LiquidityFinancingMaturityTypeCodeType.Item1:
					case LiquidityFinancingMaturityTypeCodeType.Item5:
						borrowing.NonUSFinancialInstitutionAmountByTerm = getValue(measureType, period);
						break;
					case LiquidityFinancingMaturityTypeCodeType.Item2:
					case LiquidityFinancingMaturityTypeCodeType.Item6:
						borrowing.OtherUSCreditorsAmountByTerm = getValue(measureType, period);
						break;
					case LiquidityFinancingMaturityTypeCodeType.Item0:
					case LiquidityFinancingMaturityTypeCodeType.Item4:
						borrowing.USFinancialInstitutionAmountByTerm = getValue(measureType, period);
						break;
				}
			};

			foreach (var borrowing in measures)
			{
				handlePeriod(borrowing, LiquidityPeriodThreshold.Period1DayOrLess);
				handlePeriod(borrowing, LiquidityPeriodThreshold.Period2To7Days);
				handlePeriod(borrowing, LiquidityPeriodThreshold.Period8To30Days);
				handlePeriod(borrowing, LiquidityPeriodThreshold.Period31To397Days);
				handlePeriod(borrowing, LiquidityPeriodThreshold.PeriodMoreThan397Days);
			}

			return borrowingList.ToArray();
		}

		#endregion

		#region Item D Liquidity Fund Investors Info List

		/// <summary>
		/// Item D builds investor details and a seven-bucket investor liquidity profile for each
		/// matched liquidity fund, replacing any existing InvestorsInformation.
		/// </summary>
		private static void PopulateSection3ItemDLiquidityInvestorInfoList(PFXMLFiling source, FormPFFiling target)
		{
			if (source.PFSection3ItemDLiquidityInvestorInfoList == null
				|| target.Funds == null)
			{
				return;
			}

			foreach (var fund in from f in target.Funds
								 where f is LiquidityFund
								 select (LiquidityFund)f)
			{
				target.FirmInfo.IsLargeLiquidityFundAdvisor = true;
				// Only the first entry with a matching FundID is used.
				var sectionItem = source.PFSection3ItemDLiquidityInvestorInfoList.FirstOrDefault(x => x.FundID == fund.FundID);
				if (sectionItem != null)
				{
					fund.InvestorsInformation = new LiquidityFundInvestors
					{
						NumberOfOutstandingShares = sectionItem.NumberOfOutstandingShares, 
						TopBeneficiarOwnerEquityPercent = sectionItem.TopBeneficiallyOwnedEquityPercent, 
						NumberOfInvestorsBeneficiallyOwnMore5Percent = sectionItem.NumberOfInvestorsBeneficiallyOwnMore5Percent,
						EquityPercentPurchasedUsingSecuritiesLendingCollateral = sectionItem.PercentEquityPurchasedUsingSecuritiesLendingCollateral,
						WithdrawalSuspensionMaybeSubjectedNAVRatio = sectionItem.WithdrawalSuspensionMaybeSubjectedPercent, 
						WithdrawalMaterialRestrictionMaybeSubjectedNAVRatio = sectionItem.WithdrawalMaterialRestrictionMaybeSubjectedPercent,
						WithdrawalSuspensionIsSubjectedNAVRatio = sectionItem.WithdrawalSuspensionIsSubjectedPercent, 
						WithdrawalMaterialRestrictionIsSubjectedNAVRatio = sectionItem.WithdrawalMaterialRestrictionIsSubjectedPercent
					};
					// Investor liquidity uses seven buckets, which split the 31–397 day range
					// differently from the five borrowing periods.
					Dictionary<LiquidityPeriodThreshold, decimal> dict = new Dictionary<LiquidityPeriodThreshold, decimal>
					{
						{LiquidityPeriodThreshold.Period1DayOrLess, sectionItem.InvestorLiquidityInDays0To1Percent},
						{LiquidityPeriodThreshold.Period2To7Days, sectionItem.InvestorLiquidityInDays2To7Percent},
						{LiquidityPeriodThreshold.Period8To30Days, sectionItem.InvestorLiquidityInDays8To30Percent},
						{LiquidityPeriodThreshold.Period31To90Days, sectionItem.InvestorLiquidityInDays31To90Percent},
						{LiquidityPeriodThreshold.Period91To180Days, sectionItem.InvestorLiquidityInDays91To180Percent},
						{LiquidityPeriodThreshold.Period181To365Days, sectionItem.InvestorLiquidityInDays181To365Percent},
						{LiquidityPeriodThreshold.PeriodMoreThan365Days, sectionItem.InvestorLiquidityInDays365MorePercent}
					};

					// If all seven percentages are zero, the list is null; otherwise all seven are
					// kept, zeros included. For example, 40 in 2–7 days and 60 in 8–30 days gives
					// seven entries, five of them 0.
					fund.InvestorsInformation.InvestorLiquidity = dict.Values.Any(x => x != 0) 
						? dict.Select(x => new LiquidityPeriodThresholdDecimalValue
							{
								Period = x.Key, 
								Value = x.Value
							}).ToArray()
						: null;
				}
			}
		}

		#endregion
	}
}
