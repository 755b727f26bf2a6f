using System;
using System.Collections.Generic;
using System.Linq;
using Quavivex.DataMappers.ViewModelMappers;
using Quavivex.DataModel;
using Quavivex.DataModel.Report.ReportDefinition;

namespace Quavivex.Tests
{
    /// <summary>
    /// Walks a loaded report definition and drives its mappers on a data model the way the
    /// program's section and question view models do: a section resolves its model from its
    /// parent's, the fund container picks one fund, and each question reads or writes through its
    /// own mapper and those of its options and cells.
    /// </summary>
    internal static class DefinitionTestHelper
    {
        /// <summary>
        /// Every section of the tree, each before its children, depth first.
        /// </summary>
        public static IEnumerable<Section> All(IEnumerable<Section> sections)
        {
            return (sections ?? Enumerable.Empty<Section>()).SelectMany(s => new[] { s }.Concat(All(s.ChildSections)));
        }

        /// <summary>
        /// The first section of the given name, searched depth first.
        /// </summary>
        public static Section Find(IEnumerable<Section> sections, string name)
        {
            return All(sections).FirstOrDefault(section => section.Name == name);
        }

        /// <summary>
        /// The model object a section maps to; inside the fund container this is the fund at the
        /// given index of FormPFFiling.Funds.
        /// </summary>
        public static object Resolve(Section section, object root, int fund = 0)
        {
            var model = section.Parent == null ? root : Resolve(section.Parent, root, fund);
            if (section.IsFundContainerSection)
            {
                ((ArrayPropertyMapper)section.Mapper).Index = fund;
            }
            return section.Mapper.MapModelToViewModel(model, root, null, null);
        }

        /// <summary>
        /// Reads every mapper of the section tree on the model, skipping sections limited to
        /// another fund type than the fund's; a mapper that does not fit its model throws.
        /// </summary>
        public static void ResolveAll(Section section, object root, int fund = 0)
        {
            var parent = section.Parent == null ? root : Resolve(section.Parent, root, fund);
            if (section.FundType != null && parent is IFund && !section.FundType.Equals(((IFund)parent).FundType))
            {
                return;
            }
            var model = Resolve(section, root, fund);
            foreach (var question in section.ChildQuestions)
            {
                var simpleValue = question as SimpleValueQuestion;
                var table = question as FixedTableQuestion;
                for (var i = 0; simpleValue != null && i < simpleValue.SimpleValueOptions.Count; i++)
                {
                    simpleValue.SimpleValueOptions.ElementAt(i).Mapper.MapModelToViewModel(question.Mapper.MapModelToViewModel(model, root, i, null), root, null, null);
                }
                for (var row = 0; table != null && row < Math.Max(1, table.TableHeaders.Count(h => h.HeaderType == TableHeaderType.Row)); row++)
                {
                    foreach (var cell in table.TableCells.Where(c => c.Row == null || c.Row == row))
                    {
                        cell.Mapper.MapModelToViewModel(Row(table, model, root, row, cell.Column ?? 0), root, null, null);
                    }
                }
                if (simpleValue == null && table == null && question.Mapper != null)
                {
                    question.Mapper.MapModelToViewModel(model, root, null, null);
                }
            }
            foreach (var child in section.ChildSections ?? Enumerable.Empty<Section>())
            {
                ResolveAll(child, root, fund);
            }
        }

        /// <summary>
        /// Writes one answer as the question's view model saves it: option <paramref name="row"/>
        /// of a simple value question, cell (row, column) of a table, or the chosen id or date of
        /// any other question.
        /// </summary>
        public static void Answer(Section section, int questionOrder, object root, object value, int row = 0, int column = 0, int fund = 0)
        {
            var model = Resolve(section, root, fund);
            var question = section.ChildQuestions.Single(q => q.Order == questionOrder);
            var simpleValue = question as SimpleValueQuestion;
            var table = question as FixedTableQuestion;
            if (simpleValue != null)
            {
                var option = simpleValue.SimpleValueOptions.Single(o => o.Order == row);
                option.Mapper.MapViewModelToModel(question.Mapper.MapModelToViewModel(model, root, row, null), root, value, null, null);
            }
            else if (table != null)
            {
                var cell = table.TableCells.Single(c => (c.Row == null || c.Row == row) && c.Column == column);
                cell.Mapper.MapViewModelToModel(Row(table, model, root, row, column), root, value, row + 1, column + 1);
                if (table is ExtensibleTableQuestion)
                {
                    // The view model reads the array once more after saving its rows.
                    question.Mapper.MapModelToViewModel(model, root, 0, 0);
                }
            }
            else
            {
                question.Mapper.MapViewModelToModel(model, root, value, null, null);
            }
        }

        /// <summary>
        /// The model item of a table row: a row bound to a lookup element finds or adds the array
        /// element carrying it, any other row is addressed by its position.
        /// </summary>
        private static object Row(FixedTableQuestion table, object model, object root, int row, int column)
        {
            var header = table.TableHeaders.FirstOrDefault(h => h.HeaderType == TableHeaderType.Row && h.Order == row);
            var element = header == null ? null : header.DictionaryElement;
            if (table is ExtensibleTableQuestion || element == null)
            {
                return table.Mapper.MapModelToViewModel(model, root, row, column, true, null, null, row + 1);
            }
            return table.Mapper.MapModelToViewModel(model, root, row, element.DictionaryElementId, true, element.DictionaryElementId, element.DictionaryType, row + 1, null, null, element.IsTrueIdentifyFieldName);
        }
    }
}
