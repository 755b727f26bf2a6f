/*
 * Builds EPPlus Excel workbooks from a Form PF filing: one package for the general section, and
 * one package per fund for the fund sections. Both public entry points switch to the invariant
 * culture, reject a null filing and read adviser-size flags from FirmInfo, which count as false
 * when FirmInfo is null. They then hand each package to a section generator that fills it.
 * SetStyleForDocument registers shared named styles on a package, and the fund export calls it on
 * each new package before a generator runs. The caller receives the packages and is responsible
 * for disposing them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
	public static partial class FormPFExcelExportService
	{
		public static ExcelPackage FormPFGeneralSectionExcelExport(FormPFFiling formPFFiling, DictionaryStyleEnum style = DictionaryStyleEnum.ValueStyle)
		{
			// The culture is set before the null check here, so it changes even when the call then
			// throws.
			CultureManager.SetInvariantAsDefaultCulture();
			if (formPFFiling == null)
			{
				throw new ArgumentNullException("formPFFiling", "formPFFiling can't be null");
			}

			var package = new ExcelPackage();
			// A null FirmInfo gives false, so the general section is produced as for an adviser
			// that is not large.
			bool isLargeHFAdviser = formPFFiling.FirmInfo != null && formPFFiling.FirmInfo.IsLargeHedgeFundAdvisor;
			GenerateFormPFExcelGeneral(package, formPFFiling, isLargeHFAdviser, style);

			return package;
		}

		/// <summary>
		/// Named styles are created per package, so this must run once on each new package before
		/// its cells use those names.
		/// </summary>
		internal static void SetStyleForDocument(ExcelPackage package)
		{
			foreach (var worksheet in package.Workbook.Worksheets)
			{
				// Affects only worksheets that already exist; on a fresh package, as in the fund
				// export, the loop does nothing and only the named styles take effect.
				worksheet.Cells.FontName("Calibri").FontSize(11).VerticalAligmentCenter();
			}

			var headerStle = package.Workbook.Styles.CreateNamedStyle(_headerStyle);
			headerStle.Style.Fill.PatternType = ExcelFillStyle.Solid;
			// Fully opaque gray with RGB 207,207,207.
			headerStle.Style.Fill.BackgroundColor.SetColor(Color.FromArgb(0xFF, 0xCF, 0xCF, 0xCF));
			headerStle.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
			headerStle.Style.Font.Bold = true;
			headerStle.Style.Font.Size = 12;

			var questionStyle = package.Workbook.Styles.CreateNamedStyle(_questionStyle);
			questionStyle.Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;

			var questionNumberStyle = package.Workbook.Styles.CreateNamedStyle(_questionNumberStyle);
			questionNumberStyle.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
			questionNumberStyle.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
			questionNumberStyle.Style.Font.Bold = true;

			var headerTableStyle = package.Workbook.Styles.CreateNamedStyle(_tableHeaderStyle);
			headerTableStyle.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
			headerTableStyle.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
			headerTableStyle.Style.Font.Bold = true;
			headerTableStyle.Style.WrapText = true;

			var columnHeaderStyle = package.Workbook.Styles.CreateNamedStyle(_columnHeaderStyle);
			columnHeaderStyle.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
			columnHeaderStyle.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
			columnHeaderStyle.Style.Font.Bold = true;

			var inaccessibleCellStyle = package.Workbook.Styles.CreateNamedStyle(_inaccessibleCellStyle);
			// Diagonal hatch fill, with no background colour set.
			inaccessibleCellStyle.Style.Fill.PatternType = ExcelFillStyle.LightUp;

			var subQuestionStyle = package.Workbook.Styles.CreateNamedStyle(_subQuestionStyle);
			subQuestionStyle.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
			subQuestionStyle.Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;
			subQuestionStyle.Style.Fill.PatternType = ExcelFillStyle.Solid;
			subQuestionStyle.Style.Font.Bold = true;
			// Opaque, lighter gray than the header: RGB 242,242,242.
			subQuestionStyle.Style.Fill.BackgroundColor.SetColor(Color.FromArgb(0xFF, 0xf2, 0xf2, 0xf2));

			var rightAlignmentQustionStyle = package.Workbook.Styles.CreateNamedStyle(_rightAlignmentQuestionStyle);
			rightAlignmentQustionStyle.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
			rightAlignmentQustionStyle.Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
		}

		public static IEnumerable<ExcelPackage> FormPFFundsExcelExport(FormPFFiling formPFFiling, DictionaryStyleEnum style = DictionaryStyleEnum.ValueStyle)
		{
			if (formPFFiling == null)
			{
				throw new ArgumentNullException("formPFFiling", "formPFFiling can't be null");
			}

			CultureManager.SetInvariantAsDefaultCulture();
			var packages = new List<ExcelPackage>();

			if (formPFFiling.Funds != null)
			{
				foreach (var fund in formPFFiling.Funds)
				{
					if (fund == null)
					{
						continue;
					}

					var package = new ExcelPackage();
					SetStyleForDocument(package);
					
					// The three checks are independent, so a fund matching more than one type is
					// written by each matching generator into the same package; any other fund
					// goes to the generic generator.
					if (fund is HedgeFund || fund is LiquidityFund || fund is PrivateEquityFund)
					{
						if (fund is HedgeFund)
						{
							GenerateFormPFExcelHedgeFund(package, fund, style);
						}
						if (fund is LiquidityFund)
						{
							bool isLargeLFAdviser = formPFFiling.FirmInfo != null && formPFFiling.FirmInfo.IsLargeLiquidityFundAdvisor;
							GenerateFormPFExcelLiquidityFund(package, fund, isLargeLFAdviser, style);
						}
						if (fund is PrivateEquityFund)
						{
							bool isLargePEAdviser = formPFFiling.FirmInfo != null && formPFFiling.FirmInfo.IsLargePrivateEquityAdvisor;
							GenerateFormPFExcelPrivateEquityFund(package, fund, isLargePEAdviser, style);
						}
					}
					else
					{
						GenerateFormPFExcelOtherFund(package, fund, style);
					}

					packages.Add(package);
				}
			}

			// Null funds are skipped, so a filing whose funds are all null, or whose Funds is null
			// or empty, returns null rather than an empty list.
			return packages.Count() != 0 ? packages : null;
		}
	}
}
