/*
 * Writes the Form PF Section 4 Item B block (questions 66 to 79) for a private equity fund onto an
 * EPPlus worksheet, one spreadsheet row at a time. The single method reads answers from the fund
 * object and writes labels and values into columns A to I, using style names and chained range
 * helpers shared across the partial class. All placement goes through the worksheet wrapper's
 * RowNumber, which every row step pre-increments. The block therefore starts on the row after the
 * caller's current row and leaves RowNumber on the last row written. Scalar answers go into fixed
 * rows. List answers (bridge-loan creditors, financial industry companies, industry breakdown) go
 * into do-while loops that always emit at least one row or block, and the region and country
 * tables look up one entry per fixed label.
 */
using System;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Quavivex.ReportDataModels;
using Quavivex.ReportDataModels.FormPF;
using OfficeOpenXml;
using System.Linq;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public static partial class FormPFExcelExportService
    {
        /// <summary>
        /// Expects formPFWorkSheetExcel.Fund to be a PrivateEquityFund: the as-cast below yields
        /// null for any other type, and fund is then dereferenced without a check. The wrapper
        /// carries all shared state: Worksheet is the target sheet, RowNumber the current row,
        /// QuestionNumber the running question label, and DictionaryStyle the argument every
        /// GetResult call here receives. On return RowNumber points at the question 79 row, so the
        /// next section can keep pre-incrementing from it.
        /// </summary>
        private static void PopulateSection4ItemB(FormPFWorkSheetExcel formPFWorkSheetExcel)
        {
            // Numbering restarts at 66 for this item. The scalar questions below bump it with ++
            // before writing, so the counter reaches 75 at the bridge-loan question, matching the
            // hard-coded text "Question 75(a)". Questions 76 to 79 are written as literal strings
            // and do not advance it, so it is left at 75 when the method returns.
            formPFWorkSheetExcel.QuestionNumber = 66;

            // Cursor into the three list arrays below. It starts at 0 here for the bridge-loan
            // loop and is reset to 0 before the financial-company and industry loops, which would
            // otherwise begin past their first element.
            var index = 0;
            var fund = formPFWorkSheetExcel.Fund as PrivateEquityFund;

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:I{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(@"Item B. Reporting fund financing and investments").SetStyleName(_headerStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue(formPFWorkSheetExcel.QuestionNumber).SetStyleName(_questionNumberStyle);
            // The verbatim string spans two source lines, so the cell text keeps that line break
            // and the leading space. HeightScale(2) with wrapping gives the row room for both
            // lines.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:E{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(@"(a)  Do you or any of your related persons guarantee, or are you or any of your related persons otherwise obligated to satisfy,
 the obligations of any portfolio company in which the reporting fund invests?").SetStyleName(_questionStyle).HeightScale(2).WrapCellsText();
            // A list validation, configured by Setup under the name "Boolean", is attached to the
            // answer range before the value is written into it.
            formPFWorkSheetExcel.Worksheet.DataValidations.AddListValidation(string.Format("F{0}:I{0}", formPFWorkSheetExcel.RowNumber)).Setup("Boolean");
            // The fund's answer is matched against the keys of BooleanType.BooleanTypes, and the
            // matching entry's FormPFId is written through GetResult, so the cell shows the
            // dictionary value rather than the raw property. FirstOrDefault takes the first entry
            // whose Key equals the property.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:I{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(BooleanType.BooleanTypes.FirstOrDefault(x => x.Key == fund.IsObligatedToPortfolioCompany).GetResult(x => x.FormPFId, formPFWorkSheetExcel.DictionaryStyle)).SetStyleName(_questionStyle).HorizontalAlignmentCenter();
            // Part (b) belongs to question 66: the row advances, but nothing is written in column
            // A and QuestionNumber stays unchanged. Its answer is filled from ObligatedTotalValue
            // whatever the part (a) answer is.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:E{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(@"(b)  If you responded “yes” to Question 66(a) above, report the total dollar value of all such guarantees and other obligations").SetStyleName(_questionStyle).HeightScale(2).WrapCellsText();
            // The amount is passed to SetValue as its ToString text rather than as a number.
            // VerticalAligmentCenter keeps it level with the two-line question beside it.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:I{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(fund.ObligatedTotalValue.ToString()).SetStyleName(_questionStyle).HorizontalAlignmentCenter().VerticalAligmentCenter();

            // From here each scalar question advances both counters together: ++RowNumber for a
            // new row and ++QuestionNumber for its label, so this row is labelled 67. The pattern
            // repeats through question 75.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue(++formPFWorkSheetExcel.QuestionNumber).SetStyleName(_questionNumberStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:E{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(@"What is the weighted average debt-to-equity ratio of the controlled portfolio companies in which the reporting fund invests?").SetStyleName(_questionStyle).HeightScale(2).WrapCellsText();
            // The weighted average is read as already stored on the fund; nothing here derives it
            // from the individual portfolio companies.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:I{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(fund.PortfolioCompanyDebtToEquityRatioAverage.ToString()).SetStyleName(_questionStyle).HorizontalAlignmentCenter().VerticalAligmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue(++formPFWorkSheetExcel.QuestionNumber).SetStyleName(_questionNumberStyle);
            // Single-line question text, so no HeightScale or wrapping is applied and the row
            // keeps its default height.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:E{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(@"What is the highest debt-to-equity ratio of any controlled portfolio company in which the reporting fund invests?").SetStyleName(_questionStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:I{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(fund.PortfolioCompanyDebtToEquityRatioHighest.ToString()).SetStyleName(_questionStyle).HorizontalAlignmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue(++formPFWorkSheetExcel.QuestionNumber).SetStyleName(_questionNumberStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:E{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(@"What is the lowest debt-to-equity ratio of any controlled portfolio company in which the reporting fund invests?").SetStyleName(_questionStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:I{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(fund.PortfolioCompanyDebtToEquityRatioLowest.ToString()).SetStyleName(_questionStyle).HorizontalAlignmentCenter();

            // Labelled 70 by the shared counter; the aggregate value is written as stored, as
            // ToString text.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue(++formPFWorkSheetExcel.QuestionNumber).SetStyleName(_questionNumberStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:E{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(@"What is the aggregate gross asset value of the reporting fund’s controlled portfolio companies?").SetStyleName(_questionStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:I{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(fund.PortfolioCompanyAggregateGrossAssetValue.ToString()).SetStyleName(_questionStyle).HorizontalAlignmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue(++formPFWorkSheetExcel.QuestionNumber).SetStyleName(_questionNumberStyle);
            // The literal continues onto the next source line, so the stored question includes a
            // line break. The answer below goes on the same RowNumber, since no increment happens
            // between the two statements.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:E{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(@"What is the aggregate principal amount of borrowings categorized as current liabilities on the most recent balance sheets of the
 reporting fund’s controlled portfolio companies?").SetStyleName(_questionStyle).HeightScale(2).WrapCellsText();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:I{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(fund.PortfolioCompanyAggregateBorrowingsCurrent.ToString()).SetStyleName(_questionStyle).HorizontalAlignmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue(++formPFWorkSheetExcel.QuestionNumber).SetStyleName(_questionNumberStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:E{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(@"What is the aggregate principal amount of borrowings categorized as long-term liabilities on the most recent balance sheets of the reporting fund’s controlled portfolio companies?").SetStyleName(_questionStyle).HeightScale(2).WrapCellsText();
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:I{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(fund.PortfolioCompanyAggregateBorrowingsLongTerm.ToString()).SetStyleName(_questionStyle).HorizontalAlignmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue(++formPFWorkSheetExcel.QuestionNumber).SetStyleName(_questionNumberStyle);
            // Labelled 73. The percentage is written exactly as stored, with no scaling to or from
            // a fraction.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:E{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(@"What percentage of the aggregate borrowings of the reporting fund’s controlled portfolio companies is payment-in-kind
 (PIK) or zero-coupon debt?").SetStyleName(_questionStyle).HeightScale(2).WrapCellsText();
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:I{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(fund.PortfolioCompanyAggregateBorrowingsPIKPercent.ToString()).SetStyleName(_questionStyle).HorizontalAlignmentCenter();

            // Labelled 74. This yes/no answer reads PortfolioCompanyHadDefaultFlag and goes
            // through the same BooleanTypes lookup as question 66(a).
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue(++formPFWorkSheetExcel.QuestionNumber).SetStyleName(_questionNumberStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:E{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(@"During the reporting period, did the reporting fund or any of its controlled portfolio companies experience an event of default under any of its indentures, loan agreements or other instruments evidencing obligations for borrowed money?").SetStyleName(_questionStyle).HeightScale(2).WrapCellsText();
            formPFWorkSheetExcel.Worksheet.DataValidations.AddListValidation(string.Format("F{0}", formPFWorkSheetExcel.RowNumber)).Setup("Boolean");
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:I{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(BooleanType.BooleanTypes.FirstOrDefault(x => x.Key == fund.PortfolioCompanyHadDefaultFlag).GetResult(x => x.FormPFId, formPFWorkSheetExcel.DictionaryStyle)).SetStyleName(_questionStyle).HorizontalAlignmentCenter();

            // Labelled 75, the value that the hard-coded reference "Question 75(a)" in the next
            // sub-question relies on. Adding or removing a scalar question above would shift this
            // label but not that text.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue(++formPFWorkSheetExcel.QuestionNumber).SetStyleName(_questionNumberStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:E{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(@"(a)  Does any controlled portfolio company of the reporting fund have in place one or more bridge loans or commitments (subject to customary conditions) for a bridge loan?").SetStyleName(_questionStyle).HeightScale(2).WrapCellsText();
            formPFWorkSheetExcel.Worksheet.DataValidations.AddListValidation(string.Format("F{0}", formPFWorkSheetExcel.RowNumber)).Setup("Boolean");
            // PortfolioCompanyHasBridgeLoans is read twice: here for the yes/no answer, and below
            // as the gate on whether any creditor rows are filled.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:I{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(BooleanType.BooleanTypes.FirstOrDefault(x => x.Key == fund.PortfolioCompanyHasBridgeLoans).GetResult(x => x.FormPFId, formPFWorkSheetExcel.DictionaryStyle)).SetStyleName(_questionStyle).HorizontalAlignmentCenter();
            // Sub-question (b) has no answer cell of its own. Its answer is the creditor table,
            // whose header goes on the next row and whose data rows the loop below appends.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:I{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(@"If you responded “yes” to Question 75(a), identify each person that has provided all or part of any bridge loan or commitment to the relevant controlled portfolio company.").SetStyleName(_questionStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:C{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue("Legal name").SetStyleName(_questionNumberStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("D{0}:E{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue("Other name").SetStyleName(_questionNumberStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:G{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue("Outstanding amount of financing, if drawn").SetStyleName(_questionNumberStyle).HeightScale(2).WrapCellsText();
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("H{0}:I{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue("Amount of commitment, if undrawn").SetStyleName(_questionNumberStyle);

            // Creditor rows are filled only when the array is non-null and non-empty and the fund
            // answered yes to the bridge-loan question; with a "no" answer any stored loans are
            // not exported. Length sets the loop count, so each element yields one row, in array
            // order.
            var privateEquityFinancingLoans = fund.FinancingLoans;
            var hasPrivateEquityFinancingLoans = privateEquityFinancingLoans != null && privateEquityFinancingLoans.Any() && fund.PortfolioCompanyHasBridgeLoans;
            var privateEquityFinancingLoansCount = hasPrivateEquityFinancingLoans ? privateEquityFinancingLoans.Length : 0;

            // A do-while runs its body before testing, so at least one row is always written. With
            // 3 loans the loop writes rows for index 0, 1 and 2. With none (count 0) it writes one
            // row of empty strings under the header, still with its validation attached.
            do
            {
                // The list validation named "MajorFinancialInstitution" goes on column B of each
                // new row, the top-left cell of the merged creditor range. The ++ here is the only
                // place the loop advances RowNumber.
                formPFWorkSheetExcel.Worksheet.DataValidations.AddListValidation(string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)).Setup("MajorFinancialInstitution");
                // A null Creditor yields an empty cell. Otherwise the creditor is looked up by ==
                // in MajorFinancialInstitution.AllInstitutionsWithNA and its FormPFId is written.
                // Because hasPrivateEquityFinancingLoans is tested first, the array indexer is not
                // evaluated on the blank row written when there are no loans.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:C{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(hasPrivateEquityFinancingLoans && privateEquityFinancingLoans[index].Creditor != null
                    ? MajorFinancialInstitution.AllInstitutionsWithNA.FirstOrDefault(x => x == privateEquityFinancingLoans[index].Creditor)
                        .GetResult(x => x.FormPFId, formPFWorkSheetExcel.DictionaryStyle)
                    : "").SetStyleName(_questionStyle).HorizontalAlignmentCenter();
                // CreditorOtherName is passed to SetValue as stored, null included; the ternary
                // switches to "" only on the no-data row.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("D{0}:E{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(hasPrivateEquityFinancingLoans ? privateEquityFinancingLoans[index].CreditorOtherName : "").SetStyleName(_questionStyle).HorizontalAlignmentCenter();
                // Drawn and undrawn amounts are both written for every loan as ToString text;
                // neither cell is cleared based on whether the loan was drawn.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:G{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(hasPrivateEquityFinancingLoans ? privateEquityFinancingLoans[index].DrawnAmount.ToString() : "").SetStyleName(_questionStyle).HorizontalAlignmentCenter();
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("H{0}:I{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(hasPrivateEquityFinancingLoans ? privateEquityFinancingLoans[index].UndrawnAmount.ToString() : "").SetStyleName(_questionStyle).HorizontalAlignmentCenter();

                // The exit test compares index with the count computed before the loop. That count
                // is 0 when there is no data, so the single blank pass ends here.
                index++;
            } while (index < privateEquityFinancingLoansCount);

            // From question 76 on, the number is a string literal and QuestionNumber is not
            // touched. Changing the counter above does not renumber these rows, and column A
            // receives text rather than a number.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("76").SetStyleName(_questionNumberStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:E{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(@"(a)  Is any of the reporting fund’s controlled portfolio companies a financial industry portfolio company?").SetStyleName(_questionStyle);
            formPFWorkSheetExcel.Worksheet.DataValidations.AddListValidation(string.Format("F{0}", formPFWorkSheetExcel.RowNumber)).Setup("Boolean");
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:I{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(BooleanType.BooleanTypes.FirstOrDefault(x => x.Key == fund.DoesControlFinancialIndustryPortfolioCompanies).GetResult(x => x.FormPFId, formPFWorkSheetExcel.DictionaryStyle)).SetStyleName(_questionStyle);
            // As with the bridge-loan table, part (b) is only a heading row. Each company is then
            // written by the loop below as a four-row block.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:I{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(@"(b)  If you responded “yes” to Question 76(a), then for each of the reporting fund’s controlled portfolio companies that constitutes a financial industry portfolio company, provide the following information.").SetStyleName(_questionStyle);

            // Ordinal shown in column B for each block. It is incremented at the top of each pass,
            // so it equals index + 1, and it is 1 on the blank block written when there is no
            // company data.
            var identifierForFinancialIndustryCount = 0;
            // The company list is gated by the question 76(a) answer, in the same way the loans
            // are gated by the bridge-loan answer.
            var privateEquityFinancingCompanies = fund.FinancingCompanies;
            var hasPrivateEquityFinancingCompanies = privateEquityFinancingCompanies != null && privateEquityFinancingCompanies.Any() && fund.DoesControlFinancialIndustryPortfolioCompanies;
            var privateEquityFinancingCompaniesCount = hasPrivateEquityFinancingCompanies ? privateEquityFinancingCompanies.Length : 0;
            index = 0;
            // Each pass writes exactly four rows: a heading row, a data row, an address heading
            // row and an address data row. Two companies produce eight rows. With none, the loop
            // still writes one four-row block of labels and empty cells.
            do
            {
                identifierForFinancialIndustryCount++;
                // Format arguments are evaluated left to right, so ++RowNumber runs before
                // RowNumber + 3 is read. With RowNumber at 40, the range is B41:B44, merging
                // column B over all four rows of the block, while RowNumber itself only moves to
                // 41.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:B{1}", ++formPFWorkSheetExcel.RowNumber, formPFWorkSheetExcel.RowNumber + 3)].MergeCells().SetValue(identifierForFinancialIndustryCount).SetStyleName(_questionNumberStyle);

                // First block row: headings for the values on the next row. G:H is merged so the
                // gross asset value heading matches the merged value cell beneath it.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}", formPFWorkSheetExcel.RowNumber)].SetValue("Legal name").SetStyleName(_columnHeaderStyle);
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("D{0}", formPFWorkSheetExcel.RowNumber)].SetValue("NAICS code").SetStyleName(_columnHeaderStyle);
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}", formPFWorkSheetExcel.RowNumber)].SetValue("LEI, if any").SetStyleName(_columnHeaderStyle);
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}", formPFWorkSheetExcel.RowNumber)].SetValue("Debt-toequity ratio of portfolio company").SetStyleName(_questionNumberStyle).WrapCellsText();
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("G{0}:H{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue("Gross asset value of portfolio company").SetStyleName(_questionNumberStyle).WrapCellsText();
                // The verbatim literal spans three source lines, so the heading carries two line
                // breaks. HeightScale(3) sizes the row for them.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("I{0}", formPFWorkSheetExcel.RowNumber)].SetValue(@"% of reporting fund’s gross
 assets invested in this
 portfolio company").SetStyleName(_questionNumberStyle).HeightScale(3).WrapCellsText();

                // Second block row: the company's values under the headings just written, each
                // falling back to "" on the no-data block.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue(hasPrivateEquityFinancingCompanies ? privateEquityFinancingCompanies[index].LegalName : "").SetStyleName(_questionStyle);
                // The NAICS validation is attached to column D of the data row before the code is
                // written into it, one validation per block.
                formPFWorkSheetExcel.Worksheet.DataValidations.AddListValidation(string.Format("D{0}", formPFWorkSheetExcel.RowNumber)).Setup("NAICItemsWithNA");

                // A null NAICIndustry gives an empty cell. Otherwise the entry is found by == in
                // NAICItemsWithNA, and its Code, not a FormPFId, is written.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("D{0}", formPFWorkSheetExcel.RowNumber)].SetValue(hasPrivateEquityFinancingCompanies && privateEquityFinancingCompanies[index].NAICIndustry != null
                    ? NAICIndustryClassification.NAICItemsWithNA.FirstOrDefault(x => x == privateEquityFinancingCompanies[index].NAICIndustry)
                        .GetResult(x => x.Code, formPFWorkSheetExcel.DictionaryStyle)
                    : "").SetStyleName(_questionStyle);
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}", formPFWorkSheetExcel.RowNumber)].SetValue(hasPrivateEquityFinancingCompanies ? privateEquityFinancingCompanies[index].LEI : "").SetStyleName(_questionStyle);
                // Ratio, gross asset value and percent invested are written as ToString text, like
                // the scalar answers above.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}", formPFWorkSheetExcel.RowNumber)].SetValue(hasPrivateEquityFinancingCompanies ? privateEquityFinancingCompanies[index].PortfolioCompanyDebtToEquityRatio.ToString() : "").SetStyleName(_questionStyle);
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("G{0}:H{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(hasPrivateEquityFinancingCompanies ? privateEquityFinancingCompanies[index].PortfolioCompanyGrossAssetValue.ToString() : "").SetStyleName(_questionStyle);
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("I{0}", formPFWorkSheetExcel.RowNumber)].SetValue(hasPrivateEquityFinancingCompanies ? privateEquityFinancingCompanies[index].PortfolioCompanyGrossAssetValueInvestedPercent.ToString() : "").SetStyleName(_questionStyle);

                // Third block row: address and ownership headings, all in _questionNumberStyle,
                // placed over the same columns the fourth row fills.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("Country").SetStyleName(_questionNumberStyle);
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("D{0}", formPFWorkSheetExcel.RowNumber)].SetValue("State").SetStyleName(_questionNumberStyle);
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}", formPFWorkSheetExcel.RowNumber)].SetValue("City").SetStyleName(_questionNumberStyle);
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue("StreetAdress1").SetStyleName(_questionNumberStyle);
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("G{0}:H{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue("StreetAdress2").SetStyleName(_questionNumberStyle);
                // Two-line heading from the verbatim literal, so HeightScale(2) is applied to this
                // row.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("I{0}", formPFWorkSheetExcel.RowNumber)].SetValue(@"% of portfolio company beneficially owned by
 the reporting fund").SetStyleName(_questionNumberStyle).HeightScale(2).WrapCellsText();

                // Fourth block row. RowNumber advances here and is not moved again until the next
                // pass, so the next block begins directly below this one.
                formPFWorkSheetExcel.Worksheet.DataValidations.AddListValidation(string.Format("C{0}", ++formPFWorkSheetExcel.RowNumber)).Setup("Countries");
                // The country is exported only when both the Country object and its ISO2Code are
                // non-null. The match is by == against Country.FormPFAllCountries, and the written
                // value is the ISO2Code field, through GetResult.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}", formPFWorkSheetExcel.RowNumber)].SetValue(hasPrivateEquityFinancingCompanies && privateEquityFinancingCompanies[index].Country != null && privateEquityFinancingCompanies[index].Country.ISO2Code != null
                    ? Country.FormPFAllCountries.FirstOrDefault(x => x == privateEquityFinancingCompanies[index].Country)
                        .GetResult(x => x.ISO2Code, formPFWorkSheetExcel.DictionaryStyle)
                    : "").SetStyleName(_questionStyle);

                // State gets its own list validation named "States" and is looked up by == in
                // USState.States, writing its Code; a null State leaves the cell empty. Nothing
                // here ties it to the country in column C.
                formPFWorkSheetExcel.Worksheet.DataValidations.AddListValidation(string.Format("D{0}", formPFWorkSheetExcel.RowNumber)).Setup("States");
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("D{0}", formPFWorkSheetExcel.RowNumber)].SetValue(hasPrivateEquityFinancingCompanies && privateEquityFinancingCompanies[index].State != null
                    ? USState.States.FirstOrDefault(x => x == privateEquityFinancingCompanies[index].State)
                        .GetResult(x => x.Code, formPFWorkSheetExcel.DictionaryStyle)
                    : "").SetStyleName(_questionStyle);

                // City and street lines are passed to SetValue as stored, so null values go
                // straight through.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}", formPFWorkSheetExcel.RowNumber)].SetValue(hasPrivateEquityFinancingCompanies ? privateEquityFinancingCompanies[index].City : "").SetStyleName(_questionStyle);
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}", formPFWorkSheetExcel.RowNumber)].SetValue(hasPrivateEquityFinancingCompanies ? privateEquityFinancingCompanies[index].Street1Address : "").SetStyleName(_questionStyle);
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("G{0}:H{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(hasPrivateEquityFinancingCompanies ? privateEquityFinancingCompanies[index].Street2Address : "").SetStyleName(_questionStyle);
                // The beneficial ownership percentage is written as ToString text in column I,
                // under the two-line heading of the previous row.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("I{0}", formPFWorkSheetExcel.RowNumber)].SetValue(hasPrivateEquityFinancingCompanies ? privateEquityFinancingCompanies[index].PortfolioCompanyBeneficiallyOwned.ToString() : "").SetStyleName(_questionStyle);

                index++;
            } while (index < privateEquityFinancingCompaniesCount);

            // Question 77 takes the full width, with its answer as a two-column table below.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("77").SetStyleName(_questionNumberStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:I{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(@"Provide a breakdown of the reporting fund’s investments in portfolio companies by industry, based on the NAICS codes of the companies.").SetStyleName(_questionStyle);

            // Table header: NAICS code across B:E and percentage across F:I, matching the merged
            // ranges each loop row fills.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:E{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(@"NAICS code").SetStyleName(_questionNumberStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:I{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(@"% of reporting fund’s total portfolio company investments").SetStyleName(_questionNumberStyle);

            // Unlike the loans and companies, industry rows depend only on the array being
            // non-null and non-empty; no yes/no answer is checked.
            var privateEquityInvestmentIndustries = fund.InvestmentIndustries;
            var hasPrivateEquityInvestmentIndustries = privateEquityInvestmentIndustries != null && privateEquityInvestmentIndustries.Any();
            var privateEquityInvestmentIndustriesCount = hasPrivateEquityInvestmentIndustries ? privateEquityInvestmentIndustries.Length : 0;
            index = 0;
            // One row per industry entry, in array order. As with the other do-while loops, an
            // empty or null array still yields one row with a validation and empty cells.
            do
            {
                formPFWorkSheetExcel.Worksheet.DataValidations.AddListValidation(string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)).Setup("NAICItemsWithNA");
                // A null NAICIndustryClassification leaves the cell blank. Otherwise the matching
                // NAICItemsWithNA entry's Code is written, the same lookup used for the company
                // NAICS column.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:E{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(hasPrivateEquityInvestmentIndustries && privateEquityInvestmentIndustries[index].NAICIndustryClassification != null
                    ? NAICIndustryClassification.NAICItemsWithNA.FirstOrDefault(x => x == privateEquityInvestmentIndustries[index].NAICIndustryClassification)
                        .GetResult(x => x.Code, formPFWorkSheetExcel.DictionaryStyle)
                    : "").SetStyleName(_questionStyle);
                // Each entry's Value is written as ToString text under the percentage heading.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:I{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(hasPrivateEquityInvestmentIndustries ? privateEquityInvestmentIndustries[index].Value.ToString() : "").SetStyleName(_questionStyle).HorizontalAlignmentCenter();

                index++;
            } while (index < privateEquityInvestmentIndustriesCount);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("78").SetStyleName(_questionNumberStyle);
            // Question 78 has no single answer cell. Parts (a) and (b) are fixed-label tables
            // below, with one row per region or country.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:I{0}", formPFWorkSheetExcel.RowNumber)].SetValue(@"(a).  Provide a geographical breakdown of the gross value of the reporting fund’s investments in portfolio companies").MergeCells().SetStyleName(_questionNumberStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue(@"Region").SetStyleName(_questionNumberStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}:I{0}", formPFWorkSheetExcel.RowNumber)].SetValue(@"% of NAV").MergeCells().SetStyleName(_questionNumberStyle);

            // The eight region rows share one pattern: write the label, find the first
            // InvestmentRegions entry whose Region equals the fixed Region value, and write its
            // Value or an empty string. If several entries carry the same region, only the first
            // is shown, and entries matching no label are not exported.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("(i) Africa").SetStyleName(_questionStyle);
            // A null InvestmentRegions collection is treated like a missing entry, so every region
            // row then shows an empty cell. investmentRegion is reused for each following region.
            var investmentRegion = fund.InvestmentRegions != null ? fund.InvestmentRegions.FirstOrDefault(x => x.Region.Equals(Region.Africa)) : null;
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}:I{0}", formPFWorkSheetExcel.RowNumber)].SetValue(investmentRegion != null ? investmentRegion.Value.ToString() : "").MergeCells().SetStyleName(_questionStyle).HorizontalAlignmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("(ii) Asia and Pacific (other than the Middle East)").SetStyleName(_questionStyle);
            investmentRegion = fund.InvestmentRegions != null ? fund.InvestmentRegions.FirstOrDefault(x => x.Region.Equals(Region.AsiaAndPacificNotMiddleEast)) : null;
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}:I{0}", formPFWorkSheetExcel.RowNumber)].SetValue(investmentRegion != null ? investmentRegion.Value.ToString() : "").MergeCells().SetStyleName(_questionStyle).HorizontalAlignmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("(iii)  Europe (EEA)").SetStyleName(_questionStyle);
            investmentRegion = fund.InvestmentRegions != null ? fund.InvestmentRegions.FirstOrDefault(x => x.Region.Equals(Region.EuropeEEA)) : null;
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}:I{0}", formPFWorkSheetExcel.RowNumber)].SetValue(investmentRegion != null ? investmentRegion.Value.ToString() : "").MergeCells().SetStyleName(_questionStyle).HorizontalAlignmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("(iv)  Europe (other than EEA)").SetStyleName(_questionStyle);
            investmentRegion = fund.InvestmentRegions != null ? fund.InvestmentRegions.FirstOrDefault(x => x.Region.Equals(Region.EuropeNotEEA)) : null;
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}:I{0}", formPFWorkSheetExcel.RowNumber)].SetValue(investmentRegion != null ? investmentRegion.Value.ToString() : "").MergeCells().SetStyleName(_questionStyle).HorizontalAlignmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("(v)  Middle East").SetStyleName(_questionStyle);
            investmentRegion = fund.InvestmentRegions != null ? fund.InvestmentRegions.FirstOrDefault(x => x.Region.Equals(Region.MiddleEast)) : null;
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}:I{0}", formPFWorkSheetExcel.RowNumber)].SetValue(investmentRegion != null ? investmentRegion.Value.ToString() : "").MergeCells().SetStyleName(_questionStyle).HorizontalAlignmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("(vi)  North America").SetStyleName(_questionStyle);
            investmentRegion = fund.InvestmentRegions != null ? fund.InvestmentRegions.FirstOrDefault(x => x.Region.Equals(Region.NorthAmerica)) : null;
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}:I{0}", formPFWorkSheetExcel.RowNumber)].SetValue(investmentRegion != null ? investmentRegion.Value.ToString() : "").MergeCells().SetStyleName(_questionStyle).HorizontalAlignmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("(vii)  South America").SetStyleName(_questionStyle);
            investmentRegion = fund.InvestmentRegions != null ? fund.InvestmentRegions.FirstOrDefault(x => x.Region.Equals(Region.SouthAmerica)) : null;
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}:I{0}", formPFWorkSheetExcel.RowNumber)].SetValue(investmentRegion != null ? investmentRegion.Value.ToString() : "").MergeCells().SetStyleName(_questionStyle).HorizontalAlignmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("(viii) Supranational").SetStyleName(_questionStyle);
            investmentRegion = fund.InvestmentRegions != null ? fund.InvestmentRegions.FirstOrDefault(x => x.Region.Equals(Region.Supranational)) : null;
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}:I{0}", formPFWorkSheetExcel.RowNumber)].SetValue(investmentRegion != null ? investmentRegion.Value.ToString() : "").MergeCells().SetStyleName(_questionStyle).HorizontalAlignmentCenter();

            // Part (b) switches to InvestmentCountries, with six fixed country rows that use the
            // same first-match lookup and empty-string fallback as the regions.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:I{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(@"(b). Provide the value of investments in the following countries held by the hedge funds that you advise (by percentage of the total net asset value of these hedge funds).").SetStyleName(_subQuestionStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue(@"Country").SetStyleName(_questionNumberStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}:I{0}", formPFWorkSheetExcel.RowNumber)].SetValue(@"% of NAV").MergeCells().SetStyleName(_questionNumberStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("(i)  Brazil").SetStyleName(_questionStyle);
            // Equals is called on each entry's Country against the fixed Country.Brazil value.
            // investmentCountry is then reused for the remaining five rows.
            var investmentCountry = fund.InvestmentCountries != null ? fund.InvestmentCountries.FirstOrDefault(x => x.Country.Equals(Country.Brazil)) : null;
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}:I{0}", formPFWorkSheetExcel.RowNumber)].SetValue(investmentCountry != null ? investmentCountry.Value.ToString() : "").MergeCells().SetStyleName(_questionStyle).HorizontalAlignmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("(ii)  China (including Hong Kong)").SetStyleName(_questionStyle);
            investmentCountry = fund.InvestmentCountries != null ? fund.InvestmentCountries.FirstOrDefault(x => x.Country.Equals(Country.ChinaAndHongKong)) : null;
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}:I{0}", formPFWorkSheetExcel.RowNumber)].SetValue(investmentCountry != null ? investmentCountry.Value.ToString() : "").MergeCells().SetStyleName(_questionStyle).HorizontalAlignmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("(iii)  India").SetStyleName(_questionStyle);
            investmentCountry = fund.InvestmentCountries != null ? fund.InvestmentCountries.FirstOrDefault(x => x.Country.Equals(Country.India)) : null;
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}:I{0}", formPFWorkSheetExcel.RowNumber)].SetValue(investmentCountry != null ? investmentCountry.Value.ToString() : "").MergeCells().SetStyleName(_questionStyle).HorizontalAlignmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("(iv)  Japan").SetStyleName(_questionStyle);
            investmentCountry = fund.InvestmentCountries != null ? fund.InvestmentCountries.FirstOrDefault(x => x.Country.Equals(Country.Japan)) : null;
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}:I{0}", formPFWorkSheetExcel.RowNumber)].SetValue(investmentCountry != null ? investmentCountry.Value.ToString() : "").MergeCells().SetStyleName(_questionStyle).HorizontalAlignmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("(v)  Russia").SetStyleName(_questionStyle);
            investmentCountry = fund.InvestmentCountries != null ? fund.InvestmentCountries.FirstOrDefault(x => x.Country.Equals(Country.RussianFederation)) : null;
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}:I{0}", formPFWorkSheetExcel.RowNumber)].SetValue(investmentCountry != null ? investmentCountry.Value.ToString() : "").MergeCells().SetStyleName(_questionStyle).HorizontalAlignmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("(vi)  United States").SetStyleName(_questionStyle);
            investmentCountry = fund.InvestmentCountries != null ? fund.InvestmentCountries.FirstOrDefault(x => x.Country.Equals(Country.UnitedStates)) : null;
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}:I{0}", formPFWorkSheetExcel.RowNumber)].SetValue(investmentCountry != null ? investmentCountry.Value.ToString() : "").MergeCells().SetStyleName(_questionStyle).HorizontalAlignmentCenter();

            // Question 79 closes the section; RowNumber is left on this row for whatever the
            // caller writes next.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue("79").SetStyleName(_questionNumberStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:E{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(@"If you or any of your related persons (other than the reporting fund) invest in any companies that are portfolio companies
 of the reporting fund, provide the aggregate dollar amount of these investments.").SetStyleName(_questionStyle).HeightScale(2).WrapCellsText();
            // A null amount gives an empty cell; any other value is written as its ToString text,
            // centred both ways beside the two-line question.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:I{0}", formPFWorkSheetExcel.RowNumber)].MergeCells().SetValue(fund.PortfolioCompanyInvestedAmount != null ? fund.PortfolioCompanyInvestedAmount.ToString() : "").SetStyleName(_questionStyle).HorizontalAlignmentCenter().VerticalAligmentCenter();
        }
    }
}
