/*
 * Lays out two parts of a Form PF Excel export with EPPlus: the investor information questions of
 * a liquidity fund's Section 3, and the opening of Section 4 for a private equity fund. Each
 * populate method writes into the worksheet held by a FormPFWorkSheetExcel. It advances that
 * object's shared RowNumber before each new row and, where a numbered question starts, its
 * QuestionNumber, so calls on the same object must run in sequence.
 * GenerateFormPFExcelPrivateEquityFund adds a Section1(b), a Section4 and a Dictionary sheet in
 * that order. FormPFExcelSection4 fills Section 4 and then sizes and borders the rows it used.
 * Answers are either values from the fund's InvestorsInformation, written as strings and left
 * blank when that object is null, or cell formulas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavivex.DataModel.Dictionaries;
using OfficeOpenXml;
using Quavivex.DataModel;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public static partial class FormPFExcelExportService
    {
        #region Item D. Investor information

        /// <summary>
        /// Appends exactly twenty rows in columns A to G: column A holds question numbers, B to D
        /// the question text and E to G the answer. Five questions are numbered here. Trace: with
        /// RowNumber 40 and QuestionNumber 20 on entry, the header goes on row 41 and the questions
        /// are numbered 21 to 25. The last liquidity bucket lands on row 60, and QuestionNumber is
        /// left at 25.
        /// </summary>
        static void PopulateSection3ItemD(FormPFWorkSheetExcel formPFWorkSheetExcel)
        {
            // Every answer below reads through this reference, so this method expects the
            // worksheet's Fund to be a LiquidityFund.
            var liquidityFund = formPFWorkSheetExcel.Fund as LiquidityFund;
            // The pre-increment moves to a fresh row before writing, so RowNumber always names the
            // last row written. Cells that belong on the same row use RowNumber without
            // incrementing it.
            formPFWorkSheetExcel.Worksheet.Cells[$"A{++formPFWorkSheetExcel.RowNumber}:G{formPFWorkSheetExcel.RowNumber}"] //MergeCells
                .MergeCells()
                .SetValue("Item D. Investor information")
                .SetStyleName(_headerStyle);

            // QuestionNumber is also pre-incremented, so the first question gets one more than the
            // value the caller left. Lettered sub-items further down get only a new row and no
            // number.
            formPFWorkSheetExcel.Worksheet.Cells[$"A{++formPFWorkSheetExcel.RowNumber}"]
            .SetValue(++formPFWorkSheetExcel.QuestionNumber)
            .SetStyleName(_questionNumberStyle);

            formPFWorkSheetExcel.Worksheet.Cells[$"B{formPFWorkSheetExcel.RowNumber}:D{formPFWorkSheetExcel.RowNumber}"] //MergeCells
           .MergeCells()
            .SetValue("Specify the number of outstanding shares or units of the reporting fund’s stock or similar securities");

            formPFWorkSheetExcel.Worksheet.Cells[$"E{formPFWorkSheetExcel.RowNumber}:G{formPFWorkSheetExcel.RowNumber}"] //MergeCells
                .MergeCells()
                .HorizontalAlignmentCenter()
                .SetValue(liquidityFund.InvestorsInformation != null ? liquidityFund.InvestorsInformation.NumberOfOutstandingShares.ToString() : "");

            formPFWorkSheetExcel.Worksheet.Cells[$"A{++formPFWorkSheetExcel.RowNumber}"]
          .SetValue(++formPFWorkSheetExcel.QuestionNumber)
          .SetStyleName(_questionNumberStyle);

            formPFWorkSheetExcel.Worksheet.Cells[$"B{formPFWorkSheetExcel.RowNumber}:G{formPFWorkSheetExcel.RowNumber}"] //MergeCells
                .MergeCells()
                .SetValue("Provide the following information regarding investor concentration.");

            formPFWorkSheetExcel.Worksheet.Cells[$"B{++formPFWorkSheetExcel.RowNumber}:D{formPFWorkSheetExcel.RowNumber}"] //MergeCells
                .MergeCells()
                .SetValue("(a)Specify the percentage of the reporting fund’s equity that is beneficially owned by the beneficial owner having the largest equity interest in the reporting fund.")
                .WrapCellsText()
                .HeightScale(2);

            // Vertical centring is added on this answer because the wrapped question text beside
            // it makes the row taller.
            formPFWorkSheetExcel.Worksheet.Cells[$"E{formPFWorkSheetExcel.RowNumber}:G{formPFWorkSheetExcel.RowNumber}"] //MergeCells
                .MergeCells()
                .HorizontalAlignmentCenter()
                .VerticalAligmentCenter()
                .SetValue(liquidityFund.InvestorsInformation != null ? liquidityFund.InvestorsInformation.TopBeneficiarOwnerEquityPercent.ToString() : "");

            formPFWorkSheetExcel.Worksheet.Cells[$"B{++formPFWorkSheetExcel.RowNumber}:D{formPFWorkSheetExcel.RowNumber}"] //MergeCells
                .MergeCells()
                .SetValue("(b) How many investors beneficially own 5% or more of the reporting fund’s equity?");

            formPFWorkSheetExcel.Worksheet.Cells[$"E{formPFWorkSheetExcel.RowNumber}:G{formPFWorkSheetExcel.RowNumber}"] //MergeCells
                .MergeCells()
                .HorizontalAlignmentCenter()
                .SetValue(liquidityFund.InvestorsInformation != null ? liquidityFund.InvestorsInformation.NumberOfInvestorsBeneficiallyOwnMore5Percent.ToString() : "");

            formPFWorkSheetExcel.Worksheet.Cells[$"A{++formPFWorkSheetExcel.RowNumber}"]
          .SetValue(++formPFWorkSheetExcel.QuestionNumber)
          .SetStyleName(_questionNumberStyle);

            formPFWorkSheetExcel.Worksheet.Cells[$"B{formPFWorkSheetExcel.RowNumber}:D{formPFWorkSheetExcel.RowNumber}"] //MergeCells
               .MergeCells()
                .SetValue("Provide a good faith estimate, as of the data reporting date, of the percentage of the reporting fund’s outstanding equity that was purchased using securities lending collateral");

            formPFWorkSheetExcel.Worksheet.Cells[$"E{formPFWorkSheetExcel.RowNumber}:G{formPFWorkSheetExcel.RowNumber}"] //MergeCells
                .MergeCells()
                .HorizontalAlignmentCenter()
                .SetValue(liquidityFund.InvestorsInformation != null ? liquidityFund.InvestorsInformation.EquityPercentPurchasedUsingSecuritiesLendingCollateral.ToString() : "");

            formPFWorkSheetExcel.Worksheet.Cells[$"A{++formPFWorkSheetExcel.RowNumber}"]
         .SetValue(++formPFWorkSheetExcel.QuestionNumber)
         .SetStyleName(_questionNumberStyle);

            // This row has no answer cell because the percentages belong to the lettered sub-items
            // (a) to (d) that follow. Each sub-item gets its own row with its answer in E to G.
            formPFWorkSheetExcel.Worksheet.Cells[$"B{formPFWorkSheetExcel.RowNumber}:G{formPFWorkSheetExcel.RowNumber}"] //MergeCells
                .MergeCells()
                .SetValue("Provide the following information regarding the restrictions on withdrawals and redemptions by investors in the reporting fund.As of the data reporting date, what percentage of the reporting fund’s net asset value, if any:")
                .WrapCellsText()
                .HeightScale(2);

            formPFWorkSheetExcel.Worksheet.Cells[$"B{++formPFWorkSheetExcel.RowNumber}:D{formPFWorkSheetExcel.RowNumber}"] //MergeCells
               .MergeCells()
                .SetValue("(a)May be subjected to a suspension of investor withdrawals/redemptions by an adviser or fund governing body");

            formPFWorkSheetExcel.Worksheet.Cells[$"E{formPFWorkSheetExcel.RowNumber}:G{formPFWorkSheetExcel.RowNumber}"] //MergeCells
                .MergeCells()
                .HorizontalAlignmentCenter()
                .SetValue(liquidityFund.InvestorsInformation != null ? liquidityFund.InvestorsInformation.WithdrawalSuspensionMaybeSubjectedNAVRatio.ToString() : "");


            formPFWorkSheetExcel.Worksheet.Cells[$"B{++formPFWorkSheetExcel.RowNumber}:D{formPFWorkSheetExcel.RowNumber}"] //MergeCells
               .MergeCells()
                .SetValue("(b) May be subjected to material restrictions on investor withdrawals/ redemptions (e.g., “gates”) by an adviser or fund governing body");


            formPFWorkSheetExcel.Worksheet.Cells[$"E{formPFWorkSheetExcel.RowNumber}:G{formPFWorkSheetExcel.RowNumber}"] //MergeCells
           .MergeCells()
           .HorizontalAlignmentCenter()
           .SetValue(liquidityFund.InvestorsInformation != null ? liquidityFund.InvestorsInformation.WithdrawalMaterialRestrictionMaybeSubjectedNAVRatio.ToString() : "");

            formPFWorkSheetExcel.Worksheet.Cells[$"B{++formPFWorkSheetExcel.RowNumber}:D{formPFWorkSheetExcel.RowNumber}"] //MergeCells
               .MergeCells()
                .SetValue("(c) Is subject to a suspension of investor withdrawals/redemptions");


            formPFWorkSheetExcel.Worksheet.Cells[$"E{formPFWorkSheetExcel.RowNumber}:G{formPFWorkSheetExcel.RowNumber}"] //MergeCells
           .MergeCells()
           .HorizontalAlignmentCenter()
           .SetValue(liquidityFund.InvestorsInformation != null ? liquidityFund.InvestorsInformation.WithdrawalSuspensionIsSubjectedNAVRatio.ToString() : "");


            formPFWorkSheetExcel.Worksheet.Cells[$"B{++formPFWorkSheetExcel.RowNumber}:D{formPFWorkSheetExcel.RowNumber}"] //MergeCells
               .MergeCells()
                .SetValue("(d) Is subject to a material restriction on investor withdrawals/redemptions");

            formPFWorkSheetExcel.Worksheet.Cells[$"E{formPFWorkSheetExcel.RowNumber}:G{formPFWorkSheetExcel.RowNumber}"] //MergeCells
           .MergeCells()
           .HorizontalAlignmentCenter()
           .SetValue(liquidityFund.InvestorsInformation != null ? liquidityFund.InvestorsInformation.WithdrawalMaterialRestrictionIsSubjectedNAVRatio.ToString() : "");


            // Starts the investor liquidity question: a caption row, a column header row, then
            // seven period rows.
            formPFWorkSheetExcel.Worksheet.Cells[$"A{++formPFWorkSheetExcel.RowNumber}"]
         .SetValue(++formPFWorkSheetExcel.QuestionNumber)
         .SetStyleName(_questionNumberStyle);

            formPFWorkSheetExcel.Worksheet.Cells[$"B{formPFWorkSheetExcel.RowNumber}:G{formPFWorkSheetExcel.RowNumber}"] //MergeCells
                .MergeCells()
                .SetValue("Investor liquidity (as a % of net asset value.The total should add up to 100%):");

            // B to D of the column header row are merged but left empty, so only E to G carries
            // the caption above the period values.
            formPFWorkSheetExcel.Worksheet.Cells[$"B{++formPFWorkSheetExcel.RowNumber}:D{formPFWorkSheetExcel.RowNumber}"] //MergeCells
                .MergeCells();

            formPFWorkSheetExcel.Worksheet.Cells[$"E{formPFWorkSheetExcel.RowNumber}:G{formPFWorkSheetExcel.RowNumber}"] //MergeCells
                .MergeCells()
                .SetValue("% of NAV locked for")
                .SetStyleName(_columnHeaderStyle);

            // Writes the answer for period x into E to G of the current row. It must therefore be
            // called right after the label row has advanced RowNumber; calling it before would
            // overwrite the previous bucket's answer. The range is merged and centred even without
            // data, so the grid stays uniform.
            Action<LiquidityPeriodThreshold> setPeriodValue = x =>
            {
                formPFWorkSheetExcel.Worksheet.Cells[$"E{formPFWorkSheetExcel.RowNumber}:G{formPFWorkSheetExcel.RowNumber}"] //MergeCells
                    .MergeCells()
                    .HorizontalAlignmentCenter();

                // Either InvestorsInformation or its InvestorLiquidity collection may be null; in
                // both cases the merged cell stays empty.
                if (liquidityFund.InvestorsInformation != null && liquidityFund.InvestorsInformation.InvestorLiquidity != null)
                {
                    // Null entries are skipped and only the first entry whose Period matches is
                    // used, so a later duplicate of the same period is ignored. For example,
                    // entries of 30 and then 10 for Period2To7Days show 30. No match leaves the
                    // cell blank.
                    var liquidityPeriodThresholdDecimalValue = liquidityFund.InvestorsInformation.InvestorLiquidity.FirstOrDefault(y => y != null && y.Period == x);
                    formPFWorkSheetExcel.Worksheet.Cells[$"E{formPFWorkSheetExcel.RowNumber}:G{formPFWorkSheetExcel.RowNumber}"]
                        .SetValue(liquidityPeriodThresholdDecimalValue != null ? liquidityPeriodThresholdDecimalValue.Value.ToString() : "");
                }
            };

          

            // The seven buckets go from shortest to longest, and each label row is followed by
            // setPeriodValue for the matching LiquidityPeriodThreshold. Values are written as
            // stored; nothing here checks that they total 100.
            formPFWorkSheetExcel.Worksheet.Cells[$"B{++formPFWorkSheetExcel.RowNumber}:D{formPFWorkSheetExcel.RowNumber}"] //MergeCells
                .MergeCells()
                .SetValue("1 day or less")
                .HorizontalAligmentRight();
            setPeriodValue(LiquidityPeriodThreshold.Period1DayOrLess);
            formPFWorkSheetExcel.Worksheet.Cells[$"B{++formPFWorkSheetExcel.RowNumber}:D{formPFWorkSheetExcel.RowNumber}"] //MergeCells
               .MergeCells()
              
                .SetValue("2 days – 7 days")
                .HorizontalAligmentRight();
            setPeriodValue(LiquidityPeriodThreshold.Period2To7Days);

            formPFWorkSheetExcel.Worksheet.Cells[$"B{++formPFWorkSheetExcel.RowNumber}:D{formPFWorkSheetExcel.RowNumber}"] //MergeCells
               .MergeCells()
                .SetValue("8 days – 30 days")
                .HorizontalAligmentRight();
            setPeriodValue(LiquidityPeriodThreshold.Period8To30Days);

            formPFWorkSheetExcel.Worksheet.Cells[$"B{++formPFWorkSheetExcel.RowNumber}:D{formPFWorkSheetExcel.RowNumber}"] //MergeCells
               .MergeCells()
                .SetValue("31 days – 90 days")
                .HorizontalAligmentRight();
            setPeriodValue(LiquidityPeriodThreshold.Period31To90Days);

            formPFWorkSheetExcel.Worksheet.Cells[$"B{++formPFWorkSheetExcel.RowNumber}:D{formPFWorkSheetExcel.RowNumber}"] //MergeCells
               .MergeCells()
                .SetValue("91 days – 180 days")
                .HorizontalAligmentRight();
            setPeriodValue(LiquidityPeriodThreshold.Period91To180Days);


            formPFWorkSheetExcel.Worksheet.Cells[$"B{++formPFWorkSheetExcel.RowNumber}:D{formPFWorkSheetExcel.RowNumber}"] //MergeCells
               .MergeCells()
                .SetValue("181 days – 365 days")
                .HorizontalAligmentRight();
            setPeriodValue(LiquidityPeriodThreshold.Period181To365Days);

            formPFWorkSheetExcel.Worksheet.Cells[$"B{++formPFWorkSheetExcel.RowNumber}:D{formPFWorkSheetExcel.RowNumber}"] //MergeCells
               .MergeCells()
                .SetValue("Longer than 365 days")
                .HorizontalAligmentRight();
            setPeriodValue(LiquidityPeriodThreshold.PeriodMoreThan365Days);

        }



        #endregion
        /// <summary>
        /// Builds the private equity workbook by adding three sheets in this order. Sheet names
        /// must be unique within a workbook, so the package must not already hold sheets with these
        /// names. The Section1(b) sheet is given 5 as its starting question counter.
        /// </summary>
        public static void GenerateFormPFExcelPrivateEquityFund(ExcelPackage package,  Fund fund, bool isLargePrivateEquityAdvisor, DictionaryStyleEnum style = DictionaryStyleEnum.ValueStyle)
        {
      
            FormPFExcelSection1_1b(new FormPFWorkSheetExcel
            {
                DictionaryStyle = style,
                Worksheet = package.Workbook.Worksheets.Add("Section1(b)"),
                Fund = fund,
                QuestionNumber = 5,
            });

            // Section 4 gets the given fund only for a large private equity adviser; otherwise it
            // gets a newly constructed PrivateEquityFund. In that case anything Section 4 reads
            // from its Fund comes from the new object instead. RowNumber and QuestionNumber are
            // not set here, and item A assigns its own question number.
            FormPFExcelSection4(new FormPFWorkSheetExcel
            {
                Worksheet = package.Workbook.Worksheets.Add("Section4"),
                DictionaryStyle = style,
                Fund =isLargePrivateEquityAdvisor? fund: new PrivateEquityFund()
            });
            
            // The dictionary sheet is generated last, after both section sheets exist, and
            // receives the whole workbook and the chosen style.
            GenerateFormPFDictionaries(package.Workbook.Worksheets.Add("Dictionary"), package.Workbook, style);
        }
    
       internal static void FormPFExcelSection4(FormPFWorkSheetExcel formPFWorkSheetExcel)
        {
            // Item B continues from the RowNumber that item A leaves, so these two calls must stay
            // in this order.
            PopulateSection4ItemA(formPFWorkSheetExcel);
            PopulateSection4ItemB(formPFWorkSheetExcel);
            // Autofit runs after both items so that it measures every written row up to column I.
            // The width changes below scale these fitted widths, so they must come after this call
            // or autofit would replace them.
            formPFWorkSheetExcel.Worksheet.Cells[$"A1:I{formPFWorkSheetExcel.RowNumber}"].AutoSizeFitColums();
            // Columns C and D grow by half in KeyStyle and are halved in any other style. For
            // example, a fitted width of 20 becomes 30 or 10.
            formPFWorkSheetExcel.Worksheet.Column(3).Width = formPFWorkSheetExcel.DictionaryStyle.Equals(DictionaryStyleEnum.KeyStyle) ? formPFWorkSheetExcel.Worksheet.Column(3).Width * 1.5 : formPFWorkSheetExcel.Worksheet.Column(3).Width / 2;
            formPFWorkSheetExcel.Worksheet.Column(4).Width = formPFWorkSheetExcel.DictionaryStyle.Equals(DictionaryStyleEnum.KeyStyle) ? formPFWorkSheetExcel.Worksheet.Column(4).Width * 1.5 : formPFWorkSheetExcel.Worksheet.Column(4).Width / 2;
            formPFWorkSheetExcel.Worksheet.Column(6).Width *= 2;
            formPFWorkSheetExcel.Worksheet.Column(8).Width *= 2;
            formPFWorkSheetExcel.Worksheet.Column(9).Width *= 3;
            // Borders cover the same range as the autofit, from row 1 to the last row written,
            // whatever RowNumber was on entry.
            formPFWorkSheetExcel.Worksheet.Cells[$"A1:I{formPFWorkSheetExcel.RowNumber}"].SetBorder();
        }

        private static void PopulateSection4ItemA(FormPFWorkSheetExcel formPFWorkSheetExcel)
        {
            // QuestionNumber is assigned here, not incremented, and it is not advanced between (a)
            // and (b). Both sub-items therefore belong to question 65, and only the (a) row shows
            // the number.
            formPFWorkSheetExcel.QuestionNumber = 65;
            // The first two headers span A to I, while the next two start at B and leave column A
            // blank.
            formPFWorkSheetExcel.Worksheet.Cells[$"A{++formPFWorkSheetExcel.RowNumber}:I{formPFWorkSheetExcel.RowNumber}"] //MergeCells
                .MergeCells()
            .SetValue("Form PF")
            .SetStyleName(_headerStyle);

            formPFWorkSheetExcel.Worksheet.Cells[$"A{++formPFWorkSheetExcel.RowNumber}:I{formPFWorkSheetExcel.RowNumber}"] //MergeCells
               .MergeCells()
                .SetValue("Section 4")
                .SetStyleName(_headerStyle);

            formPFWorkSheetExcel.Worksheet.Cells[$"B{++formPFWorkSheetExcel.RowNumber}:I{formPFWorkSheetExcel.RowNumber}"] //MergeCells
            .MergeCells()
            .SetValue("Information about private equity funds that you advise.")
            .SetStyleName(_headerStyle);

            formPFWorkSheetExcel.Worksheet.Cells[$"B{++formPFWorkSheetExcel.RowNumber}:I{formPFWorkSheetExcel.RowNumber}"] //MergeCells
           .MergeCells()
           .SetValue("Item A. Reporting fund identifying information")
           .SetStyleName(_headerStyle);

            formPFWorkSheetExcel.Worksheet.Cells[$"A{++formPFWorkSheetExcel.RowNumber}"]
            .SetValue(formPFWorkSheetExcel.QuestionNumber)
            .SetStyleName(_questionNumberStyle);

            formPFWorkSheetExcel.Worksheet.Cells[$"B{formPFWorkSheetExcel.RowNumber}:E{formPFWorkSheetExcel.RowNumber}"]
            .MergeCells()
            .SetValue("(a)  Name of the reporting fund")
            .SetStyleName(_questionStyle);

            // The answer is a formula taken from _fundNameAddress rather than a value read from
            // Fund, so the cell shows whatever that formula evaluates to when the workbook is
            // calculated.
            formPFWorkSheetExcel.Worksheet.Cells[$"F{formPFWorkSheetExcel.RowNumber}:I{formPFWorkSheetExcel.RowNumber}"]
                .MergeCells()
                .HorizontalAlignmentCenter().Formula = _fundNameAddress;

            // Sub-item (b) gets a new row but still belongs to question 65, so its column A stays
            // empty. Its answer uses the _fundIdAddress formula in the same way as (a).
            formPFWorkSheetExcel.Worksheet.Cells[$"B{++formPFWorkSheetExcel.RowNumber}:E{formPFWorkSheetExcel.RowNumber}"]
            .MergeCells()
            .SetValue("(b)  Private fund identification number of the reporting fund")
            .SetStyleName(_questionStyle);

            formPFWorkSheetExcel.Worksheet.Cells[$"F{formPFWorkSheetExcel.RowNumber}:I{formPFWorkSheetExcel.RowNumber}"]
                .MergeCells()
                .HorizontalAlignmentCenter().Formula = _fundIdAddress;
        }
    }
}
