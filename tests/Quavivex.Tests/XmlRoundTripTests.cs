using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quavivex.DataModel;
using Quavivex.ReportDataModels.FormPF;
using Quavivex.Services;
using Quavivex.Services.ReportDataModelTranslationServices;
using Xunit;

namespace Quavivex.Tests
{
    /// <summary>
    /// Jobs 11 and 12: a filing exported to Form PF XML and imported back keeps its values.
    /// </summary>
    public class XmlRoundTripTests
    {
        static readonly FormPFFiling Original = TestFilings.Build();
        static readonly string Xml;
        static readonly FormPFFiling Imported;

        static XmlRoundTripTests()
        {
            var folder = Path.Combine(Path.GetTempPath(), "quavivex-xml-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "a-other.xml"), "<Other><Name>not a filing</Name></Other>");
            XmlFileManager.SaveXml(Path.Combine(folder, "my filing"), FormPFReportDataModelTranslationService.GetPFXMLFiling(TestFilings.Build()));
            Xml = File.ReadAllText(Path.Combine(folder, "FormPF.my_filing.xml"));
            Imported = FormPFXMLDataTranslationService.GetFormPFDataModelFiling(XmlFileManager.LoadPFXml(folder));
            Directory.Delete(folder, true);
        }

        static void AssertSame(object expected, object actual)
        {
            var settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
            var e = JToken.FromObject(JsonConvert.DeserializeObject(JsonConvert.SerializeObject(expected, settings)));
            var a = JToken.FromObject(JsonConvert.DeserializeObject(JsonConvert.SerializeObject(actual, settings)));
            // The XML carries neither the fund's internal id nor counterparty rankings (their order ranks them).
            foreach (var id in e.SelectTokens("$..['FundInternalId','Ranking']").Concat(a.SelectTokens("$..['FundInternalId','Ranking']")).ToList())
            {
                id.Parent.Remove();
            }
            if (e.ToString() != a.ToString()) { File.WriteAllText("/tmp/x/e.json", e.ToString()); File.WriteAllText("/tmp/x/a.json", a.ToString()); }//DEV
            Assert.Equal(e.ToString(), a.ToString());
        }

        static PrivateFund Fund(FormPFFiling filing, string id)
        {
            return filing.Funds.Single(f => f.FundID == id);
        }

        [Fact]
        public void Section1aRoundTrips()
        {
            Assert.Contains("<NFAFirmID>NFA001</NFAFirmID>", Xml);
            Assert.Equal(Original.FilingType, Imported.FilingType);
            Assert.Equal(Original.ReportingPeriodType, Imported.ReportingPeriodType);
            Assert.Equal(Original.ReportingPeriodEndDate, Imported.ReportingPeriodEndDate);
            AssertSame(Original.FirmInfo, Imported.FirmInfo);
            AssertSame(Original.RelatedPersons, Imported.RelatedPersons);
            AssertSame(Original.MainSignature, Imported.MainSignature);
            AssertSame(Original.RelatedPersonSignatures, Imported.RelatedPersonSignatures);
            AssertSame(Original.AssetsFunds, Imported.AssetsFunds);
            AssertSame(Original.QuestionComments, Imported.QuestionComments);
        }

        [Fact]
        public void Section1bRoundTripsForEveryFund()
        {
            foreach (var fund in Original.Funds)
            {
                var imported = Fund(Imported, fund.FundID);
                Assert.Equal(fund.GetType(), imported.GetType());
                AssertSame(new PrivateFund[] { fund }.Select(f => new { f.FundName, f.FundType, f.NFAFirmID, f.LEI, f.CFTCFund, f.PriorADVFund, f.IsMasterFund, f.IsParallelFundsAggregated, f.ParallelFunds, f.Finance, f.InvestorConcentrations, f.PeriodPerformances }).Single(),
                    new PrivateFund[] { imported }.Select(f => new { f.FundName, f.FundType, f.NFAFirmID, f.LEI, f.CFTCFund, f.PriorADVFund, f.IsMasterFund, f.IsParallelFundsAggregated, f.ParallelFunds, f.Finance, f.InvestorConcentrations, f.PeriodPerformances }).Single());
            }
        }
    

        [Fact]
        public void HedgeFundSections1cAnd2bRoundTrip()
        {
            var fund = (HedgeFund)Fund(Original, TestFilings.HedgeFundId);
            var imported = (HedgeFund)Fund(Imported, TestFilings.HedgeFundId);
            Assert.True(imported.IsQualifying);
            fund.Finance = imported.Finance = null;
            fund.InvestorConcentrations = imported.InvestorConcentrations = null;
            fund.PeriodPerformances = imported.PeriodPerformances = null;
            fund.ParallelFunds = imported.ParallelFunds = null;
            AssertSame(fund, imported);
        }
    }
}
