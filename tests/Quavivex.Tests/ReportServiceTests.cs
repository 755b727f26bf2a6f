/*
 * Tests the report list and report data kept in the configured data folder, run through
 * ReportService instances that share one ReportDefinitionsService. Each test empties the folder
 * first, so it starts without a report list or data files. Start builds a new service for each
 * step, so a later read shows what the earlier step stored on disk. ReportDataCollection puts
 * these tests and the old-format conversion tests in one xUnit collection, so they do not run in
 * parallel against the shared folder. The guidance tests read the FAQ page named by the settings;
 * one of them edits the page and restores it.
 */
using System;
using System.IO;
using System.Linq;
using Quavivex.DAO.Bootstrappers;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Quavivex.DataModel.Report;
using Quavivex.DataModel.Report.ReportDefinition;
using Quavivex.Services;
using Xunit;

namespace Quavivex.Tests
{
    /// <summary>
    /// Test classes that write the report data folder named by the program's settings; they run
    /// one after another.
    /// </summary>
    [CollectionDefinition(Name)]
    public class ReportDataCollection
    {
        /// <summary>
        /// The collection definition and each test class's Collection attribute use this constant.
        /// A class naming another string would fall outside the collection and could run at the
        /// same time as these tests.
        /// </summary>
        public const string Name = "Report data folder";
    }

    /// <summary>
    /// The report list and data jobs through ReportService, started as App.OnStartup starts it, with the
    /// program's settings and a fresh data folder per test.
    /// </summary>
    [Collection(ReportDataCollection.Name)]
    public class ReportServiceTests
    {
        /// <summary>
        /// Static, so the report definitions are built once and shared by the services of every
        /// test.
        /// </summary>
        private static readonly ReportDefinitionsService Definitions = new ReportDefinitionsService();
        /// <summary>
        /// xUnit creates a new class instance for each test, so this initializer wipes the folder
        /// before every test.
        /// </summary>
        private readonly string _folder = FreshDataFolder();

        /// <summary>
        /// Empties the configured data folder under the base directory.
        /// </summary>
        internal static string FreshDataFolder()
        {
            var bootstrapper = new XmlBootstrapper();
            // The configured path is joined to the base directory by plain concatenation, so it
            // must be a relative path in exactly the form the settings give it.
            var folder = AppDomain.CurrentDomain.BaseDirectory + bootstrapper.GetReportDataPath();
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            // Initialize runs after the delete, so whatever it sets up in the folder is created
            // fresh each time.
            bootstrapper.Initialize();
            return folder;
        }

        private static ReportService Start() => new ReportService(Definitions);

        /// <summary>
        /// Every report uses the Form PF definition and the same reporting year. The copy flag asks
        /// AddNewReport to take data from an earlier report.
        /// </summary>
        private static Report NewReport(string uId, DateTime created, bool copy = false) => new Report
        {
            UId = uId,
            ReportDefinition = Definitions.GetReportDefinitionByType(new ReportDefinitionKey { ReportType = ReportType.FormPF }),
            CreatedDate = created,
            ReportingPeriodYear = "2015",
            CopyDataFromPreviousReport = copy,
        };

        [Fact]
        public void StartListsStoredReportsWithTheirDefinition()
        {
            Start().AddNewReport(NewReport("r1", new DateTime(2015, 1, 1)));

            // A second service reads the list back; Single fails on an empty list or on more than
            // one entry.
            var report = Assert.Single(Start().GetAllReports());

            Assert.Equal("r1", report.UId);
            Assert.Equal(ReportType.FormPF, report.ReportDefinition.ReportType);
            // The definition comes back complete, with its root sections, not just as a stored
            // key.
            Assert.NotEmpty(report.ReportDefinition.RootSections);
        }

        [Fact]
        public void NewReportIsListedAlsoWhenItCopiesAnEarlierOne()
        {
            Start().AddNewReport(NewReport("old", new DateTime(2015, 1, 1)));
            Start().AddNewReport(NewReport("new", new DateTime(2016, 1, 1), copy: true));

            // The list keeps reports in the order they were added.
            Assert.Equal(new[] { "old", "new" }, Start().GetAllReports().Select(r => r.UId));
        }

        [Fact]
        public void EditedSettingsAreStoredAndTheEarlierReportIsLeftAlone()
        {
            var service = Start();
            service.AddNewReport(NewReport("old", new DateTime(2015, 1, 1)));
            var report = NewReport("new", new DateTime(2016, 1, 1), copy: true);
            service.AddNewReport(report);
            // The report object is changed after it was added, so only UpdateReport can carry
            // these settings into the stored list.
            report.FilingType = 2;
            report.ReportingPeriodYear = "2016";
            report.VersionTypeId = 1;

            service.UpdateReport(report);

            var reports = Start().GetAllReports().ToDictionary(r => r.UId);
            Assert.Equal(2, reports.Count);
            // The report that was copied from keeps its own year after the new report copied it
            // and was updated.
            Assert.Equal("2015", reports["old"].ReportingPeriodYear);
            Assert.Equal(2, reports["new"].FilingType);
            Assert.Equal("2016", reports["new"].ReportingPeriodYear);
            Assert.Equal(1, reports["new"].VersionTypeId);
        }

        [Fact]
        public void LockAndUnlockAreStored()
        {
            var report = NewReport("r1", new DateTime(2015, 1, 1));
            Start().AddNewReport(report);

            report.IsLocked = true;
            Start().UpdateReport(report);
            Assert.True(Start().GetAllReports().Single().IsLocked);

            report.IsLocked = false;
            Start().UpdateReport(report);
            Assert.False(Start().GetAllReports().Single().IsLocked);
        }

        [Fact]
        public void DeleteRemovesDataFilesAndListEntry()
        {
            var service = Start();
            service.AddNewReport(NewReport("r1", new DateTime(2015, 1, 1)));
            service.AddNewReport(NewReport("r2", new DateTime(2015, 2, 1)));
            service.SaveReportData(new FormPFFiling(), "r1");
            // An empty .dat plays a leftover older-format file, which deletion must remove along
            // with the .quavivex file.
            File.WriteAllText(_folder + "Report-r1.dat", string.Empty);

            Assert.True(service.DeleteReport("r1"));

            Assert.False(File.Exists(_folder + "Report-r1.quavivex"));
            Assert.False(File.Exists(_folder + "Report-r1.dat"));
            Assert.Equal("r2", Start().GetAllReports().Single().UId);
        }

        [Fact]
        public void DeleteOfUnknownReportOrReportWithoutDataFails()
        {
            var service = Start();
            service.AddNewReport(NewReport("r1", new DateTime(2015, 1, 1)));

            // r1 is listed but has no data file, so DeleteReport returns false, and the last
            // assertion shows it keeps its list entry.
            Assert.False(service.DeleteReport("r1"));
            Assert.False(service.DeleteReport("unknown"));
            Assert.Equal("r1", Start().GetAllReports().Single().UId);
        }

        [Fact]
        public void SavedAnswersReadBackWithFundKindsAndDecimals()
        {
            Start().AddNewReport(NewReport("r1", new DateTime(2015, 1, 1)));
            var hedgeFund = new HedgeFund { FundName = "Hedge One", FundType = FundType.HedgeFund };
            hedgeFund.LargestPositionExposuresFirstMonth = new[] { new PositionExposure { NAV = 12.5m } };
            Start().SaveReportData(new FormPFFiling
            {
                FirmInfo = new FirmInfo { LegalName = "Filer LLC" },
                Funds = new PrivateFund[]
                {
                    hedgeFund,
                    new PrivateEquityFund { FundName = "Equity One", FundType = FundType.PrivateEquityFund, PortfolioCompanyDebtToEquityRatioAverage = 0.125m },
                },
            }, "r1");

            // The funds come back as their concrete types in the saved order, and decimals such as
            // 0.125 come back exactly.
            var filing = Assert.IsType<FormPFFiling>(Start().GetReportData("r1"));

            Assert.Equal("Filer LLC", filing.FirmInfo.LegalName);
            Assert.Equal(12.5m, Assert.IsType<HedgeFund>(filing.Funds[0]).LargestPositionExposuresFirstMonth[0].NAV);
            Assert.Equal(0.125m, Assert.IsType<PrivateEquityFund>(filing.Funds[1]).PortfolioCompanyDebtToEquityRatioAverage);
        }

        /// <summary>
        /// The unsaved-changes check: a filing equals its stored copy whatever the order of its
        /// funds, differs once an answer changes, and keeps its entries when compared.
        /// </summary>
        [Fact]
        public void FilingEqualsItsStoredCopyUntilAnAnswerChanges()
        {
            var service = Start();
            service.AddNewReport(NewReport("r1", new DateTime(2015, 1, 1)));
            var filing = TestFilings.Build();
            // A comment without a question number checks that comparing keeps entries that have
            // none.
            filing.QuestionComments = new[] { new QuestionComment { Comment = "Not yet numbered" } };
            service.SaveReportData(filing, "r1");
            var stored = (FormPFFiling)service.GetReportData("r1");
            // Reversing the stored funds shows that Equals matches funds regardless of their
            // order.
            stored.Funds = stored.Funds.Reverse().ToArray();

            Assert.True(filing.Equals(stored));
            // Equals must not drop or alter the filing's comment list while it compares.
            Assert.Single(filing.QuestionComments);
            stored.FirmInfo.LegalName = "Changed LLC";
            Assert.False(filing.Equals(stored));
        }

        [Fact]
        public void MissingOrUnreadableReportListYieldsEmptyListAndIsKeptAside()
        {
            Assert.Empty(Start().GetAllReports());

            var list = _folder + new XmlBootstrapper().GetXmlReportsFileName();
            // Text that is not XML plays a damaged list file.
            File.WriteAllText(list, "not a report list");

            var service = Start();
            Assert.Empty(service.GetAllReports());
            service.AddNewReport(NewReport("r1", new DateTime(2015, 1, 1)));
            // Once a report is added, the unreadable list is kept beside the new one with .bak
            // appended, so its content is not lost.
            Assert.Equal("not a report list", File.ReadAllText(list + ".bak"));
        }

        [Fact]
        public void GuidanceFromTheFAQPageByQuestionNumber()
        {
            var service = Start();

            Assert.Contains("General guidance", service.GetGuidelines(0));
            // Guidance is looked up by question number. Question 26 and question 30 share one
            // text, and question 4, which has none, yields an empty string rather than null.
            Assert.Equal("Report regulatory assets under management by type of private fund.", service.GetGuidelines(3));
            Assert.Equal("Use the same counterparty names in both questions.", service.GetGuidelines(26));
            Assert.Equal(service.GetGuidelines(26), service.GetGuidelines(30));
            Assert.Equal(string.Empty, service.GetGuidelines(4));
        }

        [Fact]
        public void FAQPageWithoutItsHeadingsLeavesGuidanceEmpty()
        {
            // The page path from the settings is resolved against the current directory, and the
            // real file is then edited in place.
            var page = Path.GetFullPath(new XmlBootstrapper().GetFormPFGuidelinesUrl());
            var original = File.ReadAllText(page);
            // Turning every h1 into h2 removes the headings the guidance is found by, so even the
            // general guidance for 0 comes back empty.
            File.WriteAllText(page, original.Replace("<h1>", "<h2>").Replace("</h1>", "</h2>"));
            try
            {
                var service = Start();

                Assert.Equal(string.Empty, service.GetGuidelines(0));
                Assert.Equal(string.Empty, service.GetGuidelines(3));
            }
            finally
            {
                // Restores the page even when an assertion fails, because the other guidance test
                // reads the same file.
                File.WriteAllText(page, original);
            }
        }
    }
}
