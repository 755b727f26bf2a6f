/*
 * Converts old binary report files in one folder to the JSON format. It collects names matching
 * the old and new patterns, keeps the old ones that have no new file with the same base name, then
 * reads each through BinaryService and writes it through JsonService beside the original, so a
 * second run converts only what is still missing.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Quavivex.DataModelOld.Converters
{
    public static class ConverterService
    {
        /// <summary>
        /// Both patterns are case-sensitive and match anywhere in the name; only lowercase letters,
        /// digits and hyphens may follow "Report-".
        /// </summary>
        internal static readonly string _reportOldFileNamePattern = @"Report-[a-z0-9\-]+.dat";
        internal static readonly string _reportNewFileNamePattern = @"Report-[a-z0-9\-]+.quavivex";

        public static void ConvertOldFormatToNew(string folderPath)
        {
            var files = Directory.GetFiles(folderPath);
            var droppedFiles = new List<string>();
            var droppedAIFMFiles = new List<string>();
            var oldFormatFileNames = new List<string>();

            foreach (var file in files)
            {
                var fileName = Path.GetFileName(file);

                if (Regex.IsMatch(fileName, _reportOldFileNamePattern))
                {
                    droppedFiles.Add(fileName);
                }
                if (Regex.IsMatch(fileName, _reportNewFileNamePattern))
                {
                    droppedAIFMFiles.Add(fileName);
                }
            }

            foreach (var fileName in droppedFiles)
            {
                var exists = false;

                foreach (var aifmFile in droppedAIFMFiles)
                {
                    // Names are compared without extensions, so "Report-a1.dat" counts as
                    // converted once "Report-a1.quavivex" exists.
                    if (Path.GetFileNameWithoutExtension(fileName) == Path.GetFileNameWithoutExtension(aifmFile))
                    {
                        exists = true;
                        break;
                    }
                }
                if (!exists)
                {
                    oldFormatFileNames.Add(fileName);
                }
            }

            foreach (var fileName in oldFormatFileNames)
            {
                string fullPath = Path.Combine(folderPath, fileName);
                var foundReport = BinaryService.GetReportData(fullPath);

                // A null result writes nothing and leaves the file to be tried on a later run.
                if (foundReport != null)
                {
                    string newFileName = Path.Combine(folderPath, Path.GetFileNameWithoutExtension(fileName) + ".quavivex");
                    JsonService.SaveReport(foundReport, newFileName);
                }
            }
        }
    }
}
