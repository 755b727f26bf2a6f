/*
 * Saves a main report package and optional per-fund packages next to a given path under derived
 * names, and finds workbooks in a directory by checking for specific worksheet names. Each Load
 * method opens every .xlsx file at the top level of the directory. It keeps the packages that
 * match and disposes the rest, and the caller owns and must dispose whatever is returned.
 * SaveExcel disposes each package after saving it, so those packages cannot be used after the
 * call. The multi-file loaders return null rather than an empty list when nothing matches.
 */
using Quavivex.DataModel.Report.ReportDefinition;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Quavivex.Services
{
    /// <summary>
    /// Provides functionality to manage the different types of
    /// Excel files that are loaded from (or saved to) a directory.
    /// </summary>
    public static class ExcelFileManager
    {
        /// <summary>
        /// Example with fullPath "out/Q1 Report.xlsx": the report is saved as
        /// "out/FormPF.Q1_Report.xlsx". Fund 0 named "Alpha Fund" is saved as
        /// "out/Fund1.Q1_Report.Alpha_Fund.xlsx", and a fund with no name is saved as
        /// "out/Fund1.Q1_Report.1.xlsx". When the path has no extension, ".xlsx" is used.
        /// </summary>
        public static void SaveExcel(
            string fullPath, 
            ReportType reportType,
            ExcelPackage report,
            IEnumerable<ExcelPackage> funds = null,
            string[] fundNames = null)
        {
            var fileName = Path.GetFileName(fullPath);
            var fileDirectory = Path.GetDirectoryName(fullPath);

            // If report is null nothing is written, and the funds are not saved either.
            if (report != null)
            {
                var fileInfoForm = new FileInfo($"{fileDirectory}{Path.DirectorySeparatorChar}{"FormPF"}.{Path.GetFileNameWithoutExtension(fileName).Replace(' ', '_')}{(string.IsNullOrEmpty(Path.GetExtension(fileName)) ? ".xlsx" : Path.GetExtension(fileName))}");
                report.File = fileInfoForm;
                report.Save();
                report.Dispose();

                if (funds != null)
                {
                    // Materialised once so that index i lines up with fundNames[i] and each
                    // package is saved exactly once.
                    var fundsArray = funds.ToArray();

                    for (int i = 0; i < fundsArray.Length; i++)
                    {
                        // The fund name is used only when fundNames is non-null, has an entry at i
                        // and that entry is non-empty; otherwise the 1-based number is used. Names
                        // are cut to 30 characters before spaces become underscores. No other
                        // characters are changed.
                        var fileInfoFunds = new FileInfo($"{fileDirectory}{Path.DirectorySeparatorChar}{$"Fund{i + 1}"}.{Path.GetFileNameWithoutExtension(fileName).Replace(' ', '_')}.{(fundNames != null && fundNames.Any() && i < fundNames.Length && !string.IsNullOrEmpty(fundNames[i]) ? Truncate(fundNames[i], 30).Replace(' ', '_') : (i + 1).ToString(CultureInfo.InvariantCulture))}{(string.IsNullOrEmpty(Path.GetExtension(fileName)) ? ".xlsx" : Path.GetExtension(fileName))}");
                        fundsArray[i].File = fileInfoFunds;
                        fundsArray[i].Save();
                        fundsArray[i].Dispose();
                    }
                }

            }
        }

        /// <summary>
        /// Returns the first .xlsx containing the "AIFM file 24(1)" sheet, in the order
        /// Directory.GetFiles returns them, or null; packages opened for non-matching files are
        /// disposed.
        /// </summary>
        public static ExcelPackage LoadExcelAIFM(string directoryPath)
        {
            // Only the top directory is searched. The extension check below is case-sensitive, so
            // a file ending in ".XLSX" is skipped.
            string[] files = Directory.GetFiles(directoryPath);

            foreach (var file in files)
            {
                if (Path.GetExtension(file) == ".xlsx")
                {
                    FileInfo fileInfo = new FileInfo(file);
                    ExcelPackage excel = new ExcelPackage(fileInfo);
                    if (excel.Workbook.Worksheets["AIFM file 24(1)"] != null)
                    {
                        return excel;
                    }
                    excel.Dispose();
                }
            }

            return null;
        }

        /// <summary>
        /// Collects every .xlsx that contains the "AIF file 24(1)" sheet, in the order
        /// Directory.GetFiles returns them.
        /// </summary>
        public static IEnumerable<ExcelPackage> LoadExcelAIF(string directoryPath)
        {
            string[] files = Directory.GetFiles(directoryPath);
            var resultFiles = new List<ExcelPackage>();
            foreach (var file in files)
            {
                if (Path.GetExtension(file) == ".xlsx")
                {
                    FileInfo fileInfo = new FileInfo(file);
                    ExcelPackage excel = new ExcelPackage(fileInfo);
                    if (excel.Workbook.Worksheets["AIF file 24(1)"] != null)
                    {
                        resultFiles.Add(excel);
                    }
                    else
                    {
                        excel.Dispose();
                    }
                }
            }

            if (resultFiles.Count >= 1)
            {
                return resultFiles;
            }

            return null;
        }

        /// <summary>
        /// Returns the first .xlsx that has both "Section1(a)" and "Section2(a)" sheets; a file
        /// with only one of them is disposed and skipped.
        /// </summary>
        public static ExcelPackage LoadFormPFGeneral(string directoryPath)
        {
            string[] files = Directory.GetFiles(directoryPath);

            foreach (var file in files)
            {
                if (Path.GetExtension(file) == ".xlsx")
                {
                    FileInfo fileInfo = new FileInfo(file);
                    ExcelPackage excel = new ExcelPackage(fileInfo);
                    if (excel.Workbook.Worksheets["Section1(a)"] != null && excel.Workbook.Worksheets["Section2(a)"] != null)
                    {
                        return excel;
                    }
                    excel.Dispose();
                }
            }

            return null;
        }

        /// <summary>
        /// Collects every .xlsx that has a "Section1(b)" sheet. This is checked independently of
        /// LoadFormPFGeneral, so one file can match both.
        /// </summary>
        public static IEnumerable<ExcelPackage> LoadFormPFFunds(string directoryPath)
        {
            string[] files = Directory.GetFiles(directoryPath);
            var resultFiles = new List<ExcelPackage>();
            foreach (var file in files)
            {
                if (Path.GetExtension(file) == ".xlsx")
                {
                    FileInfo fileInfo = new FileInfo(file);
                    ExcelPackage excel = new ExcelPackage(fileInfo);
                    if (excel.Workbook.Worksheets["Section1(b)"] != null)
                    {
                        resultFiles.Add(excel);
                    }
                    else
                    {
                        excel.Dispose();
                    }
                }
            }

            if (resultFiles.Count >= 1)
            {
                return resultFiles;
            }

            return null;
        }

        /// <summary>
        /// Null or empty input is returned unchanged; otherwise at most maxLength characters are
        /// kept, so "abcdef" with 4 gives "abcd".
        /// </summary>
        private static string Truncate(this string value, int maxLength)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            return value.Length > maxLength ? value.Substring(0, maxLength) : value;
        }
    }
}
