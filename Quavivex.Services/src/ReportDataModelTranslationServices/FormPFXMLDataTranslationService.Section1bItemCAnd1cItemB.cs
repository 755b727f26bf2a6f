/*
 * Copies two parts of a parsed Form PF XML filing onto the funds of a data-model filing:
 * per-period performance figures, and hedge fund detail such as strategies, counterparties and
 * trading and clearing percentages. Each Populate method walks one source list, matches entries to
 * target funds by FundID and overwrites properties on the matched fund objects in place, so
 * targetData.Funds must already be filled before either is called. GetPeriodPerformance and
 * GetPerscent turn the source's text values into decimals and dates, with "NA" mapped to a dropped
 * period or to null. Source entries that match no fund are ignored, and a null source list leaves
 * the target untouched.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using FormPF = Quavivex.ReportDataModels.FormPF;
using Utility = Quavivex.ReportDataModels.FormPF.Utility;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
	public partial class FormPFXMLDataTranslationService
	{
		/// <summary>
		/// Method associates source PF data (mapped from XML) with the corresponding fields on the Target.
		/// </summary>
		/// <param name="targetData">This should be an instantiation of FormPFFiling, that after all property mapping is complete, forms the root of the PF XML datamodel mapping.</param>
		private static void PopulateSection1BItemCFundsPerformance(FormPF.PFXMLFiling sourceData, Quavivex.DataModel.FormPFFiling targetData)
		{
			// With either list missing there is nothing to match, so the method leaves every fund
			// as it is.
			if (sourceData.PFSection1bItemCFundsPerformance == null || targetData.Funds == null) return;

			// Each source entry is handled on its own; if two entries carry the same FundID, the
			// later entry's array replaces the earlier one's on the fund.
			foreach (var fundPerformance in sourceData.PFSection1bItemCFundsPerformance)
			{
				// Matching calls FundID.Equals on the target fund; only the first fund that
				// matches gets the data, and later funds with the same ID get none.
				var fund = targetData.Funds
					.FirstOrDefault(f => f.FundID.Equals(fundPerformance.FundID));

				// A source entry whose FundID matches no fund is skipped without error.
				if (fund != null)
				{
					// The list is filled in a fixed order of twelve months, then four quarters,
					// then the year, seventeen candidates in all; a null slot means that period
					// had an "NA" field.
					var performanceData = new List<DataModel.PrivateFundPeriodPerformance>();

					performanceData.Add(GetPeriodPerformance(DataModel.Dictionaries.PerformancePeriodType.FirstMonth,
						fundPerformance.GrossValueMonth1, fundPerformance.NetValueMonth1, fundPerformance.LastFiscalDateMonth1));
					performanceData.Add(GetPeriodPerformance(DataModel.Dictionaries.PerformancePeriodType.SecondMonth,
						fundPerformance.GrossValueMonth2, fundPerformance.NetValueMonth2, fundPerformance.LastFiscalDateMonth2));
					performanceData.Add(GetPeriodPerformance(DataModel.Dictionaries.PerformancePeriodType.ThirdMonth,
						fundPerformance.GrossValueMonth3, fundPerformance.NetValueMonth3, fundPerformance.LastFiscalDateMonth3));
					performanceData.Add(GetPeriodPerformance(DataModel.Dictionaries.PerformancePeriodType.FourthMonth,
						fundPerformance.GrossValueMonth4, fundPerformance.NetValueMonth4, fundPerformance.LastFiscalDateMonth4));
					performanceData.Add(GetPeriodPerformance(DataModel.Dictionaries.PerformancePeriodType.FifthMonth,
						fundPerformance.GrossValueMonth5, fundPerformance.NetValueMonth5, fundPerformance.LastFiscalDateMonth5));
					performanceData.Add(GetPeriodPerformance(DataModel.Dictionaries.PerformancePeriodType.SixthMonth,
						fundPerformance.GrossValueMonth6, fundPerformance.NetValueMonth6, fundPerformance.LastFiscalDateMonth6));
					performanceData.Add(GetPeriodPerformance(DataModel.Dictionaries.PerformancePeriodType.SeventhMonth,
						fundPerformance.GrossValueMonth7, fundPerformance.NetValueMonth7, fundPerformance.LastFiscalDateMonth7));
					performanceData.Add(GetPeriodPerformance(DataModel.Dictionaries.PerformancePeriodType.EighthMonth,
						fundPerformance.GrossValueMonth8, fundPerformance.NetValueMonth8, fundPerformance.LastFiscalDateMonth8));
					performanceData.Add(GetPeriodPerformance(DataModel.Dictionaries.PerformancePeriodType.NinthMonth,
						fundPerformance.GrossValueMonth9, fundPerformance.NetValueMonth9, fundPerformance.LastFiscalDateMonth9));
					performanceData.Add(GetPeriodPerformance(DataModel.Dictionaries.PerformancePeriodType.TenthMonth,
						fundPerformance.GrossValueMonth10, fundPerformance.NetValueMonth10, fundPerformance.LastFiscalDateMonth10));
					performanceData.Add(GetPeriodPerformance(DataModel.Dictionaries.PerformancePeriodType.EleventhMonth,
						fundPerformance.GrossValueMonth11, fundPerformance.NetValueMonth11, fundPerformance.LastFiscalDateMonth11));
					performanceData.Add(GetPeriodPerformance(DataModel.Dictionaries.PerformancePeriodType.TwelfthMonth,
						fundPerformance.GrossValueMonth12, fundPerformance.NetValueMonth12, fundPerformance.LastFiscalDateMonth12));
					// Quarter and year figures go through the same helper, so they are dropped
					// under the same rule as months.
					performanceData.Add(GetPeriodPerformance(DataModel.Dictionaries.PerformancePeriodType.FirstQuarter,
						fundPerformance.GrossValueQuarter1, fundPerformance.NetValueQuarter1, fundPerformance.LastFiscalDateQuarter1));
					performanceData.Add(GetPeriodPerformance(DataModel.Dictionaries.PerformancePeriodType.SecondQuarter,
						fundPerformance.GrossValueQuarter2, fundPerformance.NetValueQuarter2, fundPerformance.LastFiscalDateQuarter2));
					performanceData.Add(GetPeriodPerformance(DataModel.Dictionaries.PerformancePeriodType.ThirdQuarter,
						fundPerformance.GrossValueQuarter3, fundPerformance.NetValueQuarter3, fundPerformance.LastFiscalDateQuarter3));
					performanceData.Add(GetPeriodPerformance(DataModel.Dictionaries.PerformancePeriodType.FourthQuarter,
						fundPerformance.GrossValueQuarter4, fundPerformance.NetValueQuarter4, fundPerformance.LastFiscalDateQuarter4));
					performanceData.Add(GetPeriodPerformance(DataModel.Dictionaries.PerformancePeriodType.Year,
						fundPerformance.GrossValueYear, fundPerformance.NetValueYear, fundPerformance.LastFiscalDateYear));

					// RemoveAll keeps the surviving entries in their original order; for example,
					// if months 7 to 12 and the fourth quarter have "NA" values, the array holds
					// months 1 to 6, quarters 1 to 3 and the year, ten entries in all.
					performanceData.RemoveAll(e => e == null); // Some month periods are not required.

					// The assignment replaces whatever array the fund held before; when all
					// seventeen periods are dropped, the fund gets an empty array rather than
					// null.
					fund.PeriodPerformances = performanceData.ToArray();
				}
			}
		}

		/// <summary>
		/// Builds one period record from the three source values, or returns null so that the
		/// caller can drop the period.
		/// </summary>
		private static DataModel.PrivateFundPeriodPerformance GetPeriodPerformance(DataModel.Dictionaries.PerformancePeriodType periodType,
			FormPF.DecimalNAExRestricted10p2Type grossValue, FormPF.DecimalNAExRestricted10p2Type netValue, FormPF.DateNAExType date)
		{
			// A period is kept only if gross value, net value and date are all reported; if any
			// one of them is "NA", the whole period is dropped by returning null. Any other text
			// goes to decimal.Parse, which reads it with the invariant culture, and DateTime.Parse;
			// both throw on malformed input.
			if (grossValue.Value.Equals("NA") || netValue.Value.Equals("NA") || date.Value.Equals("NA")) return null;

			// DateTime.Parse is given no culture, so the date text is read with the current thread
			// culture, unlike the two decimals.
			return new DataModel.PrivateFundPeriodPerformance()
			{
				PeriodType = periodType,
				GrossPerformance = decimal.Parse(grossValue.Value, CultureInfo.InvariantCulture),
				PerformanceNetOfManagementAndIncentiveFeesAndAllocations = decimal.Parse(netValue.Value, CultureInfo.InvariantCulture),
				PeriodLastFiscalDate = DateTime.Parse(date.Value)
			};
		}

		/// <summary>
		/// Method associates source PF data (mapped from XML) with the corresponding fields on the Target.
		/// </summary>
		/// <param name="targetData">This should be an instantiation of FormPFFiling, that after all property mapping is complete, forms the root of the PF XML datamodel mapping.</param>
		private static void PopulateSection1CItemBHedgeFundsInfo(FormPF.PFXMLFiling sourceData, Quavivex.DataModel.FormPFFiling targetData)
		{
			// With either list missing there is nothing to match, so no hedge fund is changed.
			if (sourceData.PFSection1cItemBHedgeFundsInfo == null || targetData.Funds == null) return;

			// Only target funds that are HedgeFund instances are visited, so the cast in the
			// foreach below always succeeds; other fund types never receive this section's data.
			var hedgeFunds = targetData.Funds.Where(f => f is Quavivex.DataModel.HedgeFund);
			foreach (Quavivex.DataModel.HedgeFund fund in hedgeFunds)
			{
				// Here the lookup runs from target to source, so when two source entries share a
				// FundID only the first of them is used.
				var fundInfo = sourceData.PFSection1cItemBHedgeFundsInfo.FirstOrDefault(f => f.FundID.Equals(fund.FundID));
				if (fundInfo != null)
				{
					// The value is null when the strategy type is not specified, and true only
					// when it equals MULTI_STRATEGY.
					fund.IsMultiStrategy = fundInfo.StrategyTypeSMSpecified ? fundInfo.StrategyTypeSM.Equals(FormPF.TradingStrategyType.MULTI_STRATEGY) : (bool?)null;
					// The HFT allocation is the first dictionary entry whose FormPFId matches the
					// attribute value of the source enum; it stays null when the percentage is not
					// specified or when no entry matches.
					fund.HFTStrategyAllocation = fundInfo.StrategyHighFrequencyTradingPercentSpecified ?
						DataModel.Dictionaries.HFTStrategyAllocation.AllAllocations.FirstOrDefault(x =>
							x.FormPFId == Utility.GetEnumAttribute<FormPF.HighFreqTradingStrategyType>(
								fundInfo.StrategyHighFrequencyTradingPercent)
							) : null;

					// With no strategies listed, StrategyAllocations keeps whatever value the fund
					// already had.
					if (fundInfo.Strategies != null && fundInfo.Strategies.Any())
					{
						// Each source strategy becomes one allocation, in the same order.
						// StrategyCapitalPercent is null unless its Specified flag is set, while
						// StrategyNAVPercent maps zero to null, so a reported 0 and an absent
						// value look the same: 0 gives null, 15.5 gives 15.5.
						fund.StrategyAllocations = fundInfo.Strategies.Select(
							strategy => new DataModel.StrategyAllocation
							{
								Strategy = DataModel.Dictionaries.Strategy.FormPFStrategies.FirstOrDefault(s =>
									Utility.GetEnumAttribute<FormPF.StrategyNameType>(strategy.StrategyType).Equals(s.FormPFId)),
								IsPrimaryFundStrategy = strategy.StrategyChecked,
								StrategyCapitalPercent = strategy.StrategyCapitalPercentSpecified ? strategy.StrategyCapitalPercent : (decimal?)null,
								StrategyNAVPercent = strategy.StrategyNAVPercent == 0 ? null : (decimal?)strategy.StrategyNAVPercent
							}).ToArray();

						// This part contains a bit of a hack. Because FormPF stored Strategy type name and other strategy description
						// in the same element we loose and we must add it after the fact.
						Enumerable.Zip(
							fundInfo.Strategies.ToList(),
							fund.StrategyAllocations,
							(x, y) => new
							{
								StrategyAllocation = y,
								StrategyOtherDescription = x.StrategyOtherDescription
							}).Select(x =>
							{
								// Select is lazy, so the trailing ToList is what actually runs
								// these assignments; without it no description would be copied.
								// Zip pairs the items by position, so this relies on
								// StrategyAllocations having been built from Strategies in the
								// same order.
								// The allocation gets its own copy of the shared strategy entry,
								// which carries the description.
								var strategy = x.StrategyAllocation.Strategy;
								// Only Id, Name, FormPFId and AIFMDId are carried over from the
								// dictionary entry, together with the description from the source
								// strategy.
								x.StrategyAllocation.Strategy = new DataModel.Dictionaries.Strategy { Id = strategy.Id, Name = strategy.Name, FormPFId = strategy.FormPFId, AIFMDId = strategy.AIFMDId, OtherStrategyDescription = x.StrategyOtherDescription };
								// ToList discards the returned allocation; the assignment above is
								// the only effect kept.
								return x.StrategyAllocation;
							}).ToList();
						// End of hack
					}

					// A missing or empty dollar-exposure list leaves
					// LargestDollarExposureCounterparties as it was.
					if (fundInfo.CounterPartiesDollar != null && fundInfo.CounterPartiesDollar.Any())
					{
						fund.LargestDollarExposureCounterparties = fundInfo.CounterPartiesDollar.Select(counterparty =>
						{
							// Entity is null when no legal name is given. Each collateral amount
							// is null when the Q36Q37 block is absent or when its own Specified
							// flag is false. The exposure goes through ulong.TryParse, which reads
							// whole numbers in the current culture; missing, empty or unparseable
							// text all give 0, so "2500000" gives 2500000 while "2500000.5" or
							// "-1" gives 0.
							var dollarCounterparty = new DataModel.Counterparty
							{
								Entity = counterparty.CounterpartyLegalName == null ? null : new DataModel.Entity
								{
									Name = counterparty.CounterpartyLegalName
								},
								AffiliatedInstitution = DataModel.Dictionaries.MajorFinancialInstitution.AllInstitutionsWithNA.FirstOrDefault(c =>
									Utility.GetEnumAttribute<Quavivex.ReportDataModels.FormPF.MajorFinInstType>(counterparty.CounterpartyAffiliatedInstitutionCode).Equals(c.FormPFId)),

								CollateralCash = counterparty.Section2bItemBCounterPartyQ36Q37 != null ? (counterparty.Section2bItemBCounterPartyQ36Q37.CounterpartyCollateralCashSpecified ? counterparty.Section2bItemBCounterPartyQ36Q37.CounterpartyCollateralCash : (long?)null) : (long?)null,
								CollateralPosted = counterparty.Section2bItemBCounterPartyQ36Q37 != null ? (counterparty.Section2bItemBCounterPartyQ36Q37.CounterpartyCollateralPostedSpecified ? counterparty.Section2bItemBCounterPartyQ36Q37.CounterpartyCollateralPosted : (long?)null) : (long?)null,
								CollateralSecurities = counterparty.Section2bItemBCounterPartyQ36Q37 != null ? (counterparty.Section2bItemBCounterPartyQ36Q37.CounterpartyCollateralSecuritiesSpecified ? counterparty.Section2bItemBCounterPartyQ36Q37.CounterpartyCollateralSecurities : (long?)null) : (long?)null,
								CounterpartyExposureCurrencyValue = counterparty.CounterpartyExposure == null || string.IsNullOrEmpty(counterparty.CounterpartyExposure.Value) ? 0UL : (ulong.TryParse(counterparty.CounterpartyExposure.Value, out ulong result) ? result : 0UL)
							};
							// The counterparty gets its own copy of the shared institution entry,
							// which carries the other name.
							dollarCounterparty.AffiliatedInstitution = dollarCounterparty.AffiliatedInstitution.CopyWithOtherName(counterparty.CounterpartyAffiliatedInstitutionOtherName);
							return dollarCounterparty;
						}).ToArray();
					}
					
					// The NAV-percent list is built the same way as the dollar list except for the
					// exposure value, and a missing or empty list likewise leaves the fund's
					// property unchanged.
					if (fundInfo.CounterPartiesPercent != null && fundInfo.CounterPartiesPercent.Any())
					{
						fund.LargestNAVPercentExposureCounterparties = fundInfo.CounterPartiesPercent.Select(counterparty =>
						{
							// Here the exposure is a ratio read with NumberStyles.Number and the
							// invariant culture, which accepts text such as "12.75" or "1,012.5";
							// missing or unparseable text gives null, not 0 as in the dollar list.
							var percentCounterparty = new DataModel.Counterparty
							{
								Entity = counterparty.CounterpartyLegalName == null ? null : new DataModel.Entity
								{
									Name = counterparty.CounterpartyLegalName
								},
								AffiliatedInstitution = DataModel.Dictionaries.MajorFinancialInstitution.AllInstitutionsWithNA.FirstOrDefault(c =>
									Utility.GetEnumAttribute<Quavivex.ReportDataModels.FormPF.MajorFinInstType>(counterparty.CounterpartyAffiliatedInstitutionCode).Equals(c.FormPFId)),
								CollateralCash = counterparty.Section2bItemBCounterPartyQ36Q37 != null ? (counterparty.Section2bItemBCounterPartyQ36Q37.CounterpartyCollateralCashSpecified ? counterparty.Section2bItemBCounterPartyQ36Q37.CounterpartyCollateralCash : (long?)null) : (long?)null,
								CollateralPosted = counterparty.Section2bItemBCounterPartyQ36Q37 != null ? (counterparty.Section2bItemBCounterPartyQ36Q37.CounterpartyCollateralPostedSpecified ? counterparty.Section2bItemBCounterPartyQ36Q37.CounterpartyCollateralPosted : (long?)null) : (long?)null,
								CollateralSecurities = counterparty.Section2bItemBCounterPartyQ36Q37 != null ? (counterparty.Section2bItemBCounterPartyQ36Q37.CounterpartyCollateralSecuritiesSpecified ? counterparty.Section2bItemBCounterPartyQ36Q37.CounterpartyCollateralSecurities : (long?)null) : (long?)null,
								CounterpartyExposureNAVRatio = counterparty.CounterpartyExposure != null && !string.IsNullOrEmpty(counterparty.CounterpartyExposure.Value) ? (decimal.TryParse(counterparty.CounterpartyExposure.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal resultDecimal) ? resultDecimal : (decimal?)null) : (decimal?)null
							};
							percentCounterparty.AffiliatedInstitution = percentCounterparty.AffiliatedInstitution.CopyWithOtherName(counterparty.CounterpartyAffiliatedInstitutionOtherName);
							return percentCounterparty;
						}).ToArray();
					}

					// The ten trading and clearing values are first gathered under their property
					// names so that they can be checked together before any object is built.
					var tradingAndClearingMechanismAttributionDictionary = new Dictionary<string, decimal?>();

					tradingAndClearingMechanismAttributionDictionary["DerivativesTradedBilaterallyClearedRatio"] = GetPerscent(fundInfo.DerivativesTradedNotCCPClearedPercent);
					tradingAndClearingMechanismAttributionDictionary["DerivativesTradedCCPClearedRatio"] = GetPerscent(fundInfo.DerivativesTradedCCPClearedPercent);
					tradingAndClearingMechanismAttributionDictionary["DerivativesTradedExchangeRatio"] = GetPerscent(fundInfo.DerivativesTradedExchangePercent);
					tradingAndClearingMechanismAttributionDictionary["DerivativesTradedOTCRatio"] = GetPerscent(fundInfo.DerivativesTradedOTCPercent);
					// OtherTransactionPercent arrives as a number with a Specified flag rather
					// than as text, so it does not go through GetPerscent.
					tradingAndClearingMechanismAttributionDictionary["OtherTransactionPercent"] = fundInfo.OtherTransactionPercentSpecified ? (decimal?)fundInfo.OtherTransactionPercent : null;
					tradingAndClearingMechanismAttributionDictionary["RepoTradedBilaterallyClearedRatio"] = GetPerscent(fundInfo.RepoTradedNotCCPClearedPercent);
					tradingAndClearingMechanismAttributionDictionary["RepoTradedCCPClearedRatio"] = GetPerscent(fundInfo.RepoTradedCCPClearedPercent);
					tradingAndClearingMechanismAttributionDictionary["RepoTradedTriPartyRepoRatio"] = GetPerscent(fundInfo.RepoTradedTriPartyRepoPercent);
					tradingAndClearingMechanismAttributionDictionary["SecuritiesTradedExchangeRatio"] = GetPerscent(fundInfo.SecuritiesTradedExchangePercent);
					tradingAndClearingMechanismAttributionDictionary["SecuritiesTradedOTCRatio"] = GetPerscent(fundInfo.SecuritiesTradedOTCPercent);

					// If any of the ten values is null, continue skips only the attribution,
					// because every other assignment for this fund has already run; the fund keeps
					// its previous TradingAndClearingMechanismAttribution. For example, an "NA" in
					// RepoTradedTriPartyRepoPercent leaves the attribution unset while strategies
					// and counterparties are still copied.
					if (tradingAndClearingMechanismAttributionDictionary.Values.Any(x => !x.HasValue)) continue;

					// Reaching this point means all ten entries hold values.
					fund.TradingAndClearingMechanismAttribution = new DataModel.TradingAndClearingMechanismAttribution
					{
						DerivativesTradedBilaterallyClearedRatio = tradingAndClearingMechanismAttributionDictionary["DerivativesTradedBilaterallyClearedRatio"],
						DerivativesTradedCCPClearedRatio = tradingAndClearingMechanismAttributionDictionary["DerivativesTradedCCPClearedRatio"],
						DerivativesTradedExchangeRatio = tradingAndClearingMechanismAttributionDictionary["DerivativesTradedExchangeRatio"],
						DerivativesTradedOTCRatio = tradingAndClearingMechanismAttributionDictionary["DerivativesTradedOTCRatio"],
						OtherTransactionPercent = tradingAndClearingMechanismAttributionDictionary["OtherTransactionPercent"],
						RepoTradedBilaterallyClearedRatio = tradingAndClearingMechanismAttributionDictionary["RepoTradedBilaterallyClearedRatio"],
						RepoTradedCCPClearedRatio = tradingAndClearingMechanismAttributionDictionary["RepoTradedCCPClearedRatio"],
						RepoTradedTriPartyRepoRatio = tradingAndClearingMechanismAttributionDictionary["RepoTradedTriPartyRepoRatio"],
						SecuritiesTradedExchangeRatio = tradingAndClearingMechanismAttributionDictionary["SecuritiesTradedExchangeRatio"],
						SecuritiesTradedOTCRatio = tradingAndClearingMechanismAttributionDictionary["SecuritiesTradedOTCRatio"]
					};
				}
			}
		}

		/// <summary>
		/// Converts one percent value: a null wrapper, empty text or exactly "NA" gives null, and
		/// any other text is parsed with the invariant culture, so "35.25" gives 35.25 and
		/// malformed text throws a FormatException instead of becoming null.
		/// </summary>
		private static decimal? GetPerscent(FormPF.PercentNAType perscent)
		{
			return perscent != null && !string.IsNullOrEmpty(perscent.Value) && !perscent.Value.Equals("NA")
				? (decimal?)decimal.Parse(perscent.Value, CultureInfo.InvariantCulture)
				: null;
		}
	}
}
