/*
 * Translates hedge-fund data held in a FormPFFiling into three sections of a PFXMLFiling:
 * sub-asset-class exposures, liquidity and monthly figures, and largest positions per month. Each
 * of the three static methods filters formPFFiling.Funds down to HedgeFund instances and creates
 * one output record per kept fund, stamped with its FundID. Each method then assigns its collected
 * records as an array to its own target property. They share no state beyond the two arguments, so
 * their relative call order does not matter. Missing input either drops a fund from a section or
 * keeps it with its ...Specified flags set to false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.ReportDataModels.FormPF;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Data;
using Quavivex.DataModel.Dictionaries;
using System.Globalization;
using System.Transactions;
using Quavivex.DataModel.Report;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public partial class FormPFReportDataModelTranslationService
    {

        

        /// <summary>
        /// Builds one exposure record per hedge fund whose
        /// SubAssetClassIndividualHedgeFundExposures is not null; a fund without that collection
        /// gets no record at all rather than an empty one. Every field is filled by a separate
        /// lookup keyed on an AssetClass value in that one collection. An empty or all-filtered
        /// Funds sequence yields an empty array, not null.
        /// </summary>
        private static void PopulateSection2BItemBHedgeFundsExposureTradingPart3(PFXMLFiling targetFormPFFiling, FormPFFiling formPFFiling)
        {
            // Records are collected here in Funds enumeration order and converted to the array
            // that becomes the target property.
            List<PFSection2bItemBHedgeFundExposureTradingPart3Type> section2bItemBHedgeFundExposureTradingPart3List = new List<PFSection2bItemBHedgeFundExposureTradingPart3Type>();

            // Declared once outside the loop but given a fresh instance at the top of every
            // iteration, so no field values carry over from one fund to the next.
            PFSection2bItemBHedgeFundExposureTradingPart3Type currentPFSection2bItemBHedgeFundExposureTradingPart3;

            // The Where clause needs the cast inside its lambda because Funds holds the base fund
            // type. The foreach cast to HedgeFund only succeeds because that type test is there;
            // removing it would throw InvalidCastException on the first fund of another kind.
            foreach (HedgeFund fund in formPFFiling.Funds.Where(fund => fund is HedgeFund && ((HedgeFund)fund).SubAssetClassIndividualHedgeFundExposures != null))
            {

                currentPFSection2bItemBHedgeFundExposureTradingPart3 = new PFSection2bItemBHedgeFundExposureTradingPart3Type();
                // The record is added before it is filled; because it is a reference, the
                // assignments below still reach the list entry.
                section2bItemBHedgeFundExposureTradingPart3List.Add(currentPFSection2bItemBHedgeFundExposureTradingPart3);

                currentPFSection2bItemBHedgeFundExposureTradingPart3.FundID = fund.FundID;
                // Each property is paired with exactly one AssetClass value and looked up with
                // GetAssetExposures in the same collection. A new sub-asset class therefore needs
                // both a new property on the record and a new call here, or it is silently left
                // out.
                currentPFSection2bItemBHedgeFundExposureTradingPart3.CreditDerivativesSingleNameCDS = GetAssetExposures(AssetClass.CreditDerivativesSingleNameCDS, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.CreditDerivativesIndexCDS = GetAssetExposures(AssetClass.CreditDerivativesIndexCDS, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.CreditDerivativesExoticCDS = GetAssetExposures(AssetClass.CreditDerivativesExoticCDS, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.ForeignExchangeDerivativesInvestment = GetAssetExposures(AssetClass.ForeignExchangeDerivativesInvestment, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.ForeignExchangeDerivativesHedging = GetAssetExposures(AssetClass.ForeignExchangeDerivativesHedging, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.NonUSCurrencyHoldings = GetAssetExposures(AssetClass.NonUSCurrencyHoldings, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.InterestRateDerivatives = GetAssetExposures(AssetClass.InterestRateDerivatives, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.CommoditiesDerivativesCrudeOil = GetAssetExposures(AssetClass.CommoditiesDerivativesCrudeOil, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.CommoditiesDerivativesNaturalGas = GetAssetExposures(AssetClass.CommoditiesDerivativesNaturalGas, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.CommoditiesDerivativesGold = GetAssetExposures(AssetClass.CommoditiesDerivativesGold, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.CommoditiesDerivativesPower = GetAssetExposures(AssetClass.CommoditiesDerivativesPower, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.CommoditiesDerivativesOther = GetAssetExposures(AssetClass.CommoditiesDerivativesOther, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.CommoditiesPhysicalCrudeOil = GetAssetExposures(AssetClass.CommoditiesPhysicalCrudeOil, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.CommoditiesPhysicalNaturalGas = GetAssetExposures(AssetClass.CommoditiesPhysicalNaturalGas, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.CommoditiesPhysicalGold = GetAssetExposures(AssetClass.CommoditiesPhysicalGold, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.CommoditiesPhysicalPower = GetAssetExposures(AssetClass.CommoditiesPhysicalPower, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.CommoditiesPhysicalOther = GetAssetExposures(AssetClass.CommoditiesPhysicalOther, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.OtherDerivatives = GetAssetExposures(AssetClass.OtherDerivatives, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.PhysicalRealEstate = GetAssetExposures(AssetClass.PhysicalRealEstate, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.InvestmentsInInternalPrivateFunds = GetAssetExposures(AssetClass.InvestmentsInInternalPrivateFunds, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.InvestmentsInExternalPrivateFunds = GetAssetExposures(AssetClass.InvestmentsInExternalPrivateFunds, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.InvestmentsInRegisteredInvestmentCompanies = GetAssetExposures(AssetClass.InvestmentsInRegisteredInvestmentCompanies, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.CashEquivalentsCD = GetAssetExposures(AssetClass.CashEquivalentsCD, fund.SubAssetClassIndividualHedgeFundExposures);
                // CashEquivalentsCD is the only class whose measure is copied as well; it uses
                // GetAssetExposuresMeasure with the same AssetClass key as the value on the line
                // above.
                currentPFSection2bItemBHedgeFundExposureTradingPart3.CashEquivalentsCDMeasure = GetAssetExposuresMeasure(AssetClass.CashEquivalentsCD, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.CashEquivalentsOtherDeposits = GetAssetExposures(AssetClass.CashEquivalentsOtherDeposits, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.CashEquivalentsMoneyMarketFunds = GetAssetExposures(AssetClass.CashEquivalentsMoneyMarketFunds, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.CashEquivalentsOther = GetAssetExposures(AssetClass.CashEquivalentsOther, fund.SubAssetClassIndividualHedgeFundExposures);
                currentPFSection2bItemBHedgeFundExposureTradingPart3.InvestmentsNonMoneyMarketFunds = GetAssetExposures(AssetClass.InvestmentsNonMoneyMarketFunds, fund.SubAssetClassIndividualHedgeFundExposures);
                // Properties not assigned in this block keep their defaults from the constructor.
                currentPFSection2bItemBHedgeFundExposureTradingPart3.InvestmentsOtherSubAssets = GetAssetExposures(AssetClass.InvestmentsOtherSubAssets, fund.SubAssetClassIndividualHedgeFundExposures);

            }

            // Replaces, rather than appends to, whatever the target already held for this section.
            targetFormPFFiling.PFSection2bItemBHedgeFundsExposureTradingPart3 = section2bItemBHedgeFundExposureTradingPart3List.ToArray();


        }


        /// <summary>
        /// Builds one liquidity record for every hedge fund, with no null filter on the fund. Each
        /// optional value is written together with a ...Specified flag. A value that has no source
        /// data is set to 0 or left unset, with its flag false, so it is not reported as a real
        /// zero. A source value that is genuinely 0 is still reported, because its flag is true.
        /// </summary>
        private static void PopulateSection2BItemBQ31FfHedgeFundsLiquidity(PFXMLFiling targetFormPFFiling, FormPFFiling formPFFiling)
        {
            List<PFSection2bItemBQ31ffHedgeLiquidityType> section2bItemBQ31FfHedgeLiquidityList = new List<PFSection2bItemBQ31ffHedgeLiquidityType>();

            // Reassigned with a new instance every iteration before any field is written, so
            // nothing leaks between funds.
            PFSection2bItemBQ31ffHedgeLiquidityType currentSection2bItemBQ31ffHedgeLiquidity;

            // Unlike the other two sections, every hedge fund gets a record here even when all its
            // liquidity data is missing.
            foreach (HedgeFund fund in formPFFiling.Funds.Where(fund => fund is HedgeFund))
            {

                currentSection2bItemBQ31ffHedgeLiquidity = new PFSection2bItemBQ31ffHedgeLiquidityType();
                section2bItemBQ31FfHedgeLiquidityList.Add(currentSection2bItemBQ31ffHedgeLiquidity);

                currentSection2bItemBQ31ffHedgeLiquidity.FundID = fund.FundID;

                //currencyCode
                if (!DataModelDictionaryBase.IsNullOrEmpty(fund.FundBaseCurrency))
                {
                    // FormPFId is formatted with the invariant culture so the digits do not depend
                    // on the thread culture, then left-padded with zeros to three characters. For
                    // example, 8 becomes "8" and then "008", while 840 stays "840". The resulting
                    // string is matched against the XmlEnum attribute values of CurrencyCodeType.
                    currentSection2bItemBQ31ffHedgeLiquidity.CurrencyCode = Utility.GetXmlEnumAttributeValueFromEnum<CurrencyCodeType>(fund.FundBaseCurrency.FormPFId.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    // The other-currency text is copied together with the code, whatever the code
                    // turned out to be.
                    currentSection2bItemBQ31ffHedgeLiquidity.CurrencyOtherText = fund.FundBaseCurrency.FundBaseCurrecyOtherText;
                    currentSection2bItemBQ31ffHedgeLiquidity.CurrencyCodeSpecified = true;
                }
                else
                {
                    currentSection2bItemBQ31ffHedgeLiquidity.CurrencyCodeSpecified = false;
                }

                // Each of the seven period buckets below is found by its LiquidityPeriodThreshold
                // value in the same collection, using the same three-step pattern.
                if (fund.PortfolioLiquidityLevelAttributions != null)
                {
                    // PortfolioPercentLiquidatableWithinPeriod: 0-1 days
                    LiquidityLevelAttribution iLiquidityLevelAttribution = fund.PortfolioLiquidityLevelAttributions.FirstOrDefault(level => LiquidityPeriodThreshold.Period1DayOrLess.Equals(level.LiquidityPeriodThreshold));
                    // FirstOrDefault takes the first attribution for the threshold, so a duplicate
                    // entry for the same period is ignored. When none matches, the percent becomes
                    // 0 and the flag below becomes false.
                    currentSection2bItemBQ31ffHedgeLiquidity.PortfolioLiquidatableInDays0To1Percent = (iLiquidityLevelAttribution == null) ? 0 : iLiquidityLevelAttribution.PortfolioPercentLiquidatableWithinPeriod;
                    currentSection2bItemBQ31ffHedgeLiquidity.PortfolioLiquidatableInDays0To1PercentSpecified = (iLiquidityLevelAttribution != null);

                    // PortfolioPercentLiquidatableWithinPeriod: 2-7 days
                    iLiquidityLevelAttribution = fund.PortfolioLiquidityLevelAttributions.FirstOrDefault(level => LiquidityPeriodThreshold.Period2To7Days.Equals(level.LiquidityPeriodThreshold));
                    // Same lookup as the 0-1 day bucket; a missing 2-7 day attribution yields 0
                    // with the flag false.
                    currentSection2bItemBQ31ffHedgeLiquidity.PortfolioLiquidatableInDays2To7Percent = (iLiquidityLevelAttribution == null) ? 0 : iLiquidityLevelAttribution.PortfolioPercentLiquidatableWithinPeriod;
                    currentSection2bItemBQ31ffHedgeLiquidity.PortfolioLiquidatableInDays2To7PercentSpecified = (iLiquidityLevelAttribution != null);

                    // PortfolioPercentLiquidatableWithinPeriod: 8-30 days
                    iLiquidityLevelAttribution = fund.PortfolioLiquidityLevelAttributions.FirstOrDefault(level => LiquidityPeriodThreshold.Period8To30Days.Equals(level.LiquidityPeriodThreshold));
                    currentSection2bItemBQ31ffHedgeLiquidity.PortfolioLiquidatableInDays8To30Percent = (iLiquidityLevelAttribution == null) ? 0 : iLiquidityLevelAttribution.PortfolioPercentLiquidatableWithinPeriod;
                    currentSection2bItemBQ31ffHedgeLiquidity.PortfolioLiquidatableInDays8To30PercentSpecified = (iLiquidityLevelAttribution != null);

                    // PortfolioPercentLiquidatableWithinPeriod: 31-90 days
                    iLiquidityLevelAttribution = fund.PortfolioLiquidityLevelAttributions.FirstOrDefault(level => LiquidityPeriodThreshold.Period31To90Days.Equals(level.LiquidityPeriodThreshold));
                    // A bucket's flag depends only on whether its own attribution exists, so a
                    // fund can report some periods and omit others.
                    currentSection2bItemBQ31ffHedgeLiquidity.PortfolioLiquidatableInDays31To90Percent = (iLiquidityLevelAttribution == null) ? 0 : iLiquidityLevelAttribution.PortfolioPercentLiquidatableWithinPeriod;
                    currentSection2bItemBQ31ffHedgeLiquidity.PortfolioLiquidatableInDays31To90PercentSpecified = (iLiquidityLevelAttribution != null);

                    // PortfolioPercentLiquidatableWithinPeriod: 91-180 days
                    iLiquidityLevelAttribution = fund.PortfolioLiquidityLevelAttributions.FirstOrDefault(level => LiquidityPeriodThreshold.Period91To180Days.Equals(level.LiquidityPeriodThreshold));
                    currentSection2bItemBQ31ffHedgeLiquidity.PortfolioLiquidatableInDays91To180Percent = (iLiquidityLevelAttribution == null) ? 0 : iLiquidityLevelAttribution.PortfolioPercentLiquidatableWithinPeriod;
                    currentSection2bItemBQ31ffHedgeLiquidity.PortfolioLiquidatableInDays91To180PercentSpecified = (iLiquidityLevelAttribution != null);

                    // PortfolioPercentLiquidatableWithinPeriod: 181-365 days
                    iLiquidityLevelAttribution = fund.PortfolioLiquidityLevelAttributions.FirstOrDefault(level => LiquidityPeriodThreshold.Period181To365Days.Equals(level.LiquidityPeriodThreshold));
                    // Percentages are copied as stored; nothing here checks that the seven buckets
                    // add up to any total.
                    currentSection2bItemBQ31ffHedgeLiquidity.PortfolioLiquidatableInDays181To365Percent = (iLiquidityLevelAttribution == null) ? 0 : iLiquidityLevelAttribution.PortfolioPercentLiquidatableWithinPeriod;
                    currentSection2bItemBQ31ffHedgeLiquidity.PortfolioLiquidatableInDays181To365PercentSpecified = (iLiquidityLevelAttribution != null);

                    // PortfolioPercentLiquidatableWithinPeriod: more than 365 days
                    iLiquidityLevelAttribution = fund.PortfolioLiquidityLevelAttributions.FirstOrDefault(level => LiquidityPeriodThreshold.PeriodMoreThan365Days.Equals(level.LiquidityPeriodThreshold));
                    // The last bucket has no upper bound, matching PeriodMoreThan365Days.
                    currentSection2bItemBQ31ffHedgeLiquidity.PortfolioLiquidatableInDays365MorePercent = (iLiquidityLevelAttribution == null) ? 0 : iLiquidityLevelAttribution.PortfolioPercentLiquidatableWithinPeriod;
                    currentSection2bItemBQ31ffHedgeLiquidity.PortfolioLiquidatableInDays365MorePercentSpecified = (iLiquidityLevelAttribution != null);
                }
                else
                {
                    // A null attribution collection clears all seven flags; the percent fields
                    // keep their defaults.
                    currentSection2bItemBQ31ffHedgeLiquidity.PortfolioLiquidatableInDays0To1PercentSpecified = false;
                    currentSection2bItemBQ31ffHedgeLiquidity.PortfolioLiquidatableInDays2To7PercentSpecified = false;
                    currentSection2bItemBQ31ffHedgeLiquidity.PortfolioLiquidatableInDays8To30PercentSpecified = false;
                    currentSection2bItemBQ31ffHedgeLiquidity.PortfolioLiquidatableInDays31To90PercentSpecified = false;
                    currentSection2bItemBQ31ffHedgeLiquidity.PortfolioLiquidatableInDays91To180PercentSpecified = false;
                    currentSection2bItemBQ31ffHedgeLiquidity.PortfolioLiquidatableInDays181To365PercentSpecified = false;
                    currentSection2bItemBQ31ffHedgeLiquidity.PortfolioLiquidatableInDays365MorePercentSpecified = false;
                }

                // Index 0, 1 and 2 map to months one, two and three, so a non-null array is
                // expected to hold at least three entries. A shorter array throws
                // IndexOutOfRangeException.
                if (fund.TotalOpenPositions != null)
                {
                    // A null month is coalesced to 0 before the ulong cast; the Specified flag on
                    // the next line is false in that case, so the 0 is not reported.
                    currentSection2bItemBQ31ffHedgeLiquidity.TotalOpenPositionsMonth1 = (ulong)(fund.TotalOpenPositions[0] ?? 0);    // 0-th element corresponds to PF Form "TotalOpenPositionsMonth1"
                    // The flag is taken from the original element, not from the coalesced value,
                    // so a stored 0 is still marked as specified.
                    currentSection2bItemBQ31ffHedgeLiquidity.TotalOpenPositionsMonth1Specified = fund.TotalOpenPositions[0] != null;

                    currentSection2bItemBQ31ffHedgeLiquidity.TotalOpenPositionsMonth2 = (ulong)(fund.TotalOpenPositions[1] ?? 0);    // 1-th element corresponds to PF Form "TotalOpenPositionsMonth2"
                    currentSection2bItemBQ31ffHedgeLiquidity.TotalOpenPositionsMonth2Specified = fund.TotalOpenPositions[1] != null;

                    currentSection2bItemBQ31ffHedgeLiquidity.TotalOpenPositionsMonth3 = (ulong)(fund.TotalOpenPositions[2] ?? 0);    // 2-th element corresponds to PF Form "TotalOpenPositionsMonth3"
                    currentSection2bItemBQ31ffHedgeLiquidity.TotalOpenPositionsMonth3Specified = fund.TotalOpenPositions[2] != null;
                }
                else
                {
                    // With no open-position data, all three month flags are false and the values
                    // keep their defaults.
                    currentSection2bItemBQ31ffHedgeLiquidity.TotalOpenPositionsMonth1Specified = false;
                    currentSection2bItemBQ31ffHedgeLiquidity.TotalOpenPositionsMonth2Specified = false;
                    currentSection2bItemBQ31ffHedgeLiquidity.TotalOpenPositionsMonth3Specified = false;
                }

                // Follows the same index-to-month mapping and three-entry expectation as
                // TotalOpenPositions, but with no cast on the assignment.
                if (fund.UnencumberedCashMonthlyValue != null)
                {
                    // For example, a stored null for month one gives UnencumberedCashMonth1 = 0
                    // with UnencumberedCashMonth1Specified false.
                    currentSection2bItemBQ31ffHedgeLiquidity.UnencumberedCashMonth1 = fund.UnencumberedCashMonthlyValue[0] ?? 0;      // 0-th element corresponds to PF Form "UnencumberedCashMonth1"
                    currentSection2bItemBQ31ffHedgeLiquidity.UnencumberedCashMonth1Specified = fund.UnencumberedCashMonthlyValue[0] != null;

                    currentSection2bItemBQ31ffHedgeLiquidity.UnencumberedCashMonth2 = fund.UnencumberedCashMonthlyValue[1] ?? 0;      // 1-th element corresponds to PF Form "UnencumberedCashMonth2"
                    currentSection2bItemBQ31ffHedgeLiquidity.UnencumberedCashMonth2Specified = fund.UnencumberedCashMonthlyValue[1] != null;

                    currentSection2bItemBQ31ffHedgeLiquidity.UnencumberedCashMonth3 = fund.UnencumberedCashMonthlyValue[2] ?? 0;      // 2-th element corresponds to PF Form "UnencumberedCashMonth3"
                    currentSection2bItemBQ31ffHedgeLiquidity.UnencumberedCashMonth3Specified = fund.UnencumberedCashMonthlyValue[2] != null;
                }
                else
                {
                    // A null monthly array leaves all three unencumbered-cash months unflagged.
                    currentSection2bItemBQ31ffHedgeLiquidity.UnencumberedCashMonth1Specified = false;
                    currentSection2bItemBQ31ffHedgeLiquidity.UnencumberedCashMonth2Specified = false;
                    currentSection2bItemBQ31ffHedgeLiquidity.UnencumberedCashMonth3Specified = false;
                }
            }

            // Records appear in Funds enumeration order, one per hedge fund, and replace any
            // earlier content of this target property.
            targetFormPFFiling.PFSection2bItemBQ31ffHedgeFundsLiquidity = section2bItemBQ31FfHedgeLiquidityList.ToArray();

        }


        /// <summary>
        /// Builds one position record per hedge fund whose LargestPositionExposures is not null.
        /// That outer collection is indexed 0 to 2 for months one to three, and each month is
        /// itself a possibly-null sequence of positions. A null month leaves its array property
        /// unset. An empty month yields an empty array. Each position is mapped to an item carrying
        /// the parsed asset class code, the other-class text and the NAV ratio.
        /// </summary>
        private static void PopulateSection2BItemBHedgeFundsPositions(PFXMLFiling targetFormPFFiling, FormPFFiling formPFFiling)
        {
            List<PFSection2bItemBHedgeFundPositionsType> section2bItemBHedgeFundPositionList = new List<PFSection2bItemBHedgeFundPositionsType>();

            // Gets a new instance on every iteration before use, so month arrays from one fund
            // never appear on another.
            PFSection2bItemBHedgeFundPositionsType currentSection2bItemBHedgeFundPosition;

            // Funds whose LargestPositionExposures is null are excluded entirely. A non-null
            // collection still needs at least three entries, because indexes 0 to 2 are read
            // unconditionally.
            foreach (HedgeFund fund in formPFFiling.Funds.Where(fund => fund is HedgeFund && ((HedgeFund)fund).LargestPositionExposures != null))
            {

                currentSection2bItemBHedgeFundPosition = new PFSection2bItemBHedgeFundPositionsType();
                section2bItemBHedgeFundPositionList.Add(currentSection2bItemBHedgeFundPosition);

                currentSection2bItemBHedgeFundPosition.FundID = fund.FundID;

                // HedgeFundPositions
                if (fund.LargestPositionExposures[0] != null)
                {
                    // PF FormPF Section 2(b), Item B, "HedgeFundPositionsMonthOne"
                    currentSection2bItemBHedgeFundPosition.HedgeFundPositionsMonthOne = fund.LargestPositionExposures[0].Select(position => new PFSection2bItemBHedgeFundPositionItemType()
                                                                                                                                            {
                                                                                                                                                AssetClassCD = (HedgeAssetClassCDType)Enum.Parse(typeof(HedgeAssetClassCDType), position.AssetClass.FormPFId),
                                                                                                                                                AssetClassOther = position.AssetClass.AssetClassOther,
                                                                                                                                                NAVPercent = position.NAVRatio
                                                                                                                                            }).ToArray();
                }



                // Month two repeats the month-one mapping; a change to how items are built must be
                // made in all three blocks.
                if (fund.LargestPositionExposures[1] != null)
                {
                    // PF FormPF Section 2(b), Item B, "HedgeFundPositionsMonthTwo"
                    currentSection2bItemBHedgeFundPosition.HedgeFundPositionsMonthTwo = fund.LargestPositionExposures[1].Select(position => new PFSection2bItemBHedgeFundPositionItemType()
                                                                                                                                            {
                                                                                                                                                AssetClassCD = (HedgeAssetClassCDType)Enum.Parse(typeof(HedgeAssetClassCDType), position.AssetClass.FormPFId),
                                                                                                                                                AssetClassOther = position.AssetClass.AssetClassOther,
                                                                                                                                                NAVPercent = position.NAVRatio
                                                                                                                                            }).ToArray();
                }


                // Month three uses the same mapping as months one and two.
                if (fund.LargestPositionExposures[2] != null)
                {
                    // PF FormPF Section 2(b), Item B, "HedgeFundPositionsMonthThree"
                    currentSection2bItemBHedgeFundPosition.HedgeFundPositionsMonthThree = fund.LargestPositionExposures[2].Select(position => new PFSection2bItemBHedgeFundPositionItemType()
                                                                                                                                            {
                                                                                                                                                AssetClassCD = (HedgeAssetClassCDType)Enum.Parse(typeof(HedgeAssetClassCDType), position.AssetClass.FormPFId),
                                                                                                                                                AssetClassOther = position.AssetClass.AssetClassOther,
                                                                                                                                                NAVPercent = position.NAVRatio
                                                                                                                                            }).ToArray();
                }


            }

            // Replaces any earlier value of the positions section on the target.
            targetFormPFFiling.PFSection2bItemBHedgeFundsPositions = section2bItemBHedgeFundPositionList.ToArray();
        }


    }
}
