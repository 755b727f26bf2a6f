/*
 * Builds a FormPFFiling object model from Excel workbooks read through OfficeOpenXml.
 * FormPFImportService fills the filing from a general workbook first. It then sorts each section
 * workbook into a fund kind by the worksheets it contains and passes it to the matching fund
 * importer. ImportFormPFExcelGeneral creates the filing and runs the Section1(a) reader, then
 * ImportFormPFExcelSection2_2a, on the same instance. The Section1(a) reader walks its sheet with
 * one shared rowNumber cursor: fixed offsets for the early answers, numbered marker rows found by
 * FormPFWorksheetParser to re-anchor later questions, and loops that stop at the next marker or a
 * null cell.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using OfficeOpenXml;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public static partial class FormPFExcelImportService
    {
        /// <summary>
        /// converts properly packaged Excel files into a FormPF filing class
        /// </summary>
        public static FormPFFiling FormPFImportService(ExcelPackage formPFGeneralPackage, IEnumerable<ExcelPackage> formPfSectionPackages)
        {
            // make sure the CultureInfo is set to Invariant so decimals always have '.' as decimal separator.
            CultureManager.SetInvariantAsDefaultCulture();

            // The general package is imported first, so the fund sections are attached to a filing
            // that already holds its general answers; a null section list yields a filing with no
            // funds set here.
            FormPFFiling formPfFilingTest = ImportFormPFExcelGeneral(formPFGeneralPackage);
            List<PrivateFund> funds = new List<PrivateFund>();
            if (formPfSectionPackages != null)
            {
                foreach (var package in formPfSectionPackages)
                {
                    // Workbooks without a Section1(b) sheet are skipped entirely. The tests run in
                    // order, so a workbook with Section3 is read as a liquidity fund even if it
                    // also has the hedge fund sheets. A workbook with Section1(b), Section1(c),
                    // Section2(b) and Section4 goes to the hedge fund importer, because that test
                    // comes before the Section4 test.
                    if (package.Workbook.Worksheets["Section1(b)"] != null)
                    {
                        if (package.Workbook.Worksheets["Section3"] != null) // liquidity fund
                        {
                            funds.Add(ImportFormPFExcelLiquidityFund(package));
                        }
                        else if (package.Workbook.Worksheets["Section1(c)"] != null && package.Workbook.Worksheets["Section2(b)"] != null) // hedge fund
                        {
                            funds.Add(ImportFormPFExcelHedgeFund(package));
                        }
                        else if (package.Workbook.Worksheets["Section4"] != null) // private equity
                        {
                            funds.Add(ImportFormPFExcelPrivateEquityFund(package));
                        }
                        else {
                            // Any workbook with Section1(b) that matches none of the tests above
                            // falls through to the other-fund importer.
                            funds.Add(ImportFormPFExcelOtherFund(package));
                        }
                    }
                }
            }
            // Funds is assigned only when at least one workbook was imported, so no match leaves
            // the property as FormPFFiling initialises it rather than setting an empty array.
            if (funds.Any())
            {
                formPfFilingTest.Funds = funds.ToArray();
            }
            return formPfFilingTest;
        }

        /// <summary>
        /// converts a properly packaged Excel file (General Section) into a FormPfFiling class
        /// </summary>
        public static FormPFFiling ImportFormPFExcelGeneral(ExcelPackage formPFGeneralPackage)
        {
            // make sure the CultureInfo is set to Invariant so decimals always have '.' as decimal separator.
            CultureManager.SetInvariantAsDefaultCulture();

            FormPFFiling result = new FormPFFiling();

            // Both readers write into the same result object, and Section1(a) is read first.
            ImportFormPFExcelSection1_1a(formPFGeneralPackage, result);
            ImportFormPFExcelSection2_2a(formPFGeneralPackage, result);

            return result;
        }

        private static void ImportFormPFExcelSection1_1a(ExcelPackage package, FormPFFiling formPfFiling)
        {
            // The style is passed to every GetKeyByName call below, which turns the text shown in
            // a cell into the key of the named dictionary.
            DictionaryStyleEnum style = ExcelDictionaryHelpers.GetStyle(package);
            int rowNumber = 2;
            string stringKeyOfValue = "";
            string stringValue = "";
            bool boolValue = true;
            // Every cell read in this method comes from this one worksheet.
            var ws = package.Workbook.Worksheets["Section1(a)"];
            bool hasOneDataValue = false;
            // The parser result is indexed by the number written in a marker row, and its Row
            // gives that marker's row. Q1 and Q4 use it to re-anchor the cursor, so their
            // positions do not depend on how many rows the blocks before them used.
            var wsCellDictionary = FormPFWorksheetParser(ws);
            // Number of the next marker. Q2 and Q3 advance it to 2 and 3, and their loops stop
            // when the sheet holds that number.
            int mostRecentOpenWorkDescriptionIdentifier = 1;


            #region Section 1
            // 1a
            string data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"F{rowNumber}"]);
            if (!string.IsNullOrEmpty(data))
            {
                // FirmInfo is created by the first answer that has a value. The 1b, 1c and Q1
                // assignments below write into the same instance.
                formPfFiling.FirmInfo = new FirmInfo();
                stringKeyOfValue = ExcelDictionaryHelpers.GetKeyByName(package, "Boolean", data, style);
                // bool.TryParse sets boolValue to false when the key is not boolean text, so an
                // unmapped answer is stored as false and does not keep the initial true.
                bool.TryParse(stringKeyOfValue, out boolValue);
                // The value stored is the Key of the first BooleanTypes entry equal to boolValue,
                // which is boolValue itself when such an entry exists.
                var tempBoolType = BooleanType.BooleanTypes.Where(x => x.Key == boolValue).ToList();
                formPfFiling.FirmInfo.IsLargeHedgeFundAdvisor = tempBoolType[0].Key;
            }
            // 1b
            data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"F{++rowNumber}"]);
            if (!string.IsNullOrEmpty(data))
            {
                stringKeyOfValue = ExcelDictionaryHelpers.GetKeyByName(package, "Boolean", data, style);
                bool.TryParse(stringKeyOfValue, out boolValue);
                var tempBoolType = BooleanType.BooleanTypes.Where(x => x.Key == boolValue).ToList();
                // 1b and 1c reuse the instance created for 1a, or create one when 1a was blank.
                formPfFiling.FirmInfo = formPfFiling.FirmInfo ?? new FirmInfo();
                formPfFiling.FirmInfo.IsLargeLiquidityFundAdvisor = tempBoolType[0].Key;
            }
            // 1c
            data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"F{++rowNumber}"]);
            if (!string.IsNullOrEmpty(data))
            {
                stringKeyOfValue = ExcelDictionaryHelpers.GetKeyByName(package, "Boolean", data, style);
                bool.TryParse(stringKeyOfValue, out boolValue);
                var tempBoolType = BooleanType.BooleanTypes.Where(x => x.Key == boolValue).ToList();
                formPfFiling.FirmInfo = formPfFiling.FirmInfo ?? new FirmInfo();
                formPfFiling.FirmInfo.IsLargePrivateEquityAdvisor = tempBoolType[0].Key;
            }

            // Section 2
            // 2a
            rowNumber = rowNumber + 3;
            // The cursor starts at 2, so the Section 1 answers sit at F2, F3 and F4, and after
            // this jump of three rows Section 2 is read from F7, F8 and F9.
            data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"F{rowNumber}"]);
            if (!string.IsNullOrEmpty(data))
            {
                stringValue = ExcelDictionaryHelpers.GetKeyByName(package, nameof(FilingType), data, style);
                // FirstOrDefault leaves FilingType null when no entry's FormPFId equals the key.
                formPfFiling.FilingType = FilingType.FormPFFilingTypes.FirstOrDefault(e => e.FormPFId == stringValue);

            }

            // 2b
            data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"F{++rowNumber}"]);
            if (!string.IsNullOrEmpty(data))
            {
                DateTime tempDate;
                // Text that does not parse leaves the end date unset, and any time of day in a
                // parsed value is dropped by taking only its Date.
                if (DateTime.TryParse(data, out tempDate))
                {
                    formPfFiling.ReportingPeriodEndDate = tempDate.Date;
                }
            }

            // 2c
            data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"F{++rowNumber}"]);
            if (!string.IsNullOrEmpty(data))
            {
                stringValue = ExcelDictionaryHelpers.GetKeyByName(package, nameof(ReportingPeriodType), data, style);
                // As with FilingType, a key with no matching FormPFId leaves ReportingPeriodType
                // null.
                formPfFiling.ReportingPeriodType = ReportingPeriodType.FormPFReportingPeriods.FirstOrDefault(e => e.FormPFId == stringValue); ;
            }

            //Section 3

            // Q1
            rowNumber = wsCellDictionary[mostRecentOpenWorkDescriptionIdentifier].Row;
            // Q1 answers are two rows below the row of marker 1, so a marker at row 15 puts them
            // on row 17.
            rowNumber = rowNumber + 2;
            // Q1a
            data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"B{rowNumber}"]);
            if (!string.IsNullOrEmpty(data))
            {
                formPfFiling.FirmInfo = formPfFiling.FirmInfo ?? new FirmInfo();
                formPfFiling.FirmInfo.LegalName = data;
            }
            // Q1b
            uint tempUInt = 0;
            data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"D{rowNumber}"]);
            // SECNumber is set only when the text parses as an unsigned integer; a non-numeric
            // value is dropped without notice.
            if (!string.IsNullOrEmpty(data) && uint.TryParse(data, out tempUInt))
            {
                formPfFiling.FirmInfo = formPfFiling.FirmInfo ?? new FirmInfo();
                formPfFiling.FirmInfo.SECNumber = new SECNumber() { Number = tempUInt };
            }
            // Q1c
            data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"E{rowNumber}"]);
            if (!string.IsNullOrEmpty(data))
            {
                formPfFiling.FirmInfo = formPfFiling.FirmInfo ?? new FirmInfo();
                formPfFiling.FirmInfo.NFAFirmID = data;
            }
            // Q1d
            data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"G{rowNumber}"]);
            if (!string.IsNullOrEmpty(data))
            {
                formPfFiling.FirmInfo = formPfFiling.FirmInfo ?? new FirmInfo();
                formPfFiling.FirmInfo.LargeTraderID = data;
            }
            // Q1e
            data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"I{rowNumber}"]);
            if (!string.IsNullOrEmpty(data))
            {
                formPfFiling.FirmInfo = formPfFiling.FirmInfo ?? new FirmInfo();
                formPfFiling.FirmInfo.LargeTraderIDSuffix = data;
            }

            // The first related person row is three rows below the Q1 row, e.g. row 20 when Q1 is
            // on row 17.
            rowNumber = rowNumber + 3;
            // Q2
            List<RelatedPerson> relatedPersons = new List<RelatedPerson>();
            // Marker 2 ends the related person block.
            mostRecentOpenWorkDescriptionIdentifier++;
            // The first test compares the Q1e value still held in data. After that, each pass
            // compares column A of the row about to be read, so with marker 2 in A23 and the first
            // row at 20, rows 20 to 22 are read and the cursor stops on 23.
            while (data != mostRecentOpenWorkDescriptionIdentifier.ToString())
            {
                hasOneDataValue = false;
                RelatedPerson tempRelatedPerson = new RelatedPerson();
                // Q2a
                data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"B{rowNumber}"]);
                // Unlike the other blocks, these checks test only for null, so any non-null text
                // GetCellValue returns, empty included, counts as data for the row.
                if (data != null)
                {
                    tempRelatedPerson.LegalName = data;
                    hasOneDataValue = true;

                }
                // Q2b
                data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"C{rowNumber}"]);
                // A non-numeric SEC number is dropped and does not by itself mark the row as
                // having data.
                if (data != null && uint.TryParse(data, out tempUInt))
                {
                    tempRelatedPerson.SECNumber = new SECNumber() { Number = tempUInt };
                    hasOneDataValue = true;

                }
                // Q2c
                data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"D{rowNumber}"]);
                if (data != null)
                {
                    tempRelatedPerson.NFAFirmID = data;
                    hasOneDataValue = true;

                }
                // Q2d
                data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"F{rowNumber}"]);
                if (data != null)
                {
                    tempRelatedPerson.LargeTraderID = data;
                    hasOneDataValue = true;

                }
                // Q2e
                data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"H{rowNumber}"]);
                if (data != null)
                {
                    tempRelatedPerson.LargeTraderIDSuffix = data;
                    hasOneDataValue = true;

                }
                // Q2f
                data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"J{rowNumber}"]);
                if (data != null)
                {
                    // A non-numeric CRD value makes TryParse set tempUInt to 0, so CRDNumber
                    // becomes 0 and not the value parsed for an earlier row.
                    uint.TryParse(data, out tempUInt);
                    tempRelatedPerson.CRDNumber = tempUInt;
                    hasOneDataValue = true;

                }
                // Rows with nothing in any read column are skipped, not added as empty persons.
                if (hasOneDataValue)
                {
                    relatedPersons.Add(tempRelatedPerson);
                }
                rowNumber++;
                // The loop condition checks this column A value for the next marker.
                data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"A{rowNumber}"]);
            }
            if (relatedPersons.Any())
            {
                formPfFiling.RelatedPersons = relatedPersons.ToArray();
            }

            // Q3
            // Q3a


            rowNumber = rowNumber + 2;
            // The main signature is two rows below the row where the Q2 loop stopped, which is the
            // marker 2 row. It is stored only if at least one of its fields was filled.
            Signature tempSignature = new Signature();
            hasOneDataValue = false;
            data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"B{rowNumber}"]);
            if (!string.IsNullOrEmpty(data))
            {
                hasOneDataValue = true;
                tempSignature.IndividualName = data;
            }
            // Q3b
            data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"C{rowNumber}"]);
            if (!string.IsNullOrEmpty(data))
            {
                hasOneDataValue = true;
                tempSignature.SignatureField = data;
            }
            // Q3c
            data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"D{rowNumber}"]);
            if (!string.IsNullOrEmpty(data))
            {
                hasOneDataValue = true;
                tempSignature.Title = data;
            }
            // Q3d
            data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"F{rowNumber}"]);
            if (!string.IsNullOrEmpty(data))
            {
                hasOneDataValue = true;
                tempSignature.EmailAddress = data;
            }
            // Q3e
            data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"H{rowNumber}"]);
            if (!string.IsNullOrEmpty(data))
            {
                hasOneDataValue = true;
                tempSignature.TelephoneNumber = data;
            }
            // Q3f
            data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"J{rowNumber}"]);
            if (!string.IsNullOrEmpty(data))
            {
                DateTime tempDate;
                // A date that does not parse neither sets the field nor counts as data.
                if (DateTime.TryParse(data, out tempDate))
                {
                    hasOneDataValue = true;
                    tempSignature.SignatureDate = tempDate;
                }
            }
            if (hasOneDataValue)
            {
                formPfFiling.MainSignature = tempSignature;
            }

            hasOneDataValue = false;
            // The related person signature rows start three rows below the main signature row.
            rowNumber = rowNumber + 3;

            // Q3g-jm
            List<Signature> relatedPersonSignatures = new List<Signature>();
            // The row and column indexer with column 2 reads column B, so the first test against
            // marker 3 looks at column B of the first row, while later tests look at column A.
            data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[rowNumber, 2]);
            mostRecentOpenWorkDescriptionIdentifier++;
            // After each row the cursor advances and data is taken from column A one row further
            // down, so the loop ends when column A two rows below the row just read holds marker
            // 3.
            while (data != mostRecentOpenWorkDescriptionIdentifier.ToString())
            {
                hasOneDataValue = false;
                Signature tempRelatedPersonSignature = new Signature();
                // Q3g
                data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"B{rowNumber}"]);
                if (!string.IsNullOrEmpty(data))
                {
                    tempRelatedPersonSignature.IndividualName = data;
                    hasOneDataValue = true;
                }
                // Q3h
                data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"C{rowNumber}"]);
                if (!string.IsNullOrEmpty(data))
                {
                    tempRelatedPersonSignature.SignatureField = data;
                    hasOneDataValue = true;
                }
                // Q3i
                data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"D{rowNumber}"]);
                if (!string.IsNullOrEmpty(data))
                {
                    tempRelatedPersonSignature.Title = data;
                    hasOneDataValue = true;
                }
                // Q3j
                data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"E{rowNumber}"]);
                if (!string.IsNullOrEmpty(data))
                {
                    tempRelatedPersonSignature.EmailAddress = data;
                    hasOneDataValue = true;
                }
                // Q3k
                data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"F{rowNumber}"]);
                if (!string.IsNullOrEmpty(data))
                {
                    tempRelatedPersonSignature.TelephoneNumber = data;
                    hasOneDataValue = true;
                }
                // Q3l
                data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"G{rowNumber}"]);
                if (!string.IsNullOrEmpty(data))
                {
                    DateTime tempDate;
                    if (DateTime.TryParse(data, out tempDate))
                    {
                        tempRelatedPersonSignature.SignatureDate = tempDate;
                        hasOneDataValue = true;
                    }
                }
                // Q3m
                data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"H{rowNumber}"]);
                if (!string.IsNullOrEmpty(data))
                {
                    // The firm is created by whichever of Q3m, Q3n or Q3o is filled first, and the
                    // later columns add to the same firm.
                    tempRelatedPersonSignature.Firm = new FirmInfo() { LegalName = data };
                    hasOneDataValue = true;
                }
                // Q3n
                data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"I{rowNumber}"]);
                if (!string.IsNullOrEmpty(data))
                {
                    if (tempRelatedPersonSignature.Firm == null)
                    {
                        tempRelatedPersonSignature.Firm = new FirmInfo();
                    }
                    // As in Q2f, a non-numeric CRD value is stored as 0.
                    uint.TryParse(data, out tempUInt);
                    tempRelatedPersonSignature.Firm.CRDNumber = tempUInt;
                    hasOneDataValue = true;
                }
                // Q3o
                data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"J{rowNumber}"]);
                if (!string.IsNullOrEmpty(data))
                {
                    if (tempRelatedPersonSignature.Firm == null)
                    {
                        tempRelatedPersonSignature.Firm = new FirmInfo();
                    }
                    tempRelatedPersonSignature.Firm.NFAFirmID = data;
                    hasOneDataValue = true;
                }
                if (hasOneDataValue)
                {
                    relatedPersonSignatures.Add(tempRelatedPersonSignature);
                }
                rowNumber++;
                data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"A{rowNumber+1}"]);
            }
            if (relatedPersonSignatures.Any())
            {
                formPfFiling.RelatedPersonSignatures = relatedPersonSignatures.ToArray();
            }


            //Q4
            rowNumber = wsCellDictionary[mostRecentOpenWorkDescriptionIdentifier].Row;
            // Q4 re-anchors on marker 3, the counter's value after Q3, and starts two rows below
            // it.
            rowNumber = rowNumber + 2;
            // With marker 3 at row 40, the eight fund types read rows 42 to 49, and the cursor is
            // left at 50.
            var assetsFundList = new List<AssetsFund>();
            // The action captures rowNumber and advances it by one per call. Each call reads
            // column E as regulatory assets and column H as net assets under management.
            Action<FundType> actionWorkDescription = (fundTypeBooleanValue) =>
            {
                // Totals start at 0, so a blank or non-numeric cell yields 0.
                AssetsFund tempAssetsFunds = new AssetsFund
                {
                    FundType = fundTypeBooleanValue,
                    RegulatoryAssetsUnderManagement = 0,
                    NetAssetsUnderManagement = 0
                };
                data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"E{rowNumber}"]);
                ulong tempRegulatory;
                if (!string.IsNullOrEmpty(data))
                {
                    // Regulatory assets parse as ulong and net assets as long, so a negative net
                    // value is kept while a negative regulatory value becomes 0.
                    tempAssetsFunds.RegulatoryAssetsUnderManagement = ulong.TryParse(data, out tempRegulatory) ? tempRegulatory : 0;
                }

                data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"H{rowNumber}"]);
                long tempNet;
                if (!string.IsNullOrEmpty(data))
                {
                    tempAssetsFunds.NetAssetsUnderManagement = long.TryParse(data, out tempNet) ? tempNet : 0;
                }
                // Advancing the captured cursor here is what moves each following call to the next
                // row.
                ++rowNumber;
                assetsFundList.Add(tempAssetsFunds);
            };
            // The call order fixes which row each fund type reads, so it must follow the row order
            // of the Q4 table on the sheet.
            actionWorkDescription(FundType.HedgeFund);
            actionWorkDescription(FundType.LiquidityFund);
            actionWorkDescription(FundType.PrivateEquityFund);
            actionWorkDescription(FundType.RealEstateFund);
            actionWorkDescription(FundType.SecuritizedAssetFund);
            actionWorkDescription(FundType.VentureCapitalFund);
            actionWorkDescription(FundType.OtherPrivateFund);
            actionWorkDescription(FundType.OtherNonPrivateFund);
            // The action adds one entry per call, eight in all, so AssetsFunds is always set here.
            if (assetsFundList.Any())
            {
                formPfFiling.AssetsFunds = assetsFundList.ToArray();
            }
            //Q5

            rowNumber = rowNumber + 2;

            // Comments start two rows below the row after the last fund row, e.g. row 52 in the
            // example above.
            data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"B{rowNumber}"]);
            var questionCommentList = new List<QuestionComment>();
            // The loop runs until GetCellValue returns null for column B. Rows whose column B is
            // empty text are skipped but do not end the loop.
            while (data != null)
            {
                if (!string.IsNullOrEmpty(data))
                {
                    // The question number is kept as written in column B, and the comment comes
                    // from column F, which may be null or empty.
                    var tempQuestionComment = new QuestionComment
                    {
                        QuestionNumber = data,
                        Comment = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"F{rowNumber}"])
                    };
                    questionCommentList.Add(tempQuestionComment);
                }
                rowNumber++;
                data = ExcelDictionaryHelpers.GetCellValue(ws.Cells[$"B{rowNumber}"]);
            }
            // QuestionComments is set only when at least one row had a question number.
            if (questionCommentList.Any())
            {
                formPfFiling.QuestionComments = questionCommentList.ToArray();
            }




            #endregion

        }
    }
}
#pragma warning restore 1591
