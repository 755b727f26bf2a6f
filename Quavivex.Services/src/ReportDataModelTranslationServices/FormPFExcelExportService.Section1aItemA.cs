/*
 * Writes the Section 1A Item A block of a Form PF worksheet: a title, question 1 with the filer's
 * identifying details, a table of related persons, then question 2 with the main signature and a
 * table of related-person signatures. All output goes to the worksheet held by the
 * FormPFWorkSheetExcel argument, and its RowNumber is a shared cursor. Each new row pre-increments
 * RowNumber, and every other cell on that row reuses the value, so this method leaves the cursor
 * on the last row it wrote for the next section to continue from. Missing filing data never skips
 * a row: absent values become empty strings, so the layout keeps its shape.
 */
namespace Quavivex.Services.ReportDataModelTranslationServices
{
    using System.Linq;

    using Quavivex.DataModel;
    using Quavivex.ReportDataModels;

    using OfficeOpenXml;

    public static partial class FormPFExcelExportService
    {
        #region Methods

        /// <summary>
        /// Populates the cells for the Section 1A item A.
        /// E.g.: 
        ///1.  Information about you:
        ///(a) Provide your name and the other identifying information requested below.
        ///Legal name                                    SEC 801-Number   NFA ID Number, if any			Large trader ID, if any     Large trader ID suffix, if any
        ///...                                                    801-...                    ....
        /// </summary>
        /// <param name="formPFWorkSheetExcel"></param>
        private static void PopulateSection1AItemA(FormPFWorkSheetExcel formPFWorkSheetExcel)
        {            
            // Section 1.A Item 1 (a)
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:J{0}", ++formPFWorkSheetExcel.RowNumber)]
                                .MergeCells().SetValue(@"Item A.  Information about you").SetStyleName(_headerStyle);

            // .. Header
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue(@"1").SetStyleName(_questionNumberStyle);

            // RowNumber is not incremented here, so the question text sits on the same row as the
            // "1" in column A. The merged B:J span matches the width of the section title above.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:J{0}", formPFWorkSheetExcel.RowNumber)]
                                .MergeCells().SetValue("(a) Provide your name and the other identifying information requested below.").SetStyleName(_questionStyle);

            // The five header blocks B:C, D, E:F, G:H and I:J together cover columns B to J. The
            // data row written below uses the same spans so each value lines up under its header.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:C{0}", ++formPFWorkSheetExcel.RowNumber)]
                                .MergeCells().SetValue(@"Legal name").SetStyleName(_columnHeaderStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("D{0}", formPFWorkSheetExcel.RowNumber)]
                                .SetValue("SEC 801-Number").SetStyleName(_columnHeaderStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}:F{0}", formPFWorkSheetExcel.RowNumber)]
                                .MergeCells().SetValue(@"NFA ID Number, if any").SetStyleName(_columnHeaderStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("G{0}:H{0}", formPFWorkSheetExcel.RowNumber)]
                                .MergeCells().SetValue(@"Large trader ID, if any").SetStyleName(_columnHeaderStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("I{0}:J{0}", formPFWorkSheetExcel.RowNumber)]
                                .MergeCells().SetValue(@"Large trader ID suffix, if any").SetStyleName(_columnHeaderStyle);


            // A null FirmInfo would make every property read below throw, so each cell tests this
            // flag and writes an empty string instead. The data row is still emitted, keeping the
            // row count the same with or without firm data.
            bool hasFirminfo = formPFWorkSheetExcel.FormPFFiling.FirmInfo != null;

            // .. Submitter                   
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:C{0}", ++formPFWorkSheetExcel.RowNumber)].MergeCells()
                                                                                                              .SetValue(hasFirminfo ? formPFWorkSheetExcel.FormPFFiling.FirmInfo.LegalName : "").HorizontalAlignmentCenter();

            // SECNumber is a nested object and may be null even when FirmInfo exists, so it gets
            // its own null check before Number is converted to text.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("D{0}", formPFWorkSheetExcel.RowNumber)]
                                .SetValue((hasFirminfo && formPFWorkSheetExcel.FormPFFiling.FirmInfo.SECNumber != null ? (formPFWorkSheetExcel.FormPFFiling.FirmInfo.SECNumber.Number.ToString()) : "")).HorizontalAligmentLeft();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}:F{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
                                                                                                              .SetValue(hasFirminfo ? formPFWorkSheetExcel.FormPFFiling.FirmInfo.NFAFirmID : "").SetStyleName(_questionStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("G{0}:H{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
                .SetValue(hasFirminfo ? formPFWorkSheetExcel.FormPFFiling.FirmInfo.LargeTraderID : "").SetStyleName(_questionStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("I{0}:J{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
                                .SetValue(hasFirminfo ? formPFWorkSheetExcel.FormPFFiling.FirmInfo.LargeTraderIDSuffix : "").SetStyleName(_questionStyle).HorizontalAlignmentCenter();

            // Section 1.A Item 1 (b)
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:J{0}", ++formPFWorkSheetExcel.RowNumber)]
                                .MergeCells().SetValue("(b) Provide the following information for each of the related persons, if any, with respect to which you are reporting information on this Form PF:").SetStyleName(_questionStyle);

            // The related-persons table adds a CRD number column. To fit it into B to J, legal
            // name uses only column B and every later column shifts one to the left compared with
            // the table for question (a).
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                                .SetValue("Legal name").SetStyleName(_columnHeaderStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}", formPFWorkSheetExcel.RowNumber)]
                                .SetValue(@"SEC 801-Number").SetStyleName(_columnHeaderStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("D{0}:E{0}", formPFWorkSheetExcel.RowNumber)]
                                .MergeCells().SetValue(@"NFA ID Number, if any").SetStyleName(_columnHeaderStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:G{0}", formPFWorkSheetExcel.RowNumber)]
                                .MergeCells().SetValue(@"Large trader ID, if any").SetStyleName(_columnHeaderStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("H{0}:I{0}", formPFWorkSheetExcel.RowNumber)]
                                .MergeCells().SetValue(@"Large trader ID suffix, if any").SetStyleName(_columnHeaderStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("J{0}", formPFWorkSheetExcel.RowNumber)]
                                .SetValue("CRD number").SetStyleName(_columnHeaderStyle);

            // The flag is false both for a null array and for an empty one; Any() from System.Linq
            // covers the empty case.
            bool hasRelatedFirm = formPFWorkSheetExcel.FormPFFiling.RelatedPersons != null && formPFWorkSheetExcel.FormPFFiling.RelatedPersons.Any();
            // The count is read only when the array is known to be non-null, so a missing array
            // yields 0 rather than an exception.
            int relatedFirmsCount = hasRelatedFirm ? formPFWorkSheetExcel.FormPFFiling.RelatedPersons.Length : 0;

            // At least one row is written, left blank when there are no related persons
            int i = 0;
            // The do-while runs its body once before testing, which is what guarantees the blank
            // row. With no related persons, pass i = 0 writes empty strings, then ++i gives 1, and
            // 1 < 0 is false, so the loop stops. With 3 persons it writes rows for i = 0, 1 and 2
            // and stops when ++i reaches 3, so the row count is the larger of 1 and the array
            // length.
            do
            {
                // Only this first cell of the iteration advances RowNumber, so each related person
                // gets exactly one row. The remaining cells of the iteration reuse that row.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue(hasRelatedFirm ? (formPFWorkSheetExcel.FormPFFiling.RelatedPersons[i]).LegalName : "").HorizontalAligmentLeft();

                // SECNumber is checked per person; a person without one gets an empty cell while
                // the other columns of that row are still filled.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}", formPFWorkSheetExcel.RowNumber)]
                                    .SetValue((hasRelatedFirm && (formPFWorkSheetExcel.FormPFFiling.RelatedPersons[i]).SECNumber != null ? (formPFWorkSheetExcel.FormPFFiling.RelatedPersons[i]).SECNumber.Number.ToString() : "")).HorizontalAligmentLeft();

                formPFWorkSheetExcel.Worksheet.Cells[string.Format("D{0}:E{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
                                    .SetValue(hasRelatedFirm ? (formPFWorkSheetExcel.FormPFFiling.RelatedPersons[i]).NFAFirmID : "").SetStyleName(_questionStyle);

                formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:G{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
                    .SetValue(hasRelatedFirm ? (formPFWorkSheetExcel.FormPFFiling.RelatedPersons[i]).LargeTraderID : "").HorizontalAligmentLeft();

                formPFWorkSheetExcel.Worksheet.Cells[string.Format("H{0}:I{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
                    .SetValue(hasRelatedFirm ? (formPFWorkSheetExcel.FormPFFiling.RelatedPersons[i]).LargeTraderIDSuffix : "").HorizontalAlignmentCenter();

                // CRDNumber is tested against null before ToString, so a person with no CRD number
                // leaves column J blank instead of throwing.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("J{0}", formPFWorkSheetExcel.RowNumber)]
                                    .SetValue(hasRelatedFirm && (formPFWorkSheetExcel.FormPFFiling.RelatedPersons[i]).CRDNumber != null ? (formPFWorkSheetExcel.FormPFFiling.RelatedPersons[i]).CRDNumber.ToString() : "").HorizontalAligmentLeft();
            }
            while (++i < relatedFirmsCount);

            // Section 1.A Item 2
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)].SetValue(@"2").SetStyleName(_questionNumberStyle);

            // This shares the row of the "2" question number, like question 1 above.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:J{0}", formPFWorkSheetExcel.RowNumber)]
                                .MergeCells().SetValue("Signature on behalf of the firm and its related persons:").SetStyleName(_questionStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                                .SetValue("Name of individual").SetStyleName(_columnHeaderStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}", formPFWorkSheetExcel.RowNumber)]
                                .SetValue("Signature").SetStyleName(_columnHeaderStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("D{0}:E{0}", formPFWorkSheetExcel.RowNumber)]
                                .MergeCells().SetValue("Title").SetStyleName(_columnHeaderStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:G{0}", formPFWorkSheetExcel.RowNumber)]
                                .MergeCells().SetValue("Email address").SetStyleName(_columnHeaderStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("H{0}:I{0}", formPFWorkSheetExcel.RowNumber)]
                                .MergeCells().SetValue("Telephone contact number (include area code and, if outside the United States, country code)").SetStyleName(_columnHeaderStyle).HeightScale(3).WrapCellsText();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("J{0}", formPFWorkSheetExcel.RowNumber)]
                                .SetValue("Date").SetStyleName(_columnHeaderStyle);

            // MainSignature is a single object, not an array, so exactly one data row follows,
            // left blank when it is null.
            bool hasMainSignature = formPFWorkSheetExcel.FormPFFiling.MainSignature != null;

            // .. Main signature
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                                .SetValue(hasMainSignature ? formPFWorkSheetExcel.FormPFFiling.MainSignature.IndividualName : "").HorizontalAligmentLeft();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}", formPFWorkSheetExcel.RowNumber)]
                                .SetValue(hasMainSignature ? formPFWorkSheetExcel.FormPFFiling.MainSignature.SignatureField : "").HorizontalAligmentLeft();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("D{0}:E{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
                                .SetValue(hasMainSignature ? formPFWorkSheetExcel.FormPFFiling.MainSignature.Title : "").HorizontalAligmentLeft();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}:G{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
                                .SetValue(hasMainSignature ? formPFWorkSheetExcel.FormPFFiling.MainSignature.EmailAddress : "").HorizontalAligmentLeft();

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("H{0}:I{0}", formPFWorkSheetExcel.RowNumber)].MergeCells()
                                .SetValue(hasMainSignature ? formPFWorkSheetExcel.FormPFFiling.MainSignature.TelephoneNumber : "").HorizontalAlignmentCenter();

            // ToShortDateString formats the date with the current culture's short date pattern, so
            // the text in this cell depends on the culture the export runs under.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("J{0}", formPFWorkSheetExcel.RowNumber)]
                                .SetValue(hasMainSignature ? formPFWorkSheetExcel.FormPFFiling.MainSignature.SignatureDate.ToShortDateString() : "").HorizontalAligmentLeft();

            // .. Related persons signatures
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:J{0}", ++formPFWorkSheetExcel.RowNumber)]
                                .MergeCells().SetValue("Signature on behalf of related persons").SetStyleName(_questionStyle);

            // Unlike the main signature table, every column here is a single cell. That leaves
            // room for nine columns from B to J, three of which (legal name, CRD number, NFA firm
            // id) describe the firm attached to each signature.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                                .SetValue("Name of individual").SetStyleName(_columnHeaderStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}", formPFWorkSheetExcel.RowNumber)]
                                .SetValue("Signature").SetStyleName(_columnHeaderStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("D{0}", formPFWorkSheetExcel.RowNumber)]
                                .SetValue("Title").SetStyleName(_columnHeaderStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}", formPFWorkSheetExcel.RowNumber)]
                                .SetValue("Email address").SetStyleName(_columnHeaderStyle);

            // This header is styled with _tableHeaderStyle, while every other header in the row
            // uses _columnHeaderStyle.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}", formPFWorkSheetExcel.RowNumber)]
                                .SetValue("Telephone contact number (include area code and, if outside the United States, country code)").SetStyleName(_tableHeaderStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("G{0}", formPFWorkSheetExcel.RowNumber)]
                                .SetValue("Date").SetStyleName(_columnHeaderStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("H{0}", formPFWorkSheetExcel.RowNumber)]
                                .SetValue("Legal name").SetStyleName(_columnHeaderStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("I{0}", formPFWorkSheetExcel.RowNumber)]
                                .SetValue("CRD number").SetStyleName(_columnHeaderStyle);

            formPFWorkSheetExcel.Worksheet.Cells[string.Format("J{0}", formPFWorkSheetExcel.RowNumber)]
                                .SetValue("NFA FirmId").SetStyleName(_columnHeaderStyle);

            // The rule matches the related-persons table: null and empty arrays both count as
            // having no signatures.
            bool hasRelatedSignatures = formPFWorkSheetExcel.FormPFFiling.RelatedPersonSignatures != null && formPFWorkSheetExcel.FormPFFiling.RelatedPersonSignatures.Any();
            int relatedSignaturesCount = hasRelatedSignatures ? formPFWorkSheetExcel.FormPFFiling.RelatedPersonSignatures.Length : 0;
            // The array is copied into a local even when it is null. It is only indexed inside the
            // loop when hasRelatedSignatures is true, so a null array is never dereferenced.
            Signature[] relatedSignatures = formPFWorkSheetExcel.FormPFFiling.RelatedPersonSignatures;

            // At least one row is written, left blank when there are no related person signatures
            int j = 0;
            // The same do-while pattern writes at least one row. For example, with 2 signatures
            // the rows for j = 0 and j = 1 are written, then ++j gives 2, 2 < 2 is false, and the
            // loop ends with RowNumber on the second signature row.
            do
            {
                // Each iteration starts a fresh row here; columns C to J below write to the same
                // row.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                                    .SetValue(hasRelatedSignatures ? relatedSignatures[j].IndividualName : "").HorizontalAligmentLeft();

                formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}", formPFWorkSheetExcel.RowNumber)]
                                    .SetValue(hasRelatedSignatures ? relatedSignatures[j].SignatureField : "").HorizontalAligmentLeft();

                formPFWorkSheetExcel.Worksheet.Cells[string.Format("D{0}", formPFWorkSheetExcel.RowNumber)]
                                    .SetValue(hasRelatedSignatures ? relatedSignatures[j].Title : "").HorizontalAligmentLeft();

                formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}", formPFWorkSheetExcel.RowNumber)]
                                    .SetValue(hasRelatedSignatures ? relatedSignatures[j].EmailAddress : "").HorizontalAligmentLeft();

                formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}", formPFWorkSheetExcel.RowNumber)]
                                    .SetValue(hasRelatedSignatures ? relatedSignatures[j].TelephoneNumber : "").HorizontalAlignmentCenter();

                // SignatureDate is formatted the same way as the main signature date, using the
                // current culture's short date pattern.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("G{0}", formPFWorkSheetExcel.RowNumber)]
                                    .SetValue(hasRelatedSignatures ? relatedSignatures[j].SignatureDate.ToShortDateString() : "").HorizontalAligmentLeft();

                // Firm is read without its own null check, so every signature in a non-empty array
                // needs a Firm. A signature whose Firm is null would throw here, and the rest of
                // the section would not be written.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("H{0}", formPFWorkSheetExcel.RowNumber)]
                                    .SetValue(hasRelatedSignatures ? relatedSignatures[j].Firm.LegalName : "").HorizontalAligmentLeft();

                // Unlike the related-persons table, which tests CRDNumber for null first, this
                // value is converted to text directly. A blank is written only when there are no
                // signatures at all.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("I{0}", formPFWorkSheetExcel.RowNumber)]
                                    .SetValue(hasRelatedSignatures ? relatedSignatures[j].Firm.CRDNumber.ToString() : "").HorizontalAligmentLeft();

                // This is the last cell written by the method. RowNumber now points at the final
                // signature row, or at the single blank row when there were no signatures.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("J{0}", formPFWorkSheetExcel.RowNumber)]
                                    .SetValue(hasRelatedSignatures ? relatedSignatures[j].Firm.NFAFirmID : "").HorizontalAligmentLeft();
            }
            while (++j < relatedSignaturesCount);
        }
        #endregion
    }
} 
