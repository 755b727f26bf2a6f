/*
 * Drives Sections 3 and 4 of the Form PF definition with a filing that holds one liquidity fund
 * and one private equity fund, under a firm flagged as a large adviser of both kinds. Plain
 * questions are answered through DefinitionTestHelper.Answer and fixed table cells through
 * FixedCell. FormPFReportDataModelTranslationService.GetPFXMLFiling then exports the filing, and
 * each value is read back from the XML objects. The definition is loaded once for the class, while
 * the filing is an instance field.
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
    /// Sections 3 and 4 of the embedded definition: their mappers resolve on a liquidity and a
    /// private equity fund, and answers written through them reach the exported XML filing.
    /// </summary>
    public class DefinitionSection3And4Tests
    {
        // Each fund's index among the funds of its own type, as the fund containers address it.
        private const int Liquidity = 0;
        /// <summary>
        /// This is also 0, although the fund sits at position 1 of Funds, because it is the first
        /// private equity fund.
        /// </summary>
        private const int PrivateEquity = 0;

        /// <summary>
        /// Loaded once and shared by every test of the class through Section.
        /// </summary>
        private static readonly ReportDefinition Definition = new ReportDefinitionsService()
            .GetReportDefinitionByType(new ReportDefinitionKey { ReportType = ReportType.FormPF });

        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test starts from this
        /// unanswered filing.
        /// </summary>
        private readonly FormPFFiling _filing = new FormPFFiling
        {
            FirmInfo = new FirmInfo { IsLargeLiquidityFundAdvisor = true, IsLargePrivateEquityAdvisor = true },
            Funds = new PrivateFund[]
            {
                new LiquidityFund { FundID = "805-1", FundType = FundType.LiquidityFund },
                new PrivateEquityFund { FundID = "805-2", FundType = FundType.PrivateEquityFund }
            }
        };

        [Fact]
        public void EveryMapperOfSections3And4Resolves()
        {
            // Each section must declare the fund type that its container selects.
            Assert.Equal(FundType.LiquidityFund, Section("Section 3").FundType);
            Assert.Equal(FundType.PrivateEquityFund, Section("Section 4").FundType);
            DefinitionTestHelper.ResolveAll(Section("Section 3"), _filing, Liquidity);
            DefinitionTestHelper.ResolveAll(Section("Section 4"), _filing, PrivateEquity);
        }

        [Fact]
        public void AnswersReachTheXmlFiling()
        {
            var yes = YesNoQuestion.Yes.Id;
            DefinitionTestHelper.Answer(Section("Item A. Operational information"), 1, _filing, yes);
            DefinitionTestHelper.Answer(Section("Rule 2a-7 conditions"), 0, _filing, YesNoQuestion.No.Id);
            // Row 1, column 0 of question order 1 holds "True", which is read back as
            // ComplyRule2a7CreditQualityCondition.
            FixedCell(Section("Rule 2a-7 conditions"), 1, 1, 0, "True", Liquidity);
            // Column 1 of row 0 is read back as NAVMonth2Amount. Column 3 of question order 1
            // lands in the 31 to 397 day exposure.
            FixedCell(Section("Item B. Assets and portfolio"), 0, 0, 1, "2000000", Liquidity);
            FixedCell(Section("Item B. Assets and portfolio"), 1, 0, 3, "700", Liquidity);
            var positions = Section("Positions of 5% or more");
            // The asset class choice comes first, then the description in column 1 and the percent
            // in column 2 of row 0. Together they give an OTHER position of 6.5 percent.
            DefinitionTestHelper.Answer(positions, 0, _filing, AssetClass.OtherAssetClass.Id.ToString());
            DefinitionTestHelper.Answer(positions, 0, _filing, "Gold coins", 0, 1);
            DefinitionTestHelper.Answer(positions, 0, _filing, "6.5", 0, 2);
            DefinitionTestHelper.Answer(Section("Borrowing of 5% or more of net asset value"), 0, _filing, yes);
            // Row 4, column 2 is the amount read back as borrowing maturing in 397 days or more.
            FixedCell(Section("Borrowing of 5% or more of net asset value"), 2, 4, 2, "900", Liquidity);
            DefinitionTestHelper.Answer(Section("Item D. Investors"), 0, _filing, "1500");
            // The named fund argument picks the private equity fund by its index among private
            // equity funds.
            DefinitionTestHelper.Answer(Section("Bridge loans"), 0, _filing, yes, fund: PrivateEquity);
            DefinitionTestHelper.Answer(Section("Bridge loans"), 1, _filing, MajorFinancialInstitution.Other.Id.ToString(), fund: PrivateEquity);
            // With Other chosen as the institution, the name typed in row 0, column 1 is exported
            // as PersonOtherName.
            DefinitionTestHelper.Answer(Section("Bridge loans"), 1, _filing, "Small Bank", 0, 1, PrivateEquity);
            // Row 5, column 0 is read back as the percent of net asset value in the United States.
            FixedCell(Section("Investments by region and country"), 1, 5, 0, "40", PrivateEquity);

            var xml = FormPFReportDataModelTranslationService.GetPFXMLFiling(_filing);

            var operations = xml.PFSection3ItemALiquidityOperationalInfos.Single();
            Assert.True(operations.UseAmortizedCostMethod);
            Assert.True(operations.ComplyRule2a7CreditQualityCondition);
            Assert.Equal(2000000L, xml.PFSection3ItemBLiquidityFundsAssets.Single().NAVMonth2Amount);
            Assert.Equal("700", xml.PFSection3ItemBQ56LiquidityExposures.Single().LiquidityExposures[0].LiquidityExposureInDays31To397.Value);
            var position = xml.PFSection3ItemBLiquidityFundsPositions.Single().LiquidityFundPositionsMonthOne.Single();
            Assert.Equal(LiquidityAssetClassCDType.OTHER, position.AssetClassCD);
            Assert.Equal("Gold coins", position.AssetClassOther);
            Assert.Equal(6.5m, position.NAVPercent);
            // The entry with maturity code Item6 is picked out of the financing borrowing list
            // before the amount is read.
            Assert.Equal(900UL, xml.PFSection3ItemsCLiquidityFinancingInfo.Single().FinancingBorrowingList
                .Single(m => m.LiquidityFinancingMaturityTypeCode == LiquidityFinancingMaturityTypeCodeType.Item6).BorrowedAmountMaturityInDays397MoreAmount);
            Assert.Equal(1500UL, xml.PFSection3ItemDLiquidityInvestorInfoList.Single().NumberOfOutstandingShares);
            var privateEquity = xml.PFSection4ItemBPrivateEquityFinancings.Single();
            Assert.Equal("Small Bank", privateEquity.FinancingLoans.Single().PersonOtherName);
            Assert.Equal(40, privateEquity.PercentNAVInUS);
        }

        private static Section Section(string name)
        {
            return DefinitionTestHelper.Find(Definition.RootSections, name);
        }

        /// <summary>
        /// Writes a fixed table cell as its view model saves it: the row item is found by the
        /// lookup elements of both the row and the column header, and the cell mapper gets the
        /// 1-based row and column.
        /// </summary>
        private void FixedCell(Section section, int questionOrder, int row, int column, string value, int fund)
        {
            // Single throws unless exactly one question has this order, and the same holds for the
            // header lookups below, so a wrong order fails the test here.
            var table = (FixedTableQuestion)section.ChildQuestions.Single(q => q.Order == questionOrder);
            // A header without a dictionary element leaves rowElement or columnElement null, and
            // the row index then stands in as the row's id.
            var rowElement = table.TableHeaders.Single(h => h.HeaderType == TableHeaderType.Row && h.Order == row).DictionaryElement;
            var columnElement = table.TableHeaders.Single(h => h.HeaderType == TableHeaderType.Column && h.Order == column).DictionaryElement;
            var item = table.Mapper.MapModelToViewModel(DefinitionTestHelper.Resolve(section, _filing, fund), _filing, row, rowElement?.DictionaryElementId ?? row, true,
                rowElement?.DictionaryElementId, rowElement?.DictionaryType, row + 1, columnElement?.DictionaryElementId, columnElement?.DictionaryType);
            // The cell mapper takes 1-based positions, so row 4, column 2 is passed as 5 and 3.
            table.TableCells.Single(c => c.Row == row && c.Column == column).Mapper.MapViewModelToModel(item, _filing, value, row + 1, column + 1);
        }
    }
}
