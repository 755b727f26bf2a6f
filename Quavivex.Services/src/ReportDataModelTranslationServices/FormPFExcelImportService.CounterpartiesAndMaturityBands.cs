using System;
using System.Collections.Generic;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using OfficeOpenXml;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public static partial class FormPFExcelImportService
    {
        /// <summary>
        /// Hands the texts of one row (indexed by column number, columns A to M) and the item the
        /// row stands for to checkRowType, which builds the row's entry or gives null for a row
        /// without values.
        /// </summary>
        private static object GetSharedRow(ExcelWorksheet worksheet, int row, Func<string[], object, object> checkRowType, string enumName, object enumValue, string enumKeyName)
        {
            var cells = Enumerable.Range(0, 14).Select(column => column == 0 ? null : worksheet.Cells[row, column].GetCellValue()).ToArray();
            return checkRowType(cells, enumValue);
        }

        /// <summary>
        /// Reads the five counterparty rows (a) to (e) below the header row: legal name in C, the
        /// affiliated major financial institution in D, its other name in E and the exposure in
        /// F, a dollar value when isCurrencyValue is set and a NAV ratio otherwise. Rows with
        /// values fill the entry of the same index, created when missing; row ends on row (e).
        /// </summary>
        private static void GetCounterparty(ExcelPackage package, ExcelWorksheet worksheet, ref int row, bool isCurrencyValue, ref Counterparty[] counterparties)
        {
            for (var i = 0; i < 5; i++)
            {
                var name = worksheet.Cells[++row, 3].GetCellValue();
                var institutionKey = package.GetKeyByName("MajorFinancialInstitution", worksheet.Cells[row, 4].GetCellValue(), package.GetStyle());
                var exposure = worksheet.Cells[row, 6].GetCellValue();
                if (name == null && institutionKey == null && exposure == null)
                {
                    continue;
                }

                var counterparty = counterparties[i] = counterparties[i] ?? new Counterparty();
                counterparty.Entity = name == null ? counterparty.Entity : new Entity { Name = name };
                var institution = MajorFinancialInstitution.AllInstitutionsWithNA.FirstOrDefault(x => x.FormPFId == institutionKey);
                if (institution != null)
                {
                    counterparty.AffiliatedInstitution = institution.CopyWithOtherName(worksheet.Cells[row, 5].GetCellValue());
                }

                if (isCurrencyValue)
                {
                    ulong currencyValue;
                    counterparty.CounterpartyExposureCurrencyValue = ulong.TryParse(exposure, out currencyValue) ? currencyValue : counterparty.CounterpartyExposureCurrencyValue;
                }
                else
                {
                    decimal navRatio;
                    counterparty.CounterpartyExposureNAVRatio = decimal.TryParse(exposure, out navRatio) ? navRatio : counterparty.CounterpartyExposureNAVRatio;
                }
            }
        }

        /// <summary>
        /// Reads the next row of a collateral table: counterparty name in C, then cash (D),
        /// securities (E) and other collateral (G). The values go into the given entry, created
        /// when missing; a blank row gives the entry back unchanged.
        /// </summary>
        private static Counterparty ImportThreePartCounterparty(ExcelPackage package, ExcelWorksheet worksheet, ref int row, Counterparty counterparty)
        {
            var name = worksheet.Cells[++row, 3].GetCellValue();
            long cash, securities, posted;
            var hasCash = long.TryParse(worksheet.Cells[row, 4].GetCellValue(), out cash);
            var hasSecurities = long.TryParse(worksheet.Cells[row, 5].GetCellValue(), out securities);
            var hasPosted = long.TryParse(worksheet.Cells[row, 7].GetCellValue(), out posted);
            if (name == null && !hasCash && !hasSecurities && !hasPosted)
            {
                return counterparty;
            }

            counterparty = counterparty ?? new Counterparty();
            counterparty.Entity = counterparty.Entity ?? (name == null ? null : new Entity { Name = name });
            counterparty.CollateralCash = hasCash ? cash : (long?)null;
            counterparty.CollateralSecurities = hasSecurities ? securities : (long?)null;
            counterparty.CollateralPosted = hasPosted ? posted : (long?)null;
            return counterparty;
        }

        /// <summary>
        /// Reads one product row of question 56: the maturity bands 1 day or less, 2 to 7 days, 8
        /// to 30 days, 31 to 397 days and more than 397 days sit in columns C to G. Gives one
        /// exposure per filled band; row is left where it is.
        /// </summary>
        private static IEnumerable<ProductExposuresByMaturities> ImportProductExposure(ExcelPackage package, ExcelWorksheet worksheet, ref int row, LiquidityExposureProductType type)
        {
            var periods = new[] { LiquidityPeriodThreshold.Period1DayOrLess, LiquidityPeriodThreshold.Period2To7Days, LiquidityPeriodThreshold.Period8To30Days, LiquidityPeriodThreshold.Period31To397Days, LiquidityPeriodThreshold.PeriodMoreThan397Days };
            var result = new List<ProductExposuresByMaturities>();
            for (var i = 0; i < periods.Length; i++)
            {
                decimal value;
                if (decimal.TryParse(worksheet.Cells[row, 3 + i].GetCellValue(), out value))
                {
                    result.Add(new ProductExposuresByMaturities { LiquidityExposureProductType = type, Period = periods[i], Value = value });
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the borrowing of one maturity band from the four creditor rows below row (U.S.
        /// financial institutions, non-U.S. financial institutions, other U.S. creditors, other
        /// non-U.S. creditors), in the band's column C to G; null when the band is blank.
        /// </summary>
        private static LiquidityPeriodThresholdBorrowing ImportLiquidityBorrowing(ExcelWorksheet worksheet, LiquidityPeriodThreshold period, ref int row)
        {
            var column = 3 + Array.IndexOf(new[] { LiquidityPeriodThreshold.Period1DayOrLess, LiquidityPeriodThreshold.Period2To7Days, LiquidityPeriodThreshold.Period8To30Days, LiquidityPeriodThreshold.Period31To397Days, LiquidityPeriodThreshold.PeriodMoreThan397Days }, period);
            var startRow = row;
            var amounts = Enumerable.Range(1, 4).Select(offset => worksheet.Cells[startRow + offset, column].GetCellValue()).ToArray();
            if (amounts.All(amount => amount == null))
            {
                return null;
            }

            Func<string, ulong> amount = text => ulong.TryParse(text, out var value) ? value : 0;
            return new LiquidityPeriodThresholdBorrowing
            {
                Period = period,
                USFinancialInstitutionAmountByTerm = amount(amounts[0]),
                NonUSFinancialInstitutionAmountByTerm = amount(amounts[1]),
                OtherUSCreditorsAmountByTerm = amount(amounts[2]),
                OtherNonUSCreditorsAmountByTerm = amount(amounts[3])
            };
        }
    }
}
