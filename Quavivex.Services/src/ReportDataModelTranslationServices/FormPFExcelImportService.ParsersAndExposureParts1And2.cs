/*
 * Reads values out of Form PF workbook sheets loaded with EPPlus, so that the rest of the import
 * can build data-model objects from them. One helper maps the integer markers in column A to their
 * cell addresses, and another turns a list of strings into a MonthlyValue of any type that has a
 * TypeConverter. The remaining helpers read fixed cell positions: seven liquidity-period cells,
 * the three performance cells of a row, and two long exposure tables. The two table readers take
 * the row by ref and move it forward, so the caller's row ends on the last row they consumed. Each
 * reader returns null rather than an empty result when it finds nothing filled in.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using OfficeOpenXml;

#endregion

namespace Quavivex.Services.ReportDataModelTranslationServices {
    public static partial class FormPFExcelImportService {
        /// <summary>
        /// Builds a lookup from each integer found in column A to that cell's address, so other
        /// code can find a numbered block of the sheet without hard-coded row numbers. It scans
        /// from row 1 to the sheet's last used row. For example, the value 12 in cell A40 gives
        /// index[12] = A40.
        /// </summary>
        private static Dictionary<int, ExcelCellAddress> FormPFWorksheetParser( ExcelWorksheet worksheet ) {
            var index = new Dictionary<int, ExcelCellAddress>();

            // The upper bound is the sheet's used range, so rows below the last used row are never
            // visited.
            for ( var _row = 1; _row <= worksheet.Dimension.End.Row; _row++ ) {
                var cell = worksheet.Cells[ string.Format( "A{0}", _row ) ];
                int cellValue;
                // The checks run left to right and stop at the first failure, so Value is known to
                // be non-null before its ToString is called. Only a value whose text parses as an
                // int is indexed. A heading such as "Section" or a fractional number like 12.5
                // (text "12.5") is skipped.
                if ( cell.Value != null && !string.IsNullOrEmpty( cell.ToString() ) && int.TryParse( cell.Value.ToString(), out cellValue ) ) {
                    // Dictionary.Add throws ArgumentException on a repeated key, so a number that
                    // appears twice in column A stops the whole parse. Each number must appear
                    // once. cell.Start is the top-left address of the range, which for this
                    // one-cell range is the cell itself.
                    index.Add( cellValue, cell.Start );
                }
            }

            // Rows that don't qualify leave no entry, so a caller that looks up a missing number
            // gets a KeyNotFoundException from the indexer, or false from TryGetValue.
            return index;
        }

        /// <summary>
        /// Converts each string into T with the component-model TypeConverter for T and stores it
        /// under the string's position in the argument list (0, 1, 2 and so on). Position therefore
        /// matters: the third string always lands under key 2, even when earlier strings were
        /// rejected.
        /// </summary>
        internal static MonthlyValue<T> GetMonthlyValue<T>( params string[] strings ) {
            // A null array gives null straight away, matching the "nothing found" result of the
            // check at the end. An empty array goes on to that check instead.
            if ( strings == null ) {
                return null;
            }
            var monthlyValue = new MonthlyValue<T>();

            for ( var i = 0; i < strings.Length; i++ ) {
                // The converter depends only on T, so every pass through the loop gets a converter
                // for the same type.
                var converter = TypeDescriptor.GetConverter( typeof (T) );

                // A string the converter rejects is skipped, so no exception comes from bad text.
                // For decimal, "abc" is skipped while "1.5" is stored. The key for that position
                // is then not written here at all.
                if ( converter.IsValid( strings[ i ] ) ) {
                    // The indexer assigns rather than adds, so any value already under key i is
                    // replaced instead of causing an error.
                    monthlyValue.MonthlyValues[  i ] = (T) converter.ConvertFromString( strings[ i ] );
                }
            }

            // The holder is returned only if at least one stored value is non-null. Otherwise the
            // result is null, so callers can test for null instead of inspecting an empty holder.
            return monthlyValue.MonthlyValues.Values.Any( x => x != null ) ? monthlyValue : null;
        }


        /// <summary>
        /// Reads the seven liquidity buckets that sit in column C on the seven rows below the given
        /// row. The given row itself is not read. With row = 100, cells C101 through C107 are read,
        /// in order from the shortest period to the longest.
        /// </summary>
        private static Dictionary<LiquidityPeriodThreshold, decimal?> GetQuestion46or50PeriodValues( ExcelWorksheet worksheet, int row ) {
            // The same temp is reused by every TryParse. Each conditional reads it right after its
            // own parse, so no value carries over from one line to the next.
            decimal temp;
            // Every one of the seven keys is always added, even when its cell is blank, so callers
            // can index any threshold without first checking that the key exists.
            var currentPeriod = new Dictionary<LiquidityPeriodThreshold, decimal?>();
            // The pre-increment moves to the next row before reading, which is why the first value
            // comes from row + 1. A cell that doesn't parse as a decimal (blank, text, "n/a") is
            // stored as null, not 0.
            currentPeriod.Add( LiquidityPeriodThreshold.Period1DayOrLess, decimal.TryParse( ExcelDictionaryHelpers.GetCellValue( worksheet.Cells[ ++row, 3 ] ), out temp ) ? temp : ( decimal? ) null );
            currentPeriod.Add( LiquidityPeriodThreshold.Period2To7Days, decimal.TryParse( ExcelDictionaryHelpers.GetCellValue( worksheet.Cells[ ++row, 3 ] ), out temp ) ? temp : ( decimal? ) null );
            currentPeriod.Add( LiquidityPeriodThreshold.Period8To30Days, decimal.TryParse( ExcelDictionaryHelpers.GetCellValue( worksheet.Cells[ ++row, 3 ] ), out temp ) ? temp : ( decimal? ) null );
            currentPeriod.Add( LiquidityPeriodThreshold.Period31To90Days, decimal.TryParse( ExcelDictionaryHelpers.GetCellValue( worksheet.Cells[ ++row, 3 ] ), out temp ) ? temp : ( decimal? ) null );
            currentPeriod.Add( LiquidityPeriodThreshold.Period91To180Days, decimal.TryParse( ExcelDictionaryHelpers.GetCellValue( worksheet.Cells[ ++row, 3 ] ), out temp ) ? temp : ( decimal? ) null );
            currentPeriod.Add( LiquidityPeriodThreshold.Period181To365Days, decimal.TryParse( ExcelDictionaryHelpers.GetCellValue( worksheet.Cells[ ++row, 3 ] ), out temp ) ? temp : ( decimal? ) null );
            // This seventh increment ends on row + 7. Because row is passed by value, the caller's
            // own row variable does not move.
            currentPeriod.Add( LiquidityPeriodThreshold.PeriodMoreThan365Days, decimal.TryParse( ExcelDictionaryHelpers.GetCellValue( worksheet.Cells[ ++row, 3 ] ), out temp ) ? temp : ( decimal? ) null );
            return currentPeriod;
        }


        /// <summary>
        /// Reads one performance line from columns E, F and G of the given row: a date, then two
        /// decimals. It tags the result with the period type it was given. The row is not advanced,
        /// so the caller decides which row holds which period.
        /// </summary>
        private static PrivateFundPeriodPerformance GetPeriodPerformance( ExcelWorksheet worksheet, int row, PerformancePeriodType periodType ) {
            DateTime tempDate;
            decimal temp;
            // Anything DateTime.TryParse can't read, including a blank cell, becomes null here.
            // The check below uses that null to tell which cells were filled.
            DateTime? periodLastFiscalDate = DateTime.TryParse( ExcelDictionaryHelpers.GetCellValue( worksheet.Cells[ row, 5 ] ), out tempDate ) ? tempDate : ( DateTime? ) null;
            decimal? grossPerformance = decimal.TryParse( ExcelDictionaryHelpers.GetCellValue( worksheet.Cells[ row, 6 ] ), out temp ) ? temp : ( decimal? ) null;
            decimal? performanceNetOfManagementAndIncentiveFeesAndAllocations = decimal.TryParse( ExcelDictionaryHelpers.GetCellValue( worksheet.Cells[ row, 7 ] ), out temp ) ? temp : ( decimal? ) null;

            // A record is built if any one of the three cells parsed. A row with all three blank
            // or unreadable gives null, so empty period rows produce no object.
            if ( periodLastFiscalDate != null || grossPerformance != null || performanceNetOfManagementAndIncentiveFeesAndAllocations != null ) {
                // A partly filled row still becomes a full record. The missing date becomes new
                // DateTime() (midnight, 1 January of year 1) and each missing number becomes 0.
                // For example, a row with only F = "0.05" yields gross 0.05, net 0 and that
                // default date. Downstream code can't tell these defaults apart from values that
                // were actually entered.
                return new PrivateFundPeriodPerformance {
                    PeriodType = periodType,
                    PeriodLastFiscalDate = periodLastFiscalDate ?? new DateTime(),
                    GrossPerformance = grossPerformance ?? 0,
                    PerformanceNetOfManagementAndIncentiveFeesAndAllocations = performanceNetOfManagementAndIncentiveFeesAndAllocations ?? 0
                };
            } else {
                return null;
            }
        }
        /// <summary>
        /// Reads the first exposure table, covering equities, equity derivatives, corporate bonds
        /// and convertible bonds, from fixed row offsets. There are 24 data rows split into eight
        /// groups, with one skipped row between groups. Starting from row r, data is read from r+2,
        /// and the last read is at r+32. Row is a ref parameter and is left at r+32, the last row
        /// consumed, so the caller continues from there.
        /// </summary>
        private static SubAssetClassExposure[] GetExposureTradingPart1( ExcelPackage package, ExcelWorksheet worksheet, ref int row ) {
            SubAssetClassExposure subAssetClassExposure = null;
            // Moves two rows past the starting row before the first read. That first read uses row
            // as it stands (no pre-increment), and every later read pre-increments.
            row = row + 2;
            List<SubAssetClassExposure> subAssetClassExposureList = new List<SubAssetClassExposure>();
            // Each call reads one sheet row for one asset class. A null result is not added to the
            // list, so empty or unreadable rows drop out here.
            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,

                                                                                       row,

                                                                                       AssetClass.ListedEquityIssuedByFinancialInstitutions,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.ListedEquityOtherListedEquity,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            // Skips the row between groups. This row is advanced but never read, so if a row is
            // added to or removed from the sheet layout, every later asset class lands on the
            // wrong row.
            ++row; //skip row

            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.UnlistedEquityIssuedByFinancialInstitutions,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.UnlistedEquityOtherUnlistedEquity,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            // With start row r, the unlisted-equity pair was read from r+5 and r+6. This skip
            // passes r+7, so the listed equity derivatives are read from r+8 and r+9.
            ++row; //skip row

            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.ListedEquityDerivativesRelatedToFinancialInstitutions,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.ListedEquityDerivativesOtherListedEquityDerivatives,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            ++row; //skip row

            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.UnlistedEquityDerivativesRelatedToFinancialInstitutions,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.UnlistedEquityDerivativesOtherUnlistedEquityDerivatives,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            ++row; //skip row

            // From here on, each bond class is read on two adjacent rows: first with false as the
            // last argument, then with true. The asset class is the same for both rows, and only
            // that flag tells the two reads apart.
            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            // Shares its asset class with the row above, so two list entries can carry the same
            // class. They differ only in the flag passed in.
            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade,
                                                                                       true );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade,
                                                                                       true );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            // With start row r, the four bonds-issued-by-financial-institutions rows were r+14
            // through r+17. This skip passes r+18, so the next group starts at r+19.
            ++row; //skip row

            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade,
                                                                                       true );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade,
                                                                                       true );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            ++row; //skip row

            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade,
                                                                                       true );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade,
                                                                                       true );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }

            // This is the last skip. The four rows for convertible bonds not issued by financial
            // institutions are read at r+29 through r+32, and row is left on r+32.
            ++row; //skip row
            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade,
                                                                                       true );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade,
                                                                                       true );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            // All returns true for an empty list as well. So when every row came back null, or
            // every entry has neither a long nor a short monthly measure, the method returns null
            // instead of an empty array.
            if ( subAssetClassExposureList.All( x => x.MonthlyLongValueMeasure == null && x.MonthlyShortValueMeasure == null ) ) {
                return null;
            } else {
                // Keeps only the entries with at least one of the two monthly measures. Entries
                // with neither are dropped even though GetSubAssetClassExposure returned them. The
                // array keeps the sheet's row order.
                return subAssetClassExposureList.Where( x => x.MonthlyLongValueMeasure != null || x.MonthlyShortValueMeasure != null ).ToArray();
            }
        }

        /// <summary>
        /// Reads the second exposure table, covering sovereign and municipal bonds, loans, repos
        /// and structured products, using the same ref-row walk as the first table. There are 27
        /// data rows and three skipped rows. From start row r, data is read from r+2 through r+31,
        /// and row is left at r+31.
        /// </summary>
        private static SubAssetClassExposure[] GetExposureTradingPart2( ExcelPackage package, ExcelWorksheet worksheet, ref int row ) {
            SubAssetClassExposure subAssetClassExposure = null;
            // Same two-row header offset as the first table. The first read uses this row
            // directly, and every later read pre-increments.
            row = row + 2;
            List<SubAssetClassExposure> subAssetClassExposureList = new List<SubAssetClassExposure>();
            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,

                                                                                       row,

                                                                                       AssetClass.SovereignBondsUSTreasury,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            // Like the bond rows of the first table, each class here is read on two adjacent rows,
            // with false and then true as the last argument. The first five sovereign classes and
            // the municipal class fill r+2 through r+13.
            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.SovereignBondsUSTreasury,
                                                                                       true );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.SovereignBondsAgencySecurities,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.SovereignBondsAgencySecurities,
                                                                                       true );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.SovereignBondsGSEBonds,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.SovereignBondsGSEBonds,
                                                                                       true );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.SovereignBondsNonUSG10Countries,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.SovereignBondsNonUSG10Countries,
                                                                                       true );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.SovereignBondsOther,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.SovereignBondsOther,
                                                                                       true );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.MunicipalBondsUSStateLocal,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.MunicipalBondsUSStateLocal,
                                                                                       true );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            // The first skip of this table passes r+14, the row between the municipal pair and the
            // loans. Leveraged loans are then read from r+15 and r+16, and other loans from r+17
            // and r+18.
            ++row; //skip row

            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.LoansLeveraged,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.LoansLeveraged,
                                                                                       true );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.LoansOtherNotRepos,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.LoansOtherNotRepos,
                                                                                       true );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            // Passes r+19. The two repo rows are r+20 and r+21.
            ++row; //skip row

            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.Repos,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.Repos,
                                                                                       true );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            // Passes r+22. The structured-products block follows on r+23 through r+31.
            ++row; //skip row

            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.StructuredProductsMBS,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.StructuredProductsMBS,
                                                                                       true );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.StructuredProductsABCP,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.StructuredProductsABCP,
                                                                                       true );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.StructuredProductsCDOCLO,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.StructuredProductsCDOCLO,
                                                                                       true );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.StructuredProductsOtherABS,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.StructuredProductsOtherABS,
                                                                                       true );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }


            // The final class is read on a single row, with false only. There is no second row
            // with true, so the walk ends here at r+31 and row is left pointing at it.
            subAssetClassExposure = FormPFExcelImportService.GetSubAssetClassExposure( package, worksheet,
                                                                                       ++row,
                                                                                       AssetClass.StructuredProductsOther,
                                                                                       false );

            if ( subAssetClassExposure != null ) {
                subAssetClassExposureList.Add( subAssetClassExposure );
            }

            // An empty list or a list with no long or short measures gives null, the same rule as
            // the first table. Callers therefore see null, not an empty array, when the table is
            // blank.
            if ( subAssetClassExposureList.All( x => x.MonthlyLongValueMeasure == null && x.MonthlyShortValueMeasure == null ) ) {
                return null;
            } else {
                // Returns only the entries that have a long or a short monthly measure, in the
                // order the rows appear on the sheet.
                return subAssetClassExposureList.Where( x => x.MonthlyLongValueMeasure != null || x.MonthlyShortValueMeasure != null ).ToArray();
            }
        }
    }
}
