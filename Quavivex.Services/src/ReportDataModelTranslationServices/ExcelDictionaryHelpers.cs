/*
 * Writes lookup lists into an EPPlus dictionary worksheet and later maps user-entered text back to
 * lookup items. On the writing side, PopulateDictionary lays out each list as a code/label column
 * pair under a workbook-level name, and PopulateDictionaryStyle stores the chosen
 * DictionaryStyleEnum under the name "DictionaryStyle". Both take the shared column counter by ref
 * so that successive calls fill adjacent columns. On the reading side, GetStyle reads that style
 * back, GetKeyByName turns cell text into a code, and GetValueFromAssetKey turns the code into an
 * item. The readers look for a sheet named "Dictionary", so the writers must be given that sheet
 * for values to round-trip.
 */
using Quavivex.DataModel.Dictionaries;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public static class ExcelDictionaryHelpers
    {
        #region Methods
        /// <summary>
        /// Treats blank and whitespace-only cells the same as empty cells and returns null for
        /// them, so callers need only check for null.
        /// </summary>
        internal static string GetCellValue(this ExcelRange cell)
        {
            string cellResult = null;
            if (cell.Value != null && !string.IsNullOrWhiteSpace(cell.Value.ToString()))
            {
                cellResult = cell.Value.ToString();
            }
            return cellResult;
        }
    
        /// <summary>
        /// In ValueStyle this returns the item's Name and ignores Getvalue. In any other style it
        /// returns the getter's result as a string, or an empty string when that result is null. A
        /// null item gives null.
        /// </summary>
        internal static string GetResult<T, K>(this T DictionaryItem,
            Func<T, K> Getvalue, DictionaryStyleEnum style)
            where T : DataModelDictionaryBase
        {
            string result = null;
            if (DictionaryItem != null)
            {
                if (style == DictionaryStyleEnum.ValueStyle)
                {
                    result = DictionaryItem.Name;
                }
                else
                {
                    result = Getvalue.Invoke(DictionaryItem) == null ?
                        string.Empty : Getvalue.Invoke(DictionaryItem).ToString();
                }
            }
            return result;
        }

        private static string GetAddressForRange(int fromRow, int fromColumn, Array data)
        {
            // The range ends at data.Length + 2 because items start on row 3. For example, three
            // items with fromRow 2 give rows 2 to 5, which includes the blank row 2.
            var toRow = data.Length + 2;
            var address = new ExcelAddress(fromRow, fromColumn, toRow, fromColumn).Address;
            return address;
        }

        internal static void PopulateDictionary<T, K>(this ExcelWorksheet dictionaryWorksheet,
            ExcelWorkbook workbook, T[] dictionary, Func<T, K> getId, string rangeName, ref int col
            , DictionaryStyleEnum style)
                               where T : DataModelDictionaryBase
        {
            // The first increment makes the pair start at the next unused column. The increment at
            // the end leaves col on the label column, so the next call starts right after this
            // pair.
            col = col + 1;
            dictionaryWorksheet.Cells[new ExcelAddress(1, col, 1, col + 1).Address].MergeCells().FontSize(12).Bold()
    .HorizontalAlignmentCenter().SetValue(rangeName);

            // Row 2 is left blank in both columns, and the named range includes it, so that row is
            // a valid empty choice.
            dictionaryWorksheet.Cells[2, col].Value = "";
            dictionaryWorksheet.Cells[2, col + 1].Value = null;
            for (int index = 1; index <= dictionary.Length; index++)
            {
                dictionaryWorksheet.Cells[2 + index, col].Value = getId.Invoke(dictionary[index - 1]);
                dictionaryWorksheet.Cells[2 + index, col + 1].Value = dictionary[index - 1].Name;
            }
            // The named range covers the code column in KeyStyle and the label column in
            // ValueStyle. GetKeyByName depends on this layout.
            if (style == DictionaryStyleEnum.KeyStyle)
                workbook.Names.Add(rangeName,
                    dictionaryWorksheet.Cells[GetAddressForRange(2, col, dictionary)]);
            // A style other than KeyStyle or ValueStyle adds no workbook name, and GetKeyByName
            // then finds nothing for this list.
            if (style == DictionaryStyleEnum.ValueStyle)
                workbook.Names.Add(rangeName,
                    dictionaryWorksheet.Cells[GetAddressForRange(2, col + 1, dictionary)]);
            col = col + 1;
        }

        internal static void PopulateDictionaryStyle(this ExcelWorksheet dictionaryWorksheet,
            ExcelWorkbook workbook, string rangeName, ref int col, DictionaryStyleEnum style)                              
        {
            col = col + 1;
            dictionaryWorksheet.Cells[new ExcelAddress(1, col, 1, col).Address].FontSize(12).Bold()
    .HorizontalAlignmentCenter().SetValue("DictionaryStyle");

            // Only the style is advanced past; col is not incremented afterwards, so col stays on
            // this column.
            dictionaryWorksheet.Cells[new ExcelAddress(3, col, 3, col).Address].SetValue((object)style);                
            workbook.Names.Add("DictionaryStyle", dictionaryWorksheet.Cells[new ExcelAddress(3, col, 3, col).Address]);
        }

        internal static string GetKeyByName(this ExcelPackage excelPackage, string dicName, string value, DictionaryStyleEnum style)
        {
            if (string.IsNullOrEmpty(value))
                return null;
            if (excelPackage.Workbook.Names.ContainsKey(dicName))
            {
                var dicWorksheet = excelPackage.Workbook.Worksheets["Dictionary"];
                var start = excelPackage.Workbook.Names[dicName].Start;
                var end = excelPackage.Workbook.Names[dicName].End;
                // Matching ignores case. In KeyStyle the range is the code column, so the matched
                // cell text is returned as stored on the sheet. In ValueStyle the range is the
                // label column, so the code is read from the cell one column to the left.
                for (int row = start.Row; row <= end.Row; row++)
                {

                    var tmp = dicWorksheet.Cells[row, start.Column].Value == null ? null : dicWorksheet.Cells[row, start.Column].Value.ToString();
                    if (tmp != null && tmp.ToLowerInvariant() == value.ToLowerInvariant())
                    {
                        if (style== DictionaryStyleEnum.KeyStyle)
                        {
                            return tmp;
                        }
                        return dicWorksheet.Cells[row, start.Column - 1].Value.ToString();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the lookup item of type T whose FormPFId is the key the dictionary sheet gives for
        /// the cell text, searching every public static T[] list of T; null when none matches.
        /// </summary>
        internal static T GetValueFromAssetKey<T>(this ExcelPackage excelPackage, string dicName, string value)
            where T : DataModelDictionaryBase
        {
            // A null key, from empty text or no match, makes FirstOrDefault return null. The key
            // is compared with each item's FormPFId, converted to a string with the invariant
            // culture.
            var key = excelPackage.GetKeyByName(dicName, value, excelPackage.GetStyle());
            return typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(field => field.FieldType == typeof(T[]))
                .SelectMany(field => (T[])field.GetValue(null))
                .FirstOrDefault(item => key != null && key == Convert.ToString(typeof(T).GetProperty("FormPFId").GetValue(item), CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Falls back to ValueStyle when the name is missing, when the cell is empty, or when the
        /// cell text does not parse as a DictionaryStyleEnum member.
        /// </summary>
        internal static DictionaryStyleEnum GetStyle(this ExcelPackage excelPackage)
        {
            var nameStyle = "DictionaryStyle";
            if (!excelPackage.Workbook.Names.ContainsKey(nameStyle))            
                return DictionaryStyleEnum.ValueStyle;
            var dicWorksheet = excelPackage.Workbook.Worksheets["Dictionary"];
            var start = excelPackage.Workbook.Names[nameStyle].Start;
            var cellValue = dicWorksheet.Cells[start.Address].Value;
            var valueTmp = cellValue == null ? null : cellValue.ToString();
            if (string.IsNullOrEmpty(valueTmp))
                return DictionaryStyleEnum.ValueStyle;
            DictionaryStyleEnum result;
            if (!Enum.TryParse(valueTmp, out result))
                return DictionaryStyleEnum.ValueStyle;
            return result;
        }
        #endregion
    }
}
