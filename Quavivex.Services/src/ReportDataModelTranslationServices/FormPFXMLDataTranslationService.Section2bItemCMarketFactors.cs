/*
 * Copies hedge-fund market-factor sensitivity data from the source filing (PFXMLFiling) into the
 * filing data model (FormPFFiling). For each hedge fund in the target, it finds the first source
 * risk-metrics entry with the same FundID and marks that fund qualifying. For each of eight market
 * factors whose relevance node is present, it builds a MarketFactorSensitivity holding the mapped
 * relevance and four shock results. These results are gathered in a per-fund dictionary keyed by
 * property name. They are then written onto the fund's MarketRiskProfile, which is created when
 * missing, and factors absent from the source become null there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Quavivex.DataModel;
using Quavivex.ReportDataModels.FormPF;
using Quavivex.DataModel.Dictionaries;
using PFPrivateFund = Quavivex.DataModel.PrivateFund;
using HedgeFund = Quavivex.DataModel.HedgeFund;
using Fund = Quavivex.DataModel.Fund;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public partial class FormPFXMLDataTranslationService
    {
        #region Hedge
        /// <summary>
        /// Changes target in place and only reads source. Funds that are not HedgeFund instances
        /// are skipped, and every other fund is handled on its own.
        /// </summary>
        private static void PopulateSection2BItemCRiskMetricsByMarketFactors(PFXMLFiling source, FormPFFiling target)
        {
            // If either list is missing, there is nothing to match. Returning here leaves every
            // fund unchanged, including its IsQualifying flag and MarketRiskProfile.
            if (source.PFSection2bItemCRiskMetricsByMarketFactors == null ||
                target.Funds == null)
                return;

            // Maps an XML relevance enum value to its dictionary entry by comparing the enum's
            // ToString() text, its member name, with FormPFId. If no entry in
            // MarketFactorRelevance.Relevances has that id, the result is null, and the
            // sensitivity is stored with a null relevance instead of failing.
            Func<HedgeFundMarketFactorRelevanceType, MarketFactorRelevance> getRelevance = relevance => MarketFactorRelevance.Relevances.FirstOrDefault(x => x.FormPFId == relevance.ToString());

            // The Where filter keeps only HedgeFund instances, so the typed loop variable's cast
            // always succeeds. Other fund kinds in the same list are never touched.
            foreach (HedgeFund hedgeFund in target.Funds.Where(f => f is HedgeFund))
            {
                // A new dictionary is made for each fund, so one fund's factors cannot reach the
                // next. It stays empty when the source has no entry for this fund, and then the
                // update step at the end is skipped.
                var marketFactorSensitivityDic = new Dictionary<string, MarketFactorSensitivity>();

                #region Get exisiting data from xml
                // Only the first matching entry is used, and any later entry with the same FundID
                // is ignored. A fund with no entry keeps its current IsQualifying value and market
                // risk profile.
                var riskMetrics = source.PFSection2bItemCRiskMetricsByMarketFactors.FirstOrDefault(x => x.FundID.Equals(hedgeFund.FundID));

                //if exisitng data found from xml
                if (riskMetrics != null)
                {
                    // Only a fund with risk metrics in the source is marked qualifying.
                    hedgeFund.IsQualifying = true;
                    #region EquityPricesSensitivity

                    // A factor is included only when its relevance node exists. Without that node,
                    // its effects are not read, and the factor ends up null on the profile.
                    if (riskMetrics.HedgeFundEquityPricesRelevanceTypeMarketFactor != null)
                    {
                        // Each block declares its own copy of this lambda because every factor has
                        // its own node type and change-code enum; apart from the types, the bodies
                        // are the same. It finds one shock by its change code and turns it into a
                        // ChangesInMarketFactor tagged with the given measure.
                        Func<PFSection2bItemCHedgeFundEquityMarketFactorsType, HedgeFundEquityMarketFactorChangeCodeType, MarketMoveMeasure, ChangesInMarketFactor> getChangesInMarketFactor = (factor, chanceCode, measure) =>
                        {
                            // An effect counts only when MarketFactorEffectChangeCDSpecified is
                            // set, so an unset code holding the enum default never matches Item1
                            // by accident. A null effects collection gives null through the
                            // null-conditional operator instead of throwing. When two effects
                            // share a code, the first one wins.
                            var change = factor.HedgeFundMarketFactorEffects?.FirstOrDefault(x => x.MarketFactorEffectChangeCDSpecified && x.MarketFactorEffectChangeCD == chanceCode);
                            // A missing shock becomes a null slot in the array rather than a
                            // dropped one. The four positions therefore always mean the same
                            // measures.
                            if (change == null)
                                return null;

                            // Long and short effects are mapped separately. Each is cast to
                            // decimal only when its Specified flag is set, otherwise it is null.
                            // Example: a long effect specified as 2.5 and an unspecified short
                            // effect give EffectOnLongComponentOfPortfolioPercentNAV 2.5 and
                            // EffectOnShortComponentOfPortfolioPercentNAV null.
                            return (new ChangesInMarketFactor() { MarketMoveMeasure = measure, EffectOnLongComponentOfPortfolioPercentNAV = change.MarketFactorLongEffectPctSpecified ? (decimal)change.MarketFactorLongEffectPct : (decimal?)null, EffectOnShortComponentOfPortfolioPercentNAV = change.MarketFactorShortEffectPctSpecified ? (decimal)change.MarketFactorShortEffectPct : (decimal?)null });
                        };

                        // The array always has four slots in the order small increase, small
                        // decrease, large increase, large decrease. For equity prices, Item1 to
                        // Item4 pair with 5 and 20 percent moves. Example: effects only for Item1
                        // and Item3 give [Increase5P entry, null, Increase20P entry, null].
                        var equityPricesSensitivity = new MarketFactorSensitivity()
                        {
                            MarketFactor = MarketFactor.EquityPrices, MarketFactorRelevance = getRelevance(riskMetrics.HedgeFundEquityPricesRelevanceTypeMarketFactor.RelevanceTypeCD),
                            ChangesInMarketFactor = new ChangesInMarketFactor[]{
                        getChangesInMarketFactor(riskMetrics.HedgeFundEquityPricesRelevanceTypeMarketFactor,HedgeFundEquityMarketFactorChangeCodeType.Item1,MarketMoveMeasure.Increase5P),
                        getChangesInMarketFactor(riskMetrics.HedgeFundEquityPricesRelevanceTypeMarketFactor,HedgeFundEquityMarketFactorChangeCodeType.Item2,MarketMoveMeasure.Decrease5P),
                        getChangesInMarketFactor(riskMetrics.HedgeFundEquityPricesRelevanceTypeMarketFactor,HedgeFundEquityMarketFactorChangeCodeType.Item3,MarketMoveMeasure.Increase20P),
                        getChangesInMarketFactor(riskMetrics.HedgeFundEquityPricesRelevanceTypeMarketFactor,HedgeFundEquityMarketFactorChangeCodeType.Item4,MarketMoveMeasure.Decrease20P),
                    }
                        };

                        // The key must match the lookup in the profile update below. A key that
                        // differs even slightly leaves that profile property null without any
                        // error.
                        marketFactorSensitivityDic["EquityPricesSensitivity"] = equityPricesSensitivity;
                    }

                    #endregion

                    #region RiskFreeInterestRatesSensitivity

                    // Same pattern as the equity block, reading the risk-free interest rate node.
                    if (riskMetrics.HedgeFundRiskFreeInterestRatesRelevanceTypeMarketFactor != null)
                    {
                        // Typed for the risk-free rate node and its change-code enum; these enums
                        // are separate types and cannot be swapped for the equity ones.
                        Func<PFSection2bItemCHedgeFundRiskFreeInterestRatesMarketFactorsType, HedgeFundRiskFreeInterestRatesMarketFactorChangeCodeType, MarketMoveMeasure, ChangesInMarketFactor> getChangesInMarketFactor = (factor, chanceCode, measure) =>
                        {
                            var change = factor.HedgeFundMarketFactorEffects?.FirstOrDefault(x => x.MarketFactorEffectChangeCDSpecified && x.MarketFactorEffectChangeCD == chanceCode);
                            // Same as the equity lambda: a missing code gives a null slot in this
                            // factor's array.
                            if (change == null)
                                return null;

                            return (new ChangesInMarketFactor() { MarketMoveMeasure = measure, EffectOnLongComponentOfPortfolioPercentNAV = change.MarketFactorLongEffectPctSpecified ? (decimal)change.MarketFactorLongEffectPct : (decimal?)null, EffectOnShortComponentOfPortfolioPercentNAV = change.MarketFactorShortEffectPctSpecified ? (decimal)change.MarketFactorShortEffectPct : (decimal?)null });
                        };

                        // Interest-rate shocks are in basis points. Item1 to Item4 map to 25 basis
                        // point increase and decrease, then 75 basis point increase and decrease.
                        var riskFreeInterestRatesSensitivity = new MarketFactorSensitivity()
                        {
                            MarketFactor = MarketFactor.RiskFreeInterestRates, MarketFactorRelevance = getRelevance(riskMetrics.HedgeFundRiskFreeInterestRatesRelevanceTypeMarketFactor.RelevanceTypeCD),
                            ChangesInMarketFactor = new ChangesInMarketFactor[]{
                        getChangesInMarketFactor(riskMetrics.HedgeFundRiskFreeInterestRatesRelevanceTypeMarketFactor,HedgeFundRiskFreeInterestRatesMarketFactorChangeCodeType.Item1,MarketMoveMeasure.Increase25BP),
                        getChangesInMarketFactor(riskMetrics.HedgeFundRiskFreeInterestRatesRelevanceTypeMarketFactor,HedgeFundRiskFreeInterestRatesMarketFactorChangeCodeType.Item2,MarketMoveMeasure.Decrease25BP),
                        getChangesInMarketFactor(riskMetrics.HedgeFundRiskFreeInterestRatesRelevanceTypeMarketFactor,HedgeFundRiskFreeInterestRatesMarketFactorChangeCodeType.Item3,MarketMoveMeasure.Increase75BP),
                        getChangesInMarketFactor(riskMetrics.HedgeFundRiskFreeInterestRatesRelevanceTypeMarketFactor,HedgeFundRiskFreeInterestRatesMarketFactorChangeCodeType.Item4,MarketMoveMeasure.Decrease75BP),
                    }
                        };

                        // Read back later for RiskFreeInterestRatesSensitivity.
                        marketFactorSensitivityDic["RiskFreeInterestRatesSensitivity"] = riskFreeInterestRatesSensitivity;
                    }

                    #endregion

                    #region CreditSpreadsSensitivity

                    // Credit spreads are included only when their relevance node is present.
                    if (riskMetrics.HedgeFundCreditSpreadsRelevanceTypeMarketFactor != null)
                    {
                        // The same lookup, typed for the credit-spreads node and its change codes.
                        Func<PFSection2bItemCHedgeFundCreditSpreadsMarketFactorsType, HedgeFundCreditSpreadsMarketFactorChangeCodeType, MarketMoveMeasure, ChangesInMarketFactor> getChangesInMarketFactor = (factor, chanceCode, measure) =>
                        {
                            var change = factor.HedgeFundMarketFactorEffects?.FirstOrDefault(x => x.MarketFactorEffectChangeCDSpecified && x.MarketFactorEffectChangeCD == chanceCode);
                            if (change == null)
                                return null;

                            return (new ChangesInMarketFactor() { MarketMoveMeasure = measure, EffectOnLongComponentOfPortfolioPercentNAV = change.MarketFactorLongEffectPctSpecified ? (decimal)change.MarketFactorLongEffectPct : (decimal?)null, EffectOnShortComponentOfPortfolioPercentNAV = change.MarketFactorShortEffectPctSpecified ? (decimal)change.MarketFactorShortEffectPct : (decimal?)null });
                        };

                        // Credit-spread shocks use wider basis-point steps: 50 for the small pair
                        // and 250 for the large pair, still in increase-then-decrease order.
                        var creditSpreads = new MarketFactorSensitivity()
                        {
                            MarketFactor = MarketFactor.CreditSpreads, MarketFactorRelevance = getRelevance(riskMetrics.HedgeFundCreditSpreadsRelevanceTypeMarketFactor.RelevanceTypeCD),
                            ChangesInMarketFactor = new ChangesInMarketFactor[]{
                        getChangesInMarketFactor(riskMetrics.HedgeFundCreditSpreadsRelevanceTypeMarketFactor,HedgeFundCreditSpreadsMarketFactorChangeCodeType.Item1,MarketMoveMeasure.Increase50BP),
                        getChangesInMarketFactor(riskMetrics.HedgeFundCreditSpreadsRelevanceTypeMarketFactor,HedgeFundCreditSpreadsMarketFactorChangeCodeType.Item2,MarketMoveMeasure.Decrease50BP),
                        getChangesInMarketFactor(riskMetrics.HedgeFundCreditSpreadsRelevanceTypeMarketFactor,HedgeFundCreditSpreadsMarketFactorChangeCodeType.Item3,MarketMoveMeasure.Increase250BP),
                        getChangesInMarketFactor(riskMetrics.HedgeFundCreditSpreadsRelevanceTypeMarketFactor,HedgeFundCreditSpreadsMarketFactorChangeCodeType.Item4,MarketMoveMeasure.Decrease250BP),
                    }
                        };

                        // The local variable is named creditSpreads, but the key must stay
                        // "CreditSpreadsSensitivity" to match the lookup below.
                        marketFactorSensitivityDic["CreditSpreadsSensitivity"] = creditSpreads;
                    }

                    #endregion

                    #region CurrencyRatesSensitivity

                    // Currency rates are included only when their relevance node exists.
                    if (riskMetrics.HedgeFundCurrencyRatesRelevanceTypeMarketFactor != null)
                    {
                        // The same lookup, typed for the currency-rates node and change codes.
                        Func<PFSection2bItemCHedgeFundCurrencyRatesMarketFactorsType, HedgeFundCurrencyRatesMarketFactorChangeCodeType, MarketMoveMeasure, ChangesInMarketFactor> getChangesInMarketFactor = (factor, chanceCode, measure) =>
                        {
                            var change = factor.HedgeFundMarketFactorEffects?.FirstOrDefault(x => x.MarketFactorEffectChangeCDSpecified && x.MarketFactorEffectChangeCD == chanceCode);
                            if (change == null)
                                return null;

                            return (new ChangesInMarketFactor() { MarketMoveMeasure = measure, EffectOnLongComponentOfPortfolioPercentNAV = change.MarketFactorLongEffectPctSpecified ? (decimal)change.MarketFactorLongEffectPct : (decimal?)null, EffectOnShortComponentOfPortfolioPercentNAV = change.MarketFactorShortEffectPctSpecified ? (decimal)change.MarketFactorShortEffectPct : (decimal?)null });
                        };

                        // Currency uses the same 5 and 20 percent measures as equity prices, but
                        // the change codes come from the currency enum.
                        var currencyRatesSensitivity = new MarketFactorSensitivity()
                        {
                            MarketFactor = MarketFactor.CurrencyRates, MarketFactorRelevance = getRelevance(riskMetrics.HedgeFundCurrencyRatesRelevanceTypeMarketFactor.RelevanceTypeCD),
                            ChangesInMarketFactor = new ChangesInMarketFactor[]{
                        getChangesInMarketFactor(riskMetrics.HedgeFundCurrencyRatesRelevanceTypeMarketFactor,HedgeFundCurrencyRatesMarketFactorChangeCodeType.Item1,MarketMoveMeasure.Increase5P),
                        getChangesInMarketFactor(riskMetrics.HedgeFundCurrencyRatesRelevanceTypeMarketFactor,HedgeFundCurrencyRatesMarketFactorChangeCodeType.Item2,MarketMoveMeasure.Decrease5P),
                        getChangesInMarketFactor(riskMetrics.HedgeFundCurrencyRatesRelevanceTypeMarketFactor,HedgeFundCurrencyRatesMarketFactorChangeCodeType.Item3,MarketMoveMeasure.Increase20P),
                        getChangesInMarketFactor(riskMetrics.HedgeFundCurrencyRatesRelevanceTypeMarketFactor,HedgeFundCurrencyRatesMarketFactorChangeCodeType.Item4,MarketMoveMeasure.Decrease20P),
                    }
                        };

                        // Matches the CurrencyRatesSensitivity assignment below.
                        marketFactorSensitivityDic["CurrencyRatesSensitivity"] = currencyRatesSensitivity;
                    }
                    #endregion

                    #region CommodityPricesSensitivity

                    // Commodity prices are included only when their relevance node exists.
                    if (riskMetrics.HedgeFundCommodityPricesRelevanceTypeMarketFactor != null)
                    {
                        // The same lookup, typed for the commodity node and change codes.
                        Func<PFSection2bItemCHedgeFundCommodityPricesMarketFactorsType, HedgeFundCommodityPricesMarketFactorChangeCodeType, MarketMoveMeasure, ChangesInMarketFactor> getChangesInMarketFactor = (factor, chanceCode, measure) =>
                        {
                            var change = factor.HedgeFundMarketFactorEffects?.FirstOrDefault(x => x.MarketFactorEffectChangeCDSpecified && x.MarketFactorEffectChangeCD == chanceCode);
                            if (change == null)
                                return null;

                            return (new ChangesInMarketFactor() { MarketMoveMeasure = measure, EffectOnLongComponentOfPortfolioPercentNAV = change.MarketFactorLongEffectPctSpecified ? (decimal)change.MarketFactorLongEffectPct : (decimal?)null, EffectOnShortComponentOfPortfolioPercentNAV = change.MarketFactorShortEffectPctSpecified ? (decimal)change.MarketFactorShortEffectPct : (decimal?)null });
                        };

                        // Commodity shocks are 10 percent for the small pair and 40 percent for
                        // the large pair.
                        var commodityPrices = new MarketFactorSensitivity()
                        {
                            MarketFactor = MarketFactor.CommodityPrices, MarketFactorRelevance = getRelevance(riskMetrics.HedgeFundCommodityPricesRelevanceTypeMarketFactor.RelevanceTypeCD),
                            ChangesInMarketFactor = new ChangesInMarketFactor[]{
                        getChangesInMarketFactor(riskMetrics.HedgeFundCommodityPricesRelevanceTypeMarketFactor,HedgeFundCommodityPricesMarketFactorChangeCodeType.Item1,MarketMoveMeasure.Increase10P),
                        getChangesInMarketFactor(riskMetrics.HedgeFundCommodityPricesRelevanceTypeMarketFactor,HedgeFundCommodityPricesMarketFactorChangeCodeType.Item2,MarketMoveMeasure.Decrease10P),
                        getChangesInMarketFactor(riskMetrics.HedgeFundCommodityPricesRelevanceTypeMarketFactor,HedgeFundCommodityPricesMarketFactorChangeCodeType.Item3,MarketMoveMeasure.Increase40P),
                        getChangesInMarketFactor(riskMetrics.HedgeFundCommodityPricesRelevanceTypeMarketFactor,HedgeFundCommodityPricesMarketFactorChangeCodeType.Item4,MarketMoveMeasure.Decrease40P),
                    }
                        };

                        // Matches the CommodityPricesSensitivity assignment below.
                        marketFactorSensitivityDic["CommodityPricesSensitivity"] = commodityPrices;
                    }
                    #endregion

                    #region OptionImpliedVolatilityOfEquityIndecicesSensitivity

                    // The option-implied volatility node drives this block. Its region name
                    // differs, but only the node and the key matter.
                    if (riskMetrics.HedgeFundOptionImpliedVolatilitiesRelevanceTypeMarketFactor != null)
                    {
                        // The same lookup, typed for the implied-volatility node and change codes.
                        Func<PFSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorsType, HedgeFundOptionImpliedVolatilitiesMarketFactorChangeCodeType, MarketMoveMeasure, ChangesInMarketFactor> getChangesInMarketFactor = (factor, chanceCode, measure) =>
                        {
                            var change = factor.HedgeFundMarketFactorEffects?.FirstOrDefault(x => x.MarketFactorEffectChangeCDSpecified && x.MarketFactorEffectChangeCD == chanceCode);
                            if (change == null)
                                return null;

                            return (new ChangesInMarketFactor() { MarketMoveMeasure = measure, EffectOnLongComponentOfPortfolioPercentNAV = change.MarketFactorLongEffectPctSpecified ? (decimal)change.MarketFactorLongEffectPct : (decimal?)null, EffectOnShortComponentOfPortfolioPercentNAV = change.MarketFactorShortEffectPctSpecified ? (decimal)change.MarketFactorShortEffectPct : (decimal?)null });
                        };

                        // Volatility shocks use percentage-point measures, 4 and 10, because here
                        // a level moves rather than a price scaling.
                        var optionImpliedVol = new MarketFactorSensitivity()
                        {
                            MarketFactor = MarketFactor.OptionImpliedVolatility, MarketFactorRelevance = getRelevance(riskMetrics.HedgeFundOptionImpliedVolatilitiesRelevanceTypeMarketFactor.RelevanceTypeCD),
                            ChangesInMarketFactor = new ChangesInMarketFactor[]{
                        getChangesInMarketFactor(riskMetrics.HedgeFundOptionImpliedVolatilitiesRelevanceTypeMarketFactor,HedgeFundOptionImpliedVolatilitiesMarketFactorChangeCodeType.Item1,MarketMoveMeasure.Increase4PP),
                        getChangesInMarketFactor(riskMetrics.HedgeFundOptionImpliedVolatilitiesRelevanceTypeMarketFactor,HedgeFundOptionImpliedVolatilitiesMarketFactorChangeCodeType.Item2,MarketMoveMeasure.Decrease4PP),
                        getChangesInMarketFactor(riskMetrics.HedgeFundOptionImpliedVolatilitiesRelevanceTypeMarketFactor,HedgeFundOptionImpliedVolatilitiesMarketFactorChangeCodeType.Item3,MarketMoveMeasure.Increase10PP),
                        getChangesInMarketFactor(riskMetrics.HedgeFundOptionImpliedVolatilitiesRelevanceTypeMarketFactor,HedgeFundOptionImpliedVolatilitiesMarketFactorChangeCodeType.Item4,MarketMoveMeasure.Decrease10PP),
                    }
                        };

                        // The key is "OptionImpliedVolatilitySensitivity" to match the profile
                        // property, not the region name above.
                        marketFactorSensitivityDic["OptionImpliedVolatilitySensitivity"] = optionImpliedVol;
                    }
                    #endregion

                    #region ABSSensitivity

                    // The ABS default-rate factor is read from the node named
                    // HedgeFundDefaultRatesRelevanceTypeMarketFactor, which has no ABS in its
                    // name.
                    if (riskMetrics.HedgeFundDefaultRatesRelevanceTypeMarketFactor != null)
                    {
                        // Typed for the ABS default-rate node, whose change codes come from
                        // HedgeFundDefaultRatesABSMarketFactorChangeCodeType.
                        Func<PFSection2bItemCHedgeFundDefaultRatesABSMarketFactorsType, HedgeFundDefaultRatesABSMarketFactorChangeCodeType, MarketMoveMeasure, ChangesInMarketFactor> getChangesInMarketFactor = (factor, chanceCode, measure) =>
                        {
                            var change = factor.HedgeFundMarketFactorEffects?.FirstOrDefault(x => x.MarketFactorEffectChangeCDSpecified && x.MarketFactorEffectChangeCD == chanceCode);
                            if (change == null)
                                return null;

                            return (new ChangesInMarketFactor() { MarketMoveMeasure = measure, EffectOnLongComponentOfPortfolioPercentNAV = change.MarketFactorLongEffectPctSpecified ? (decimal)change.MarketFactorLongEffectPct : (decimal?)null, EffectOnShortComponentOfPortfolioPercentNAV = change.MarketFactorShortEffectPctSpecified ? (decimal)change.MarketFactorShortEffectPct : (decimal?)null });
                        };

                        // Default-rate shocks are 1 and 5 percentage points, in the same
                        // increase-then-decrease slot order.
                        var defaultRatesABS = new MarketFactorSensitivity()
                        {
                            MarketFactor = MarketFactor.DefaultRatesABS, MarketFactorRelevance = getRelevance(riskMetrics.HedgeFundDefaultRatesRelevanceTypeMarketFactor.RelevanceTypeCD),
                            ChangesInMarketFactor = new ChangesInMarketFactor[]{
                        getChangesInMarketFactor(riskMetrics.HedgeFundDefaultRatesRelevanceTypeMarketFactor,HedgeFundDefaultRatesABSMarketFactorChangeCodeType.Item1,MarketMoveMeasure.Increase1PP),
                        getChangesInMarketFactor(riskMetrics.HedgeFundDefaultRatesRelevanceTypeMarketFactor,HedgeFundDefaultRatesABSMarketFactorChangeCodeType.Item2,MarketMoveMeasure.Decrease1PP),
                        getChangesInMarketFactor(riskMetrics.HedgeFundDefaultRatesRelevanceTypeMarketFactor,HedgeFundDefaultRatesABSMarketFactorChangeCodeType.Item3,MarketMoveMeasure.Increase5PP),
                        getChangesInMarketFactor(riskMetrics.HedgeFundDefaultRatesRelevanceTypeMarketFactor,HedgeFundDefaultRatesABSMarketFactorChangeCodeType.Item4,MarketMoveMeasure.Decrease5PP),
                    }
                        };

                        // Matches the DefaultRatesABSSensitivity assignment below.
                        marketFactorSensitivityDic["DefaultRatesABSSensitivity"] = defaultRatesABS;
                    }
                    #endregion

                    #region CorporateBondsAndCDSSensitivity

                    // Corporate bonds and CDS default rates come from their own node, separate
                    // from the ABS one. Either can be present without the other.
                    if (riskMetrics.HedgeFundDefaultRatesBondsCDsRelevanceTypeMarketFactor != null)
                    {
                        // Uses the CDS node and change-code types, which differ from the ABS types
                        // even though the measures match.
                        Func<PFSection2bItemCHedgeFundDefaultRatesCDSMarketFactorsType, HedgeFundDefaultRatesCDSMarketFactorChangeCodeType, MarketMoveMeasure, ChangesInMarketFactor> getChangesInMarketFactor = (factor, chanceCode, measure) =>
                        {
                            var change = factor.HedgeFundMarketFactorEffects?.FirstOrDefault(x => x.MarketFactorEffectChangeCDSpecified && x.MarketFactorEffectChangeCD == chanceCode);
                            if (change == null)
                                return null;

                            return (new ChangesInMarketFactor() { MarketMoveMeasure = measure, EffectOnLongComponentOfPortfolioPercentNAV = change.MarketFactorLongEffectPctSpecified ? (decimal)change.MarketFactorLongEffectPct : (decimal?)null, EffectOnShortComponentOfPortfolioPercentNAV = change.MarketFactorShortEffectPctSpecified ? (decimal)change.MarketFactorShortEffectPct : (decimal?)null });
                        };

                        // The same 1 and 5 percentage-point measures as ABS, stored as
                        // MarketFactor.DefaultRatesCorporateBondsAndCDS.
                        var corporateBondsAndCDS = new MarketFactorSensitivity()
                        {
                            MarketFactor = MarketFactor.DefaultRatesCorporateBondsAndCDS, MarketFactorRelevance = getRelevance(riskMetrics.HedgeFundDefaultRatesBondsCDsRelevanceTypeMarketFactor.RelevanceTypeCD),
                            ChangesInMarketFactor = new ChangesInMarketFactor[]{
                        getChangesInMarketFactor(riskMetrics.HedgeFundDefaultRatesBondsCDsRelevanceTypeMarketFactor,HedgeFundDefaultRatesCDSMarketFactorChangeCodeType.Item1,MarketMoveMeasure.Increase1PP),
                        getChangesInMarketFactor(riskMetrics.HedgeFundDefaultRatesBondsCDsRelevanceTypeMarketFactor,HedgeFundDefaultRatesCDSMarketFactorChangeCodeType.Item2,MarketMoveMeasure.Decrease1PP),
                        getChangesInMarketFactor(riskMetrics.HedgeFundDefaultRatesBondsCDsRelevanceTypeMarketFactor,HedgeFundDefaultRatesCDSMarketFactorChangeCodeType.Item3,MarketMoveMeasure.Increase5PP),
                        getChangesInMarketFactor(riskMetrics.HedgeFundDefaultRatesBondsCDsRelevanceTypeMarketFactor,HedgeFundDefaultRatesCDSMarketFactorChangeCodeType.Item4,MarketMoveMeasure.Decrease5PP),
                    }
                        };

                        // Matches the DefaultRatesCorporateBondsAndCDSSensitivity assignment
                        // below.
                        marketFactorSensitivityDic["DefaultRatesCorporateBondsAndCDSSensitivity"] = corporateBondsAndCDS;
                    }
                    #endregion
                }
                #endregion

                //sensitivity data need update if at least one sensitivity object is not null
                if (marketFactorSensitivityDic.Values.Any(x => x != null))
                {
                    // Every stored value is a newly built object, so the check above is true
                    // exactly when at least one factor node was present. When it is false, the
                    // profile is left as it was, even if IsQualifying was just set. The profile is
                    // created only when needed, and an existing one is reused.
                    if (hedgeFund.MarketRiskProfile == null)
                        hedgeFund.MarketRiskProfile = new MarketRiskProfile();

                    //update hedge fund market risk profile
                    //Note,sensitivity data are overwritten by new data, old data is not kept.
                    hedgeFund.MarketRiskProfile.EquityPricesSensitivity = marketFactorSensitivityDic.ContainsKey("EquityPricesSensitivity") ? marketFactorSensitivityDic["EquityPricesSensitivity"] : null;

                    // Each property is set from the dictionary or to null. A factor absent from
                    // this source therefore clears any value set earlier.
                    hedgeFund.MarketRiskProfile.RiskFreeInterestRatesSensitivity = marketFactorSensitivityDic.ContainsKey("RiskFreeInterestRatesSensitivity") ? marketFactorSensitivityDic["RiskFreeInterestRatesSensitivity"] : null;

                    // Example: a source with only an equity node sets CreditSpreadsSensitivity to
                    // null even if a previous run had filled it.
                    hedgeFund.MarketRiskProfile.CreditSpreadsSensitivity = marketFactorSensitivityDic.ContainsKey("CreditSpreadsSensitivity") ? marketFactorSensitivityDic["CreditSpreadsSensitivity"] : null;

                    // Same rule for currency rates: present in the dictionary means replaced,
                    // absent means cleared.
                    hedgeFund.MarketRiskProfile.CurrencyRatesSensitivity = marketFactorSensitivityDic.ContainsKey("CurrencyRatesSensitivity") ? marketFactorSensitivityDic["CurrencyRatesSensitivity"] : null;

                    // Commodity prices follow the same replace-or-clear rule.
                    hedgeFund.MarketRiskProfile.CommodityPricesSensitivity = marketFactorSensitivityDic.ContainsKey("CommodityPricesSensitivity") ? marketFactorSensitivityDic["CommodityPricesSensitivity"] : null;

                    // Implied volatility is looked up by the same key used when it was stored.
                    hedgeFund.MarketRiskProfile.OptionImpliedVolatilitySensitivity = marketFactorSensitivityDic.ContainsKey("OptionImpliedVolatilitySensitivity") ? marketFactorSensitivityDic["OptionImpliedVolatilitySensitivity"] : null;

                    // ABS default rates are cleared when that node was missing from this fund's
                    // source entry.
                    hedgeFund.MarketRiskProfile.DefaultRatesABSSensitivity = marketFactorSensitivityDic.ContainsKey("DefaultRatesABSSensitivity") ? marketFactorSensitivityDic["DefaultRatesABSSensitivity"] : null;

                    // This is the last of the eight properties. Once the Any check passes, every
                    // one of them is written, so no profile field keeps data from an earlier
                    // import.
                    hedgeFund.MarketRiskProfile.DefaultRatesCorporateBondsAndCDSSensitivity = marketFactorSensitivityDic.ContainsKey("DefaultRatesCorporateBondsAndCDSSensitivity") ? marketFactorSensitivityDic["DefaultRatesCorporateBondsAndCDSSensitivity"] : null;
                }
            }
        }
        #endregion
    }
}
