/*
 * Reads a Form PF workbook into fund objects, filling a LiquidityFund from the "Section3"
 * worksheet. The fund entry points create the fund, set its FundType, and run the shared section 1
 * import before the section-specific one. The section 3 import asks FormPFWorksheetParser for
 * anchor rows under consecutive integer keys, starting at 51, and reads cells at fixed offsets
 * below each anchor, mostly in column E. Tables spanning several rows go to helpers that move the
 * row by reference. Blank or unparsable cells leave fields untouched, and Financing and
 * InvestorsInformation are created only once a value for them is found.
 */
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
        /// Reads columns 3, 5 and 7 (C, E and G) of one row, in that order, and passes the three
        /// strings to GetMonthlyValue. Unlike ImportQuestion55SubItem it addresses cells by row and
        /// column number and skips columns D and F. For example, row 40 reads C40, E40 and G40.
        /// </summary>
        private static MonthlyValue<T> GetQuestion43MonthlyValue<T>(ExcelWorksheet worksheet, int row)
        {
            return
                GetMonthlyValue<T>(new[]
                                       {
                                           ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 3]),
                                           ExcelDictionaryHelpers.GetCellValue (worksheet.Cells[row, 5]),
                                           ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 7])
                                       });
        }


        /// <summary>
        /// Builds a liquidity fund from a whole workbook. FundType is set before either import
        /// runs, and section 1 is imported before section 3. If section 3 finds a fund name or ID,
        /// it replaces whatever the fund already held.
        /// </summary>
        public static LiquidityFund ImportFormPFExcelLiquidityFund(ExcelPackage package)
        {
            var fund = new LiquidityFund
                           {
                               FundType = FundType.LiquidityFund
                           };
            ImportFormPFExcelSection1_1b(package, fund);
            ImportFormPFExcelSection3(package, fund);
            return fund;
        }
        /// <summary>
        /// Walks the "Section3" sheet top to bottom. Each block first moves row to the anchor of
        /// the next parser key and then reads at fixed offsets from it. Because every block after
        /// the first takes its anchor through ++rowAddress, the blocks must stay in this order.
        /// Adding or removing a block shifts the key used by every later block.
        /// </summary>
        public static void ImportFormPFExcelSection3(ExcelPackage package, LiquidityFund fund)
        {
            string stringResult;
            ulong ulongResult;
            byte byteResult;
            decimal decimalResult;
            // First parser key read. Each ++rowAddress below moves on by one, so the blocks use
            // keys 51 to 64 in turn.
            int rowAddress = 51;
            int row = 0;
            string data = null;
            // Fetched once and passed to every GetKeyByName call in this method.
            var style = ExcelDictionaryHelpers.GetStyle(package);
            var worksheet = package.Workbook.Worksheets["Section3"];
            // The result is indexed by the integer key, and its Row gives the sheet row where each
            // block starts.
            var parseResult = FormPFWorksheetParser(worksheet);
            row = parseResult[rowAddress].Row;
            // The fund name is in column E of the key-51 row and the fund ID is one row below it.
            // If a cell is empty (null), the property keeps its previous value.
            stringResult = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", row)]);
            if (stringResult != null)
            {
                fund.FundName = stringResult;
            }
            stringResult = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", row + 1)]);
            if (stringResult != null)
            {
                fund.FundID = stringResult;
            }

            // Key 52. The cell holds a display name. GetKeyByName turns it into a key from the
            // "Boolean" list, and BooleanTypes maps that key, through FormPFId, to the value
            // stored on the fund. If either lookup returns null, the field is left unset.
            row = parseResult[++rowAddress].Row;
            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", row)]);
            if (data != null)
            {
                stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "Boolean", data, style);
                if (stringResult != null)
                {
                    fund.IsAmortizedCostMethodUsed =
                        BooleanType.BooleanTypes.FirstOrDefault(q => q.FormPFId == stringResult).Key;
                }
            }
            // Key 53, read the same way as key 52.
            row = parseResult[++rowAddress].Row;
            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", row)]);
            if (data != null)
            {
                stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "Boolean", data, style);
                if (stringResult != null)
                {
                    fund.IsPennyRoundingMethodUsed =
                        BooleanType.BooleanTypes.FirstOrDefault(q => q.FormPFId == stringResult).Key;
                }
            }
            // Key 54. The risk condition is on the anchor row itself, and the four other Rule 2a7
            // conditions are read relative to it.
            row = parseResult[++rowAddress].Row;
            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", row)]);
            if (data != null)
            {
                stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "Boolean", data, style);
                if (stringResult != null)
                {
                    fund.DoesFundComplyWithRule2a7RiskCondition =
                        BooleanType.BooleanTypes.FirstOrDefault(q => q.FormPFId == stringResult).Key;
                }
            }
            // For example, if the key-54 anchor is row 30, diversification is read from E32, then
            // credit quality from E33, liquidity from E34 and maturity from E35. Each of the later
            // reads uses ++row.
            row += 2;//Skip blank line

            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", row)]);
            if (data != null)
            {
                stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "Boolean", data, style);
                if (stringResult != null)
                {
                    fund.DoesFundComplyWithRule2a7DiversificationCondition =
                        BooleanType.BooleanTypes.FirstOrDefault(q => q.FormPFId == stringResult).Key;
                }
            }

            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", ++row)]);
            if (data != null)
            {
                stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "Boolean", data, style);
                if (stringResult != null)
                {
                    fund.DoesFundComplyWithComplyRule2a7CreditQualityCondition =
                        BooleanType.BooleanTypes.FirstOrDefault(q => q.FormPFId == stringResult).Key;
                }
            }

            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", ++row)]);
            if (data != null)
            {
                stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "Boolean", data, style);
                if (stringResult != null)
                {
                    fund.DoesFundComplyWithComplyRule2a7LiquidityCondition =
                        BooleanType.BooleanTypes.FirstOrDefault(q => q.FormPFId == stringResult).Key;
                }
            }

            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", ++row)]);
            if (data != null)
            {
                stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "Boolean", data, style);
                if (stringResult != null)
                {
                    fund.DoesFundComplyWithComplyRule2a7MaturityCondition =
                        BooleanType.BooleanTypes.FirstOrDefault(q => q.FormPFId == stringResult).Key;
                }
            }
            // Key 55. The first sub-item sits two rows below the anchor.
            row = parseResult[++rowAddress].Row;
            row += 2;
            //question 55
            fund.NAV = ImportQuestion55SubItem<Int64>(ref row, worksheet);
            // ImportQuestion55SubItem does not move row, so each row++ here steps to the next
            // sub-item. With anchor 100, NAV is read from row 102, NAVPerShare from 103, and so on
            // down to CapitalMarketAssetsDollarValue at row 110. The generic type decides how
            // GetMonthlyValue converts each cell: Int64 for the dollar amounts and NAV, decimal
            // for the rest.
            row++;
            fund.NAVPerShare = ImportQuestion55SubItem<decimal>(ref row, worksheet);
            row++;
            fund.NAVPerShareExcludingCapitalSupport = ImportQuestion55SubItem<decimal>(ref row, worksheet);
            row++;
            fund.WAM = ImportQuestion55SubItem<decimal>(ref row, worksheet);
            row++;
            fund.WAL = ImportQuestion55SubItem<decimal>(ref row, worksheet);
            row++;
            fund.SevenDaysGrossYield = ImportQuestion55SubItem<decimal>(ref row, worksheet);
            row++;
            fund.DailyLiquidAssetsDollarValue =
                ImportQuestion55SubItem<Int64>(ref row, worksheet);
            row++;
            fund.WeeklyLiquidAssetsDollarValue = ImportQuestion55SubItem<Int64>(ref row, worksheet);
            row++;
            fund.CapitalMarketAssetsDollarValue = ImportQuestion55SubItem<Int64>(ref row, worksheet);

            //Section 3 - q56
            var productExposuresByMaturities = new List<ProductExposuresByMaturities>();
            // Key 56. The first product row is three rows below the anchor.
            row = parseResult[++rowAddress].Row;
            row += 3;
            // The lambda captures row; ImportProductExposure leaves it on the product row, so the
            // following row++ and row += 2 steps move between the product rows.
            Action<LiquidityExposureProductType> productExoposureQuestionImporter =
                (LiquidityExposureProductType type) =>
                    {
                        productExposuresByMaturities.AddRange(
                            ImportProductExposure(package, worksheet, ref row, type)
                            );
                    };
            // Twenty-nine product types are read in six groups of 6, 8, 2, 8, 2 and 3. Within a
            // group row++ steps one row, and between groups row += 2 skips one row. Each call's
            // results are appended to productExposuresByMaturities in call order.
            productExoposureQuestionImporter(LiquidityExposureProductType.SovereignBondsUSTreasury);
            row++;
            productExoposureQuestionImporter(LiquidityExposureProductType.SovereignBondsAgencySecurities);
            row++;
            productExoposureQuestionImporter(LiquidityExposureProductType.SovereignBondsGSEBonds);
            row++;
            productExoposureQuestionImporter(LiquidityExposureProductType.SovereignBondsNonUSG10Countries);
            row++;
            productExoposureQuestionImporter(LiquidityExposureProductType.SovereignBondsOther);
            row++;
            productExoposureQuestionImporter(LiquidityExposureProductType.SovereignBondsLocal);
            // Group change: one sheet row between the sovereign bond rows and the first instrument
            // row is skipped.
            row += 2;
            productExoposureQuestionImporter(LiquidityExposureProductType.InstrumentsUSUnsecured);
            row++;
            productExoposureQuestionImporter(LiquidityExposureProductType.InstrumentsUSABCP);
            row++;
            productExoposureQuestionImporter(LiquidityExposureProductType.InstrumentsUSABS);
            row++;
            productExoposureQuestionImporter(LiquidityExposureProductType.InstrumentsUSCD);
            row++;
            productExoposureQuestionImporter(LiquidityExposureProductType.InstrumentsUSFloating);
            row++;
            productExoposureQuestionImporter(LiquidityExposureProductType.InstrumentsUSReposUSTreasury);
            row++;
            productExoposureQuestionImporter(LiquidityExposureProductType.InstrumentsUSReposBonds);
            row++;
            productExoposureQuestionImporter(LiquidityExposureProductType.InstrumentsUSReposOther);
            row += 2;
            productExoposureQuestionImporter(LiquidityExposureProductType.InstrumentsOtherUnsecured);
            row++;
            productExoposureQuestionImporter(LiquidityExposureProductType.InstrumentsOtherBonds);
            row += 2;
            productExoposureQuestionImporter(LiquidityExposureProductType.InstrumentsNonUnsecured);
            row++;
            productExoposureQuestionImporter(LiquidityExposureProductType.InstrumentsNonABCP);
            row++;
            productExoposureQuestionImporter(LiquidityExposureProductType.InstrumentsNonABS);
            row++;
            productExoposureQuestionImporter(LiquidityExposureProductType.InstrumentsNonCD);
            row++;
            productExoposureQuestionImporter(LiquidityExposureProductType.InstrumentsNonFloating);
            row++;
            productExoposureQuestionImporter(LiquidityExposureProductType.InstrumentsNonReposUSTreasury);
            row++;
            productExoposureQuestionImporter(LiquidityExposureProductType.InstrumentsNonReposBonds);
            row++;
            productExoposureQuestionImporter(LiquidityExposureProductType.InstrumentsNonReposOther);
            row += 2;
            productExoposureQuestionImporter(LiquidityExposureProductType.InstrumentsOutUnsecured);
            row++;
            productExoposureQuestionImporter(LiquidityExposureProductType.InstrumentsOutBonds);
            row += 2;
            productExoposureQuestionImporter(LiquidityExposureProductType.OtherInstrumentsMoneyMarket);
            row++;
            productExoposureQuestionImporter(LiquidityExposureProductType.OtherInstrumentsLiquidity);
            row++;
            productExoposureQuestionImporter(LiquidityExposureProductType.OtherInstrumentsCash);
            // If no product rows yield anything, ProductExposuresByMaturities is left as it was
            // rather than set to an empty array.
            if (productExposuresByMaturities.Any())
            {
                fund.ProductExposuresByMaturities = productExposuresByMaturities.ToArray();
            }
            // Key 57. The first month's block starts two rows below the anchor. Each
            // ImportQuestion35or57SubItem call advances row by reference, so the three calls read
            // consecutive blocks for the first, second and third months.
            row = parseResult[++rowAddress].Row + 2;
            fund.LargestPositionExposuresFirstMonth = ImportQuestion35or57SubItem(package, worksheet, ref row);
            fund.LargestPositionExposuresSecondMonth = ImportQuestion35or57SubItem(package, worksheet, ref row);
            fund.LargestPositionExposuresThirdMonth = ImportQuestion35or57SubItem(package, worksheet, ref row);
            //Section 3 - q58
            row = parseResult[++rowAddress].Row;
            // Key 58. The borrowing-over-5-percent flag is in column E of the anchor row.
            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", row)]);
            if (data != null)
            {
                stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "Boolean", data, style);
                if (stringResult != null)
                {
                    // Financing is created here only when the flag maps to a BooleanType key. The
                    // borrowing and facility blocks below reuse this object instead of replacing
                    // it.
                    fund.Financing = new LiquidityFundFinancing
                    {
                        BorrowedTotalAmountGreaterThan5PercentNAV =
                            BooleanType.BooleanTypes.FirstOrDefault(q => q.FormPFId == stringResult).Key
                    };
                }
            }
            // Moves from the key-58 anchor to the first row that the borrowing tables read.
            row += 3; //skip question text
            // Reads the five maturity bands, from one day or less up to more than 397 days, of the
            // four creditor rows below the table heading, then moves the captured row onto the
            // last creditor row, which is why the same lambda can be called twice.
            Func<LiquidityPeriodThresholdBorrowing[]> unsecuredBorrowingImporter = () =>
                                                                                       {
                                                                                           // Each ImportLiquidityBorrowing call gets one
                                                                                           // maturity band and the shared row by reference, so
                                                                                           // any row movement inside one call carries over to
                                                                                           // the next.
                                                                                           var borrowing =
                                                                                               new[]
                                                                                                   {
                                                                                                       ImportLiquidityBorrowing
                                                                                                           (worksheet,
                                                                                                            LiquidityPeriodThreshold
                                                                                                                .Period1DayOrLess,
                                                                                                            ref row),
                                                                                                       ImportLiquidityBorrowing
                                                                                                           (worksheet,
                                                                                                            LiquidityPeriodThreshold
                                                                                                                .Period2To7Days,
                                                                                                            ref row),
                                                                                                       ImportLiquidityBorrowing
                                                                                                           (worksheet,
                                                                                                            LiquidityPeriodThreshold
                                                                                                                .Period8To30Days,
                                                                                                            ref row),
                                                                                                       ImportLiquidityBorrowing
                                                                                                           (worksheet,
                                                                                                            LiquidityPeriodThreshold
                                                                                                                .Period31To397Days,
                                                                                                            ref row),
                                                                                                       ImportLiquidityBorrowing
                                                                                                           (worksheet,
                                                                                                            LiquidityPeriodThreshold
                                                                                                                .PeriodMoreThan397Days,
                                                                                                            ref row),
                                                                                                   };
                                                                                           row += 4;
                                                                                           return borrowing;
                                                                                       };
            // The same lambda reads both tables: first unsecured, then, after one empty row,
            // secured. Because row is captured, the second call begins where the first one left
            // off.
            var unsecuredBorrowing = unsecuredBorrowingImporter();
            row++; //empty line
            var securedBorrowing = unsecuredBorrowingImporter();
            if (unsecuredBorrowing != null || securedBorrowing != null)
            {
                // Keeps an existing Financing, so the flag set from key 58 survives, and creates
                // one only if none exists yet.
                fund.Financing = fund.Financing == null ? new LiquidityFundFinancing() : fund.Financing;
                fund.Financing.UnsecuredBorrowing = unsecuredBorrowing;
                fund.Financing.SecuredBorrowing = securedBorrowing;
            }
            // Key 59. The committed-facility flag is on the anchor row and the facility amount is
            // on the row below.
            row = parseResult[++rowAddress].Row;
            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", row)]);
            if (data != null)
            {
                stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "Boolean", data, style);
                if (stringResult != null)
                {
                    fund.Financing = fund.Financing == null ? new LiquidityFundFinancing() : fund.Financing;
                    fund.Financing.HasCommittedLiquidityFacilities =
                        BooleanType.BooleanTypes.FirstOrDefault(q => q.FormPFId == stringResult).Key;
                }
            }
            row++;
            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", row)]);
            if (data != null)
            {
                // UInt64.TryParse with default integer styles rejects signs, decimals and
                // thousands separators. For example, "1,500" and "12.5" both fail, and in that
                // case the amount and Financing are left untouched.
                if (UInt64.TryParse(data, out ulongResult))
                {
                    fund.Financing = fund.Financing == null ? new LiquidityFundFinancing() : fund.Financing;
                    fund.Financing.CommittedLiquidityFacilitiesAmount = ulongResult;
                }
            }

            // Key 60. The number of outstanding shares is on the anchor row. InvestorsInformation
            // is created on first use here and reused by every later block.
            row = parseResult[++rowAddress].Row;
            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", row)]);
            if (data != null)
            {
                if (UInt64.TryParse(data, out ulongResult))
                {
                    fund.InvestorsInformation = fund.InvestorsInformation == null ? new LiquidityFundInvestors() : fund.InvestorsInformation;
                    fund.InvestorsInformation.NumberOfOutstandingShares = ulongResult;
                }
            }

            //Section 3 - q60
            row = parseResult[++rowAddress].Row;
            // Key 61. Both values are on the rows below the anchor, the first at anchor + 1 and
            // the second at anchor + 2, because of the ++row inside each cell address.
            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", ++row)]);
            if (data != null)
            {
                // byte.TryParse accepts only whole numbers from 0 to 255. For example, "12.5",
                // "-1" or "300" leave the percentage unset.
                if (byte.TryParse(data, out byteResult))
                {
                    fund.InvestorsInformation = fund.InvestorsInformation == null ? new LiquidityFundInvestors() : fund.InvestorsInformation;
                    fund.InvestorsInformation.TopBeneficiarOwnerEquityPercent = byteResult;
                }
            }
            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", ++row)]);
            if (data != null)
            {
                if (byte.TryParse(data, out byteResult))
                {
                    fund.InvestorsInformation = fund.InvestorsInformation == null ? new LiquidityFundInvestors() : fund.InvestorsInformation;
                    fund.InvestorsInformation.NumberOfInvestorsBeneficiallyOwnMore5Percent = byteResult;
                }
            }
            // Key 62. The value is on the anchor row itself, not the row below it.
            row = parseResult[++rowAddress].Row;
            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", row)]);
            if (data != null)
            {
                if (byte.TryParse(data, out byteResult))
                {
                    fund.InvestorsInformation = fund.InvestorsInformation == null ? new LiquidityFundInvestors() : fund.InvestorsInformation;
                    fund.InvestorsInformation.EquityPercentPurchasedUsingSecuritiesLendingCollateral = byteResult;
                }
            }
            //Section 3 - q62

            row = parseResult[++rowAddress].Row;
            // Key 63. The four withdrawal ratios are on anchor + 1 to anchor + 4, in the order
            // written below. Each is a byte under the same 0 to 255 whole-number rule.
            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", ++row)]);
            if (data != null)
            {
                if (byte.TryParse(data, out byteResult))
                {
                    fund.InvestorsInformation = fund.InvestorsInformation == null ? new LiquidityFundInvestors() : fund.InvestorsInformation;
                    fund.InvestorsInformation.WithdrawalSuspensionMaybeSubjectedNAVRatio = byteResult;
                }
            }

            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", ++row)]);
            if (data != null)
            {
                if (byte.TryParse(data, out byteResult))
                {
                    fund.InvestorsInformation = fund.InvestorsInformation == null ? new LiquidityFundInvestors() : fund.InvestorsInformation;
                    fund.InvestorsInformation.WithdrawalMaterialRestrictionMaybeSubjectedNAVRatio = byteResult;
                }
            }

            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", ++row)]);
            if (data != null)
            {
                if (byte.TryParse(data, out byteResult))
                {
                    fund.InvestorsInformation = fund.InvestorsInformation == null ? new LiquidityFundInvestors() : fund.InvestorsInformation;
                    fund.InvestorsInformation.WithdrawalSuspensionIsSubjectedNAVRatio = byteResult;
                }
            }

            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", ++row)]);
            if (data != null)
            {
                if (byte.TryParse(data, out byteResult))
                {
                    fund.InvestorsInformation = fund.InvestorsInformation == null ? new LiquidityFundInvestors() : fund.InvestorsInformation;
                    fund.InvestorsInformation.WithdrawalMaterialRestrictionIsSubjectedNAVRatio = byteResult;
                }
            }

            // Only cells that parse are added, so the list can hold fewer than seven entries. A
            // value's position in the list does not identify its band; its Period field does.
            var investorLiquidities = new List<LiquidityPeriodThresholdDecimalValue>();

            // Key 64. The seven investor-liquidity bands occupy seven consecutive rows, starting
            // two rows below the anchor.
            row = parseResult[++rowAddress].Row;
            row += 2;
            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", row)]);
            if (data != null)
            {
                if (decimal.TryParse(data, out decimalResult))
                {
                    investorLiquidities.Add(new LiquidityPeriodThresholdDecimalValue
                    {
                        Period = LiquidityPeriodThreshold.Period1DayOrLess,
                        Value = decimalResult
                    });
                }
            }

            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", ++row)]);
            if (data != null)
            {
                if (decimal.TryParse(data, out decimalResult))
                {
                    investorLiquidities.Add(new LiquidityPeriodThresholdDecimalValue
                    {
                        Period = LiquidityPeriodThreshold.Period2To7Days,
                        Value = decimalResult
                    });
                }
            }

            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", ++row)]);
            if (data != null)
            {
                if (decimal.TryParse(data, out decimalResult))
                {
                    investorLiquidities.Add(new LiquidityPeriodThresholdDecimalValue
                    {
                        Period = LiquidityPeriodThreshold.Period8To30Days,
                        Value = decimalResult
                    });
                }
            }

            // From here the bands split further than in the borrowing tables, into 31 to 90, 91 to
            // 180, 181 to 365 and more than 365 days.
            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", ++row)]);
            if (data != null)
            {
                if (decimal.TryParse(data, out decimalResult))
                {
                    investorLiquidities.Add(new LiquidityPeriodThresholdDecimalValue
                    {
                        Period = LiquidityPeriodThreshold.Period31To90Days,
                        Value = decimalResult
                    });
                }
            }

            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", ++row)]);
            if (data != null)
            {
                if (decimal.TryParse(data, out decimalResult))
                {
                    investorLiquidities.Add(new LiquidityPeriodThresholdDecimalValue
                    {
                        Period = LiquidityPeriodThreshold.Period91To180Days,
                        Value = decimalResult
                    });
                }
            }

            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", ++row)]);
            if (data != null)
            {
                if (decimal.TryParse(data, out decimalResult))
                {
                    investorLiquidities.Add(new LiquidityPeriodThresholdDecimalValue
                    {
                        Period = LiquidityPeriodThreshold.Period181To365Days,
                        Value = decimalResult
                    });
                }
            }
            data = ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[string.Format("E{0}", ++row)]);
            if (data != null)
            {
                if (decimal.TryParse(data, out decimalResult))
                {
                    investorLiquidities.Add(new LiquidityPeriodThresholdDecimalValue
                    {
                        Period = LiquidityPeriodThreshold.PeriodMoreThan365Days,
                        Value = decimalResult
                    });
                }
            }
            // If no band parses, InvestorLiquidity is not assigned, and InvestorsInformation is
            // not created here.
            if (investorLiquidities.Count() != 0)
            {
                fund.InvestorsInformation = fund.InvestorsInformation == null ? new LiquidityFundInvestors() : fund.InvestorsInformation;
                fund.InvestorsInformation.InvestorLiquidity = investorLiquidities.ToArray();
            }
        }

        /// <summary>
        /// Reads columns E, F and G of one row for the three months and converts them through
        /// GetMonthlyValue. Although row is passed by reference, this method never changes it, so
        /// callers must advance it themselves.
        /// </summary>
        public static MonthlyValue<T> ImportQuestion55SubItem<T>(ref int row, ExcelWorksheet worksheet)
        {
            return
                GetMonthlyValue<T>(new[]
                                       {
                                           ExcelDictionaryHelpers.GetCellValue (worksheet.Cells[string.Format("E{0}",row)]),
                                           ExcelDictionaryHelpers.GetCellValue (worksheet.Cells[string.Format("F{0}",row)]),
                                           ExcelDictionaryHelpers.GetCellValue (worksheet.Cells[string.Format("G{0}",row)])
                                       });
        }
        /// <summary>
        /// Same pattern as the liquidity fund entry point: a new fund with FundType set, section 1
        /// imported, then section 4 imported into the same object.
        /// </summary>
        public static PrivateEquityFund ImportFormPFExcelPrivateEquityFund(ExcelPackage package)
        {
            var fund = new PrivateEquityFund
            {
                FundType = FundType.PrivateEquityFund
            };
            ImportFormPFExcelSection1_1b (package, fund);
            ImportFormPFExcelSection4(package, fund);
            return fund;
        }
    }
}
