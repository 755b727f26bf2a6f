using System;
using System.Configuration;
using System.IO;
using Quavivex.DAO.Bootstrappers;

namespace Quavivex.DAO.Bootstrappers
{
    /// <summary>
    /// Class used to initialize all that is needed for work with Xml files (report definitions, saved reports, etc.)
    /// </summary>
    public class XmlBootstrapper 
        : IXmlBootstrapper
    {
        public void Initialize()
        {
            // The folder is resolved under the application base directory (which ends with a
            // separator), so a relative config value lands beside the executable rather than in
            // the working directory.
            var reportsDataPath = String.Format(
                "{0}{1}",
                AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationManager.AppSettings["ReportsDataPath"]);

            // CreateDirectory also creates missing parent folders; the existence check only skips
            // a needless call.
            if (!Directory.Exists(reportsDataPath))
            {
                Directory.CreateDirectory(reportsDataPath);
            }
        }

        public StreamReader[] GetXmlReportDefinitionReaders()
        {
            // Definitions come from an embedded resource, not disk, so they cannot be edited after
            // deployment; callers own and must dispose each reader.
            var readers = new[]
            {
                new StreamReader(new MemoryStream(Quavivex.DAO.Resources.ReportDefinition_FormPF2014_1))
            };

            return readers;
        }

        public string GetXmlReportsFileName()
        {
            return ConfigurationManager.AppSettings["ReportsFileName"];
        }

        public string GetXmlReportDataModelFileName()
        {
            return ConfigurationManager.AppSettings["ReportDataModelFileName"];
        }

        public StreamWriter GetXmlReportsWriter()
        {
            // Unlike the data path, this file name is not joined with the base directory, so a
            // relative value resolves against the current working directory; the writer overwrites
            // an existing file.
            var path = ConfigurationManager.AppSettings["ReportsFileName"];
            return new StreamWriter(path);
        }

        public string GetReportDataPath()
        {
            return ConfigurationManager.AppSettings["ReportsDataPath"];
        }

        public string GetFormPFGuidelinesUrl()
        {
            return ConfigurationManager.AppSettings["FormPFGuidelinesPath"];
        }
    }
}
