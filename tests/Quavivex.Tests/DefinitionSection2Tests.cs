/*
 * Checks Sections 2a and 2b of the Form PF definition against a filing whose firm is a large hedge
 * fund adviser with one qualifying hedge fund. Each test loads the definition and builds its own
 * filing. Answers are written through the definition's mappers with DefinitionTestHelper.Answer,
 * whose trailing numbers pick a row and a column and, when a third is given, the fund. The filing
 * is then exported with FormPFReportDataModelTranslationService.GetPFXMLFiling, and each value is
 * read back from the XML objects.
 */
using System.Linq;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Quavivex.DataModel.Report.ReportDefinition;
using Quavivex.ReportDataModels.FormPF;
using Quavivex.Services;
using Quavivex.Services.ReportDataModelTranslationServices;
using Xunit;

namespace Quavivex.Tests
{
    /// <summary>
    /// Section 2a (large hedge fund advisers) and Section 2b (each qualifying hedge fund) of the
    /// embedded definition, driven through the definition's own mappers.
    /// </summary>
    public class DefinitionSection2Tests
    {
        /// <summary>
        /// A new service is created on every call, so each test works with a definition it loaded
        /// itself.
        /// </summary>
        private static ReportDefinition Definition()
        {
            return new ReportDefinitionsService().GetReportDefinitionByType(new ReportDefinitionKey { ReportType = ReportType.FormPF });
        }

        /// <summary>
        /// Smallest filing the Section 2 mappers need: the large hedge fund adviser flag on the
        /// firm and a single hedge fund marked qualifying, the kind Section 2b is built for. Each
        /// call returns a new filing, so answers never carry from one test to another.
        /// </summary>
        private static FormPFFiling Filing()
        {
            return new FormPFFiling
            {
                FirmInfo = new FirmInfo { IsLargeHedgeFundAdvisor = true },
                Funds = new PrivateFund[] { new HedgeFund { FundID = "805-1", FundName = "Fund A", FundType = FundType.HedgeFund, IsQualifying = true } }
            };
        }

        [Fact]
        public void EveryMapperOfSection2ResolvesOnAHedgeFundFiling()
        {
            var definition = Definition();
            var section2b = DefinitionTestHelper.Find(definition.RootSections, "Section 2b");

            Assert.Equal(true, section2b.IsQualifyingFundSection);
            Assert.Equal(FundType.HedgeFund, section2b.FundType);
            // Each section resolves on its own fresh filing rather than on one shared between the
            // two calls.
            DefinitionTestHelper.ResolveAll(DefinitionTestHelper.Find(definition.RootSections, "Section 2a"), Filing());
            DefinitionTestHelper.ResolveAll(section2b, Filing());
        }

        [Fact]
        public void AnswersOfSection2ReachTheXmlFiling()
        {
            var sections = Definition().RootSections;
            var filing = Filing();
            System.Func<string, Section> q = name => DefinitionTestHelper.Find(sections, name);

            // Section 2a: a yes/no choice, a table of monthly values on lookup rows with a
            // measure row and its measure choice, and the geography table.
            DefinitionTestHelper.Answer(q("Question 26"), 0, filing, YesNoQuestion.Yes.Id);
            // Row 8, column 1 is read back below as Month2LV of the investment grade bonds issued
            // by financial institutions. Row 9 is that row's measure: column 3 holds a value and
            // column 6 the measure choice.
            DefinitionTestHelper.Answer(q("Question 26"), 1, filing, "1500", 8, 1);
            DefinitionTestHelper.Answer(q("Question 26"), 1, filing, "4.5", 9, 3);
            DefinitionTestHelper.Answer(q("Question 26"), 1, filing, ExposureMeasure.BondDuration.Id, 9, 6);
            DefinitionTestHelper.Answer(q("Question 27"), 0, filing, "700", 9, 2);
            DefinitionTestHelper.Answer(q("Question 28"), 1, filing, "40", 5, 0);

            // Section 2b: a combo box, a simple value, a percentage table on lookup rows, answers
            // reached through translator chains, monthly rows of one object and an extensible
            // table.
            DefinitionTestHelper.Answer(q("Question 31"), 0, filing, Currency.UnitedStatesDollar.Id);
            // Row 1, column 0 comes back as the percent liquidatable in 2 to 7 days.
            DefinitionTestHelper.Answer(q("Question 32"), 0, filing, "60", 1, 0);
            DefinitionTestHelper.Answer(q("Question 38"), 0, filing, "25", 2);
            // Yes is answered before the VaR settings at question orders 1, 3 and 6.
            DefinitionTestHelper.Answer(q("Question 40"), 0, filing, YesNoQuestion.Yes.Id);
            DefinitionTestHelper.Answer(q("Question 40"), 1, filing, "99");
            DefinitionTestHelper.Answer(q("Question 40"), 3, filing, VARWeightingMethod.Exponential.Id);
            DefinitionTestHelper.Answer(q("Question 40"), 6, filing, VARCalculationMethod.Parametric.Id);
            // A negative effect is kept signed, so -3 is exported as -3L.
            DefinitionTestHelper.Answer(q("Question 42"), 1, filing, "-3", 1, 0);
            DefinitionTestHelper.Answer(q("Question 43"), 1, filing, "2000000", 8, 2);
            // Both answers go to row 0 of the creditor table: column 0 picks the institution and
            // column 2 the amount owed.
            DefinitionTestHelper.Answer(q("Question 47"), 0, filing, MajorFinancialInstitution.UBS.Id, 0, 0);
            DefinitionTestHelper.Answer(q("Question 47"), 0, filing, "300000", 0, 2);

            var xml = FormPFReportDataModelTranslationService.GetPFXMLFiling(filing);

            // With one qualifying hedge fund in the filing, the export sets the single hedge fund
            // flag and also marks it as specified.
            Assert.True(xml.PFSection2bItemBAdviseSingleHedgeFund && xml.PFSection2bItemBAdviseSingleHedgeFundSpecified);
            var part1 = xml.PFSection2aItemAHedgeFundAggregatedAssetsExposurePart1;
            Assert.Equal("1500", part1.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade.Month2LV.Value);
            Assert.Equal("4.5", part1.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGradeMeasure.Month1SV.Value);
            // The BondDuration choice is exported as the DRTN measure code.
            Assert.Equal(InvestmentGradeMeasureCodeType.DRTN, part1.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGradeMeasure.InvestmentGradeMeasureCode);
            // Text answers come back typed: "700" as 700UL in the third month of futures, and "40"
            // as 40m.
            Assert.Equal(700UL, xml.PFSection2aItemAHedgeFundAggregatedAssetsInvestment.FuturesMonth3);
            Assert.Equal(40m, xml.PFSection2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInUS);

            var liquidity = xml.PFSection2bItemBQ31ffHedgeFundsLiquidity.Single();
            Assert.True(liquidity.CurrencyCodeSpecified);
            Assert.Equal(60m, liquidity.PortfolioLiquidatableInDays2To7Percent);
            Assert.Equal(25, xml.PFSection2bItemBQ38ffHedgeFundsCltrlRehyp.Single().FundToCounterpartyCollateralMaybeRehypPct);
            // The VaR answers appear as the single calculated risk entry, with Parametric exported
            // as PARAM.
            var var = xml.PFSection2bItemCHedgeFundsRiskVar.Single().CalculatedRisk.Single();
            Assert.Equal(99, var.ConfidenceIntervalPercent);
            Assert.Equal(CalculationMethodCodeType.PARAM, var.CalculationMethodCode);
            var equity = xml.PFSection2bItemCRiskMetricsByMarketFactors.Single().HedgeFundEquityPricesRelevanceTypeMarketFactor;
            Assert.Equal(-3L, equity.HedgeFundMarketFactorEffects.Single().MarketFactorLongEffectPct);
            // Row 8, column 2 lands in the third month of secured reverse repo borrowing.
            Assert.Equal(2000000UL, xml.PFSection2bItemDHedgeFundFinancingBorrowings.Single().SecuredBorrowingReverseRepoAmount.Month3);
            var creditor = xml.PFSection2bItemDHedgeFundCreditorsList.Single().Creditors.Single();
            Assert.Equal(300000UL, creditor.AmountOwed);
        }

        [Fact]
        public void ASecondHedgeFundGetsItsOwnRowsInALookupRowTable()
        {
            var question30 = DefinitionTestHelper.Find(Definition().RootSections, "Question 30");
            var filing = Filing();
            // A second qualifying hedge fund is appended, so fund index 1, the last argument of
            // Answer, addresses it.
            filing.Funds = new[] { filing.Funds[0], new HedgeFund { FundID = "805-2", FundType = FundType.HedgeFund, IsQualifying = true } };

            // Fund 0 gets 10 and 20 in rows 0 and 5, and fund 1 gets 30 in row 0. The check below
            // reads 30 only from the 805-2 entry, which shows that fund 1's answer stayed apart
            // from fund 0's.
            DefinitionTestHelper.Answer(question30, 0, filing, "10", 0, 0, 0);
            DefinitionTestHelper.Answer(question30, 0, filing, "20", 5, 0, 0);
            DefinitionTestHelper.Answer(question30, 0, filing, "30", 0, 0, 1);

            var exposures = FormPFReportDataModelTranslationService.GetPFXMLFiling(filing).PFSection2bItemBHedgeFundsExposureTradingPart1;
            Assert.Equal("30", exposures.Single(e => e.FundID == "805-2").ListedEquityIssuedByFinancialInstitutions.Month1LV.Value);
        }
    }
}
