/*
 * Saves report objects to files and loads them back with BinaryFormatter. GetReportData returns
 * null when the file is missing or empty, and sets a NamespaceResolver as binder before
 * deserializing. SaveReport writes a report with no binder.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Quavivex.DataModelOld.Dictionaries;
using Quavivex.DataModelOld.Enums;

namespace Quavivex.DataModelOld.Converters
{
    public static class BinaryService
    {
        internal static readonly string _reportDataFileNamePattern = @"Report-[a-z0-9\-]+.dat";

        /// <summary>
        ///     Returns the report data deserialized from the given file, or null if the file does not exist or is empty.
        /// </summary>
        public static object GetReportData(string fullPath)
        {
            FileStream fs = null;
            object retval = null;

            if (!File.Exists(fullPath))
            {
                return null;
            }

            try
            {
                // FileShare.ReadWrite lets the read proceed while another handle has the file open
                // for writing.
                fs = File.Open(fullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                var bf = new BinaryFormatter();
                bf.Binder = new NamespaceResolver();

                // A zero-length file skips Deserialize, leaving null; deserialization exceptions
                // reach the caller after finally closes the stream.
                if (fs.CanRead && fs.Length > 0)
                {
                    retval = bf.Deserialize(fs);
                }
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }

            return retval;
        }

        internal static void SaveReport(object report, string fullPath)
        {
            // File.Create overwrites an existing file, and using closes it even if Serialize
            // throws.
            using (FileStream fs = File.Create(fullPath))
            {
                var bf = new BinaryFormatter();
                bf.Serialize(fs, report);
            }
        }
    }
}
