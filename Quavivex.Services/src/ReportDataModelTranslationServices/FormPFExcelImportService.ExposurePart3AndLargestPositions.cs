/*
 * Reads a Form PF exposure section and a list of position rows from an EPPlus worksheet, walking
 * down rows with a caller-owned row cursor passed by ref. GetExposureTradingPart3 steps through a
 * fixed row layout, one asset class per row with single blank rows between groups, and builds each
 * entry through GetSubAssetClassExposure. That helper reads long values from columns 3 to 5, short
 * values from columns 6 to 8 and, when asked, an exposure measure from column 9.
 * ImportQuestion35or57SubItem instead reads rows until column 2 stops holding an integer. Both
 * methods leave the cursor on the last row they examined, so the caller resumes from there.
 */
using System.Collections.Generic;
using System.Linq;
using OfficeOpenXml;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Quavivex.ReportDataModels;
using Quavivex.DAO;
using Quavivex.DataMappers;


namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public static partial class FormPFExcelImportService
    {

        #region Initial Report Data Import

        /// <summary>
        /// Builds one exposure entry per asset-class row in a fixed order, so the sheet must keep
        /// exactly this layout; inserting or removing a row shifts every later asset class onto the
        /// wrong data.
        /// </summary>
        private static SubAssetClassExposure[] GetExposureTradingPart3(ExcelPackage package, ExcelWorksheet worksheet, ref int row)
        {

            // One variable is reused for every row; each result is added to the list before the
            // next call overwrites it.
            SubAssetClassExposure SubAssetClassExposure = null;
            // The first data row sits two rows below the incoming cursor, so a cursor of 10 makes
            // the first read happen at row 12.
            row = row + 2;

            List<SubAssetClassExposure> list = new List<SubAssetClassExposure>();

            // Only this first call uses row as it stands; every later call pre-increments, so the
            // three credit rows in the example are read from rows 12, 13 and 14.
            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, row, AssetClass.CreditDerivativesSingleNameCDS);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.CreditDerivativesIndexCDS);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.CreditDerivativesExoticCDS);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            // The extra increment plus the following ++row skips one row between groups: after
            // reading row 14 the cursor becomes 15, and the foreign exchange row is read from 16.
            // The skipped row is never examined.
            row = row + 1;
            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.ForeignExchangeDerivativesInvestment);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.ForeignExchangeDerivativesHedging);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.NonUSCurrencyHoldings);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            row = row + 1;
            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.InterestRateDerivatives);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            row = row + 1;
            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.CommoditiesDerivativesCrudeOil);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.CommoditiesDerivativesNaturalGas);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.CommoditiesDerivativesGold);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);
            
            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.CommoditiesDerivativesPower);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.CommoditiesDerivativesOther);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            row = row + 1;
            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.CommoditiesPhysicalCrudeOil);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.CommoditiesPhysicalNaturalGas);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.CommoditiesPhysicalGold);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.CommoditiesPhysicalPower);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.CommoditiesPhysicalOther);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            row = row + 1;
            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.OtherDerivatives);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            row = row + 1;
            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.PhysicalRealEstate);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            row = row + 1;
            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.InvestmentsInInternalPrivateFunds);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.InvestmentsInExternalPrivateFunds);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.InvestmentsInRegisteredInvestmentCompanies);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            row = row + 1;
            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.CashEquivalentsCD);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            // The same CD asset class is read a second time from the next row, this time with
            // isMeasure set, so this entry also carries the exposure measure taken from column 9.
            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.CashEquivalentsCD, true);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.CashEquivalentsOtherDeposits);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.CashEquivalentsMoneyMarketFunds);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.CashEquivalentsOther);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.InvestmentsNonMoneyMarketFunds);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            SubAssetClassExposure = GetSubAssetClassExposure(package, worksheet, ++row, AssetClass.InvestmentsOtherSubAssets);
            if (SubAssetClassExposure != null)
                list.Add(SubAssetClassExposure);

            // If no row has a long or a short value, the method returns null rather than an empty
            // array, although the cursor has still advanced through the whole layout.
            if (list.All(x => x.MonthlyLongValueMeasure == null && x.MonthlyShortValueMeasure == null))
                return null;

            // Otherwise only rows with at least one side filled are kept, in sheet order. The ref
            // row ends on the InvestmentsOtherSubAssets row.
            return list.Where(x => x.MonthlyLongValueMeasure != null || x.MonthlyShortValueMeasure != null).ToArray();
        }

        /// <summary>
        /// Reads a single worksheet row. The three long cells and the three short cells are each
        /// handed to GetMonthlyValue as a group to produce one nullable decimal per side.
        /// </summary>
        private static SubAssetClassExposure GetSubAssetClassExposure(ExcelPackage package, ExcelWorksheet worksheet, int row, AssetClass assetClass, bool isMeasure = false)
        {
            ExposureMeasure measure = null;

            // In this file isMeasure is true only for the second CD row.
            if (isMeasure)
            {
                // The column 9 display text is turned into a key through the ExposureMeasure
                // dictionary, and that key is matched against FormPFId. If nothing matches,
                // measure stays null and the entry is still created.
                var stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "ExposureMeasure", ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 9]), ExcelDictionaryHelpers.GetStyle(package));
                measure = ExposureMeasure.Measures.FirstOrDefault(x => x.FormPFId == stringResult);
            }

            return new SubAssetClassExposure
            {
                ExposureMeasure = measure,
                SubAssetClass = assetClass,
                IsExposureMeasure = isMeasure,
                MonthlyLongValueMeasure = GetMonthlyValue<decimal?>(new[] { ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 3]), ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 4]), ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 5]) }),
                MonthlyShortValueMeasure = GetMonthlyValue<decimal?>(new[] { ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 6]), ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 7]), ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 8]) })
            };
        }

        /// <summary>
        /// Concatenates two arrays as an extension method. A null or empty range returns the
        /// original array reference unchanged, even when that reference is null. Otherwise a null
        /// array counts as empty, and a new array is returned, for example [a, b] plus [c] gives
        /// [a, b, c].
        /// </summary>
        private static T[] Append<T>(this T[] array, T[] range)
        {
            if (range == null || !range.Any())
                return array;

            var collection = array == null ? new List<T>() : array.ToList();
            collection.AddRange(range);
            array = collection.ToArray();

            return array;
        }

        /// <summary>
        /// Reads consecutive numbered position rows starting just below the cursor, each giving a
        /// NAV ratio and an asset class.
        /// </summary>
        private static PositionExposure[] ImportQuestion35or57SubItem(ExcelPackage package, ExcelWorksheet worksheet, ref int row)
        {
            decimal decimalResult;
            int intResult;

            var list = new List<PositionExposure>();

            // The pre-increment makes the first read happen at row + 1. The loop ends at the first
            // row whose column 2 does not parse as an integer, and the cursor is left on that row.
            // With row 20, numbered rows 21 and 22 and a blank row 23, it reads two rows and
            // leaves row at 23.
            while (int.TryParse(ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[++row, 2]), out intResult))
            {

                // Column 3 holds the NAV ratio. Text that does not parse becomes null, which later
                // causes the row to be skipped without ending the loop.
                decimal? decimalResultVal = decimal.TryParse(ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 3]), out decimalResult) ? decimalResult : (decimal?)null;

                // The column 5 text is mapped to a FormPFId through the
                // FormPFFundExposureAssetClasses dictionary and then looked up in the matching
                // collection.
                var stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "FormPFFundExposureAssetClasses", ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 5]), ExcelDictionaryHelpers.GetStyle(package));
                var assetClass = AssetClass.FormPFFundExposureAssetClasses.FirstOrDefault(x => x.FormPFId == stringResult);

                // A row is kept only when both the ratio and the asset class resolve; otherwise it
                // is dropped silently.
                if (decimalResultVal.HasValue && assetClass != null)
                {
                    // The column 7 text is stored as AssetClassOther on the looked-up asset class
                    // before that asset class is attached to the position.
                    assetClass.AssetClassOther = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 7]);
                    list.Add(new PositionExposure
                    {
                        NAVRatio = decimalResultVal.Value,
                        AssetClass = assetClass
                    });
                }
            }

            // Returns null instead of an empty array when no row qualified, matching the
            // null-on-empty rule of GetExposureTradingPart3.
            return !list.Any() ? null : list.ToArray();
        }
        #endregion

    }
}
