/*
 * Carries a row number together with separate collections of worksheet ranges, one per kind of
 * cell: question numbers, section and subsection headers, questions, subquestions, answers and
 * inaccessible cells.
 */
using OfficeOpenXml;

namespace Quavivex.Services
{
    using System.Collections.Generic;

    public class CellsForStyle
    {
        public int RowNumber { get; set; }
        public IEnumerable<ExcelRange> QuestionNumberCells { get; set; }
        public IEnumerable<ExcelRange> SectionHeaderCells { get; set; }
        public IEnumerable<ExcelRange> SubSectionHeaderCells { get; set; }
        public IEnumerable<ExcelRange> QuestionCells { get; set; }
        public IEnumerable<ExcelRange> SubQuestionCells { get; set; }
        public IEnumerable<ExcelRange> AnswersCells { get; set; }
        public IEnumerable<ExcelRange> InaccessibleCells { get; set; }
    }
}
