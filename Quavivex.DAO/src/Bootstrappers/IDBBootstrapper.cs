/*
 * Database contract covering initialization, version, error text, and the report-data connection
 * or its connection string.
 */
using System.Data.Common;

namespace Quavivex.DAO.Bootstrappers
{
    public interface IDBBootstrapper
    {
        void Initialize();

        long GetDatabaseVersion();

        string GetDBError();

        DbConnection GetReportDataDBConnection();

        string GetReportDataDBConnectionString();
    }
}
