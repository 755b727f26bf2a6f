/*
 * Writes two parts of a Form PF Excel workbook with EPPlus: the hedge-fund investor information
 * questions, and the liquidity-fund workbook with its Section 3 Item A questions. Every method
 * appends rows through one shared FormPFWorkSheetExcel context. RowNumber and QuestionNumber are
 * pre-incremented before each row or question is written, so each counter always holds the last
 * value used, and the order of the calls fixes both the layout and the numbering. Answer cells are
 * filled through ExcelDictionaryHelpers.GetResult using the context's DictionaryStyle. Drop-down
 * lists point at the list sources "=Boolean" or "=YesNoNAQuestion".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.ReportDataModels;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using OfficeOpenXml.DataValidation.Contracts;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public static partial class FormPFExcelExportService
    {
        private static void PopulateSection2BItemE(FormPFWorkSheetExcel excel)
        {
            // Pre-incrementing moves to a fresh row. Lines that reuse excel.RowNumber without ++
            // write to that same row, so a removed or added ++ shifts every following row.
            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)]
                .MergeCells()
                .SetValue("Item E: Investor information")
                .SetStyleName(_headerStyle);

            var fund = excel.Fund as HedgeFund;

            // The question number is pre-incremented here, unlike Section 3 Item A's first
            // question. The number shown is therefore one more than the value the context held on
            // entry.
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)]
                .SetValue(++excel.QuestionNumber)
                .SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}:I{0}", excel.RowNumber)]
                .MergeCells()
                .SetValue("Investor information");

            // flag guards every read of the profile below. When the profile is null, answer cells
            // receive null and stay blank instead of throwing.
            var flag = fund.InvestorRedemptionsAndLiquidityProfile != null;

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)]
                .SetValue(
                    "(a) As of the data reporting date, what percentage of the reporting fund’s net asset value, if any, is subject to a “side-pocket” arrangement?")
                .WrapCellsText()
                .HeightScale(2);
            excel.Worksheet.Cells[string.Format("C{0}:I{0}", excel.RowNumber)]
                .MergeCells()
                .SetValue(flag
                    ? fund.InvestorRedemptionsAndLiquidityProfile.SidePocketArrangementRatio
                    : (decimal?)null)
                .HorizontalAlignmentCenter();
            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)]
                .SetValue(
                    "(b) Have additional assets been placed in a side-pocket since the end of the prior");

            // Maps the nullable flag to three answers: true gives Yes, false gives No, and no
            // value gives NA. A missing profile gives null. The null branch is typed
            // YesNoQuestion, which the YesNoNAQuestion values convert to. Example: profile present
            // but the flag unset gives NA, so the cell shows NA's lookup rather than being blank.
            var source = fund.InvestorRedemptionsAndLiquidityProfile != null
                ? fund.InvestorRedemptionsAndLiquidityProfile
                    .HaveAdditionalAssetsBeenPlacesInASidePocketThisPeriod.HasValue
                    ? fund.InvestorRedemptionsAndLiquidityProfile
                        .HaveAdditionalAssetsBeenPlacesInASidePocketThisPeriod.Value
                        ? YesNoNAQuestion.Yes
                        : YesNoNAQuestion.No
                    : YesNoNAQuestion.NA
                : (YesNoQuestion) null;

            excel.Worksheet.Cells[string.Format("C{0}:I{0}", excel.RowNumber)]
                .MergeCells()
                .SetValue(flag && source != null
                    ? ExcelDictionaryHelpers.GetResult(source, x => x.Id, excel.DictionaryStyle)
                    : null)
                .HorizontalAlignmentCenter()
                .DataValidation.AddListDataValidation()
                .Setup("=YesNoNAQuestion");

            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)]
                .SetValue(++excel.QuestionNumber)
                .SetStyleName(_questionNumberStyle);

            excel.Worksheet.Cells[string.Format("B{0}:I{0}", excel.RowNumber)]
                .MergeCells()
                .SetValue("Provide the following information regarding the reporting fund’s restrictions on investor withdrawals and redemptions");

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)]
                .SetValue("(a) Does the reporting fund provide investors with withdrawal/redemption rights in the ordinary course?")
                .WrapCellsText()
                .HeightScale(2);
            // The nullable answer is matched against BooleanTypes by Key. If it has no value, or
            // the profile is missing, the cell is null. No drop-down is attached here.
            excel.Worksheet.Cells[string.Format("C{0}:I{0}", excel.RowNumber)]
                .MergeCells()
                .SetValue(flag && fund.InvestorRedemptionsAndLiquidityProfile
                    .FundProvidesWithdrawalRights.HasValue
                    ? ExcelDictionaryHelpers.GetResult(
                        BooleanType.BooleanTypes.FirstOrDefault(x =>
                            x.Key == fund.InvestorRedemptionsAndLiquidityProfile.FundProvidesWithdrawalRights.Value),
                        x => x.FormPFId, excel.DictionaryStyle)
                    : null)
                .HorizontalAlignmentCenter();

            Func<string, byte?, ExcelRange> func = (question, ratio) =>
            {
                excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)]
                    .SetValue(question);

                excel.Worksheet.Cells[string.Format("C{0}:I{0}", excel.RowNumber)]
                    .MergeCells()
                    .SetValue(ratio)
                    .HorizontalAlignmentCenter();

                return excel.Worksheet.Cells[string.Format("B{0}:I{0}", excel.RowNumber)];
            };

            // Subheading row with no question number, so (b) to (e) read as parts of the question
            // numbered just above.
            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)]
                .MergeCells()
                .SetValue("As of the data reporting date, what percentage of the reporting fund’s net asset value, if any:")
                .SetStyleName(_subQuestionStyle);

            // flag2 is true only when the profile exists and FundProvidesWithdrawalRights is true.
            // A null right counts as false. Example: rights false with a stored ratio of 30 leaves
            // every cell from (b) to (e) blank.
            var flag2 = fund.InvestorRedemptionsAndLiquidityProfile != null &&
                        (fund.InvestorRedemptionsAndLiquidityProfile.FundProvidesWithdrawalRights ?? false);
            // Only (b) and (c) get wrapping and the doubled height scale, because of their longer
            // text. (d) and (e) use the returned range without styling.
            func("(b) May be subjected to a suspension of investor withdrawals/redemptions by an adviser or fund governing body",
                    flag2
                        ? fund.InvestorRedemptionsAndLiquidityProfile
                            .WithdrawalSuspensionMaybeSubjectedNAVRatio
                        : (byte?) null).WrapCellsText().HeightScale(2);

            func("(c) May be subjected to material restrictions on investor withdrawals/ redemptions (e.g., “gates”) by an adviser or fund governing body",
                    flag2
                        ? fund.InvestorRedemptionsAndLiquidityProfile
                            .WithdrawalMaterialRestrictionMaybeSubjectedNAVRatio
                        : (byte?) null).WrapCellsText().HeightScale(2);

            func("(d) Is subject to a suspension of investor withdrawals/redemptions",
                    flag2
                        ? fund.InvestorRedemptionsAndLiquidityProfile
                            .WithdrawalSuspensionIsSubjectedNAVRatio
                        : (byte?) null);

            func("(e) Is subject to a material restriction on investor withdrawals/redemptions",
                    flag2
                         ? fund.InvestorRedemptionsAndLiquidityProfile
                             .WithdrawalMaterialRestrictionIsSubjectedNAVRatio
                         : (byte?) null);

            // Third numbered question of Item E. Its value rows are written by the helper below.
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)]
                .SetValue(++excel.QuestionNumber)
                .SetStyleName(_questionNumberStyle);

            excel.Worksheet.Cells[string.Format("B{0}:I{0}", excel.RowNumber)]
                .MergeCells()
                .SetValue(
                    "Investor liquidity (as a % of net asset value)");

            // Passes the context on, together with the liquidity ratio, or null when the profile
            // is missing. The helper also needs flag to be true before it reads the profile.
            Question46or50PopulateSubItem(excel, "Investor liquidity (as a % of net asset value)", 
                flag ? fund.InvestorRedemptionsAndLiquidityProfile.InvestorLiquidityNAVRatio : null);
        }

        /// <summary>
        /// Builds a liquidity-fund workbook with three sheets, added in this order: Section1(b),
        /// Section3 and Dictionary. Each sheet gets a new context, so its row counter starts from
        /// the context's initial value. QuestionNumber is preset so each sheet's numbering
        /// continues the form's numbering.
        /// </summary>
        public static void GenerateFormPFExcelLiquidityFund(ExcelPackage package, Quavivex.DataModel.Fund fund, bool IsLargeLiquidityFundAdviser, DictionaryStyleEnum style = DictionaryStyleEnum.ValueStyle)
        {
            FormPFExcelSection1_1b(new FormPFWorkSheetExcel
            {
                DictionaryStyle = style,
                Worksheet = package.Workbook.Worksheets.Add("Section1(b)"),
                Fund = fund,
                QuestionNumber = 5
            });
            // Advisers that are not large liquidity fund advisers get a blank LiquidityFund
            // instead of the real fund. Section 3 is still laid out, but with default values.
            // Example: the preset 51 makes Item A's questions 51, 52, 53 and 54, which matches the
            // "Question 54(a)" reference in its text.
            FormPFExcelSection3(new FormPFWorkSheetExcel
            {
                DictionaryStyle = style,
                Worksheet = package.Workbook.Worksheets.Add("Section3"),
                Fund = IsLargeLiquidityFundAdviser ? fund : new LiquidityFund(),
                QuestionNumber = 51
            });
            GenerateFormPFDictionaries(package.Workbook.Worksheets.Add("Dictionary"), package.Workbook, style);
        }

        /// <summary>
        /// Writes two header rows across A:G, then Items A to D in sequence on the same context.
        /// Each item continues from the row where the previous one stopped.
        /// </summary>
        internal static void FormPFExcelSection3(FormPFWorkSheetExcel formPFWorkSheetExcel)
        {
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}:G{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("Form PF")
                .SetStyleName(_headerStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}:G{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("Section 3: Information about liquidity funds that you advise.")
                .SetStyleName(_headerStyle);

            PopulateSection3ItemA(formPFWorkSheetExcel);
            PopulateSection3ItemB(formPFWorkSheetExcel);
            PopulateSection3ItemC(formPFWorkSheetExcel);
            PopulateSection3ItemD(formPFWorkSheetExcel);

            // Borders and auto-fit are applied last on purpose. Their range runs from A1 to the
            // current RowNumber, so any rows written after this point would fall outside it. The
            // hard-coded A1 assumes the first header landed on row 1.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A1:G{0}", formPFWorkSheetExcel.RowNumber)]
                .SetBorder();
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A1:G{0}", formPFWorkSheetExcel.RowNumber)]
                .AutoSizeFitColums();
        }

        /// <summary>
        /// Writes Item A: identifying information, then three yes/no questions on valuation methods
        /// and rule 2a-7. Four sub-answers follow, which depend on the first rule 2a-7 answer. Fund
        /// is read through an as-cast to LiquidityFund, so a non-liquidity fund yields null.
        /// DoesFundComplyWithRule2a7RiskCondition is used with !, which requires a plain bool.
        /// </summary>
        private static void PopulateSection3ItemA(FormPFWorkSheetExcel formPFWorkSheetExcel)
        {
            var fund = formPFWorkSheetExcel.Fund as LiquidityFund;

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}:G{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("Item A. Reporting fund identifying and operational information")
                .SetStyleName(_headerStyle);

            // The first number is written without incrementing, so it equals the preset
            // QuestionNumber. Later questions in this item pre-increment.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue(formPFWorkSheetExcel.QuestionNumber)
                .SetStyleName(_questionNumberStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:D{0}", formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("(a) Name of the reporting fund");
            // The cell holds the formula from _fundNameAddress rather than a literal value, so it
            // shows whatever that formula references. The fund ID row below works the same way.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}:G{0}", formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .HorizontalAlignmentCenter().Formula = _fundNameAddress;

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("(b) Private fund identification number of the reporting fund");
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}:G{0}", formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .HorizontalAlignmentCenter().Formula = _fundIdAddress;

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue(++formPFWorkSheetExcel.QuestionNumber)
                .SetStyleName(_questionNumberStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:D{0}", formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("Does the reporting fund use the amortized cost method of valuation in computing its net asset value");
            // The drop-down is attached to column E alone, while the value goes into the merged
            // range E:G whose top-left cell is E.
            formPFWorkSheetExcel.Worksheet.DataValidations.AddListValidation(string.Format("E{0}", formPFWorkSheetExcel.RowNumber))
                .Setup("=Boolean");
            // The answer is the FormPFId of the BooleanTypes entry whose Key equals the fund's
            // value. If no entry matches, FirstOrDefault passes the default on to GetResult.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}:G{0}", formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue(ExcelDictionaryHelpers.GetResult(
                    BooleanType.BooleanTypes.FirstOrDefault(x =>
                            x.Key == fund.IsAmortizedCostMethodUsed),
                    x => x.FormPFId, formPFWorkSheetExcel.DictionaryStyle))
                .HorizontalAlignmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)]    
                .SetValue(++formPFWorkSheetExcel.QuestionNumber)
                .SetStyleName(_questionNumberStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:D{0}", formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("Does the reporting fund use the penny rounding method of pricing in computing its net asset value");
            formPFWorkSheetExcel.Worksheet.DataValidations.AddListValidation(string.Format("E{0}", formPFWorkSheetExcel.RowNumber))
                .Setup("=Boolean");
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}:G{0}", formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue(ExcelDictionaryHelpers.GetResult(
                    BooleanType.BooleanTypes.FirstOrDefault(x =>
                            x.Key == fund.IsPennyRoundingMethodUsed),
                    x => x.FormPFId, formPFWorkSheetExcel.DictionaryStyle))
                .HorizontalAlignmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue(++formPFWorkSheetExcel.QuestionNumber)
                .SetStyleName(_questionNumberStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:D{0}", formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("(a) Does the reporting fund have a policy of complying with the risk limiting conditions of rule 2a-7");
            formPFWorkSheetExcel.Worksheet.DataValidations.AddListValidation(string.Format("E{0}", formPFWorkSheetExcel.RowNumber))
                .Setup("=Boolean");
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}:G{0}", formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue(ExcelDictionaryHelpers.GetResult(
                    BooleanType.BooleanTypes.FirstOrDefault(x =>
                            x.Key == fund.DoesFundComplyWithRule2a7RiskCondition),
                    x => x.FormPFId, formPFWorkSheetExcel.DictionaryStyle))
                .HorizontalAlignmentCenter();

            // Unnumbered heading spanning B:G. Its text refers to Question 54, which is the number
            // that the preset 51 yields here.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:G{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("(b)If you responded “no” to Question 54(a) above, does the reporting fund have a policy of complying with the following provisions of rule 2a-7:");

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("(i) the diversification conditions")
                .HorizontalAligmentRight();
            formPFWorkSheetExcel.Worksheet.DataValidations.AddListValidation(
                    string.Format("E{0}", formPFWorkSheetExcel.RowNumber))
                .Setup("=Boolean");
            // Items (i) to (iv) are filled only when the rule 2a-7 risk answer is false. When it
            // is true, each cell gets an empty string, although the Boolean drop-down is still
            // attached. Example: risk true and diversification true gives a blank cell.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}:G{0}", formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue(!fund.DoesFundComplyWithRule2a7RiskCondition
                    ? ExcelDictionaryHelpers.GetResult(
                        BooleanType.BooleanTypes.FirstOrDefault(x =>
                            x.Key == fund.DoesFundComplyWithRule2a7DiversificationCondition),
                        x => x.FormPFId, formPFWorkSheetExcel.DictionaryStyle)
                    : string.Empty)
                .HorizontalAlignmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("(ii) the credit quality conditions")
                .HorizontalAligmentRight();
            formPFWorkSheetExcel.Worksheet.DataValidations.AddListValidation(
                    string.Format("E{0}", formPFWorkSheetExcel.RowNumber))
                .Setup("=Boolean");
            // Same rule as (i), applied to the credit quality answer. Note the
            // DoesFundComplyWithComply property name as it stands.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}:G{0}", formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue(!fund.DoesFundComplyWithRule2a7RiskCondition
                    ? ExcelDictionaryHelpers.GetResult(
                        BooleanType.BooleanTypes.FirstOrDefault(x =>
                            x.Key == fund.DoesFundComplyWithComplyRule2a7CreditQualityCondition),
                        x => x.FormPFId, formPFWorkSheetExcel.DictionaryStyle)
                    : string.Empty)
                .HorizontalAlignmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("(iii) the liquidity conditions")
                .HorizontalAligmentRight();
            formPFWorkSheetExcel.Worksheet.DataValidations.AddListValidation(
                    string.Format("E{0}", formPFWorkSheetExcel.RowNumber))
                .Setup("=Boolean");
            // Same rule as (i), applied to the liquidity answer.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}:G{0}", formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue(!fund.DoesFundComplyWithRule2a7RiskCondition
                    ? ExcelDictionaryHelpers.GetResult(
                        BooleanType.BooleanTypes.FirstOrDefault(x =>
                            x.Key == fund.DoesFundComplyWithComplyRule2a7LiquidityCondition),
                        x => x.FormPFId, formPFWorkSheetExcel.DictionaryStyle)
                    : string.Empty)
                .HorizontalAlignmentCenter();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("(iv) the maturity conditions")
                .HorizontalAligmentRight();
            formPFWorkSheetExcel.Worksheet.DataValidations.AddListValidation(
                    string.Format("E{0}", formPFWorkSheetExcel.RowNumber))
                .Setup("=Boolean");
            // Same rule as (i), applied to the maturity answer. This is the last row Item A
            // writes, and Item B continues below it.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}:G{0}", formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue(!fund.DoesFundComplyWithRule2a7RiskCondition
                    ? ExcelDictionaryHelpers.GetResult(
                        BooleanType.BooleanTypes.FirstOrDefault(x =>
                            x.Key == fund.DoesFundComplyWithComplyRule2a7MaturityCondition),
                        x => x.FormPFId, formPFWorkSheetExcel.DictionaryStyle)
                    : string.Empty)
                .HorizontalAlignmentCenter();
        }
    }
}
