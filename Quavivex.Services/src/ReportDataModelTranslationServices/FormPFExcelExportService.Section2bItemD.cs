/*
 * Writes the financing part of a hedge fund's section into an Excel worksheet: a heading, monthly
 * borrowing and collateral figures, monthly derivative values, uncleared derivative exposures and
 * collateral, financing liquidity, and a table of large creditors. Every position comes from two
 * shared cursors on the FormPFWorkSheetExcel object. RowNumber moves down one row whenever a new
 * row begins, and QuestionNumber advances once per numbered question. Rows are written through
 * Question43PopulateSubItem, Question46or50PopulateSubItem and a local lambda, so the order of the
 * calls fixes the order of the rows. Where a value is missing, its cells are written with null, so
 * the labels still appear with empty answers.
 */
using System;
using System.Linq;
using Quavivex.ReportDataModels;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public static partial class FormPFExcelExportService
    {
        /// <summary>
        /// Call this with RowNumber on the last row already used, because every block starts by
        /// pre-incrementing it before writing. When the method returns, RowNumber is on the final
        /// creditor row. The method itself increments QuestionNumber five times, once for each
        /// numbered question row below.
        /// </summary>
        private static void PopulateSection2BItemD(FormPFWorkSheetExcel excel)
        {
            #region 42.

            // The heading takes a fresh row and is merged across B:I, the same span used by every
            // full-width question text below; column A holds only question numbers.
            excel.Worksheet.Cells[$"B{++excel.RowNumber}:I{excel.RowNumber}"]
                .MergeCells()
                .SetValue("Item D: Financing information")
                .SetStyleName(_headerStyle);

            // The rest of the method reads HedgeFund members, both financing and derivative
            // fields, through this reference.
            HedgeFund fund = excel.Fund as HedgeFund;
            // isHedgeFund is true only when the financing object is present. Each financing value
            // below is read behind this flag and falls back to null, so a fund with no financing
            // record still gets every label row, with blank values. The derivative fields in the
            // later questions are read from fund directly, not behind this flag.
            bool isHedgeFund = fund.HedgeFundFinancing != null;

            excel.Worksheet.Cells[$"A{++excel.RowNumber}"]
                .SetValue(++excel.QuestionNumber)
                .SetStyleName(_questionNumberStyle);

            excel.Worksheet.Cells[$"B{excel.RowNumber}:I{excel.RowNumber}"]
                .MergeCells()
                .SetValue(
                    "For each month of the reporting period, provide the following information regarding the value of the reporting fund’s borrowings, the types of creditors and the collateral posted to secure its borrowings");

            excel.Worksheet.Cells[$"C{++excel.RowNumber}:D{excel.RowNumber}"]
                .MergeCells()
                .SetValue("1st Month")
                .SetStyleName(_tableHeaderStyle);

            excel.Worksheet.Cells[$"E{excel.RowNumber}:F{excel.RowNumber}"]
                .MergeCells()
                .SetValue("2nd Month")
                .SetStyleName(_tableHeaderStyle);

            excel.Worksheet.Cells[$"G{excel.RowNumber}:I{excel.RowNumber}"]
                .MergeCells()
                .SetValue("3rd Month")
                .SetStyleName(_tableHeaderStyle);

            // Each Question43PopulateSubItem call passes a label plus either the fund's value for
            // that line or null. When financing exists, the conditional yields the property
            // itself, so a property that is null also arrives as null.
            Question43PopulateSubItem(excel, "(a) Dollar amount of unsecured borrowing",
                isHedgeFund
                && fund.HedgeFundFinancing.UnsecuredBorrowingAmount != null
                    ? fund.HedgeFundFinancing.UnsecuredBorrowingAmount
                    : null);

            // Lines (i) to (iv) break the unsecured amount down by creditor type and follow
            // directly after (a).
            Question43PopulateSubItem(excel, "(i) Percentage borrowed from U.S. financial institutions",
                isHedgeFund
                && fund.HedgeFundFinancing.UnsecuredBorrowingUSFinancialInstitutionPercent != null
                    ? fund.HedgeFundFinancing.UnsecuredBorrowingUSFinancialInstitutionPercent
                    : null);
            Question43PopulateSubItem(excel, "(ii) Percentage borrowed from non-U.S. financial institutions",
                isHedgeFund
                && fund.HedgeFundFinancing.UnsecuredBorrowingNonUSFinancialInstitutionPercent != null
                    ? fund.HedgeFundFinancing.UnsecuredBorrowingNonUSFinancialInstitutionPercent
                    : null);
            // Labels this long get wrapped text and a height scale of 2 on what the helper
            // returns, giving the wrapped sentence room; the shorter labels above keep default
            // formatting.
            Question43PopulateSubItem(excel,
                "(iii) Percentage borrowed from U.S. creditors that are not financial institutions",
                isHedgeFund
                && fund.HedgeFundFinancing.UnsecuredBorrowingOtherUSCreditorsPercent != null
                    ? fund.HedgeFundFinancing.UnsecuredBorrowingOtherUSCreditorsPercent
                    : null)
                .WrapCellsText()
                .HeightScale(2);
            // Same wrapping as (iii), for the matching non-U.S. line.
            Question43PopulateSubItem(excel,
                "(iv) Percentage borrowed from non-U.S. creditors that are not financial institutions",
                isHedgeFund
                && fund.HedgeFundFinancing.UnsecuredBorrowingOtherNonUSCreditorsPercent != null
                    ? fund.HedgeFundFinancing.UnsecuredBorrowingOtherNonUSCreditorsPercent
                    : null)
                .WrapCellsText()
                .HeightScale(2);

            // "(b)" is a caption row with no values. It has three groups (prime brokerage, reverse
            // repo, other). Each group has a dollar line, collateral lines (A) to (C), then
            // creditor-type percentage lines (D) to (G).
            excel.Worksheet.Cells[$"B{++excel.RowNumber}:I{excel.RowNumber}"]
                .MergeCells()
                .SetValue("(b) Secured borrowing")
                .SetStyleName(_subQuestionStyle);

            // The prime brokerage group reads only the SecuredBorrowingPrimeBrokerage properties,
            // starting with the dollar amount.
            Question43PopulateSubItem(excel, "(i) Dollar amount via prime brokerage",
                isHedgeFund
                && fund.HedgeFundFinancing.SecuredBorrowingPrimeBrokerageAmount != null
                    ? fund.HedgeFundFinancing.SecuredBorrowingPrimeBrokerageAmount
                    : null);
            Question43PopulateSubItem(excel,
                "(A) value of collateral posted in the form of cash and cash equivalents",
                isHedgeFund
                && fund.HedgeFundFinancing.SecuredBorrowingPrimeBrokerageCashCollateralAmount != null
                    ? fund.HedgeFundFinancing.SecuredBorrowingPrimeBrokerageCashCollateralAmount
                    : null);
            // In each group, (B) and (C) are wrapped because they carry the longest labels in the
            // table.
            Question43PopulateSubItem(excel,
                "(B) value of collateral posted in the form of securities (other than cash and cash equivalent instruments)",
                isHedgeFund
                && fund.HedgeFundFinancing.SecuredBorrowingPrimeBrokerageSecuritiesCollateralAmount != null
                    ? fund.HedgeFundFinancing.SecuredBorrowingPrimeBrokerageSecuritiesCollateralAmount
                    : null)
                .WrapCellsText().HeightScale(2);
            Question43PopulateSubItem(excel,
                "(C) value of other collateral and credit support posted (including face amount of letters of credit and similar third party credit support)",
                isHedgeFund
                && fund.HedgeFundFinancing.SecuredBorrowingPrimeBrokerageOtherCollateralAmount != null
                    ? fund.HedgeFundFinancing.SecuredBorrowingPrimeBrokerageOtherCollateralAmount
                    : null)
                .WrapCellsText().HeightScale(2);
            Question43PopulateSubItem(excel, "(D) percentage borrowed from U.S. financial institutions",
                isHedgeFund
                && fund.HedgeFundFinancing.SecuredBorrowingPrimeBrokerageUSFinancialInstitutionPercent != null
                    ? fund.HedgeFundFinancing.SecuredBorrowingPrimeBrokerageUSFinancialInstitutionPercent
                    : null);
            Question43PopulateSubItem(excel, "(E) percentage borrowed from non-U.S. financial institutions",
                isHedgeFund
                && fund.HedgeFundFinancing.SecuredBorrowingPrimeBrokerageNonUSFinancialInstitutionPercent
                != null
                    ? fund.HedgeFundFinancing.SecuredBorrowingPrimeBrokerageNonUSFinancialInstitutionPercent
                    : null);
            Question43PopulateSubItem(excel,
                "(F) percentage borrowed from U.S. creditors that are not financial institutions",
                isHedgeFund
                && fund.HedgeFundFinancing.SecuredBorrowingPrimeBrokerageOtherUSCreditorsPercent != null
                    ? fund.HedgeFundFinancing.SecuredBorrowingPrimeBrokerageOtherUSCreditorsPercent
                    : null).WrapCellsText().HeightScale(2);
            Question43PopulateSubItem(excel,
                "(G) percentage borrowed from non-U.S. creditors that are not financial institutions",
                isHedgeFund
                && fund.HedgeFundFinancing.SecuredBorrowingPrimeBrokerageOtherNonUSCreditorsPercent != null
                    ? fund.HedgeFundFinancing.SecuredBorrowingPrimeBrokerageOtherNonUSCreditorsPercent
                    : null).WrapCellsText().HeightScale(2);
            // The reverse repo group repeats the prime brokerage layout with the
            // SecuredBorrowingReverseRepo properties. Its (A) to (G) labels have the same text, so
            // only its position after "(ii)" tells the groups apart on the sheet.
            Question43PopulateSubItem(excel, "(ii) Dollar amount via reverse repo",
                isHedgeFund
                && fund.HedgeFundFinancing.SecuredBorrowingReverseRepoAmount != null
                    ? fund.HedgeFundFinancing.SecuredBorrowingReverseRepoAmount
                    : null);
            Question43PopulateSubItem(excel,
                "(A) value of collateral posted in the form of cash and cash equivalents",
                isHedgeFund
                && fund.HedgeFundFinancing.SecuredBorrowingReverseRepoCashCollateralAmount != null
                    ? fund.HedgeFundFinancing.SecuredBorrowingReverseRepoCashCollateralAmount
                    : null);
            // As in the prime brokerage group, (B) and (C) here are wrapped and given height scale
            // 2.
            Question43PopulateSubItem(excel,
                    "(B) value of collateral posted in the form of securities (other than cash and cash equivalent instruments)",
                    isHedgeFund
                    && fund.HedgeFundFinancing.SecuredBorrowingReverseRepoSecuritiesCollateralAmount != null
                        ? fund.HedgeFundFinancing.SecuredBorrowingReverseRepoSecuritiesCollateralAmount
                        : null)
                .WrapCellsText().HeightScale(2);
            Question43PopulateSubItem(excel,
                "(C) value of other collateral and credit support posted (including face amount of letters of credit and similar third party credit support)",
                isHedgeFund
                && fund.HedgeFundFinancing.SecuredBorrowingReverseRepoOtherCollateralAmount != null
                    ? fund.HedgeFundFinancing.SecuredBorrowingReverseRepoOtherCollateralAmount
                    : null)
                .WrapCellsText().HeightScale(2);
            Question43PopulateSubItem(excel, "(D) percentage borrowed from U.S. financial institutions",
                isHedgeFund
                && fund.HedgeFundFinancing.SecuredBorrowingReverseRepoUSFinancialInstitutionPercent != null
                    ? fund.HedgeFundFinancing.SecuredBorrowingReverseRepoUSFinancialInstitutionPercent
                    : null);
            Question43PopulateSubItem(excel, "(E) percentage borrowed from non-U.S. financial institutions",
                isHedgeFund
                && fund.HedgeFundFinancing.SecuredBorrowingReverseRepoNonUSFinancialInstitutionPercent != null
                    ? fund.HedgeFundFinancing.SecuredBorrowingReverseRepoNonUSFinancialInstitutionPercent
                    : null);
            Question43PopulateSubItem(excel,
                    "(F) percentage borrowed from U.S. creditors that are not financial institutions",
                    isHedgeFund
                    && fund.HedgeFundFinancing.SecuredBorrowingReverseRepoOtherUSCreditorsPercent != null
                        ? fund.HedgeFundFinancing.SecuredBorrowingReverseRepoOtherUSCreditorsPercent
                        : null)
                .WrapCellsText().HeightScale(2);
            Question43PopulateSubItem(excel,
                    "(G) percentage borrowed from non-U.S. creditors that are not financial institutions",
                    isHedgeFund
                    && fund.HedgeFundFinancing.SecuredBorrowingReverseRepoOtherNonUSCreditorsPercent != null
                        ? fund.HedgeFundFinancing.SecuredBorrowingReverseRepoOtherNonUSCreditorsPercent
                        : null)
                .WrapCellsText().HeightScale(2);
            // In the other-secured-borrowings group, the (A) cash collateral line is also wrapped,
            // unlike in the two groups above, so its row gets the larger height too.
            Question43PopulateSubItem(excel, "(iii) Dollar amount of other secured borrowings",
                isHedgeFund
                && fund.HedgeFundFinancing.SecuredBorrowingOtherAmount != null
                    ? fund.HedgeFundFinancing.SecuredBorrowingOtherAmount
                    : null);
            Question43PopulateSubItem(excel,
                    "(A) value of collateral posted in the form of cash and cash equivalents",
                    isHedgeFund
                    && fund.HedgeFundFinancing.SecuredBorrowingOtherCashCollateralAmount != null
                        ? fund.HedgeFundFinancing.SecuredBorrowingOtherCashCollateralAmount
                        : null)
                .WrapCellsText().HeightScale(2);
            Question43PopulateSubItem(excel,
                    "(B) value of collateral posted in the form of securities (other than cash and cash equivalent instruments)",
                    isHedgeFund
                    && fund.HedgeFundFinancing.SecuredBorrowingOtherSecuritiesCollateralAmount != null
                        ? fund.HedgeFundFinancing.SecuredBorrowingOtherSecuritiesCollateralAmount
                        : null)
                .WrapCellsText().HeightScale(2);
            Question43PopulateSubItem(excel,
                    "(C) value of other collateral and credit support posted (including face amount of letters of credit and similar third party credit support)",
                    isHedgeFund
                    && fund.HedgeFundFinancing.SecuredBorrowingOtherOtherCollateralAmount != null
                        ? fund.HedgeFundFinancing.SecuredBorrowingOtherOtherCollateralAmount
                        : null)
                .WrapCellsText().HeightScale(2);
            // (D) and (E) are the only lines in this group left without wrapping.
            Question43PopulateSubItem(excel, "(D) percentage borrowed from U.S. financial institutions",
                isHedgeFund
                && fund.HedgeFundFinancing.SecuredBorrowingOtherUSFinancialInstitutionPercent != null
                    ? fund.HedgeFundFinancing.SecuredBorrowingOtherUSFinancialInstitutionPercent
                    : null);
            Question43PopulateSubItem(excel, "(E) percentage borrowed from non-U.S. financial institutions",
                isHedgeFund
                && fund.HedgeFundFinancing.SecuredBorrowingOtherNonUSFinancialInstitutionPercent != null
                    ? fund.HedgeFundFinancing.SecuredBorrowingOtherNonUSFinancialInstitutionPercent
                    : null);
            Question43PopulateSubItem(excel,
                    "(F) percentage borrowed from U.S. creditors that are not financial institutions",
                    isHedgeFund
                    && fund.HedgeFundFinancing.SecuredBorrowingOtherOtherUSCreditorsPercent != null
                        ? fund.HedgeFundFinancing.SecuredBorrowingOtherOtherUSCreditorsPercent
                        : null)
                .WrapCellsText().HeightScale(2);
            // This is the last line of the financing table; the next block begins a new numbered
            // question on the following row.
            Question43PopulateSubItem(excel,
                "(G) percentage borrowed from non-U.S. creditors that are not financial institutions",
                isHedgeFund
                && fund.HedgeFundFinancing.SecuredBorrowingOtherOtherNonUSCreditorsPercent != null
                    ? fund.HedgeFundFinancing.SecuredBorrowingOtherOtherNonUSCreditorsPercent
                    : null).WrapCellsText().HeightScale(2);

            #endregion

            #region 43.

            // Region labels are not printed. The number in column A is whatever QuestionNumber
            // reaches after the increment, so it depends on how many questions earlier sections
            // wrote.
            excel.Worksheet.Cells[$"A{++excel.RowNumber}"]
                .SetValue(++excel.QuestionNumber)
                .SetStyleName(_questionNumberStyle);

            excel.Worksheet.Cells[$"B{excel.RowNumber}:I{excel.RowNumber}"]
                .MergeCells()
                .SetValue(
                    "For each month of the reporting period, provide the aggregate value of all derivatives positions of the reporting fund");

            // The flag tests only the reference. When it is non-null, the three reads below use
            // indexes 0, 1 and 2, one per month, so it must hold a value at each of those
            // positions.
            bool fundPFHedgeFundContainsAggregateValueOfDerivative =
                fund.AggregateValueOfDerivativePositions != null;
            // Unlike the tables, this question lists the months down the sheet: one row per month,
            // with the label in B and the value merged across C:I.
            excel.Worksheet.Cells[$"B{++excel.RowNumber}"]
                .SetValue("1st Month")
                .SetStyleName(_rightAlignmentQuestionStyle);
            // Index 0 is the first month; a missing collection writes null and leaves the merged
            // cell empty.
            excel.Worksheet.Cells[$"C{excel.RowNumber}:I{excel.RowNumber}"]
                .MergeCells()
                .SetValue(fundPFHedgeFundContainsAggregateValueOfDerivative
                    ? fund.AggregateValueOfDerivativePositions[0]
                    : null)
                .HorizontalAlignmentCenter();
            excel.Worksheet.Cells[$"B{++excel.RowNumber}"]
                .SetValue("2nd Month")
                .SetStyleName(_rightAlignmentQuestionStyle);
            // Index 1 fills the second month's row.
            excel.Worksheet.Cells[$"C{excel.RowNumber}:I{excel.RowNumber}"]
                .MergeCells()
                .SetValue(fundPFHedgeFundContainsAggregateValueOfDerivative
                    ? fund.AggregateValueOfDerivativePositions[1]
                    : null)
                .HorizontalAlignmentCenter();
            excel.Worksheet.Cells[$"B{++excel.RowNumber}"]
                .SetValue("3rd Month")
                .SetStyleName(_rightAlignmentQuestionStyle);
            // Index 2 fills the third month, and the block ends with RowNumber on this row.
            excel.Worksheet.Cells[$"C{excel.RowNumber}:I{excel.RowNumber}"]
                .MergeCells()
                .SetValue(fundPFHedgeFundContainsAggregateValueOfDerivative
                    ? fund.AggregateValueOfDerivativePositions[2]
                    : null)
                .HorizontalAlignmentCenter();

            #endregion

            #region 44.

            // The uncleared derivatives question starts on a new numbered row.
            excel.Worksheet.Cells[$"A{++excel.RowNumber}"]
                .SetValue(++excel.QuestionNumber)
                .SetStyleName(_questionNumberStyle);

            excel.Worksheet.Cells[$"B{excel.RowNumber}:I{excel.RowNumber}"]
                .MergeCells()
                .SetValue(
                    "For each month of the reporting period, provide the following information regarding the reporting fund’s derivative positions that were not cleared by a CCP and the collateral posted to secure those positions");

            // This uses the same three-span month header as the borrowing table, and the lambda
            // below writes its values into exactly these spans.
            excel.Worksheet.Cells[$"C{++excel.RowNumber}:D{excel.RowNumber}"]
                .MergeCells()
                .SetValue("1st Month")
                .SetStyleName(_tableHeaderStyle);

            excel.Worksheet.Cells[$"E{excel.RowNumber}:F{excel.RowNumber}"]
                .MergeCells()
                .SetValue("2nd Month")
                .SetStyleName(_tableHeaderStyle);

            excel.Worksheet.Cells[$"G{excel.RowNumber}:I{excel.RowNumber}"]
                .MergeCells()
                .SetValue("3rd Month")
                .SetStyleName(_tableHeaderStyle);
            // This local writer handles one sub-item row. It closes over excel, so each call moves
            // the shared RowNumber forward by one and then fills that row.
            Action<string, MonthlyValue<decimal?>> exportPopulateSubItem44 = (question, monthlyValue) =>
            {
                // The label is right-aligned in B and wrapped with height scale 2, because every
                // label passed in is a full sentence.
                excel.Worksheet.Cells[$"B{++excel.RowNumber}"]
                    .SetValue(question)
                    .SetStyleName(_rightAlignmentQuestionStyle)
                    .WrapCellsText()
                    .HeightScale(2);
                excel.Worksheet.Cells[$"C{excel.RowNumber}:D{excel.RowNumber}"]
                    .MergeCells()
                    .SetValue(monthlyValue != null ? (decimal?)monthlyValue[0] : (decimal?)null)
                    .HorizontalAlignmentCenter();
                // Index 1 goes under the second-month header span E:F.
                excel.Worksheet.Cells[$"E{excel.RowNumber}:F{excel.RowNumber}"]
                    .MergeCells()
                    .SetValue(monthlyValue != null ? (decimal?)monthlyValue[1] : (decimal?)null)
                    .HorizontalAlignmentCenter();
                // Index 2 goes under the third-month header span G:I, which is one column wider
                // than the other two.
                excel.Worksheet.Cells[$"G{excel.RowNumber}:I{excel.RowNumber}"]
                    .MergeCells()
                    .SetValue(monthlyValue != null ? (decimal?)monthlyValue[2] : (decimal?)null)
                    .HorizontalAlignmentCenter();
            };
            // The four calls write rows (a) to (d) in this order. Each passes the fund's monthly
            // value object, which may be null, and each is read from fund directly rather than
            // behind isHedgeFund.
            exportPopulateSubItem44("(a) Aggregate net mark-to-market value of all derivatives positions of the reporting fund that were not cleared by a CCP",
                fund.AggregateNetMarkToMarketValueOfDerivativePositionsNotCCPCleared);
            exportPopulateSubItem44("(b) Net value of collateral posted by or to the reporting fund in respect of these positions in the form of cash and cash equivalents",
                fund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedInCash);
            exportPopulateSubItem44("(c) Net value of collateral posted by or to the reporting fund in respect of these positions in the form of securities",
                fund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedSecurities);
            exportPopulateSubItem44("(d) Net value of other collateral and credit support posted by or to the reporting fund in respect of these positions",
                fund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedOther);

            #endregion

            #region 46.

            // The financing liquidity question starts here; its caption is written without a style
            // name.
            excel.Worksheet.Cells[$"A{++excel.RowNumber}"]
                .SetValue(++excel.QuestionNumber)
                .SetStyleName(_questionNumberStyle);

            excel.Worksheet.Cells[$"B{excel.RowNumber}:I{excel.RowNumber}"]
                .MergeCells()
                .SetValue("Financing liquidity");

            excel.Worksheet.Cells[$"B{++excel.RowNumber}"]
                .SetValue(
                    "(a) Provide the aggregate dollar amount of borrowing by and cash financing available to the reporting fund")
                .WrapCellsText()
                .HeightScale(2);

            // Both branches are cast to decimal? so the conditional can yield null; with no
            // financing data the cell is left empty.
            excel.Worksheet.Cells[$"C{excel.RowNumber}:I{excel.RowNumber}"]
                .MergeCells()
                .SetValue(isHedgeFund
                    ? (decimal?)fund.HedgeFundFinancing.TotalFinancingAmountAvailable
                    : (decimal?)null)
                .HorizontalAlignmentCenter();

            // The caption for (b) takes its own row; the period percentages themselves are written
            // by the next call.
            excel.Worksheet.Cells[$"B{++excel.RowNumber}:I{excel.RowNumber}"]
                .MergeCells()
                .SetValue(
                    "(b) Divide the amount reported in response to Question 46(a) among the periods specified below depending on the longest period for which the creditor is contractually committed to provide such financing")
                .SetStyleName(_subQuestionStyle);
            // Question46or50PopulateSubItem receives the per-period financing breakdown, or null
            // when there is no financing data.
            Question46or50PopulateSubItem(excel, "% of total financing",
                isHedgeFund
                    ? fund.HedgeFundFinancing.TotalFinancingAmountInLiquidityPeriod
                    : null);

            // The creditor question takes the next counter value directly after the liquidity
            // rows.
            excel.Worksheet.Cells[$"A{++excel.RowNumber}"]
                .SetValue(++excel.QuestionNumber)
                .SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[$"B{excel.RowNumber}:I{excel.RowNumber}"]
                .MergeCells()
                .SetValue(
                    "Identify each creditor, if any, to which the reporting fund owed an amount in respect of borrowings equal to or greater than 5% of the reporting fund’s net asset value as of the data reporting date. For each such creditor, provide the amount owed to that creditor.")
                .WrapCellsText()
                .HeightScale(2);
            // The table header has three parts: the creditor chosen from a list in B, a free-text
            // name in C:E for creditors outside the list, and the amount owed in F:I.
            excel.Worksheet.Cells[$"B{++excel.RowNumber}"]
                .SetValue("Name of creditor")
                .SetStyleName(_tableHeaderStyle);
            excel.Worksheet.Cells[$"C{excel.RowNumber}:E{excel.RowNumber}"]
                .MergeCells()
                .SetValue("Other institution mane")
                .SetStyleName(_tableHeaderStyle);
            excel.Worksheet.Cells[$"F{excel.RowNumber}:I{excel.RowNumber}"]
                .MergeCells()
                .SetValue("Dollar amount owed to each creditor")
                .SetStyleName(_tableHeaderStyle);
            // i indexes the creditor array and is advanced at the end of each pass.
            int i = 0;
            // A do-while runs the body at least once. With no financing data, a null array or an
            // empty array, one blank row is still written with its dropdown for the user to fill
            // in. With three creditors, the body runs for i = 0, 1 and 2 and stops when i reaches
            // 3.
            do
            {
                // The same three checks as the loop condition guard this read. On the forced first
                // pass with nothing to read, creditor is null instead of indexing past the array.
                MajorFinancialInstitutionsCreditorsDollarAmount creditor =
                    isHedgeFund
                    && fund.HedgeFundFinancing.MajorFinancialInstitutionsCreditorsDollarAmount != null
                    && fund.HedgeFundFinancing.MajorFinancialInstitutionsCreditorsDollarAmount.Length > i
                        ? fund.HedgeFundFinancing.MajorFinancialInstitutionsCreditorsDollarAmount[i]
                        : null;
                // The free-text name column is filled only when the creditor's institution equals
                // MajorFinancialInstitution.Other; for a listed institution, or for no creditor,
                // that cell stays empty.
                bool otherMajorFinancialInstitution = creditor != null
                                                      && creditor.MajorFinancialInstitution != null
                                                      && creditor.MajorFinancialInstitution.Equals(
                                                          MajorFinancialInstitution.Other);
                // Column B shows the dictionary entry from ExcelDictionaryHelpers.GetResult, using
                // FormPFId and the sheet's DictionaryStyle. It also gets a list validation whose
                // source is the workbook name MajorFinancialInstitution, so the dropdown choices
                // come from whatever that name refers to.
                excel.Worksheet.Cells[$"B{++excel.RowNumber}"]
                    .SetValue(creditor != null
                        ? ExcelDictionaryHelpers.GetResult(creditor.MajorFinancialInstitution,
                            x => x.FormPFId, excel.DictionaryStyle)
                        : null)
                    .HorizontalAlignmentCenter()
                    .DataValidation
                    .AddListDataValidation()
                    .Setup("=MajorFinancialInstitution");
                // Merging and setting the value are two statements on the same range, and together
                // they give one merged C:E cell holding the other-institution name.
                excel.Worksheet.Cells[$"C{excel.RowNumber}:E{excel.RowNumber}"]
                    .MergeCells();
                excel.Worksheet.Cells[$"C{excel.RowNumber}:E{excel.RowNumber}"]
                    .SetValue(otherMajorFinancialInstitution
                        ? creditor.MajorFinancialInstitution.OtherMajorFinancialInstitutionName
                        : null)
                    .HorizontalAlignmentCenter();
                excel.Worksheet.Cells[$"F{excel.RowNumber}:I{excel.RowNumber}"]
                    .MergeCells()
                    .SetValue(creditor != null ? (decimal?)creditor.DollarAmount : (decimal?)null)
                    .HorizontalAlignmentCenter();
                // Advancing i before the condition is checked is what ends the loop once every
                // array entry has its own row.
                i++;
            } while (isHedgeFund && fund.HedgeFundFinancing.MajorFinancialInstitutionsCreditorsDollarAmount != null
                     && fund.HedgeFundFinancing.MajorFinancialInstitutionsCreditorsDollarAmount.Length > i);

            #endregion
        }
    }
}
