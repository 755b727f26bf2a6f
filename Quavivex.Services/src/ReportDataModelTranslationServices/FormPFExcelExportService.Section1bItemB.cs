/*
 * Writes the Item B block of Section 1b (assets, financing and investor concentration) into a Form
 * PF worksheet and reads figures from the fund's Finance and InvestorConcentrations objects. Most
 * rows put a question number in column A, a label merged across B:D and a centred answer merged
 * across E:G. Multi-part questions instead put the question text across B:G, and each part gets
 * its own row with no number. The shared excel.RowNumber and excel.QuestionNumber counters are
 * advanced in place, so later sections continue from where this one stops.
 */
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Linq;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public static partial class FormPFExcelExportService
    {
        /// <summary>
        /// Runs on the caller's worksheet state. It advances RowNumber by 33 and QuestionNumber by
        /// 9, leaving RowNumber on the last written row. For example, entering with RowNumber 40
        /// puts the header on row 41 and the final "(n) Other" row on row 73. Every row starts with
        /// a pre-increment, so the next section must also pre-increment to avoid overwriting row
        /// 73.
        /// </summary>
        private static void PopulateSection1BItemB(FormPFWorkSheetExcel excel)
        {
            // The section header spans A:G on a new row and takes no question number.
            excel.Worksheet.Cells[string.Format("A{0}:G{0}", ++excel.RowNumber)].MergeCells().SetValue("Item B: Assets, financing and investor concentration").SetStyleName(_headerStyle);

            // Callers are expected to supply a Fund that is a PrivateFund. The as-cast gives null
            // for any other type, and every later access to fund.Finance or
            // fund.InvestorConcentrations goes through this variable.
            var fund = excel.Fund as PrivateFund;

            // The A cell must be written first in each numbered row, because only it increments
            // RowNumber. The B:D and E:G calls that follow read the same value and so land on the
            // same row.
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", excel.RowNumber)].MergeCells().SetValue("Gross asset value of reporting fund");
            // When Finance is null the cell gets an empty string. Otherwise the value's ToString()
            // result is written as text, using the current culture's number format, rather than as
            // a numeric cell.
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.Finance != null ? fund.Finance.GrossAssetValue.ToString() : "").HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", excel.RowNumber)].MergeCells().SetValue("Net asset value of reporting fund");
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.Finance != null ? fund.Finance.NetAssetValue.ToString() : "").HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            // SetValue is called before MergeCells here, the reverse of the neighbouring rows. The
            // range and label are the same, so the resulting row matches.
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", excel.RowNumber)].SetValue("Value of reporting fund’s investments in equity of other private funds").MergeCells();
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.Finance != null ? fund.Finance.EquityValueInOtherFunds.ToString() : "").HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", excel.RowNumber)].SetValue("Value of all parallel managed accounts related to the reporting fund").MergeCells();
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.Finance != null ? fund.Finance.ParallelManagedAccountValue.ToString() : "").HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            // The borrowings question text spans B:G on the numbered row. Its five parts (a) to
            // (e) follow on their own rows, with column A left empty and the question counter
            // unchanged.
            excel.Worksheet.Cells[string.Format("B{0}:G{0}", excel.RowNumber)].MergeCells().SetValue("Provide the following information regarding the value of the reporting fund’s borrowings and the types of creditors");
            // Each sub-part row increments RowNumber on the B:D label cell, because no column A
            // cell is written for it.
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(a) Dollar amount of total borrowings");
            // Unlike the ToString() rows above, the borrowing figures are passed as values, with
            // null when Finance is missing. The cell therefore receives whatever type the property
            // holds instead of a pre-formatted string.
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.Finance != null ? fund.Finance.BorrowedTotalAmount : null).HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(b) Percentage borrowed from U.S. financial institutions");
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.Finance != null ? fund.Finance.BorrowedFromUSFinancialInstitutionAmount : null).HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(c) Percentage borrowed from non-U.S. financial institutions");
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.Finance != null ? fund.Finance.BorrowedFromNonUSFinancialInstitutionAmount : null).HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(d) Percentage borrowed from U.S. creditors that are not financial institutions");
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.Finance != null ? fund.Finance.BorrowedFromUSNonFinancialInstitutionAmount : null).HorizontalAlignmentCenter();

            // This label is long, so it is wrapped and its row height is scaled by 2 so the text
            // stays visible in the merged B:D range.
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(e) Percentage borrowed from non-U.S. creditors that are not financial institutions").WrapCellsText().HeightScale(2);
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.Finance != null ? fund.Finance.BorrowedFromNonUSNonFinancialInstitutionAmount : null).HorizontalAlignmentCenter();

            // The derivatives question is numbered, and its part (a) shares the numbered row
            // instead of having a separate question-text row.
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", excel.RowNumber)].MergeCells().SetValue("(a) Does the reporting fund have any outstanding derivatives positions?");
            // The answer is written only when Finance exists and HasDerivativesPositions has a
            // value. The bool is matched against BooleanTypes keys, and the FormPFId of that entry
            // is resolved through excel.DictionaryStyle. The list validation formula "=Boolean"
            // refers to a workbook name, so a range with that name must exist for the dropdown to
            // offer choices. The validation is added even when the cell is left null.
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().HorizontalAlignmentCenter().SetValue(fund.Finance != null && fund.Finance.HasDerivativesPositions.HasValue ? BooleanType.BooleanTypes.FirstOrDefault(x => x.Key == fund.Finance.HasDerivativesPositions.Value).GetResult(x => x.FormPFId, excel.DictionaryStyle) : null).DataValidation.AddListDataValidation().Setup("=Boolean");


            // The label quotes question 13 as fixed text instead of reading excel.QuestionNumber.
            // Adding or removing a numbered question earlier in the export moves the counter but
            // leaves this wording unchanged.
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(b) If you responded “yes” to Question 13(a), provide the aggregate value of all derivatives positions of the reporting fund").WrapCellsText().HeightScale(2);
            // The aggregate value is written only when HasDerivativesPositions is true. A false or
            // unset answer leaves the cell null, even if DerivativesPositionsValue holds a number.
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.Finance != null && fund.Finance.HasDerivativesPositions.HasValue && fund.Finance.HasDerivativesPositions.Value ? fund.Finance.DerivativesPositionsValue : null).HorizontalAlignmentCenter();

            // The fair-value hierarchy question is laid out as a small table: a header row, then
            // one row each for assets and liabilities.
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}:G{0}", excel.RowNumber)].MergeCells().SetValue("Provide a summary of the reporting fund’s assets and liabilities categorized using the hierarchy below.");
            // The table header occupies C, D, E and merged F:G, one column per hierarchy level
            // plus cost-based. Column B is left blank above the row captions, and column A is
            // empty because this row carries no question number.
            excel.Worksheet.Cells[string.Format("C{0}", ++excel.RowNumber)].SetValue("Level 1").SetStyleName(_tableHeaderStyle);
            excel.Worksheet.Cells[string.Format("D{0}", excel.RowNumber)].SetValue("Level 2").SetStyleName(_tableHeaderStyle);
            excel.Worksheet.Cells[string.Format("E{0}", excel.RowNumber)].SetValue("Level 3").SetStyleName(_tableHeaderStyle);
            excel.Worksheet.Cells[string.Format("F{0}:G{0}", excel.RowNumber)].MergeCells().SetValue("Cost-based").SetStyleName(_tableHeaderStyle);

            // The row caption goes in column B alone, and the figures sit in single cells C to E
            // plus merged F:G, matching the header columns above. Each figure is null when Finance
            // is missing.
            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Assets");
            excel.Worksheet.Cells[string.Format("C{0}", excel.RowNumber)].SetValue(fund.Finance != null ? fund.Finance.FairValueLevel1AssetsAmount : null).HorizontalAlignmentCenter();
            excel.Worksheet.Cells[string.Format("D{0}", excel.RowNumber)].SetValue(fund.Finance != null ? fund.Finance.FairValueLevel2AssetsAmount : null).HorizontalAlignmentCenter();
            excel.Worksheet.Cells[string.Format("E{0}", excel.RowNumber)].SetValue(fund.Finance != null ? fund.Finance.FairValueLevel3AssetsAmount : null).HorizontalAlignmentCenter();
            excel.Worksheet.Cells[string.Format("F{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.Finance != null ? fund.Finance.CostBasedAssetsAmount : null).HorizontalAlignmentCenter();

            // The liabilities row mirrors the assets row column by column. Keep the property order
            // aligned with the Level 1, 2, 3 and cost-based headers.
            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].MergeCells().SetValue("Liabilities");
            excel.Worksheet.Cells[string.Format("C{0}", excel.RowNumber)].SetValue(fund.Finance != null ? fund.Finance.FairValueLevel1LiabilitiesAmount : null).HorizontalAlignmentCenter();
            excel.Worksheet.Cells[string.Format("D{0}", excel.RowNumber)].SetValue(fund.Finance != null ? fund.Finance.FairValueLevel2LiabilitiesAmount : null).HorizontalAlignmentCenter();
            excel.Worksheet.Cells[string.Format("E{0}", excel.RowNumber)].SetValue(fund.Finance != null ? fund.Finance.FairValueLevel3LiabilitiesAmount : null).HorizontalAlignmentCenter();
            excel.Worksheet.Cells[string.Format("F{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.Finance != null ? fund.Finance.CostBasedLiabilitiesAmount : null).HorizontalAlignmentCenter();

            // This numbered question has a long label that is wrapped but not height-scaled. Any
            // visible height depends on how the worksheet sizes wrapped rows.
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", excel.RowNumber)].MergeCells().SetValue("Specify the approximate percentage of the reporting fund’s equity that is beneficially owned by the five beneficial owners having the largest equity interests in the reporting fund.").WrapCellsText();
            // Investor concentration figures come from InvestorConcentrations, which is checked
            // for null separately from Finance. One object can be present while the other is
            // missing.
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.InvestorConcentrations != null ? fund.InvestorConcentrations.BeneficiallyOwnedByTop5Percent.ToString() : "").HorizontalAlignmentCenter();


            // The investor-group question text spans B:G. Its fourteen parts (a) to (n) follow on
            // unnumbered rows, each using the ToString()-or-empty-string pattern on
            // InvestorConcentrations.
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}:G{0}", excel.RowNumber)].MergeCells().SetValue("Specify the approximate percentage of the reporting fund’s equity that is beneficially owned by the following groups of investors.");
            // As with the borrowing parts, each group row advances RowNumber on its label cell,
            // and its percentage goes in the merged E:G range on the same row.
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(a) Individuals that are United States persons (including their trusts)");
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.InvestorConcentrations != null ? fund.InvestorConcentrations.BeneficiallyOwnedByUSPersonsPercent.ToString() : "").HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(b) Individuals that are not United States persons (including their trusts)");
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.InvestorConcentrations != null ? fund.InvestorConcentrations.BeneficiallyOwnedByNonUSPersonsPercent.ToString() : "").HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(с) Broker-dealers");
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.InvestorConcentrations != null ? fund.InvestorConcentrations.BeneficiallyOwnedByBrokerDealersPercent.ToString() : "").HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(d) Insurance companies");
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.InvestorConcentrations != null ? fund.InvestorConcentrations.BeneficiallyOwnedByInsuranceCompaniesPercent.ToString() : "").HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(e) Investment companies registered with the SEC");
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.InvestorConcentrations != null ? fund.InvestorConcentrations.BeneficiallyOwnedByInvestmentCompaniesPercent.ToString() : "").HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(f) Private funds");
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.InvestorConcentrations != null ? fund.InvestorConcentrations.BeneficiallyOwnedByPrivateFundsPercent.ToString() : "").HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(g) Non-profits");
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.InvestorConcentrations != null ? fund.InvestorConcentrations.BeneficiallyOwnedByNonProfitsPercent.ToString() : "").HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(h) Pension plans (excluding governmental pension plans)");
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.InvestorConcentrations != null ? fund.InvestorConcentrations.BeneficiallyOwnedByPensionPlansPercent.ToString() : "").HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(i) Banking or thrift institutions (proprietary)");
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.InvestorConcentrations != null ? fund.InvestorConcentrations.BeneficiallyOwnedByBankingInstitutionsPercent.ToString() : "").HorizontalAlignmentCenter();

            // HeightScale(2) is called before WrapCellsText here, the reverse of the order used
            // for the derivatives label. Both are applied to the same merged label range.
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(j) State or municipal government entities (excluding governmental pension plans)").HeightScale(2).WrapCellsText();
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.InvestorConcentrations != null ? fund.InvestorConcentrations.BeneficiallyOwnedByGovernmentEntitiesPercent.ToString() : "").HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(k) State or municipal governmental pension plans");
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.InvestorConcentrations != null ? fund.InvestorConcentrations.BeneficiallyOwnedByGovernmentPensionsPercent.ToString() : "").HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(l) Sovereign wealth funds and foreign official institutions");
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.InvestorConcentrations != null ? fund.InvestorConcentrations.BeneficiallyOwnedByForeignInstitutionsPercent.ToString() : "").HorizontalAlignmentCenter();

            // This is the longest label in the section and is wrapped without a height scale, like
            // the other wrapped labels that lack HeightScale.
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(m) Investors that are not United States persons and about which the foregoing beneficial ownership information is not known and cannot reasonably be obtained because the beneficial interest is held through a chain involving one or more thirdparty intermediaries").WrapCellsText();
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.InvestorConcentrations != null ? fund.InvestorConcentrations.BeneficiallyOwnedByNonUSIntermediariesPercent.ToString() : "").HorizontalAlignmentCenter();

            // The last row of the section. RowNumber is left pointing at it when the method
            // returns, so callers continue from the next pre-incremented row.
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(n) Other").WrapCellsText();
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().SetValue(fund.InvestorConcentrations != null ? fund.InvestorConcentrations.BeneficiallyOwnedByOthersPercent.ToString() : "").HorizontalAlignmentCenter();
        }
    }
}
