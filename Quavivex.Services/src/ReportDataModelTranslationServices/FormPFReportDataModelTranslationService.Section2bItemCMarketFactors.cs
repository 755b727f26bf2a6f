/*
 * Builds the Section 2(b) Item C market-factor risk entries of the target XML filing from the
 * hedge funds of a source filing. PopulateSection2BItemCRiskMetricsByMarketFactors walks each fund
 * that is a HedgeFund with a non-null MarketRiskProfile and creates one output entry per such fund
 * carrying its FundID. For each of the eight sensitivities present on the profile, it sets a
 * relevance code and, when the sensitivity has a changes list, up to four effect records. Each
 * record comes from a per-factor helper called with a MarketMoveMeasure and the change code that
 * goes with it, and a null result leaves that move out. At the end the collected entries are
 * assigned to PFSection2bItemCRiskMetricsByMarketFactors as one array, replacing whatever the
 * target held, even when no fund qualifies and the array is empty.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Quavivex.DataModel.Report;
using Quavivex.ReportDataModels.FormPF;
using Quavivex.Services.ReportDataModelTranslationServices;
using Newtonsoft.Json;
using OfficeOpenXml;
using OfficeOpenXml.Table;
using System.Xml.Serialization;
using Quavivex.DataMappers;

#endregion

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public partial class FormPFReportDataModelTranslationService
    {
        #region Section 2(b) Hedge Fund Item C

        /// <summary>
        /// Method populate the Section 2(b) Item C risk metrics by market factors data
        /// </summary>
        /// <param name="targetFormPFFiling"></param>
        /// <param name="formPFFiling"></param>
        private static void PopulateSection2BItemCRiskMetricsByMarketFactors(PFXMLFiling targetFormPFFiling, FormPFFiling formPFFiling)
        {
            // local instances
            List<PFSection2bItemCHedgeFundRiskMetricsByMarketFactorsType> pfSection2bItemCHedgeFundRiskMetricsByMarketFactorsTypes = new List<PFSection2bItemCHedgeFundRiskMetricsByMarketFactorsType>();

            // Loop through all of Hedge Fund Section 2(b) available in Form PF Filings
            foreach (HedgeFund targetFund in formPFFiling.Funds.Where(fund => fund is HedgeFund && ((HedgeFund)fund).MarketRiskProfile != null))
            {
                //local instances
                PFSection2bItemCHedgeFundRiskMetricsByMarketFactorsType takeFundPFSection2bItemCHedgeFundRiskMetricsByMarketFactors = new PFSection2bItemCHedgeFundRiskMetricsByMarketFactorsType();
                // The entry is added to the result list before any of its fields are set. Because
                // the list holds a reference, every later assignment in this iteration appears in
                // the output. It also means each qualifying fund yields an entry, even one whose
                // profile has all eight sensitivities null and so carries only FundID.
                pfSection2bItemCHedgeFundRiskMetricsByMarketFactorsTypes.Add(takeFundPFSection2bItemCHedgeFundRiskMetricsByMarketFactors);

                // Populate FundID in PFSection2bItemCHedgeFundRiskMetricsByMarketFactorsType
                takeFundPFSection2bItemCHedgeFundRiskMetricsByMarketFactors.FundID = targetFund.FundID;

                // Populate HedgeFundEquityPricesRelevanceTypeMarketFactor in PFSection2bItemCHedgeFundRiskMetricsByMarketFactorsType
                if (targetFund.MarketRiskProfile.EquityPricesSensitivity != null)
                {
                    // A factor object is created whenever the sensitivity exists. RelevanceTypeCD
                    // falls back to Item1 when IsNullOrEmpty reports the relevance as null or
                    // empty. Otherwise the FormPFId string is parsed by Enum.Parse, which accepts
                    // a member name or a numeric string and throws ArgumentException for anything
                    // else. That exception ends the whole population call rather than skipping
                    // just this fund.
                    takeFundPFSection2bItemCHedgeFundRiskMetricsByMarketFactors.HedgeFundEquityPricesRelevanceTypeMarketFactor = new PFSection2bItemCHedgeFundEquityMarketFactorsType
                    {
                        RelevanceTypeCD = DataModelDictionaryBase.IsNullOrEmpty(targetFund.MarketRiskProfile.EquityPricesSensitivity.MarketFactorRelevance) ? HedgeFundMarketFactorRelevanceType.Item1 : (HedgeFundMarketFactorRelevanceType)Enum.Parse(typeof(HedgeFundMarketFactorRelevanceType), targetFund.MarketRiskProfile.EquityPricesSensitivity.MarketFactorRelevance.FormPFId),
                    };

                    // Without a changes list, HedgeFundMarketFactorEffects is never assigned on
                    // the factor object, so the output carries the relevance code only. A non-null
                    // list that matches none of the four moves still reaches the assignment at the
                    // end of this block and yields an empty array, which differs from leaving the
                    // property unassigned.
                    if (targetFund.MarketRiskProfile.EquityPricesSensitivity.ChangesInMarketFactor != null)
                    {
                        // Effects are appended in call order, so the array runs Increase5P,
                        // Decrease5P, Increase20P, Decrease20P, and any move without a record is
                        // simply absent. For example, if the changes list holds entries only for
                        // Decrease5P and Increase20P, the array has two records, with change codes
                        // Item2 then Item3.
                        List<PFSection2bItemCHedgeFundEquityMarketFactorEffectType> hedgeFundMarketFactorEffect = new List<PFSection2bItemCHedgeFundEquityMarketFactorEffectType>();
                        //Increase5P param:1, Decrease5P param:2,Increase20P param:3, Decrease20P param:4
                        PFSection2bItemCHedgeFundEquityMarketFactorEffectType pfSection2bItemCHedgeFundEquityMarketFactorEffectType = GetMarketFactorEffectEquityPrices(targetFund.MarketRiskProfile.EquityPricesSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Increase5P, HedgeFundEquityMarketFactorChangeCodeType.Item1);

                        // GetMarketFactorEffectEquityPrices returns null when no non-null entry in
                        // the changes list has a MarketMoveMeasure equal to Increase5P. A move the
                        // fund did not report therefore adds nothing, rather than a record with
                        // zero effects.
                        if (pfSection2bItemCHedgeFundEquityMarketFactorEffectType != null)
                        {
                            // The helper takes only the first matching change for a measure, so
                            // duplicate entries in the source list never produce a second record
                            // for the same move.
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundEquityMarketFactorEffectType);
                        }

                        // The same local variable is reused for each move. The measure and the
                        // change code passed in must stay paired, because the helper copies the
                        // code as given and does not derive it from the measure. Passing Item4
                        // here instead of Item2 would label the Decrease5P record with the fourth
                        // code, and no error would be raised.
                        pfSection2bItemCHedgeFundEquityMarketFactorEffectType = GetMarketFactorEffectEquityPrices(targetFund.MarketRiskProfile.EquityPricesSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Decrease5P, HedgeFundEquityMarketFactorChangeCodeType.Item2);

                        // Each null check is tied to the call just above it, so a missing
                        // Decrease5P does not affect whether Increase5P or the larger moves are
                        // kept.
                        if (pfSection2bItemCHedgeFundEquityMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundEquityMarketFactorEffectType);
                        }

                        // The third slot holds the larger increase, Increase20P with Item3,
                        // following the order given in the comment above the first call.
                        pfSection2bItemCHedgeFundEquityMarketFactorEffectType = GetMarketFactorEffectEquityPrices(targetFund.MarketRiskProfile.EquityPricesSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Increase20P, HedgeFundEquityMarketFactorChangeCodeType.Item3);

                        if (pfSection2bItemCHedgeFundEquityMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundEquityMarketFactorEffectType);
                        }

                        // Decrease20P with Item4 is the last equity move. After this check the
                        // list holds between zero and four records.
                        pfSection2bItemCHedgeFundEquityMarketFactorEffectType = GetMarketFactorEffectEquityPrices(targetFund.MarketRiskProfile.EquityPricesSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Decrease20P, HedgeFundEquityMarketFactorChangeCodeType.Item4);

                        if (pfSection2bItemCHedgeFundEquityMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundEquityMarketFactorEffectType);
                        }

                        // ToArray copies the collected records into a new array on the factor
                        // object created at the top of this block. A fresh list is built for each
                        // fund and each factor, so no records leak between funds.
                        takeFundPFSection2bItemCHedgeFundRiskMetricsByMarketFactors.HedgeFundEquityPricesRelevanceTypeMarketFactor.HedgeFundMarketFactorEffects = hedgeFundMarketFactorEffect.ToArray();
                    }
                }

                // Populate HedgeFundRiskFreeInterestRatesRelevanceTypeMarketFactor in PFSection2bItemCHedgeFundRiskMetricsByMarketFactorsType
                if (targetFund.MarketRiskProfile.RiskFreeInterestRatesSensitivity != null)
                {
                    // The risk-free rate block follows the equity pattern, with the same relevance
                    // fallback and parse. It uses its own factor type, its own helper,
                    // GetMarketFactorEffectRiskFreeInterestRates, basis-point moves, and its own
                    // change code enum.
                    takeFundPFSection2bItemCHedgeFundRiskMetricsByMarketFactors.HedgeFundRiskFreeInterestRatesRelevanceTypeMarketFactor = new PFSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorsType
                    {
                        RelevanceTypeCD = DataModelDictionaryBase.IsNullOrEmpty(targetFund.MarketRiskProfile.RiskFreeInterestRatesSensitivity.MarketFactorRelevance) ? HedgeFundMarketFactorRelevanceType.Item1 : (HedgeFundMarketFactorRelevanceType)Enum.Parse(typeof(HedgeFundMarketFactorRelevanceType), targetFund.MarketRiskProfile.RiskFreeInterestRatesSensitivity.MarketFactorRelevance.FormPFId),
                    };

                    // As with equity, a null changes list leaves HedgeFundMarketFactorEffects
                    // unassigned for this factor while still emitting the relevance code.
                    if (targetFund.MarketRiskProfile.RiskFreeInterestRatesSensitivity.ChangesInMarketFactor != null)
                    {
                        List<PFSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorEffectType> hedgeFundMarketFactorEffect = new List<PFSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorEffectType>();
                        //Increase25BP param:1, Decrease25BP param:2,Increase75BP param:3, Decrease75BP param:4
                        PFSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorEffectType pfSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorEffectType = GetMarketFactorEffectRiskFreeInterestRates(targetFund.MarketRiskProfile.RiskFreeInterestRatesSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Increase25BP, HedgeFundRiskFreeInterestRatesMarketFactorChangeCodeType.Item1);

                        // Null results are skipped, so the array holds only the basis-point moves
                        // for which the risk-free helper produced a record.
                        if (pfSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorEffectType);
                        }

                        // Decrease25BP pairs with Item2 of
                        // HedgeFundRiskFreeInterestRatesMarketFactorChangeCodeType. Each factor
                        // has a separate change code enum, so equity codes cannot be passed to
                        // this helper.
                        pfSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorEffectType = GetMarketFactorEffectRiskFreeInterestRates(targetFund.MarketRiskProfile.RiskFreeInterestRatesSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Decrease25BP, HedgeFundRiskFreeInterestRatesMarketFactorChangeCodeType.Item2);

                        if (pfSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorEffectType);
                        }

                        // Increase75BP pairs with Item3, keeping the same increase-small,
                        // decrease-small, increase-large, decrease-large order used by every block
                        // in this method.
                        pfSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorEffectType = GetMarketFactorEffectRiskFreeInterestRates(targetFund.MarketRiskProfile.RiskFreeInterestRatesSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Increase75BP, HedgeFundRiskFreeInterestRatesMarketFactorChangeCodeType.Item3);

                        if (pfSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorEffectType);
                        }

                        // Decrease75BP with Item4 completes the four risk-free moves.
                        pfSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorEffectType = GetMarketFactorEffectRiskFreeInterestRates(targetFund.MarketRiskProfile.RiskFreeInterestRatesSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Decrease75BP, HedgeFundRiskFreeInterestRatesMarketFactorChangeCodeType.Item4);

                        if (pfSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorEffectType);
                        }

                        // This assignment runs even when no move matched, giving an empty array
                        // for a changes list that held none of the four basis-point measures.
                        takeFundPFSection2bItemCHedgeFundRiskMetricsByMarketFactors.HedgeFundRiskFreeInterestRatesRelevanceTypeMarketFactor.HedgeFundMarketFactorEffects = hedgeFundMarketFactorEffect.ToArray();
                    }
                }

                // Populate HedgeFundCreditSpreadsRelevanceTypeMarketFactor in PFSection2bItemCHedgeFundRiskMetricsByMarketFactorsType
                if (targetFund.MarketRiskProfile.CreditSpreadsSensitivity != null)
                {
                    // For credit spreads, a
                    // PFSection2bItemCHedgeFundCreditSpreadsMarketFactorsType is filled, with the
                    // relevance code resolved exactly as for equity, including the exception on an
                    // unparsable FormPFId.
                    takeFundPFSection2bItemCHedgeFundRiskMetricsByMarketFactors.HedgeFundCreditSpreadsRelevanceTypeMarketFactor = new PFSection2bItemCHedgeFundCreditSpreadsMarketFactorsType
                    {
                        RelevanceTypeCD = DataModelDictionaryBase.IsNullOrEmpty(targetFund.MarketRiskProfile.CreditSpreadsSensitivity.MarketFactorRelevance) ? HedgeFundMarketFactorRelevanceType.Item1 : (HedgeFundMarketFactorRelevanceType)Enum.Parse(typeof(HedgeFundMarketFactorRelevanceType), targetFund.MarketRiskProfile.CreditSpreadsSensitivity.MarketFactorRelevance.FormPFId),
                    };

                    // This guard means the helper is never handed a null changes array. The equity
                    // helper, for example, would throw ArgumentNullException from FirstOrDefault
                    // on one.
                    if (targetFund.MarketRiskProfile.CreditSpreadsSensitivity.ChangesInMarketFactor != null)
                    {
                        List<PFSection2bItemCHedgeFundCreditSpreadsMarketFactorEffectType> hedgeFundMarketFactorEffect = new List<PFSection2bItemCHedgeFundCreditSpreadsMarketFactorEffectType>();
                        //Increase50BP param:1, Decrease50BP param:2,Increase250BP param:3, Decrease250BP param:4
                        PFSection2bItemCHedgeFundCreditSpreadsMarketFactorEffectType pfSection2bItemCHedgeFundCreditSpreadsMarketFactorEffectType = GetMarketFactorEffectCreditSpreads(targetFund.MarketRiskProfile.CreditSpreadsSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Increase50BP, HedgeFundCreditSpreadsMarketFactorChangeCodeType.Item1);

                        // Increase50BP with Item1 is kept only if the credit spread helper
                        // returned a record.
                        if (pfSection2bItemCHedgeFundCreditSpreadsMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundCreditSpreadsMarketFactorEffectType);
                        }

                        pfSection2bItemCHedgeFundCreditSpreadsMarketFactorEffectType = GetMarketFactorEffectCreditSpreads(targetFund.MarketRiskProfile.CreditSpreadsSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Decrease50BP, HedgeFundCreditSpreadsMarketFactorChangeCodeType.Item2);

                        if (pfSection2bItemCHedgeFundCreditSpreadsMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundCreditSpreadsMarketFactorEffectType);
                        }

                        // Increase250BP pairs with Item3. In every block of this method, the third
                        // slot is the larger increase.
                        pfSection2bItemCHedgeFundCreditSpreadsMarketFactorEffectType = GetMarketFactorEffectCreditSpreads(targetFund.MarketRiskProfile.CreditSpreadsSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Increase250BP, HedgeFundCreditSpreadsMarketFactorChangeCodeType.Item3);

                        if (pfSection2bItemCHedgeFundCreditSpreadsMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundCreditSpreadsMarketFactorEffectType);
                        }

                        pfSection2bItemCHedgeFundCreditSpreadsMarketFactorEffectType = GetMarketFactorEffectCreditSpreads(targetFund.MarketRiskProfile.CreditSpreadsSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Decrease250BP, HedgeFundCreditSpreadsMarketFactorChangeCodeType.Item4);

                        if (pfSection2bItemCHedgeFundCreditSpreadsMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundCreditSpreadsMarketFactorEffectType);
                        }

                        // Credit spreads end with zero to four records, ordered Increase50BP,
                        // Decrease50BP, Increase250BP, Decrease250BP.
                        takeFundPFSection2bItemCHedgeFundRiskMetricsByMarketFactors.HedgeFundCreditSpreadsRelevanceTypeMarketFactor.HedgeFundMarketFactorEffects = hedgeFundMarketFactorEffect.ToArray();
                    }
                }

                // Populate HedgeFundCurrencyRatesRelevanceTypeMarketFactor in PFSection2bItemCHedgeFundRiskMetricsByMarketFactorsType
                if (targetFund.MarketRiskProfile.CurrencyRatesSensitivity != null)
                {
                    // Currency rates use the same percentage measures as equity prices, Increase5P
                    // through Decrease20P. They go through GetMarketFactorEffectCurrencyRates and
                    // HedgeFundCurrencyRatesMarketFactorChangeCodeType, and they read from the
                    // currency sensitivity's own changes list. The two factors can therefore
                    // report different effects for moves of the same size.
                    takeFundPFSection2bItemCHedgeFundRiskMetricsByMarketFactors.HedgeFundCurrencyRatesRelevanceTypeMarketFactor = new PFSection2bItemCHedgeFundCurrencyRatesMarketFactorsType
                    {
                        RelevanceTypeCD = DataModelDictionaryBase.IsNullOrEmpty(targetFund.MarketRiskProfile.CurrencyRatesSensitivity.MarketFactorRelevance) ? HedgeFundMarketFactorRelevanceType.Item1 : (HedgeFundMarketFactorRelevanceType)Enum.Parse(typeof(HedgeFundMarketFactorRelevanceType), targetFund.MarketRiskProfile.CurrencyRatesSensitivity.MarketFactorRelevance.FormPFId),
                    };

                    // The changes are read from CurrencyRatesSensitivity, not from the equity
                    // sensitivity, even though the MarketMoveMeasure values are shared.
                    if (targetFund.MarketRiskProfile.CurrencyRatesSensitivity.ChangesInMarketFactor != null)
                    {
                        List<PFSection2bItemCHedgeFundCurrencyRatesMarketFactorEffectType> hedgeFundMarketFactorEffect = new List<PFSection2bItemCHedgeFundCurrencyRatesMarketFactorEffectType>();
                        //Increase5P param:1, Decrease5P param:2,Increase20P param:3, Decrease20P param:4
                        PFSection2bItemCHedgeFundCurrencyRatesMarketFactorEffectType pfSection2bItemCHedgeFundCurrencyRatesMarketFactorEffectType = GetMarketFactorEffectCurrencyRates(targetFund.MarketRiskProfile.CurrencyRatesSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Increase5P, HedgeFundCurrencyRatesMarketFactorChangeCodeType.Item1);

                        // Increase5P is left out of the currency array when the currency helper
                        // returns null.
                        if (pfSection2bItemCHedgeFundCurrencyRatesMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundCurrencyRatesMarketFactorEffectType);
                        }

                        pfSection2bItemCHedgeFundCurrencyRatesMarketFactorEffectType = GetMarketFactorEffectCurrencyRates(targetFund.MarketRiskProfile.CurrencyRatesSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Decrease5P, HedgeFundCurrencyRatesMarketFactorChangeCodeType.Item2);

                        if (pfSection2bItemCHedgeFundCurrencyRatesMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundCurrencyRatesMarketFactorEffectType);
                        }

                        pfSection2bItemCHedgeFundCurrencyRatesMarketFactorEffectType = GetMarketFactorEffectCurrencyRates(targetFund.MarketRiskProfile.CurrencyRatesSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Increase20P, HedgeFundCurrencyRatesMarketFactorChangeCodeType.Item3);

                        if (pfSection2bItemCHedgeFundCurrencyRatesMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundCurrencyRatesMarketFactorEffectType);
                        }

                        // Decrease20P with Item4 is the final currency move.
                        pfSection2bItemCHedgeFundCurrencyRatesMarketFactorEffectType = GetMarketFactorEffectCurrencyRates(targetFund.MarketRiskProfile.CurrencyRatesSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Decrease20P, HedgeFundCurrencyRatesMarketFactorChangeCodeType.Item4);

                        if (pfSection2bItemCHedgeFundCurrencyRatesMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundCurrencyRatesMarketFactorEffectType);
                        }

                        // The array is assigned to the currency factor object built at the top of
                        // this block, not to the equity one that uses the same measures.
                        takeFundPFSection2bItemCHedgeFundRiskMetricsByMarketFactors.HedgeFundCurrencyRatesRelevanceTypeMarketFactor.HedgeFundMarketFactorEffects = hedgeFundMarketFactorEffect.ToArray();
                    }
                }

                // Populate HedgeFundCommodityPricesRelevanceTypeMarketFactor in PFSection2bItemCHedgeFundRiskMetricsByMarketFactorsType
                if (targetFund.MarketRiskProfile.CommodityPricesSensitivity != null)
                {
                    // Commodity prices use ten and forty percent moves. The fallback to Item1 and
                    // the Enum.Parse path are the same as in every other block.
                    takeFundPFSection2bItemCHedgeFundRiskMetricsByMarketFactors.HedgeFundCommodityPricesRelevanceTypeMarketFactor = new PFSection2bItemCHedgeFundCommodityPricesMarketFactorsType
                    {
                        RelevanceTypeCD = DataModelDictionaryBase.IsNullOrEmpty(targetFund.MarketRiskProfile.CommodityPricesSensitivity.MarketFactorRelevance) ? HedgeFundMarketFactorRelevanceType.Item1 : (HedgeFundMarketFactorRelevanceType)Enum.Parse(typeof(HedgeFundMarketFactorRelevanceType), targetFund.MarketRiskProfile.CommodityPricesSensitivity.MarketFactorRelevance.FormPFId),
                    };

                    // When the commodity changes list is null, only RelevanceTypeCD is set on this
                    // factor.
                    if (targetFund.MarketRiskProfile.CommodityPricesSensitivity.ChangesInMarketFactor != null)
                    {
                        List<PFSection2bItemCHedgeFundCommodityPricesMarketFactorEffectType> hedgeFundMarketFactorEffect = new List<PFSection2bItemCHedgeFundCommodityPricesMarketFactorEffectType>();
                        //Increase10P param:1, Decrease10P param:2,Increase40P param:3, Decrease40P param:4
                        PFSection2bItemCHedgeFundCommodityPricesMarketFactorEffectType pfSection2bItemCHedgeFundCommodityPricesMarketFactorEffectType = GetMarketFactorEffectCommodityPrices(targetFund.MarketRiskProfile.CommodityPricesSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Increase10P, HedgeFundCommodityPricesMarketFactorChangeCodeType.Item1);

                        if (pfSection2bItemCHedgeFundCommodityPricesMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundCommodityPricesMarketFactorEffectType);
                        }

                        // Decrease10P pairs with Item2 of the commodity change code enum.
                        pfSection2bItemCHedgeFundCommodityPricesMarketFactorEffectType = GetMarketFactorEffectCommodityPrices(targetFund.MarketRiskProfile.CommodityPricesSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Decrease10P, HedgeFundCommodityPricesMarketFactorChangeCodeType.Item2);

                        if (pfSection2bItemCHedgeFundCommodityPricesMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundCommodityPricesMarketFactorEffectType);
                        }

                        pfSection2bItemCHedgeFundCommodityPricesMarketFactorEffectType = GetMarketFactorEffectCommodityPrices(targetFund.MarketRiskProfile.CommodityPricesSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Increase40P, HedgeFundCommodityPricesMarketFactorChangeCodeType.Item3);

                        if (pfSection2bItemCHedgeFundCommodityPricesMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundCommodityPricesMarketFactorEffectType);
                        }

                        // Decrease40P with Item4 closes the commodity moves.
                        pfSection2bItemCHedgeFundCommodityPricesMarketFactorEffectType = GetMarketFactorEffectCommodityPrices(targetFund.MarketRiskProfile.CommodityPricesSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Decrease40P, HedgeFundCommodityPricesMarketFactorChangeCodeType.Item4);

                        if (pfSection2bItemCHedgeFundCommodityPricesMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundCommodityPricesMarketFactorEffectType);
                        }

                        // The commodity array holds records in Increase10P, Decrease10P,
                        // Increase40P, Decrease40P order, with moves that have no record left out.
                        takeFundPFSection2bItemCHedgeFundRiskMetricsByMarketFactors.HedgeFundCommodityPricesRelevanceTypeMarketFactor.HedgeFundMarketFactorEffects = hedgeFundMarketFactorEffect.ToArray();
                    }
                }

                // Populate HedgeFundOptionImpliedVolatilitiesRelevanceTypeMarketFactor in PFSection2bItemCHedgeFundRiskMetricsByMarketFactorsType
                if (targetFund.MarketRiskProfile.OptionImpliedVolatilitySensitivity != null)
                {
                    // For option implied volatility the measures are Increase4PP through
                    // Decrease10PP, handled by GetMarketFactorEffectOptionsImpliedVolatility with
                    // its own change code enum.
                    takeFundPFSection2bItemCHedgeFundRiskMetricsByMarketFactors.HedgeFundOptionImpliedVolatilitiesRelevanceTypeMarketFactor = new PFSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorsType
                    {
                        RelevanceTypeCD = DataModelDictionaryBase.IsNullOrEmpty(targetFund.MarketRiskProfile.OptionImpliedVolatilitySensitivity.MarketFactorRelevance) ? HedgeFundMarketFactorRelevanceType.Item1 : (HedgeFundMarketFactorRelevanceType)Enum.Parse(typeof(HedgeFundMarketFactorRelevanceType), targetFund.MarketRiskProfile.OptionImpliedVolatilitySensitivity.MarketFactorRelevance.FormPFId),
                    };

                    // The guard keeps a null volatility changes list from reaching the helper and
                    // leaves the effects property unassigned.
                    if (targetFund.MarketRiskProfile.OptionImpliedVolatilitySensitivity.ChangesInMarketFactor != null)
                    {
                        List<PFSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorEffectType> hedgeFundMarketFactorEffect = new List<PFSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorEffectType>();
                        //Increase4PP param:1, Decrease4PP param:2,Increase10PP param:3, Decrease10PP param:4
                        PFSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorEffectType pfSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorEffectType = GetMarketFactorEffectOptionsImpliedVolatility(targetFund.MarketRiskProfile.OptionImpliedVolatilitySensitivity.ChangesInMarketFactor, MarketMoveMeasure.Increase4PP, HedgeFundOptionImpliedVolatilitiesMarketFactorChangeCodeType.Item1);

                        // Increase4PP is kept only when the helper returned a record.
                        if (pfSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorEffectType);
                        }

                        pfSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorEffectType = GetMarketFactorEffectOptionsImpliedVolatility(targetFund.MarketRiskProfile.OptionImpliedVolatilitySensitivity.ChangesInMarketFactor, MarketMoveMeasure.Decrease4PP, HedgeFundOptionImpliedVolatilitiesMarketFactorChangeCodeType.Item2);

                        if (pfSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorEffectType);
                        }

                        pfSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorEffectType = GetMarketFactorEffectOptionsImpliedVolatility(targetFund.MarketRiskProfile.OptionImpliedVolatilitySensitivity.ChangesInMarketFactor, MarketMoveMeasure.Increase10PP, HedgeFundOptionImpliedVolatilitiesMarketFactorChangeCodeType.Item3);

                        if (pfSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorEffectType);
                        }

                        // Decrease10PP with Item4 is the last volatility move.
                        pfSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorEffectType = GetMarketFactorEffectOptionsImpliedVolatility(targetFund.MarketRiskProfile.OptionImpliedVolatilitySensitivity.ChangesInMarketFactor, MarketMoveMeasure.Decrease10PP, HedgeFundOptionImpliedVolatilitiesMarketFactorChangeCodeType.Item4);

                        if (pfSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorEffectType);
                        }

                        // For example, a changes list with only Increase10PP yields a one-element
                        // array whose record carries Item3.
                        takeFundPFSection2bItemCHedgeFundRiskMetricsByMarketFactors.HedgeFundOptionImpliedVolatilitiesRelevanceTypeMarketFactor.HedgeFundMarketFactorEffects = hedgeFundMarketFactorEffect.ToArray();
                    }
                }

                // Populate HedgeFundDefaultRatesRelevanceTypeMarketFactor in PFSection2bItemCHedgeFundRiskMetricsByMarketFactorsType
                if (targetFund.MarketRiskProfile.DefaultRatesABSSensitivity != null)
                {
                    // The ABS default-rate sensitivity fills the property named
                    // HedgeFundDefaultRatesRelevanceTypeMarketFactor. The corporate bond and CDS
                    // sensitivity further down fills
                    // HedgeFundDefaultRatesBondsCDsRelevanceTypeMarketFactor. Swapping the two
                    // sources would put each factor's data under the other's element.
                    takeFundPFSection2bItemCHedgeFundRiskMetricsByMarketFactors.HedgeFundDefaultRatesRelevanceTypeMarketFactor = new PFSection2bItemCHedgeFundDefaultRatesABSMarketFactorsType
                    {
                        RelevanceTypeCD = DataModelDictionaryBase.IsNullOrEmpty(targetFund.MarketRiskProfile.DefaultRatesABSSensitivity.MarketFactorRelevance) ? HedgeFundMarketFactorRelevanceType.Item1 : (HedgeFundMarketFactorRelevanceType)Enum.Parse(typeof(HedgeFundMarketFactorRelevanceType), targetFund.MarketRiskProfile.DefaultRatesABSSensitivity.MarketFactorRelevance.FormPFId),
                    };

                    // As in the other blocks, a null ABS changes list means no effects array is
                    // assigned.
                    if (targetFund.MarketRiskProfile.DefaultRatesABSSensitivity.ChangesInMarketFactor != null)
                    {
                        // Increase1PP and Increase5PP here are shared with the bond and CDS block,
                        // but each block reads its own sensitivity's changes list.
                        List<PFSection2bItemCHedgeFundDefaultRatesABSMarketFactorEffectType> hedgeFundMarketFactorEffect = new List<PFSection2bItemCHedgeFundDefaultRatesABSMarketFactorEffectType>();
                        //Increase1PP param:1, Decrease1PP param:2,Increase5PP param:3, Decrease5PP param:4
                        PFSection2bItemCHedgeFundDefaultRatesABSMarketFactorEffectType pfSection2bItemCHedgeFundDefaultRatesABSMarketFactorEffectType = GetMarketFactorEffectDefaultRatesABS(targetFund.MarketRiskProfile.DefaultRatesABSSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Increase1PP, HedgeFundDefaultRatesABSMarketFactorChangeCodeType.Item1);

                        if (pfSection2bItemCHedgeFundDefaultRatesABSMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundDefaultRatesABSMarketFactorEffectType);
                        }

                        pfSection2bItemCHedgeFundDefaultRatesABSMarketFactorEffectType = GetMarketFactorEffectDefaultRatesABS(targetFund.MarketRiskProfile.DefaultRatesABSSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Decrease1PP, HedgeFundDefaultRatesABSMarketFactorChangeCodeType.Item2);

                        if (pfSection2bItemCHedgeFundDefaultRatesABSMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundDefaultRatesABSMarketFactorEffectType);
                        }

                        pfSection2bItemCHedgeFundDefaultRatesABSMarketFactorEffectType = GetMarketFactorEffectDefaultRatesABS(targetFund.MarketRiskProfile.DefaultRatesABSSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Increase5PP, HedgeFundDefaultRatesABSMarketFactorChangeCodeType.Item3);

                        if (pfSection2bItemCHedgeFundDefaultRatesABSMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundDefaultRatesABSMarketFactorEffectType);
                        }

                        // Decrease5PP with Item4 is the final ABS move.
                        pfSection2bItemCHedgeFundDefaultRatesABSMarketFactorEffectType = GetMarketFactorEffectDefaultRatesABS(targetFund.MarketRiskProfile.DefaultRatesABSSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Decrease5PP, HedgeFundDefaultRatesABSMarketFactorChangeCodeType.Item4);

                        if (pfSection2bItemCHedgeFundDefaultRatesABSMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundDefaultRatesABSMarketFactorEffectType);
                        }

                        // The ABS effects are assigned to the factor object stored in
                        // HedgeFundDefaultRatesRelevanceTypeMarketFactor.
                        takeFundPFSection2bItemCHedgeFundRiskMetricsByMarketFactors.HedgeFundDefaultRatesRelevanceTypeMarketFactor.HedgeFundMarketFactorEffects = hedgeFundMarketFactorEffect.ToArray();
                    }
                }

                // Populate HedgeFundDefaultRatesBondsCDsRelevanceTypeMarketFactor in PFSection2bItemCHedgeFundRiskMetricsByMarketFactorsType
                if (targetFund.MarketRiskProfile.DefaultRatesCorporateBondsAndCDSSensitivity != null)
                {
                    // The bond and CDS default-rate factor is the last of the eight sensitivities
                    // handled for each fund, using
                    // PFSection2bItemCHedgeFundDefaultRatesCDSMarketFactorsType.
                    takeFundPFSection2bItemCHedgeFundRiskMetricsByMarketFactors.HedgeFundDefaultRatesBondsCDsRelevanceTypeMarketFactor = new PFSection2bItemCHedgeFundDefaultRatesCDSMarketFactorsType
                    {
                        RelevanceTypeCD = DataModelDictionaryBase.IsNullOrEmpty(targetFund.MarketRiskProfile.DefaultRatesCorporateBondsAndCDSSensitivity.MarketFactorRelevance) ? HedgeFundMarketFactorRelevanceType.Item1 : (HedgeFundMarketFactorRelevanceType)Enum.Parse(typeof(HedgeFundMarketFactorRelevanceType), targetFund.MarketRiskProfile.DefaultRatesCorporateBondsAndCDSSensitivity.MarketFactorRelevance.FormPFId),
                    };

                    // This block reads DefaultRatesCorporateBondsAndCDSSensitivity, so its effects
                    // are independent of the ABS block above even though the measures match.
                    if (targetFund.MarketRiskProfile.DefaultRatesCorporateBondsAndCDSSensitivity.ChangesInMarketFactor != null)
                    {
                        // The list is typed to the CDS effect type and is filled through
                        // GetMarketFactorEffectDefaultRatesBondsCDS with
                        // HedgeFundDefaultRatesCDSMarketFactorChangeCodeType codes.
                        List<PFSection2bItemCHedgeFundDefaultRatesCDSMarketFactorEffectType> hedgeFundMarketFactorEffect = new List<PFSection2bItemCHedgeFundDefaultRatesCDSMarketFactorEffectType>();
                        //Increase1PP param:1, Decrease1PP param:2,Increase5PP param:3, Decrease5PP param:4
                        PFSection2bItemCHedgeFundDefaultRatesCDSMarketFactorEffectType pfSection2bItemCHedgeFundDefaultRatesCDSMarketFactorEffectType = GetMarketFactorEffectDefaultRatesBondsCDS(targetFund.MarketRiskProfile.DefaultRatesCorporateBondsAndCDSSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Increase1PP, HedgeFundDefaultRatesCDSMarketFactorChangeCodeType.Item1);

                        if (pfSection2bItemCHedgeFundDefaultRatesCDSMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundDefaultRatesCDSMarketFactorEffectType);
                        }

                        pfSection2bItemCHedgeFundDefaultRatesCDSMarketFactorEffectType = GetMarketFactorEffectDefaultRatesBondsCDS(targetFund.MarketRiskProfile.DefaultRatesCorporateBondsAndCDSSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Decrease1PP, HedgeFundDefaultRatesCDSMarketFactorChangeCodeType.Item2);

                        if (pfSection2bItemCHedgeFundDefaultRatesCDSMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundDefaultRatesCDSMarketFactorEffectType);
                        }

                        pfSection2bItemCHedgeFundDefaultRatesCDSMarketFactorEffectType = GetMarketFactorEffectDefaultRatesBondsCDS(targetFund.MarketRiskProfile.DefaultRatesCorporateBondsAndCDSSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Increase5PP, HedgeFundDefaultRatesCDSMarketFactorChangeCodeType.Item3);

                        if (pfSection2bItemCHedgeFundDefaultRatesCDSMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundDefaultRatesCDSMarketFactorEffectType);
                        }

                        // Decrease5PP with Item4 completes the bond and CDS moves.
                        pfSection2bItemCHedgeFundDefaultRatesCDSMarketFactorEffectType = GetMarketFactorEffectDefaultRatesBondsCDS(targetFund.MarketRiskProfile.DefaultRatesCorporateBondsAndCDSSensitivity.ChangesInMarketFactor, MarketMoveMeasure.Decrease5PP, HedgeFundDefaultRatesCDSMarketFactorChangeCodeType.Item4);

                        if (pfSection2bItemCHedgeFundDefaultRatesCDSMarketFactorEffectType != null)
                        {
                            hedgeFundMarketFactorEffect.Add(pfSection2bItemCHedgeFundDefaultRatesCDSMarketFactorEffectType);
                        }

                        // This is the final assignment for the fund. The entry was already added
                        // to the result list, so the next iteration starts on a new fund with
                        // nothing left to record.
                        takeFundPFSection2bItemCHedgeFundRiskMetricsByMarketFactors.HedgeFundDefaultRatesBondsCDsRelevanceTypeMarketFactor.HedgeFundMarketFactorEffects = hedgeFundMarketFactorEffect.ToArray();
                    }
                }
            }

            // Populate PFSection2bItemCRiskMetricsByMarketFactors in Target PF Filing
            targetFormPFFiling.PFSection2bItemCRiskMetricsByMarketFactors = pfSection2bItemCHedgeFundRiskMetricsByMarketFactorsTypes.ToArray();
        }

        /// <summary>
        /// Finds the first non-null change whose MarketMoveMeasure equals the requested measure and
        /// turns it into an equity effect record that carries the given chanceCode. It returns null
        /// when there is no match. The changesInMarketFactor array must not be null, because
        /// FirstOrDefault throws ArgumentNullException on a null source.
        /// </summary>
        private static PFSection2bItemCHedgeFundEquityMarketFactorEffectType GetMarketFactorEffectEquityPrices(ChangesInMarketFactor[] changesInMarketFactor, MarketMoveMeasure marketMoveMeasure, HedgeFundEquityMarketFactorChangeCodeType chanceCode)
        {
            // FirstOrDefault stops at the first match, so later entries with the same measure are
            // ignored. The change != null test skips null elements instead of letting them throw.
            // Equals is called on the requested measure, not on each element's value.
            ChangesInMarketFactor targetChangeInMarketFactor = changesInMarketFactor.FirstOrDefault(change => change != null && marketMoveMeasure.Equals(change.MarketMoveMeasure));

            // No matching change means the move was not reported for this fund, and the caller
            // reads null as leaving this move out.
            if (targetChangeInMarketFactor != null)
            {
                // Long and short effects are handled independently. Each percent is cast to long
                // when present and set to 0 otherwise, and its Specified flag mirrors HasValue.
                // When serialized with XmlSerializer's Specified convention, a false flag omits
                // the element, so the 0 placeholder is not written. If the stored percent is
                // fractional, the cast truncates toward zero, so 2.7 becomes 2 and -3.9 becomes
                // -3. MarketFactorEffectChangeCDSpecified is always true, so the change code is
                // always written.
                return new PFSection2bItemCHedgeFundEquityMarketFactorEffectType
                {
                    MarketFactorEffectChangeCD = chanceCode,
                    MarketFactorEffectChangeCDSpecified = true,
                    MarketFactorLongEffectPct = targetChangeInMarketFactor.EffectOnLongComponentOfPortfolioPercentNAV.HasValue ? (long)targetChangeInMarketFactor.EffectOnLongComponentOfPortfolioPercentNAV.Value : 0,
                    MarketFactorLongEffectPctSpecified = targetChangeInMarketFactor.EffectOnLongComponentOfPortfolioPercentNAV.HasValue,
                    MarketFactorShortEffectPct = targetChangeInMarketFactor.EffectOnShortComponentOfPortfolioPercentNAV.HasValue ? (long)targetChangeInMarketFactor.EffectOnShortComponentOfPortfolioPercentNAV.Value : 0,
                    MarketFactorShortEffectPctSpecified = targetChangeInMarketFactor.EffectOnShortComponentOfPortfolioPercentNAV.HasValue
                };
            }

            // Returned when no change matched, so that the caller adds no record for this measure.
            return null;
        }

        #endregion
    }
}
