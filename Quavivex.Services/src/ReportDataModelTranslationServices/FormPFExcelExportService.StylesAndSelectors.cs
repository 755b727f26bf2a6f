/*
 * Holds the style names and cell formulas shared by the FormPF Excel export, along with a helper
 * that fills one worksheet row of borrowing amounts and small selector functions over data model
 * items. Question58PopulateSubItem reads the target row from the FormPFWorkSheetExcel wrapper and
 * writes five cells in that row. It leaves RowNumber unchanged, so the caller picks the row to
 * fill. The Is... predicates each test a single LiquidityExposureProductType value and return
 * false for null. They can therefore serve as LINQ filters over arrays that hold null entries.
 */
using System;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Quavivex.ReportDataModels;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    /// <summary>
    /// Print a FormPF datamodel into the excel.
    /// </summary>
    public static partial class FormPFExcelExportService
    {
        /// <summary>
        /// Style names are kept as readonly strings so every part of the partial class refers to
        /// the same spelling of each name.
        /// </summary>
        static readonly string _headerStyle = "HeaderStyle";
        static readonly string _questionStyle = "QuestionStyle";
        static readonly string _rightAlignmentQuestionStyle = "RightAlignmentQUestionStyle";
        static readonly string _questionNumberStyle = "QuestionNumberStyle";
        /// <summary>
        /// These two are public, unlike the other style names, so code outside this class can refer
        /// to the same names.
        /// </summary>
        public static readonly string _tableHeaderStyle = "TableHeaderStyle";
        public static readonly string _subQuestionStyle = "SubQuestionStyle";
        static readonly string _inaccessibleCellStyle = "InaccessibleCellStyle";
        static readonly string _columnHeaderStyle = "ColumnHeaderStyle";

        /// <summary>
        /// Each formula starts with '=' and points at a fixed cell, E5 for the fund name and E6 for
        /// the fund id, on the sheet named Section1(b). The sheet name is quoted and the dollar
        /// signs make the column and row absolute, so the reference stays the same wherever the
        /// formula is placed.
        /// </summary>
        static readonly string _fundNameAddress = "='Section1(b)'!$E$5";
        static readonly string _fundIdAddress = "='Section1(b)'!$E$6";
        /// <summary>
        /// Writes the amount for each of five liquidity periods into columns C to G of the current
        /// row, one column per period in a fixed order. The generic T lets the caller pick any
        /// amount property through getAmount, and the result is written as text via ToString. If
        /// borrowing is null, or no item has a given period, that cell gets an empty string.
        /// Example: an array holding only a Period2To7Days item with amount 500 writes "500" to D
        /// and blank text to C, E, F and G.
        /// </summary>
        private static void Question58PopulateSubItem<T>(LiquidityPeriodThresholdBorrowing[] borrowing, Func<LiquidityPeriodThresholdBorrowing, T> getAmount, FormPFWorkSheetExcel formPFWorkSheetExcel)
        {
            // Reused for each period lookup; each line below reassigns it before reading it.
            LiquidityPeriodThresholdBorrowing it = null;

            // The null check covers a missing array, and the lambda skips null elements. When
            // several items share a period, only the first one found is written.
            it = borrowing == null ? null: borrowing.FirstOrDefault(x => x != null && x.Period == LiquidityPeriodThreshold.Period1DayOrLess);
            // The address is built from the column letter and RowNumber, so a RowNumber of 12
            // gives "C12". Every cell is centred, including blank ones.
            formPFWorkSheetExcel.Worksheet.Cells[String.Format("C{0}", formPFWorkSheetExcel.RowNumber)].SetValue(it != null ? getAmount(it).ToString() : "").HorizontalAlignmentCenter();
            // The 2 to 7 day period goes to column D.
            it = borrowing == null ? null : borrowing.FirstOrDefault(x => x != null && x.Period == LiquidityPeriodThreshold.Period2To7Days);
            formPFWorkSheetExcel.Worksheet.Cells[String.Format("D{0}", formPFWorkSheetExcel.RowNumber)].SetValue(it != null ? getAmount(it).ToString() : "").HorizontalAlignmentCenter();
            // The 8 to 30 day period goes to column E.
            it = borrowing == null ? null : borrowing.FirstOrDefault(x => x != null && x.Period == LiquidityPeriodThreshold.Period8To30Days);
            formPFWorkSheetExcel.Worksheet.Cells[String.Format("E{0}", formPFWorkSheetExcel.RowNumber)].SetValue(it != null ? getAmount(it).ToString() : "").HorizontalAlignmentCenter();
            // The 31 to 397 day period goes to column F.
            it = borrowing == null ? null : borrowing.FirstOrDefault(x => x != null && x.Period == LiquidityPeriodThreshold.Period31To397Days);
            formPFWorkSheetExcel.Worksheet.Cells[String.Format("F{0}", formPFWorkSheetExcel.RowNumber)].SetValue(it != null ? getAmount(it).ToString() : "").HorizontalAlignmentCenter();
            // The over-397-day period goes to column G, the last column this method writes.
            it = borrowing == null ? null : borrowing.FirstOrDefault(x => x != null && x.Period == LiquidityPeriodThreshold.PeriodMoreThan397Days);
            formPFWorkSheetExcel.Worksheet.Cells[String.Format("G{0}", formPFWorkSheetExcel.RowNumber)].SetValue(it != null ? getAmount(it).ToString() : "").HorizontalAlignmentCenter();
        }

        /// <summary>
        /// Extracts the FormPFId of a strategy type for use as a key or projection. Unlike the
        /// predicates below, it has no null check, so a null argument throws
        /// NullReferenceException.
        /// </summary>
        private static string GetStrategyTypeFormPFId(StrategyType x)
        {
            return x.FormPFId;
        }
        /// <summary>
        /// Same pattern as the selector above, applied to an HFT strategy allocation. A null
        /// argument also throws here.
        /// </summary>
        private static string GetHFTStrategyAllocationFormPFId(HFTStrategyAllocation x)
        {
            return x.FormPFId;
        }
        /// <summary>
        /// Each predicate from here down returns true only for a non-null item whose
        /// LiquidityExposureProductType equals one specific member. This group covers the sovereign
        /// bond types.
        /// </summary>
        private static bool IsSovereignBondsUSTreasury(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.SovereignBondsUSTreasury;
        }
        private static bool IsSovereignBondsAgencySecurities(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.SovereignBondsAgencySecurities;
        }
        private static bool IsSovereignBondsGSEBonds(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.SovereignBondsGSEBonds;
        }
        private static bool IsSovereignBondsNonUSG10Countries(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.SovereignBondsNonUSG10Countries;
        }
        private static bool IsSovereignBondsOther(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.SovereignBondsOther;
        }
        private static bool IsSovereignBondsLocal(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.SovereignBondsLocal;
        }
        /// <summary>
        /// This group matches the InstrumentsUS... product types, including unsecured, ABCP, ABS,
        /// CD, floating and three repo kinds.
        /// </summary>
        private static bool IsInstrumentsUSUnsecured(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.InstrumentsUSUnsecured;
        }
        private static bool IsInstrumentsUSABCP(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.InstrumentsUSABCP;
        }
        private static bool IsInstrumentsUSABS(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.InstrumentsUSABS;
        }
        private static bool IsInstrumentsUSCD(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.InstrumentsUSCD;
        }
        private static bool IsInstrumentsUSFloating(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.InstrumentsUSFloating;
        }
        private static bool IsInstrumentsUSReposUSTreasury(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.InstrumentsUSReposUSTreasury;
        }
        private static bool IsInstrumentsUSReposBonds(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.InstrumentsUSReposBonds;
        }
        private static bool IsInstrumentsUSReposOther(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.InstrumentsUSReposOther;
        }
        /// <summary>
        /// These two match the InstrumentsOther... types. The next group, InstrumentsNon...,
        /// mirrors the InstrumentsUS... list member for member.
        /// </summary>
        private static bool IsInstrumentsOtherUnsecured(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.InstrumentsOtherUnsecured;
        }
        private static bool IsInstrumentsOtherBonds(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.InstrumentsOtherBonds;
        }
        private static bool IsInstrumentsNonUnsecured(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.InstrumentsNonUnsecured;
        }
        private static bool IsInstrumentsNonABCP(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.InstrumentsNonABCP;
        }
        private static bool IsInstrumentsNonABS(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.InstrumentsNonABS;
        }
        private static bool IsInstrumentsNonCD(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.InstrumentsNonCD;
        }
        private static bool IsInstrumentsNonFloating(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.InstrumentsNonFloating;
        }
        private static bool IsInstrumentsNonReposUSTreasury(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.InstrumentsNonReposUSTreasury;
        }
        private static bool IsInstrumentsNonReposBonds(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.InstrumentsNonReposBonds;
        }
        private static bool IsInstrumentsNonReposOther(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.InstrumentsNonReposOther;
        }
        /// <summary>
        /// These two match the InstrumentsOut... types, unsecured and bonds.
        /// </summary>
        private static bool IsInstrumentsOutUnsecured(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.InstrumentsOutUnsecured;
        }
        private static bool IsInstrumentsOutBonds(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.InstrumentsOutBonds;
        }
        /// <summary>
        /// The last three predicates match the OtherInstruments... types: money market, liquidity
        /// and cash.
        /// </summary>
        private static bool IsOtherInstrumentsMoneyMarket(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.OtherInstrumentsMoneyMarket;
        }
        private static bool IsOtherInstrumentsLiquidity(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.OtherInstrumentsLiquidity;
        }
        private static bool IsOtherInstrumentsCash(ProductExposuresByMaturities x)
        {
            return null != x && x.LiquidityExposureProductType == LiquidityExposureProductType.OtherInstrumentsCash;
        }
    }
}
