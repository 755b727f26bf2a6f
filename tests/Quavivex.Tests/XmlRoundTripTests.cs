/*
 * Exports a sample filing to Form PF XML in a temporary folder, reads the file text back, and
 * imports it into the data model once in the static constructor. The round-trip tests then compare
 * that import against a separately built copy of the same sample. AssertSame does each comparison:
 * it turns both sides into JSON and drops members the XML cannot carry. Two tests instead change a
 * fresh sample and translate it in memory, without files, to check that import reads each fund and
 * section on its own and keeps "other" text on its own entry. One test checks that loading a
 * folder with no filing gives null.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quavivex.DataModel;
using Quavivex.Services;
using Quavivex.Services.ReportDataModelTranslationServices;
using Xunit;

namespace Quavivex.Tests
{
    /// <summary>
    /// A filing exported to Form PF XML (GetPFXMLFiling, SaveXml) and imported
    /// back (LoadPFXml, GetFormPFDataModelFiling) keeps its values, section by section.
    /// </summary>
    public class XmlRoundTripTests
    {
        /// <summary>
        /// This is a separate build from the one exported in the static constructor, so the
        /// comparison does not depend on export leaving its input unchanged.
        /// </summary>
        static readonly FormPFFiling Original = TestFilings.Build();
        /// <summary>
        /// The raw exported text, searched by ExportWritesTheFormsCodes.
        /// </summary>
        static readonly string Xml;
        static readonly FormPFFiling Imported;

        /// <summary>
        /// Members compared in the Section 1b test, left out of the per-kind fund tests.
        /// </summary>
        static readonly string[] Section1b = { "Finance", "InvestorConcentrations", "PeriodPerformances", "ParallelFunds" };

        /// <summary>
        /// Runs once, before any test uses the class, and after the field initializer above has set
        /// Original. If any step here throws, every test in the class fails on type initialization.
        /// </summary>
        static XmlRoundTripTests()
        {
            // A GUID in the folder name keeps concurrent or leftover runs from sharing files.
            var folder = Path.Combine(Path.GetTempPath(), "quavivex-xml-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // A stray XML file beside the filing, so LoadPFXml has to pick the filing out of the
            // folder instead of taking any XML it finds.
            File.WriteAllText(Path.Combine(folder, "a-other.xml"), "<Other><Name>not a filing</Name></Other>");
            XmlFileManager.SaveXml(Path.Combine(folder, "my filing"), FormPFReportDataModelTranslationService.GetPFXMLFiling(TestFilings.Build()));
            // Pins the file name SaveXml produces: "my filing" becomes "FormPF.my_filing.xml",
            // with a prefix added, the space turned into an underscore and ".xml" appended.
            Xml = File.ReadAllText(Path.Combine(folder, "FormPF.my_filing.xml"));
            // LoadPFXml is given the folder, not the file name.
            Imported = FormPFXMLDataTranslationService.GetFormPFDataModelFiling(XmlFileManager.LoadPFXml(folder));
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Compares the JSON of both sides. The XML carries neither the fund's internal id nor
        /// counterparty rankings (their order ranks them).
        /// </summary>
        static void AssertSame(object expected, object actual, params string[] skipped)
        {
            // Builds a JSONPath with recursive descent over a union of names. With "Finance"
            // skipped, for example, the path is $..['Finance','FundInternalId','Ranking'], which
            // matches those members at any depth.
            var names = "$..['" + string.Join("','", skipped.Concat(new[] { "FundInternalId", "Ranking" })) + "']";
            Func<object, string> json = value =>
            {
                // Serializing and parsing back into a JToken lets members be removed by path
                // before the text is compared.
                var token = JToken.Parse(JsonConvert.SerializeObject(value, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }));
                // ToList takes all matches first, because removing tokens while SelectTokens is
                // still being enumerated would change the tree under it.
                foreach (var member in token.SelectTokens(names).ToList())
                {
                    // A matched value's parent is its JProperty, so removing the parent drops both
                    // the name and the value.
                    member.Parent.Remove();
                }
                // The whole indented text is compared, so member order and array order must match
                // as well as the values.
                return token.ToString();
            };
            Assert.Equal(json(expected), json(actual));
        }

        /// <summary>
        /// Single throws if no fund has the id or if more than one does, so a lost or duplicated
        /// fund fails here.
        /// </summary>
        static PrivateFund Fund(FormPFFiling filing, string id)
        {
            return filing.Funds.Single(f => f.FundID == id);
        }

        [Fact]
        public void Section1aRoundTrips()
        {
            Assert.Equal(Original.FilingType, Imported.FilingType);
            Assert.Equal(Original.ReportingPeriodType, Imported.ReportingPeriodType);
            Assert.Equal(Original.ReportingPeriodEndDate, Imported.ReportingPeriodEndDate);
            // The XML names the filer by its NFA and large trader ids only.
            AssertSame(Original.FirmInfo, Imported.FirmInfo, "LegalName", "SECNumber");
            AssertSame(Original.RelatedPersons, Imported.RelatedPersons);
            AssertSame(Original.MainSignature, Imported.MainSignature);
            AssertSame(Original.RelatedPersonSignatures, Imported.RelatedPersonSignatures);
            AssertSame(Original.AssetsFunds, Imported.AssetsFunds);
            AssertSame(Original.QuestionComments, Imported.QuestionComments);
        }

        [Fact]
        public void Section1bRoundTripsForEveryFund()
        {
            // An exact count catches an extra imported fund, which the loop below would miss
            // because it only looks up the original ids.
            Assert.Equal(3, Imported.Funds.Length);
            foreach (var fund in Original.Funds)
            {
                var imported = Fund(Imported, fund.FundID);
                // Import must rebuild the same fund subclass, not only the same values.
                Assert.Equal(fund.GetType(), imported.GetType());
                // Both sides go through the same Fund wrapper, with CFTCFund and PriorADVFund
                // copied over and IsQualifying forced to false. Qualifying status is therefore
                // left out here; the hedge fund tests check it.
                AssertSame(new Fund(fund) { CFTCFund = fund.CFTCFund, PriorADVFund = fund.PriorADVFund, IsQualifying = false }, new Fund(imported) { CFTCFund = imported.CFTCFund, PriorADVFund = imported.PriorADVFund, IsQualifying = false });
                // The Section 1b members are packed into arrays in a fixed order, so one JSON
                // comparison covers them all.
                AssertSame(new object[] { fund.IsMasterFund, fund.IsParallelFundsAggregated, fund.ParallelFunds, fund.Finance, fund.InvestorConcentrations, fund.PeriodPerformances },
                    new object[] { imported.IsMasterFund, imported.IsParallelFundsAggregated, imported.ParallelFunds, imported.Finance, imported.InvestorConcentrations, imported.PeriodPerformances });
            }
        }

        [Fact]
        public void HedgeFundSections1cAnd2bRoundTrip()
        {
            // Only the hedge fund's imported qualifying flag is asserted true; the rest of its
            // data is compared below, minus the Section 1b members covered elsewhere.
            Assert.True(Fund(Imported, TestFilings.HedgeFundId).IsQualifying);
            AssertSame(Fund(Original, TestFilings.HedgeFundId), Fund(Imported, TestFilings.HedgeFundId), Section1b);
        }

        [Fact]
        public void Section2aAggregatesRoundTrip()
        {
            AssertSame(Original.SubAssetClassAggregateHedgeFundExposures, Imported.SubAssetClassAggregateHedgeFundExposures);
            AssertSame(Original.AssetClassesAggregateHedgeFundTurnover, Imported.AssetClassesAggregateHedgeFundTurnover);
            AssertSame(Original.GeoAggregateHedgeFundExposures, Imported.GeoAggregateHedgeFundExposures);
            Assert.Equal(Original.IsSingleHedgeFundAdvisor, Imported.IsSingleHedgeFundAdvisor);
        }

        [Fact]
        public void LiquidityFundSection3RoundTrips()
        {
            AssertSame(Fund(Original, TestFilings.LiquidityFundId), Fund(Imported, TestFilings.LiquidityFundId), Section1b);
        }

        [Fact]
        public void PrivateEquityFundSection4RoundTrips()
        {
            AssertSame(Fund(Original, TestFilings.PrivateEquityFundId), Fund(Imported, TestFilings.PrivateEquityFundId), Section1b);
        }

        /// <summary>
        /// Codes both directions share, so a wrong code on both sides would still round trip.
        /// </summary>
        [Theory]
        [InlineData("<FilingType>PF-INIT</FilingType>")]
        [InlineData("<ReportingPeriodType>Q</ReportingPeriodType>")]
        [InlineData("<ReportingPeriodQuarter>2</ReportingPeriodQuarter>")]
        [InlineData("<RelatedPersonType>RGSTD_ERA</RelatedPersonType>")]
        [InlineData("<FundType>HEDGE</FundType>")]
        [InlineData("<CurrencyCode>001</CurrencyCode>")]
        [InlineData("<StrategyHighFrequencyTradingPercent>2</StrategyHighFrequencyTradingPercent>")]
        [InlineData("<InvestmentGradeMeasureCode>10YR-EQ</InvestmentGradeMeasureCode>")]
        [InlineData("<LiquidityExposureProductCode>001</LiquidityExposureProductCode>")]
        [InlineData("<RelevanceTypeCD>RLVNT_TSTD</RelevanceTypeCD>")]
        [InlineData("<UnencumberedCashMonth3>3000</UnencumberedCashMonth3>")]
        [InlineData("<SecuritiesTradedOTCPercent>\n        <Value>30</Value>")]
        [InlineData("<GrossValueMonth2>\n        <Value>NA</Value>")]
        [InlineData("<GrossValueMonth1>\n        <Value>1.25</Value>")]
        public void ExportWritesTheFormsCodes(string element)
        {
            // Line endings are normalized so the multi-line cases, written with "\n" and eight
            // spaces of indentation, match on Windows too. Those cases also depend on the export's
            // indentation.
            Assert.Contains(element, Xml.Replace("\r\n", "\n"));
        }

        /// <summary>
        /// A hedge fund listed first without its trading mix or any Section 2b row, and a filing
        /// without section 1b item B: that fund is not qualifying, and the other funds' 1c data
        /// and the performance are still read.
        /// </summary>
        [Fact]
        public void ImportReadsEachFundAndSectionOnItsOwn()
        {
            // A fresh build, so the changes below leave Original untouched.
            var filing = TestFilings.Build();
            // Only id, type and name are set, so the fund has no trading mix or other hedge fund
            // data.
            var bare = new HedgeFund { FundID = "805-1000000009", FundType = DataModel.Dictionaries.FundType.HedgeFund, FundName = "Hedge Bare" };
            // Placing the bare fund first means import meets it before the complete funds.
            filing.Funds = new PrivateFund[] { bare }.Concat(filing.Funds).ToArray();
            var xml = FormPFReportDataModelTranslationService.GetPFXMLFiling(filing);
            xml.PFSection1bItemBFundsAssetsFinancingInvestors = null;
            // Reflection reaches every Section 2b array without naming each one. A null section is
            // skipped, because null is not an Array.
            foreach (var section in xml.GetType().GetProperties().Where(property => property.Name.StartsWith("PFSection2b") && property.GetValue(xml) is Array))
            {
                // Each row type is expected to have a FundID property; rows belonging to the bare
                // fund are dropped.
                var rows = ((Array)section.GetValue(xml)).Cast<object>().Where(row => !bare.FundID.Equals(row.GetType().GetProperty("FundID").GetValue(row))).ToArray();
                // Cast and ToArray give an object[], which cannot be assigned to a typed array
                // property. A new array of the property's element type is filled instead.
                var kept = Array.CreateInstance(section.PropertyType.GetElementType(), rows.Length);
                rows.CopyTo(kept, 0);
                section.SetValue(xml, kept);
            }

            var imported = FormPFXMLDataTranslationService.GetFormPFDataModelFiling(xml);

            Assert.False(Fund(imported, bare.FundID).IsQualifying);
            Assert.True(Fund(imported, TestFilings.HedgeFundId).IsQualifying);
            AssertSame(((HedgeFund)Fund(Original, TestFilings.HedgeFundId)).TradingAndClearingMechanismAttribution, ((HedgeFund)Fund(imported, TestFilings.HedgeFundId)).TradingAndClearingMechanismAttribution);
            AssertSame(Fund(Original, TestFilings.HedgeFundId).PeriodPerformances, Fund(imported, TestFilings.HedgeFundId).PeriodPerformances);
        }

        /// <summary>
        /// Entries that share a lookup code but name their own "other" text keep it after import,
        /// and the shared lookup lists are left without such text.
        /// </summary>
        [Fact]
        public void ImportKeepsEachOtherTextOnItsOwnEntry()
        {
            var filing = TestFilings.Build();
            // Each call gives a copy of the Other entry that carries its own name, so Other itself
            // is not changed.
            Func<string, DataModel.Dictionaries.MajorFinancialInstitution> other = DataModel.Dictionaries.MajorFinancialInstitution.Other.CopyWithOtherName;
            var hedgeFund = (HedgeFund)Fund(filing, TestFilings.HedgeFundId);
            hedgeFund.HedgeFundFinancing.MajorFinancialInstitutionsCreditorsDollarAmount = new[] { "Lender A", "Lender B" }.Select(name => new MajorFinancialInstitutionsCreditorsDollarAmount { MajorFinancialInstitution = other(name), DollarAmount = 1000m }).ToArray();
            hedgeFund.LargestDollarExposureCounterparties[0].AffiliatedInstitution = other("Affiliate A");
            hedgeFund.LargestNAVPercentExposureCounterparties[0].AffiliatedInstitution = other("Affiliate B");
            var strategy = DataModel.Dictionaries.Strategy.EquityLongShort;
            // A new Strategy copies the lookup's fields plus its own description, rather than
            // writing text onto the shared EquityLongShort entry.
            hedgeFund.StrategyAllocations[0].Strategy = new DataModel.Dictionaries.Strategy { Id = strategy.Id, Name = strategy.Name, FormPFId = strategy.FormPFId, AIFMDId = strategy.AIFMDId, OtherStrategyDescription = "Own words" };
            hedgeFund.MarketRiskProfile.RiskMetrics = new[] { "Metric A", "Metric B" }.Select(text => new RiskMetricValue { RiskMetric = DataModel.Dictionaries.RiskMetric.CS01.CopyWithOtherRiskMetric(text) }).ToArray();
            ((PrivateEquityFund)Fund(filing, TestFilings.PrivateEquityFundId)).FinancingLoans = new[] { "Loan A", "Loan B" }.Select(name => new PrivateEquityFinancingLoan { Creditor = other(name), DrawnAmount = 5, UndrawnAmount = 1 }).ToArray();

            // An in-memory round trip; no file is written.
            var imported = FormPFXMLDataTranslationService.GetFormPFDataModelFiling(FormPFReportDataModelTranslationService.GetPFXMLFiling(filing));

            AssertSame(Fund(filing, TestFilings.HedgeFundId), Fund(imported, TestFilings.HedgeFundId), Section1b);
            AssertSame(Fund(filing, TestFilings.PrivateEquityFundId), Fund(imported, TestFilings.PrivateEquityFundId), Section1b);
            // The shared lookup lists must still have no "other" text. If import stored the
            // per-entry text on the shared entries, these checks would fail.
            Assert.All(DataModel.Dictionaries.MajorFinancialInstitution.AllInstitutionsWithNA, i => Assert.Null(i.OtherMajorFinancialInstitutionName));
            Assert.All(DataModel.Dictionaries.RiskMetric.FormPFNotVARRiskMeasures, m => Assert.Null(m.OtherRiskMetric));
            Assert.All(DataModel.Dictionaries.Strategy.FormPFStrategies, m => Assert.Null(m.OtherStrategyDescription));
        }

        [Fact]
        public void LoadPFXmlPassesOverOtherXml()
        {
            // The folder holds only non-filing XML, so LoadPFXml finds nothing to load and must
            // return null.
            var folder = Path.Combine(Path.GetTempPath(), "quavivex-other-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "other.xml"), "<Other><Name>not a filing</Name></Other>");
            Assert.Null(XmlFileManager.LoadPFXml(folder));
            Directory.Delete(folder, true);
        }
    }
}
