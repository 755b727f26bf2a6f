/*
 * Writes a PFXMLFiling as XML beside a given path and finds one again by scanning a directory.
 * SaveXml derives its output file name from the given path. LoadPFXml returns the first file in
 * the directory whose root element XmlSerializer accepts.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Quavivex.ReportDataModels.FormPF;

namespace Quavivex.Services
{
    public static class XmlFileManager
    {
        public static void SaveXml(string fullPath, PFXMLFiling pxXmlFiling)
        {
            var xmlFileName = Path.GetFileNameWithoutExtension(fullPath).Replace(' ', '_');
            // A path with no extension gets ".xml"; otherwise its own extension is kept.
            var extension = string.IsNullOrEmpty(Path.GetExtension(fullPath)) ? ".xml" : Path.GetExtension(fullPath);
            var xmlDirectory = Path.GetDirectoryName(fullPath);
            // For example, "C:\out\my report" becomes "C:\out\FormPF.my_report.xml". An existing
            // file with that name is overwritten.
            var graphLabsPath = Path.Combine(xmlDirectory, string.Format("{0}.{1}{2}", "FormPF", xmlFileName, extension));

            using (TextWriter textWriter = new StreamWriter(graphLabsPath))
            {
                var serializer = new XmlSerializer(typeof(PFXMLFiling));
                serializer.Serialize(textWriter, pxXmlFiling);
                textWriter.Close();
            }
        }

        public static PFXMLFiling LoadPFXml(string directoryPath)
        {
            return LoadXml<PFXMLFiling>(directoryPath);
        }

        private static T LoadXml<T>(string directoryPath)
        {
            var report = default(T);
            // Only files directly in the directory are read, in the order the file system returns
            // them.
            var xmlFiles = Directory.GetFiles(directoryPath);
            foreach (var xmlFile in xmlFiles)
            {
                try
                {
                    using (var xmlReader = new FileStream(xmlFile, FileMode.Open, FileAccess.Read))
                    {
                        // With XmlResolver set to null, external DTDs and entities are not fetched
                        // while reading.
                        var xmlTextReader = new XmlTextReader(xmlReader) { XmlResolver = null };

                        var serializer = new XmlSerializer(typeof(T));
                        // CanDeserialize checks the root element, so files with another root are
                        // passed over without a full parse.
                        if (serializer.CanDeserialize(xmlTextReader))
                        {
                            report = (T)serializer.Deserialize(xmlTextReader);
                            break;
                        }

                        xmlReader.Close();
                    }
                }
                catch (Exception ex)
                {
                    var message = ex.Message;
                }
            }

            return report;
        }
    }
}
