/*
 * Chainable extension methods for OfficeOpenXml ranges and list validations. Most of them set one
 * property on the range and return that same range, so a cell can be filled and styled in a single
 * expression, for example range.SetValue(x).Bold().SetBorder(). Height and HeightScale reach past
 * the range's columns and change whole worksheet rows. Setup configures a list validation so that
 * Excel rejects entries that are not in a list given by a formula. Each call takes effect
 * immediately, so when two calls set the same property, the later one wins.
 */
using OfficeOpenXml;
using OfficeOpenXml.DataValidation;
using OfficeOpenXml.DataValidation.Contracts;
using OfficeOpenXml.Style;

namespace Quavivex.Services
{
    public static class ExcelExtensions
    {
        public static ExcelRange MergeCells(this ExcelRange excelRange)
        {
            excelRange.Merge = true;

            return excelRange;
        }

        public static ExcelRange Bold(this ExcelRange excelRange)
        {
            excelRange.Style.Font.Bold = true;

            return excelRange;
        }

        public static ExcelRange Italic(this ExcelRange excelRange)
        {
            excelRange.Style.Font.Italic = true;

            return excelRange;
        }

        public static ExcelRange SetValue(this ExcelRange excelRange, object value)
        {
            excelRange.Value = value;

            return excelRange;
        }

        public static ExcelRange FontSize(this ExcelRange excelRange, int size)
        {
            excelRange.Style.Font.Size = size;

            return excelRange;
        }

        public static ExcelRange FontName(this ExcelRange excelRange, string name)
        {
            excelRange.Style.Font.Name = name;

            return excelRange;
        }

        public static ExcelRange HorizontalAlignmentCenter(this ExcelRange excelRange)
        {
            excelRange.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;

            return excelRange;
        }

        public static ExcelRange HorizontalAligmentLeft(this ExcelRange excelRange)
        {
            excelRange.Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;

            return excelRange;
        }

        public static ExcelRange HorizontalAligmentRight(this ExcelRange excelRange)
        {
            excelRange.Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;

            return excelRange;
        }

        public static ExcelRange VerticalAligmentCenter(this ExcelRange excelRange)
        {
            excelRange.Style.VerticalAlignment = ExcelVerticalAlignment.Center;

            return excelRange;
        }

        /// <summary>
        /// Widths are fitted to the content of the cells in this range, but a column's width
        /// applies to the whole column.
        /// </summary>
        public static ExcelRange AutoSizeFitColums(this ExcelRange excelRange)
        {
            excelRange.AutoFitColumns();

            return excelRange;
        }

        public static ExcelRange WrapCellsText(this ExcelRange excelRange)
        {
            excelRange.Style.WrapText = true;

            return excelRange;
        }

        /// <summary>
        /// Each cell in the range gets a thin line on all four sides, so the inner edges are drawn
        /// as well as the outline.
        /// </summary>
        public static ExcelRange SetBorder(this ExcelRange excelRange)
        {
            excelRange.Style.Border.Left.Style = ExcelBorderStyle.Thin;
            excelRange.Style.Border.Top.Style = ExcelBorderStyle.Thin;
            excelRange.Style.Border.Right.Style = ExcelBorderStyle.Thin;
            excelRange.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;

            return excelRange;
        }

        public static ExcelRange SetStyleName(this ExcelRange excelRange, string styleName)
        {
            excelRange.StyleName = styleName;

            return excelRange;
        }

        /// <summary>
        /// Every row from Start.Row to End.Row inclusive is set, across all of its columns.
        /// CustomHeight marks the height as set by hand, so the given value is kept rather than
        /// recalculated.
        /// </summary>
        public static ExcelRange Height(this ExcelRange excelRange, int height)
        {
            for (var row = excelRange.Start.Row; row <= excelRange.End.Row; row++)
            {
                excelRange.Worksheet.Row(row).Height = height;
                excelRange.Worksheet.Row(row).CustomHeight = true;
            }

            return excelRange;
        }

        /// <summary>
        /// Multiplies each row's current height, so a row of height 15 with scale 2 becomes 30. A
        /// scale of 0 gives height 0, and because the type is byte the scale cannot be negative.
        /// </summary>
        public static ExcelRange HeightScale(this ExcelRange excelRange, byte scale)
        {
            for (var row = excelRange.Start.Row; row <= excelRange.End.Row; row++)
            {
                excelRange.Worksheet.Row(row).Height *= scale;
                excelRange.Worksheet.Row(row).CustomHeight = true;
            }

            return excelRange;
        }

        /// <summary>
        /// The stop style blocks any value that is not in the list and shows the title and message
        /// set below. The list itself comes from excelFormula.
        /// </summary>
        public static IExcelDataValidationList Setup(this IExcelDataValidationList validation, string excelFormula)
        {
            validation.ShowErrorMessage = true;
            validation.ErrorStyle = ExcelDataValidationWarningStyle.stop;
            validation.ErrorTitle = "An invalid value was entered";
            validation.Error = "Select a value from the list";
            validation.Formula.ExcelFormula = excelFormula;

            return validation;
        }
    }
}
