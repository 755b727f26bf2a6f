/*
 * Writes parts of a Form PF report into an EPPlus worksheet: Section 1a items B and C, and the
 * opening of Section 2a. Every method works on one FormPFWorkSheetExcel, whose RowNumber acts as a
 * shared row cursor. Pre-incrementing RowNumber starts a new row, while using it without the
 * increment adds more merged cells to the current row. The Section 1 methods append after whatever
 * rows the caller has already written. The Section 2a method resets the cursor, writes its
 * headers, hands off to the item A routine, and then sizes and borders the rows it used.
 */
namespace Quavivex.Services.ReportDataModelTranslationServices
{
	using System.Linq;
	using System.Globalization;
	using OfficeOpenXml;
	using OfficeOpenXml.Style;
	using Newtonsoft.Json;
	using Quavivex.ReportDataModels;
	using Quavivex.DataModel.Dictionaries;
	using Quavivex.DataModel;

	public static partial class FormPFExcelExportService
    {
		#region Form PF section 1

		/// <summary>
		/// Writes question 3 as a table with one row per fund category, in a fixed order. The label
		/// sits in B:D, regulatory assets under management in E:G, and net assets under management
		/// in H:J. The method adds 11 rows in total: the item header, the question line, the column
		/// headers and eight category rows. Any code that runs after it starts at the row following
		/// the last category.
		/// </summary>
		static void PopulateSection1AItemB(FormPFWorkSheetExcel formPFWorkSheetExcel)
		{
			// The ++ moves the cursor onto a fresh row before the address is built. If the cursor
			// was at 10, the item header is written to B11:J11.
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:J{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue("Item B.  Information about assets of private funds that you advise")
				.SetStyleName(_headerStyle);
			// The question number goes in column A. The question text then goes in B:J of the same
			// row, because that address uses RowNumber without incrementing it.
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)]
				.SetValue("3").SetStyleName(_questionNumberStyle);
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:J{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue("Provide a breakdown of your regulatory assets under management and your net asset")
				.SetStyleName(_questionStyle);
			// B:D is merged but left empty, so the two column headers line up above the value
			// columns of the category rows.
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells();
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}:G{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue("Regulatory assets under management")
				.SetStyleName(_columnHeaderStyle);
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("H{0}:J{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue("Net assets under management")
				.SetStyleName(_columnHeaderStyle);

			formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue("Hedge funds")
				.SetStyleName(_questionStyle);
			// The fund starts out null. If AssetsFunds is null or empty, none of the lookups below
			// run, so every category row gets empty strings in both value cells.
			AssetsFund fund = null;
			if (formPFWorkSheetExcel.FormPFFiling.AssetsFunds != null && formPFWorkSheetExcel.FormPFFiling.AssetsFunds.Any())
			{
				// FirstOrDefault returns the first entry whose FundType.FormPFId matches, skipping
				// null entries and entries without a FundType. Any later entries of the same type
				// are ignored, and no match gives null.
				fund = formPFWorkSheetExcel.FormPFFiling.AssetsFunds.FirstOrDefault(a => a != null && a.FundType != null && a.FundType.FormPFId == FundType.HedgeFund.FormPFId);
			}
			// Invariant culture keeps the number's decimal separator as a period no matter what
			// the thread's culture is. When no fund matched, the cell is an empty string rather
			// than a zero.
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}:G{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue(fund != null ? fund.RegulatoryAssetsUnderManagement.ToString(CultureInfo.InvariantCulture) : "")
				.SetStyleName(_questionStyle)
				.HorizontalAlignmentCenter();
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("H{0}:J{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue(fund != null ? fund.NetAssetsUnderManagement.ToString(CultureInfo.InvariantCulture) : "")
				.SetStyleName(_questionStyle)
				.HorizontalAlignmentCenter();

			formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue("Liquidity funds")
				.SetStyleName(_questionStyle);
			// Each category repeats the same lookup and reassigns the shared fund variable. When
			// AssetsFunds has entries, a category with no match gets null and never shows the
			// previous category's values. When AssetsFunds is null or empty, fund is still null
			// from its first assignment.
			if(formPFWorkSheetExcel.FormPFFiling.AssetsFunds != null && formPFWorkSheetExcel.FormPFFiling.AssetsFunds.Any())
			{
				fund = formPFWorkSheetExcel.FormPFFiling.AssetsFunds.FirstOrDefault(a => a != null && a.FundType != null && a.FundType.FormPFId == FundType.LiquidityFund.FormPFId);
			}
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}:G{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue(fund != null ? fund.RegulatoryAssetsUnderManagement.ToString(CultureInfo.InvariantCulture) : "")
				.SetStyleName(_questionStyle)
				.HorizontalAlignmentCenter();
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("H{0}:J{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue(fund != null ? fund.NetAssetsUnderManagement.ToString(CultureInfo.InvariantCulture) : "")
				.SetStyleName(_questionStyle)
				.HorizontalAlignmentCenter();

			formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue("Private equity funds")
				.SetStyleName(_questionStyle);
			if (formPFWorkSheetExcel.FormPFFiling.AssetsFunds != null && formPFWorkSheetExcel.FormPFFiling.AssetsFunds.Any())
			{
				fund = formPFWorkSheetExcel.FormPFFiling.AssetsFunds.FirstOrDefault(a => a != null && a.FundType != null && a.FundType.FormPFId == FundType.PrivateEquityFund.FormPFId);
			}
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}:G{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue(fund != null ? fund.RegulatoryAssetsUnderManagement.ToString(CultureInfo.InvariantCulture) : "")
				.SetStyleName(_questionStyle)
				.HorizontalAlignmentCenter();
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("H{0}:J{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue(fund != null ? fund.NetAssetsUnderManagement.ToString(CultureInfo.InvariantCulture) : "")
				.SetStyleName(_questionStyle)
				.HorizontalAlignmentCenter();

			formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue("Real estate funds")
				.SetStyleName(_questionStyle);
			if (formPFWorkSheetExcel.FormPFFiling.AssetsFunds != null && formPFWorkSheetExcel.FormPFFiling.AssetsFunds.Any())
			{
				fund = formPFWorkSheetExcel.FormPFFiling.AssetsFunds.FirstOrDefault(a => a != null && a.FundType != null && a.FundType.FormPFId == FundType.RealEstateFund.FormPFId);
			}
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}:G{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue(fund != null ? fund.RegulatoryAssetsUnderManagement.ToString(CultureInfo.InvariantCulture) : "")
				.SetStyleName(_questionStyle)
				.HorizontalAlignmentCenter();
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("H{0}:J{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue(fund != null ? fund.NetAssetsUnderManagement.ToString(CultureInfo.InvariantCulture) : "")
				.SetStyleName(_questionStyle)
				.HorizontalAlignmentCenter();

			formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue("Securitized asset funds")
				.SetStyleName(_questionStyle);
			if (formPFWorkSheetExcel.FormPFFiling.AssetsFunds != null && formPFWorkSheetExcel.FormPFFiling.AssetsFunds.Any())
			{
				fund = formPFWorkSheetExcel.FormPFFiling.AssetsFunds.FirstOrDefault(a => a != null && a.FundType != null && a.FundType.FormPFId == FundType.SecuritizedAssetFund.FormPFId);
			}
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}:G{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue(fund != null ? fund.RegulatoryAssetsUnderManagement.ToString(CultureInfo.InvariantCulture) : "")
				.SetStyleName(_questionStyle)
				.HorizontalAlignmentCenter();
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("H{0}:J{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue(fund != null ? fund.NetAssetsUnderManagement.ToString(CultureInfo.InvariantCulture) : "")
				.SetStyleName(_questionStyle)
				.HorizontalAlignmentCenter();

			formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue("Venture capital funds")
				.SetStyleName(_questionStyle);
			if (formPFWorkSheetExcel.FormPFFiling.AssetsFunds != null && formPFWorkSheetExcel.FormPFFiling.AssetsFunds.Any())
			{
				fund = formPFWorkSheetExcel.FormPFFiling.AssetsFunds.FirstOrDefault(a => a != null && a.FundType != null && a.FundType.FormPFId == FundType.VentureCapitalFund.FormPFId);
			}
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}:G{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue(fund != null ? fund.RegulatoryAssetsUnderManagement.ToString(CultureInfo.InvariantCulture) : "")
				.SetStyleName(_questionStyle)
				.HorizontalAlignmentCenter();
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("H{0}:J{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue(fund != null ? fund.NetAssetsUnderManagement.ToString(CultureInfo.InvariantCulture) : "")
				.SetStyleName(_questionStyle)
				.HorizontalAlignmentCenter();

			formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue("Other private funds")
				.SetStyleName(_questionStyle);
			if (formPFWorkSheetExcel.FormPFFiling.AssetsFunds != null && formPFWorkSheetExcel.FormPFFiling.AssetsFunds.Any())
			{
				fund = formPFWorkSheetExcel.FormPFFiling.AssetsFunds.FirstOrDefault(a => a != null && a.FundType != null && a.FundType.FormPFId == FundType.OtherPrivateFund.FormPFId);
			}
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}:G{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue(fund != null ? fund.RegulatoryAssetsUnderManagement.ToString(CultureInfo.InvariantCulture) : "")
				.SetStyleName(_questionStyle)
				.HorizontalAlignmentCenter();
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("H{0}:J{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue(fund != null ? fund.NetAssetsUnderManagement.ToString(CultureInfo.InvariantCulture) : "")
				.SetStyleName(_questionStyle)
				.HorizontalAlignmentCenter();

			// This label is long, so the row is given twice the usual height and its text wraps.
			// The embedded newline forces the break.
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue("Funds and accounts other than private funds (i.e., the remainder of your assets under \n management)")
				.SetStyleName(_questionStyle).HeightScale(2).WrapCellsText().VerticalAligmentCenter();
			if (formPFWorkSheetExcel.FormPFFiling.AssetsFunds != null && formPFWorkSheetExcel.FormPFFiling.AssetsFunds.Any())
			{
				fund = formPFWorkSheetExcel.FormPFFiling.AssetsFunds.FirstOrDefault(a => a != null && a.FundType != null && a.FundType.FormPFId == FundType.OtherNonPrivateFund.FormPFId);
			}
			// The value cells in this taller row are also centred vertically, so they stay level
			// with the wrapped label.
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}:G{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue(fund != null ? fund.RegulatoryAssetsUnderManagement.ToString(CultureInfo.InvariantCulture) : "")
				.SetStyleName(_questionStyle)
				.VerticalAligmentCenter().HorizontalAlignmentCenter();
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("H{0}:J{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue(fund != null ? fund.NetAssetsUnderManagement.ToString(CultureInfo.InvariantCulture) : "")
				.SetStyleName(_questionStyle)
				.VerticalAligmentCenter().HorizontalAlignmentCenter();
		}

		/// <summary>
		/// Writes the miscellaneous item: a header row, a column-header row, and then one row per
		/// question comment. The question number goes in B:E and the comment text in F:J.
		/// </summary>
		static void PopulateSection1AItemC(FormPFWorkSheetExcel formPFWorkSheetExcel)
		{
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:J{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue("Item C. Miscellaneous")
				.SetStyleName(_headerStyle);
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:E{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue("Question number")
				.SetStyleName(_columnHeaderStyle);
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:J{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue("Description")
				.SetStyleName(_columnHeaderStyle);
			// A null array and an empty array are treated the same way. Either one makes rows 0
			// and produces a single blank row.
			QuestionComment[] questionComments = formPFWorkSheetExcel.FormPFFiling.QuestionComments;
			bool hasQuestionComments = questionComments != null && questionComments.Any();
			var rows = hasQuestionComments ? formPFWorkSheetExcel.FormPFFiling.QuestionComments.Length : 0;
			int i = 0;
			// The do/while loop always runs its body at least once, so the table is never left
			// without a data row. With no comments, the body runs with i = 0 and writes empty
			// strings, then i becomes 1 and the check 1 < 0 ends the loop. With 3 comments, the
			// loop writes rows for indexes 0, 1 and 2 and stops when i reaches 3.
			do
			{
				// Each comment moves the cursor down one row. The F:J cell below reuses that same
				// row.
				formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:E{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells()
					.SetValue(hasQuestionComments ? questionComments[i].QuestionNumber : "")
					.SetStyleName(_questionStyle).HorizontalAlignmentCenter();
				formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:J{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
					.SetValue(hasQuestionComments ? questionComments[i].Comment : "")
					.SetStyleName(_questionStyle);
				i++;
			} while (i < rows);
		}
		#endregion Form PF section 1

		#region Form PF section 2

		/// <summary>
		/// Starts Section 2a on its own worksheet. This part uses columns A through I, unlike the B
		/// through J layout of Section 1.
		/// </summary>
		public static void FormPFExcelSection2_2a(FormPFWorkSheetExcel formPFWorkSheetExcel)
		{
			// Setting the cursor to 0 means the first pre-increment writes to row 1. The four
			// header rows therefore always land in rows 1 to 4, whatever RowNumber held before.
			formPFWorkSheetExcel.RowNumber = 0;
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}:I{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue("Form PF").SetStyleName(_headerStyle);
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}:I{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue("Section 2").SetStyleName(_headerStyle);
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:I{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue("Section 2a: Aggregated information about hedge funds that you advise").SetStyleName(_headerStyle);
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:I{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells()
				.SetValue("Item A: Exposure of hedge fund assets").SetStyleName(_headerStyle);

			// Item A continues from the shared cursor, which currently points at the fourth header
			// row.
			PopulateSection2AItemA(formPFWorkSheetExcel);

			// The range ends at whatever RowNumber is after item A returns. Any cells written
			// below that row are not auto-sized or bordered.
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("A1:I{0}", formPFWorkSheetExcel.RowNumber)].AutoSizeFitColums();
			formPFWorkSheetExcel.Worksheet.Cells[string.Format("A1:I{0}", formPFWorkSheetExcel.RowNumber)].SetBorder();
		}
		#endregion Form PF section 2
	}
}
