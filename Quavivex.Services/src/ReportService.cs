/*
 * Keeps the list of report entries in memory and mirrors it to one XML reports file. Each report's
 * content lives in its own JSON data file, named from the report's UId. Construction builds both
 * paths from the application base directory, reads the reports file, then downloads the Form PF
 * FAQ page and splits it into guideline texts per question number. Every method that changes the
 * list, including saving report data, rewrites the whole reports file through SaveReports. Report
 * data is read back as a FormPFFiling only for entries whose ReportTypeId is 0, and it can also be
 * translated into a PFXMLFiling and written as XML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Quavivex.DAO.Bootstrappers;
using Quavivex.DAO.EntitiesXml;
using Quavivex.DataModel;
using Quavivex.DataModel.Report;
using Quavivex.DataModelOld.Converters;
using Quavivex.ReportDataModels.FormPF;
using Quavivex.Services.ReportDataModelTranslationServices;
using Newtonsoft.Json;
using System.Diagnostics;

namespace Quavivex.Services
{
    public class ReportService
    {
        /// <summary>
        /// {0} is the data directory prefix and {1} is the report UId.
        /// </summary>
        private const string ReportDataFileNameFormat = "{0}Report-{1}.quavivex";
        private const string ReportOldDataFileNameFormat = "{0}Report-{1}.dat";
        private readonly IXmlBootstrapper _xmlBootstrapper;
        private readonly ReportDefinitionsService _reportDefinitionsService;
        private readonly string _reportDataFilePath;
        private readonly string _reportFileName;
        private readonly string _formPFGuidelinesUrl;
        private readonly List<ReportDao> _reports = new List<ReportDao>();
        private Dictionary<int, string> _formPFGuidelines = new Dictionary<int, string>();

        public ReportService(ReportDefinitionsService reportDefinitionsService, IXmlBootstrapper xmlBootstrapper = null)
        {
            _reportDefinitionsService = reportDefinitionsService;
            _xmlBootstrapper = xmlBootstrapper ?? new XmlBootstrapper();
            // Paths are joined by plain concatenation with no separator added. A data path without
            // a trailing separator therefore becomes a file-name prefix rather than a directory.
            _reportDataFilePath = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, _xmlBootstrapper.GetReportDataPath());
            _reportFileName = string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, _xmlBootstrapper.GetReportDataPath(), _xmlBootstrapper.GetXmlReportsFileName());
            _formPFGuidelinesUrl = _xmlBootstrapper.GetFormPFGuidelinesUrl();
            _xmlBootstrapper.Initialize();
            // Replaces the empty list from the field initializer; it must run before any method
            // that looks up or saves entries.
            _reports = GetReports().ToList();
            // Runs a network request during construction. A WebException is logged and leaves the
            // guidelines empty, while other exceptions escape the constructor.
            DownloadGuidelines();
            InitialiseReports();
        }

        private void InitialiseReports()
        {
        }

        public void AddNewReport(Report report)
        {
            // The entry is appended without checking for an existing UId, so adding the same
            // report twice stores two entries.
            var reportDao = report.ToEntity();

            _reports.Add(reportDao);

            SaveReports();
        }

        public void UpdateReport(Report report)
        {
            var reportDao = _reports.FirstOrDefault(r => r.UId.Equals(report.UId));

            // No existing entry falls back to adding the report as new.
            if (reportDao == null)
            {
                AddNewReport(report);
            }
            else
            {
                // Stamps local time. Only the fields assigned here change; every other stored
                // field of the entry keeps its value.
                reportDao.ModifiedDate = DateTime.Now;
                reportDao.UId = report.UId;
                reportDao.IsLocked = report.IsLocked;
                reportDao.FilingType = report.FilingType;
                reportDao.ReportingMemberState = report.ReportingMemberState;
                reportDao.ReportingPeriodEndDate = report.ReportingPeriodEndDate;
                reportDao.ReportingPeriodStartDate = report.ReportingPeriodStartDate;
                reportDao.ReportingPeriodType = report.ReportingPeriodType;
                reportDao.ReportingPeriodYear = report.ReportingPeriodYear;
                reportDao.VersionTypeId = report.VersionTypeId;
            }

            SaveReports();
        }

        /// <summary>
        /// Returns false without touching the list when the .quavivex data file is missing, even if
        /// the report is listed; the older .dat file is removed only alongside it.
        /// </summary>
        public bool DeleteReport(string uId)
        {
            var xmlFilePath = string.Format(ReportDataFileNameFormat, _reportDataFilePath, uId);
            var oldXmlFilePath = string.Format(ReportOldDataFileNameFormat, _reportDataFilePath, uId);
            if (!File.Exists(xmlFilePath))
            {
                return false;
            }

            var reportDao = _reports.FirstOrDefault(r => r.UId.Equals(uId));
            if (reportDao == null)
            {
                return false;
            }

            // The data file is deleted first. The reports file is rewritten only if the entry is
            // then actually removed from the list.
            File.Delete(xmlFilePath);

            if (File.Exists(oldXmlFilePath))
            {
                File.Delete(oldXmlFilePath);
            }

            var deleted = _reports.Remove(reportDao);
            if (deleted)
            {
                SaveReports();
            }

            return deleted;
        }

        /// <summary>
        /// Called after report data is written. It stamps the entry's modified time when the entry
        /// is found and rewrites the reports file in either case.
        /// </summary>
        private void UpdateReport(string uId)
        {
            var reportDao = _reports.FirstOrDefault(r => r.UId.Equals(uId));
            if (reportDao != null)
            {
                reportDao.ModifiedDate = DateTime.Now;
            }

            SaveReports();
        }

        /// <summary>
        /// A missing or unreadable reports file yields an empty list. An unreadable one is first
        /// copied to a .bak file beside it, since the next save replaces it.
        /// </summary>
        private IEnumerable<ReportDao> GetReports()
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(List<ReportDao>));
            var reports = new List<ReportDao>();
            if (File.Exists(_reportFileName))
            {
                var reader = new StreamReader(_reportFileName);
                using (reader)
                {
                    try
                    {
                        reports = (List<ReportDao>)serializer.Deserialize(reader);
                    }
                    catch
                    {
                        // Closing first releases the reader's handle on the file before the copy
                        // reads it. The using block's later dispose then does nothing more.
                        reader.Close();
                        File.Copy(_reportFileName, _reportFileName + ".bak", true);
                    }
                }
            }

            return reports;
        }

        public IEnumerable<Report> GetAllReports()
        {
            // Deferred: each enumeration converts the entries present at that moment and resolves
            // their definitions through the definitions service.
            return _reports.Select(r => r.ToDataModel(_reportDefinitionsService));
        }

        public void ConvertReportsToNewFormat()
        {
            ConverterService.ConvertOldFormatToNew(_reportDataFilePath);
        }

        private System.Reflection.Assembly MyHandler(object source, ResolveEventArgs e)
        {
            return System.Reflection.Assembly.Load(e.Name);
        }

        private void SaveReports()
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(List<ReportDao>));
            // StreamWriter creates or truncates the file, so every save replaces the previous
            // content with the whole list.
            var writer = new StreamWriter(_reportFileName);

            serializer.Serialize(writer, _reports);
            writer.Close();
        }


        public void TransformFormPFIntoReportDataModel(object reportData, string formPfXml, string uId)
        {
            // Any object that is not a FormPFFiling, including null, is ignored and no file is
            // written.
            var formPF = reportData as FormPFFiling;
            if (formPF == null)
            {
                return;
            }

            var res = FormPFReportDataModelTranslationService.GetPFXMLFiling(formPF);
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(PFXMLFiling));
            // formPfXml is the output file path, and an existing file there is overwritten.
            var writer = new StreamWriter(formPfXml);

            serializer.Serialize(writer, res);
            writer.Close();
        }

        public void SaveReportData(object reportData, string uId)
        {
            var xmlFilePath = string.Format(ReportDataFileNameFormat, _reportDataFilePath, uId);

            // The data file holds JSON. Decimals pass through DecimalFormatConverter, the same
            // converter used when the data is read back.
            var jsonText = JsonConvert.SerializeObject(reportData, new DecimalFormatConverter());
            var writer = new StreamWriter(xmlFilePath);

            writer.Write(jsonText);
            writer.Close();

            // Refreshes the entry's modified date and rewrites the reports file, even when no
            // entry has this UId.
            UpdateReport(uId);
        }

        public object GetReportData(string uId)
        {
            const Type objType = null;
            var xmlFilePath = string.Format(ReportDataFileNameFormat, _reportDataFilePath, uId);
            object reportData = null;

            // Returns null when the data file is missing, and also when no entry has this UId.
            if (!File.Exists(xmlFilePath))
            {
                return null;
            }

            if (objType == null)
            {
                var reportDao = _reports.FirstOrDefault(x => x.UId == uId);
                if (reportDao != null)
                {
                    var reader = new StreamReader(xmlFilePath);
                    // Only ReportTypeId 0 is read, as a FormPFFiling; any other type leaves the
                    // result null even though the file exists. FundConverter is applied only when
                    // reading.
                    reportData = reportDao.ReportTypeId == 0 ? JsonConvert.DeserializeObject<FormPFFiling>(reader.ReadToEnd(), new DecimalFormatConverter(), new FundConverter()) : null;
                    reader.Close();
                }
            }

            return reportData;
        }

        public void DownloadGuidelines()
        {
            string response;
            var myWebClient = new WebClient
            {
                Encoding = Encoding.ASCII
            };
            try
            {
                Trace.WriteLine("Request sent.");
                response = myWebClient.DownloadString(_formPFGuidelinesUrl);
            }
            catch (WebException ex)
            {
                // Only a WebException is caught here, and the guidelines stay as they were.
                Trace.WriteLine(string.Format("Load exception: {0}.", ex));
                return;
            }
            finally
            {
                myWebClient.Dispose();
            }

            if (string.IsNullOrEmpty(response))
            {
                return;
            }

            // Order matters: tags are stripped before entities are decoded, so a decoded "&lt;" is
            // not removed as a tag. Runs of two or more line breaks become one "\n", and runs of
            // two or more spaces are deleted outright. For example, "<p>A&amp;B</p>\r\n\r\n  x"
            // becomes "A&B\nx".
            Func<string, string> clean = s =>
            {
                s = Regex.Replace(s, "(?s)<.*?>", string.Empty);
                s = Regex.Replace(s, @"(\n|\r\n?){2,}", "\n");
                s = Regex.Replace(s, @"\ {2,}", string.Empty);
                s = s.Trim();
                s = WebUtility.HtmlDecode(s);
                return s;
            };

            // Skip page header and navigation
            var m = Regex.Match(response, @"(?imn)^<h1>Form\ PF<br>(\n|\r\n?)^Frequently\ Asked\ Questions</h1>(\n|\r\n?)");
            // Without this heading at the start of a line, the page is left unparsed and no
            // guidelines are stored.
            if (!m.Success)
            {
                return;
            }

            // The heading itself stays in the general text; clean removes its tags later.
            response = response.Substring(m.Index);

            m = Regex.Match(response, @"(?imn)^<h1>Question-Specific\ FAQs</h1>(\n|\r\n?)");
            if (!m.Success)
            {
                return;
            }

            Trace.WriteLine("Saving general part.");
            // Everything from the FAQ heading up to the question-specific heading is the general
            // text. It is stored under key 0, which GetGuidelines(0) returns.
            string sectionText = response.Substring(0, m.Index);
            _formPFGuidelines[0] = clean(sectionText);
            response = response.Substring(m.Index + m.Length);

            // Process questions sections
            while (true)
            {
                // A heading such as "Question 12 and 13" captures both numbers. The heading must
                // start a line and be followed by two line breaks; the first heading that does not
                // fit ends parsing.
                m = Regex.Match(response, @"(?im)^<h2>Question\ (\d+)(?:\ and\ (\d+))?\ *</h2>(?:\n|\r\n?){2}");
                if (!m.Success)
                {
                    break;
                }

                int question = int.Parse(m.Groups[1].Value);
                int? question2 = m.Groups[2].Success ? (int?)int.Parse(m.Groups[2].Value) : null;
                response = response.Substring(m.Index + m.Length);

                // Takes the content of the next table after the heading, wherever it starts. If no
                // table follows, the loop ends and keeps whatever was stored so far.
                m = Regex.Match(response, @"(?ims)^<table.*?>(.*?)</table>(?:\n|\r\n?)");
                if (!m.Success)
                {
                    break;
                }

                sectionText = m.Groups[1].Value;
                response = response.Substring(m.Index + m.Length);

                // Save for first question
                Trace.WriteLine(string.Format("Saving question {0}.", question));
                // Indexer assignment overwrites, so a question that appears again later keeps the
                // later text.
                _formPFGuidelines[question] = clean(sectionText);

                // Save for second question, if present
                if (question2.HasValue)
                {
                    Trace.WriteLine(string.Format("Saving question {0}.", question2.Value));
                    // Both numbers of a paired heading get the same cleaned text.
                    _formPFGuidelines[question2.Value] = clean(sectionText);
                }
            }

            Trace.WriteLine("Load sec faq finished.");
        }

        public string GetGuidelines(int questionNumber)
        {
            // Unknown question numbers give an empty string, and 0 gives the general part.
            return _formPFGuidelines.ContainsKey(questionNumber) ? _formPFGuidelines[questionNumber] : string.Empty;
        }
    }
}
