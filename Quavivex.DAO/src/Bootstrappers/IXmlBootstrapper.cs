/*
 * Contract for XML storage setup: initialization, report-definition readers, saved-report file
 * name and writer, data folder, and guidelines location.
 */
using System.IO;

namespace Quavivex.DAO.Bootstrappers
{
    public interface IXmlBootstrapper
    {
        void Initialize();

        StreamReader[] GetXmlReportDefinitionReaders();

        string GetXmlReportsFileName();

        string GetXmlReportDataModelFileName();

        StreamWriter GetXmlReportsWriter();

        string GetReportDataPath();

        string GetFormPFGuidelinesUrl();
    }
}
