/*
 * Writes the financing item of a liquidity fund's section into the Excel worksheet, one row at a
 * time, moving forward the shared RowNumber and QuestionNumber counters on the
 * FormPFWorkSheetExcel object. It writes a yes/no question on whether borrowing reaches 5% of net
 * asset value, then a grid of five term columns. Question58PopulateSubItem fills that grid's rows
 * for unsecured and secured borrowing across four creditor types. A second question reports
 * committed liquidity facilities and their amount. Every block pre-increments RowNumber, so the
 * counter must point at the last row already written when this runs.
 */
using System;
using System.Linq;
using Quavivex.ReportDataModels;
using Quavivex.DataModel.Report;
using Quavivex.DataModel;
using OfficeOpenXml;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public static partial class FormPFExcelExportService
    {
        // __________________________________________________
        // Section 3: Fund-level liquidity information
        //  Item C: Financing information
        private static void PopulateSection3ItemC(FormPFWorkSheetExcel formPFWorkSheetExcel)
        {
            // Fund is expected to be a LiquidityFund. For any other type the as-cast gives null,
            // and the first read of Financing below throws.
            var liquidityFund = (formPFWorkSheetExcel.Fund as LiquidityFund);

            #region Section 3 Item C: Financing information
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}:G{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue("Item C. Financing information")
            .SetStyleName(_headerStyle);
            // QuestionNumber is incremented here and again further down, so this item uses two
            // numbers. The fixed texts cite Questions 58 and 59, which match only when the counter
            // arrives holding 57.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue(++formPFWorkSheetExcel.QuestionNumber)
            .SetStyleName(_questionNumberStyle);
            // RowNumber is not incremented, so the question text shares the row with the number
            // just written in column A.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:D{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue("(a) Is the amount of total borrowing reported in response to Question 12 equal to or greater than 5% of the reporting fund’s net asset value?");
            // The list source is the formula =Boolean, a reference to a workbook name, so the
            // dropdown offers whatever that name resolves to.
            formPFWorkSheetExcel.Worksheet.DataValidations.AddListValidation(string.Format("E{0}:G{0}", formPFWorkSheetExcel.RowNumber)).Setup("=Boolean");
            // With no Financing the answer cell is left blank. Otherwise the BooleanType entry
            // whose Key equals the stored flag is found, and its FormPFId is rendered through
            // GetResult in the sheet's DictionaryStyle.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}:G{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(liquidityFund.Financing != null ? BooleanType.BooleanTypes.FirstOrDefault(x => x.Key == liquidityFund.Financing.BorrowedTotalAmountGreaterThan5PercentNAV).GetResult(x => x.FormPFId, formPFWorkSheetExcel.DictionaryStyle) : "").HorizontalAlignmentCenter();
            // This is false both when Financing is missing and when the flag is false. Every grid
            // row below keys off it.
            var answerForQuestion58a = (liquidityFund.Financing != null && liquidityFund.Financing.BorrowedTotalAmountGreaterThan5PercentNAV);
            // The long instruction text is wrapped across B to G, and the row height is scaled so
            // the text fits.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:G{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue("(b)If you responded “yes” to Question 58(a) above, divide the dollar amount of total borrowing reported in response to Question 12 among the periods specified below depending on the type of borrowing, the type of creditor and the latest date on which the reporting fund may repay the principal amount of the borrowing without defaulting or incurring penalties or additional fees.").WrapCellsText().HeightScale(2);
            // This header row sets the five term buckets in columns C to G. The creditor rows
            // written below sit under them.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("1 day or less").SetStyleName(_columnHeaderStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("D{0}", formPFWorkSheetExcel.RowNumber)].SetValue("2 days to 7 days").SetStyleName(_columnHeaderStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}", formPFWorkSheetExcel.RowNumber)].SetValue("8 days to 30 days").SetStyleName(_columnHeaderStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}", formPFWorkSheetExcel.RowNumber)].SetValue("31 days to 397 days").SetStyleName(_columnHeaderStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("G{0}", formPFWorkSheetExcel.RowNumber)].SetValue("Greater than 397 days").SetStyleName(_columnHeaderStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:G{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue("(i) Unsecured borrowing").SetStyleName(_subQuestionStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("(A) U.S. financial institutions").HorizontalAligmentRight();
            // The borrowing object is passed only when 58(a) is yes; otherwise null goes in. The
            // selector picks which creditor's amounts by term belong on the row just labelled. For
            // example, if Financing exists but BorrowedTotalAmountGreaterThan5PercentNAV is false,
            // null is passed even when UnsecuredBorrowing holds amounts.
            Question58PopulateSubItem(liquidityFund.Financing != null && answerForQuestion58a != false ? liquidityFund.Financing.UnsecuredBorrowing : null, x => x.USFinancialInstitutionAmountByTerm, formPFWorkSheetExcel);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("(B) Non-U.S. financial institutions").HorizontalAligmentRight();
            Question58PopulateSubItem(liquidityFund.Financing != null && answerForQuestion58a != false ? liquidityFund.Financing.UnsecuredBorrowing : null, x => x.NonUSFinancialInstitutionAmountByTerm, formPFWorkSheetExcel);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("(C) Other U.S. creditors").HorizontalAligmentRight();
            Question58PopulateSubItem(liquidityFund.Financing != null && answerForQuestion58a != false ? liquidityFund.Financing.UnsecuredBorrowing : null, x => x.OtherUSCreditorsAmountByTerm, formPFWorkSheetExcel);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("(D) Other non-U.S. creditors").HorizontalAligmentRight();
            Question58PopulateSubItem(liquidityFund.Financing != null && answerForQuestion58a != false ? liquidityFund.Financing.UnsecuredBorrowing : null, x => x.OtherNonUSCreditorsAmountByTerm, formPFWorkSheetExcel);


            // Secured borrowing repeats the same four creditor rows. Only the source object
            // changes, from UnsecuredBorrowing to SecuredBorrowing.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:G{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue("(ii) Secured borrowing").SetStyleName(_subQuestionStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("(A) U.S. financial institutions").HorizontalAligmentRight();
            // The same rule as the unsecured rows applies: SecuredBorrowing is passed only when
            // 58(a) is yes, otherwise null.
            Question58PopulateSubItem(liquidityFund.Financing != null && answerForQuestion58a != false ? liquidityFund.Financing.SecuredBorrowing : null, x => x.USFinancialInstitutionAmountByTerm, formPFWorkSheetExcel);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("(B) Non-U.S. financial institutions").HorizontalAligmentRight();
            Question58PopulateSubItem(liquidityFund.Financing != null && answerForQuestion58a != false ? liquidityFund.Financing.SecuredBorrowing : null, x => x.NonUSFinancialInstitutionAmountByTerm, formPFWorkSheetExcel);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("(C) Other U.S. creditors").HorizontalAligmentRight();
            Question58PopulateSubItem(liquidityFund.Financing != null && answerForQuestion58a != false ? liquidityFund.Financing.SecuredBorrowing : null, x => x.OtherUSCreditorsAmountByTerm, formPFWorkSheetExcel);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("(D) Other non-U.S. creditors").HorizontalAligmentRight();
            Question58PopulateSubItem(liquidityFund.Financing != null && answerForQuestion58a != false ? liquidityFund.Financing.SecuredBorrowing : null, x => x.OtherNonUSCreditorsAmountByTerm, formPFWorkSheetExcel);

            // Question 59 starts on a new row with the next question number.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue(++formPFWorkSheetExcel.QuestionNumber)
            .SetStyleName(_questionNumberStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:D{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue("(a) Does the reporting fund have in place one or more committed liquidity facilities?");
            formPFWorkSheetExcel.Worksheet.DataValidations.AddListValidation(string.Format("E{0}:G{0}", formPFWorkSheetExcel.RowNumber)).Setup("=Boolean");
            // This follows the Boolean lookup pattern of 58(a), applied here to
            // HasCommittedLiquidityFacilities.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}:G{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(liquidityFund.Financing != null ? BooleanType.BooleanTypes.FirstOrDefault(x => x.Key == liquidityFund.Financing.HasCommittedLiquidityFacilities).GetResult(x => x.FormPFId, formPFWorkSheetExcel.DictionaryStyle) : "").HorizontalAlignmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue("(b) If you responded “yes” to Question 59(a), provide the aggregate dollar amount of commitments under the liquidity facilities");
            // The amount is written as text through ToString, and only when the facilities flag is
            // true. For example, with the flag false and CommittedLiquidityFacilitiesAmount
            // 1000000, the cell stays blank.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}:G{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(liquidityFund.Financing != null && liquidityFund.Financing.HasCommittedLiquidityFacilities ? liquidityFund.Financing.CommittedLiquidityFacilitiesAmount.ToString() : "").HorizontalAlignmentCenter();
            #endregion

        }
    }
}
