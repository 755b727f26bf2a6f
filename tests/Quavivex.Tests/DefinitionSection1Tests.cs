using System;
using System.Linq;
using System.Text.RegularExpressions;
using Quavivex.DataMappers.ViewModelMappers;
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
    /// Section 1 of the embedded Form PF definition: it loads as the program starts it, its mappers
    /// fit the FormPFFiling model, and answers written through them reach the exported XML.
    /// </summary>
    public class DefinitionSection1Tests
    {
        private static readonly ReportDefinition Definition =
            new ReportDefinitionsService().GetReportDefinitionByType(new ReportDefinitionKey { ReportType = ReportType.FormPF });

        private static Section Find(string name)
        {
            return DefinitionTestHelper.Find(Definition.RootSections, name);
        }

        [Fact]
        public void DefinitionLoadsAndEveryMapperOfSection1FitsTheModel()
        {
            Assert.Equal(typeof(FormPFFiling), Definition.DataModelType);
            Assert.True(Find("Section 1b").IsFundContainerSection);
            Assert.Equal(FundType.HedgeFund, Find("Section 1c").FundType);

            var filing = new FormPFFiling { Funds = new PrivateFund[] { new HedgeFund { FundType = FundType.HedgeFund } } };
            DefinitionTestHelper.ResolveAll(Find("Section 1a"), filing);
            DefinitionTestHelper.ResolveAll(Find("Section 1b"), filing);
            DefinitionTestHelper.ResolveAll(Find("Section 1c"), filing);
        }

        /// <summary>
        /// The report view model reads the master fund table as the first child of the first
        /// child of the first root section, with sub-sections and questions ordered together by
        /// Order as BuildChildItems orders them.
        /// </summary>
        [Fact]
        public void MasterFundTableIsTheFirstChildOfTheFirstChildOfSection1a()
        {
            Func<Section, object> firstChild = section => (section.ChildSections ?? Enumerable.Empty<Section>()).Select(s => new { s.Order, Item = (object)s })
                .Concat(section.ChildQuestions.Select(q => new { q.Order, Item = (object)q }))
                .OrderBy(child => child.Order).First().Item;

            var fundList = Assert.IsType<Section>(firstChild(Definition.RootSections.First()));
            var table = Assert.IsType<ExtensibleTableQuestion>(firstChild(fundList));
            Assert.Equal("Funds", ((Quavivex.DataMappers.ViewModelMappers.ArrayPropertyMapper)table.Mapper).PropertyName);
        }

        /// <summary>
        /// A question without a number cannot be selected, so each one needs its own or its
        /// section's.
        /// </summary>
        [Fact]
        public void EveryQuestionOutsideANumberedSectionHasANumber()
        {
            foreach (var section in DefinitionTestHelper.All(Definition.RootSections))
            {
                Assert.All(section.ChildQuestions, q => Assert.True(section.QuestionNumber != null || q.QuestionNumber != null, q.Text));
            }
        }

        /// <summary>
        /// A fund container's sub-section i belongs to the i-th fund of the container's kind, so
        /// its mapper must index the array of that kind, not all funds.
        /// </summary>
        [Fact]
        public void FundContainersReachTheFundsOfTheirOwnKind()
        {
            var privateEquity = new PrivateEquityFund { FundType = FundType.PrivateEquityFund };
            var liquidity = new LiquidityFund { FundType = FundType.LiquidityFund };
            var hedge = new HedgeFund { FundType = FundType.HedgeFund };
            var qualifyingHedge = new HedgeFund { FundType = FundType.HedgeFund, IsQualifying = true };
            var filing = new FormPFFiling { Funds = new PrivateFund[] { privateEquity, liquidity, hedge, qualifyingHedge } };

            Assert.Same(liquidity, DefinitionTestHelper.Resolve(Find("Section 3"), filing));
            Assert.Same(privateEquity, DefinitionTestHelper.Resolve(Find("Section 4"), filing));
            Assert.Same(hedge, DefinitionTestHelper.Resolve(Find("Section 1c"), filing));
            Assert.Same(qualifyingHedge, DefinitionTestHelper.Resolve(Find("Section 2b"), filing));
            Assert.Same(privateEquity, DefinitionTestHelper.Resolve(Find("Section 1b"), filing));
        }

        /// <summary>
        /// Approve checks every choice that is shown or hidden by a callback, and counts 0 in a
        /// required number as unanswered, so neither may be required where a correct filing
        /// leaves it so.
        /// </summary>
        [Fact]
        public void ApproveAsksOnlyForAnswersACorrectFilingGives()
        {
            var sections = DefinitionTestHelper.All(Definition.RootSections).ToList();

            // Question40_0 hides every question of its section after the first.
            Assert.All(sections.Where(s => s.ViewModelCallBackName == "Question40_0").SelectMany(s => s.ChildQuestions.OrderBy(q => q.Order).Skip(1)),
                q => Assert.False(q.IsRequired && !(q is SimpleValueQuestion) && !(q is FixedTableQuestion), q.Text));

            // Sizes of the fund, the VaR settings and amounts asked only after a Yes, none of
            // which is 0 in a correct filing.
            var neverZero = new[] { "GrossAssetValue", "NetAssetValue", "NumberOfOutstandingShares", "ConfidenceIntervalPercent", "TimeHorizonDays",
                "WeightingFactor", "HistoricalLookbackPeriodYears", "CommittedLiquidityFacilitiesAmount", "ObligatedTotalValue" };
            var requiredNumbers = sections.SelectMany(s => s.ChildQuestions.OfType<SimpleValueQuestion>()).SelectMany(q => q.SimpleValueOptions)
                .Where(o => o.ValidationRules != null && o.ValidationRules.Required && o.ValidationRules.Regex != null && Regex.IsMatch("0", o.ValidationRules.Regex));
            Assert.All(requiredNumbers, o => Assert.Contains(((BasePropertyMapper)o.Mapper).PropertyName, neverZero));
        }

        /// <summary>
        /// The firm's large adviser answers decide which sections show, and the button after them
        /// rebuilds the tree.
        /// </summary>
        [Fact]
        public void ItemAEndsWithTheApplySettingsButton()
        {
            var last = Find("Item A. Identifying information").ChildQuestions.OrderBy(q => q.Order).Last();
            Assert.IsType<RebuildTreeButtonQuestion>(last);
            Assert.False(string.IsNullOrEmpty(last.Text));
        }

        [Fact]
        public void AnswersThroughSection1MappersReachTheXml()
        {
            var filing = new FormPFFiling();
            // Extensible table with a lookup cell: the fund list creates the fund as a hedge fund.
            var funds = Find("Private funds");
            DefinitionTestHelper.Answer(funds, 1, filing, "Alpha", 0, 0);
            DefinitionTestHelper.Answer(funds, 1, filing, FundType.HedgeFund.Id.ToString(), 0, 1);
            DefinitionTestHelper.Answer(funds, 1, filing, "805-0000000001", 0, 2);
            // Simple value, single choice, date, and a cell reached through a translator.
            DefinitionTestHelper.Answer(Find("Item A. Identifying information"), 1, filing, "NFA1", 3);
            DefinitionTestHelper.Answer(Find("Item A. Fund identity"), 2, filing, YesNoQuestion.Yes.Id);
            DefinitionTestHelper.Answer(Find("Signatures"), 2, filing, new DateTime(2025, 3, 31));
            DefinitionTestHelper.Answer(Find("Related persons"), 1, filing, "801-12345", 0, 1);
            // Fixed tables with lookup rows and with one property per row.
            DefinitionTestHelper.Answer(Find("Item B. Assets under management"), 1, filing, "1000", 0, 0);
            DefinitionTestHelper.Answer(Find("Borrowings"), 2, filing, "60", 0, 0);
            DefinitionTestHelper.Answer(Find("Strategies"), 1, filing, "Pairs", 21, 2);
            // Lookup choice of a hedge-fund-only question.
            DefinitionTestHelper.Answer(Find("Section 1c"), 3013, filing, HFTStrategyAllocation.Percent10To25.Id);

            var xml = FormPFReportDataModelTranslationService.GetPFXMLFiling(filing);

            Assert.Equal("805-0000000001", xml.PFFunds.Single().FundID);
            Assert.Equal("NFA1", xml.PFSection1aItemAIdentInfo.NFAFirmID);
            Assert.Equal(new DateTime(2025, 3, 31), xml.PFSection1aItemASignatureFirmAndRelatedPersons.SignatureDate);
            Assert.Equal(12345u, xml.PFSection1aItemARelatedPersons.Single().SECNumber);
            Assert.True(xml.PFSection1bItemAFundsIdentInfo.Single().IsMasterFund);
            Assert.Equal(1000ul, xml.PFSection1aItemBFilersAssetsByFundType.AssetsFunds.Single().RegulatoryAssetsFunds);
            Assert.Equal((byte)60, xml.PFSection1bItemBFundsAssetsFinancingInvestors.Single().BorrowedFromUSFinancialInstitutionAmount);
            var hedgeFund = xml.PFSection1cItemBHedgeFundsInfo.Single();
            Assert.Equal("Pairs", hedgeFund.Strategies.Single().StrategyOtherDescription);
            Assert.Equal(HighFreqTradingStrategyType.Item2, hedgeFund.StrategyHighFrequencyTradingPercent);
        }
    }
}
