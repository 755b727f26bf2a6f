/*
 * Converts report definitions and stored reports into the view models the UI binds to, and
 * converts list entries back into reports. The section builder recurses through the definition,
 * and each section creates its questions and sub-sections with itself as parent. Questions build
 * their options, table headers and cells, and a shared helper copies validation rules.
 * Fund-container sections are collected in a list supplied by the caller for later per-fund
 * expansion. MarkSectionQuestion and SetReportDataModel walk the finished tree afterwards.
 */
namespace Quavivex.UI.Extensions
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows;
    using Callbacks;
    using DataModel.Dictionaries;
    using DataModel.Report;
    using DataModel.Report.ReportDefinition;
    using ViewModels;

    /// <summary>
    /// Holds no state of its own. Question building reads the ViewModelCallbacks and
    /// ButtonCallbacks singletons and App.ReportService.
    /// </summary>
    internal static class ReportViewModelExtensions
    {
        /// <summary>
        /// Reloads every question under the visible root sections from the report model and sets
        /// their edited flag; the open question is written to the model instead, so its answers are
        /// kept. Returns the same report so calls can be chained.
        /// </summary>
        public static ReportViewModel MarkSectionQuestion(this ReportViewModel reportViewModel, bool wasEdited = true)
        {
            // Only root sections are tested for visibility. A hidden root is skipped with its
            // whole subtree, but a hidden nested section under a visible root is still walked.
            foreach (SectionViewModel section in reportViewModel.RootSections.Where(x => x.IsVisible))
            {
                MarkSectionQuestions(section, reportViewModel, wasEdited);
            }

            return reportViewModel;
        }

        /// <summary>
        /// Walks ChildItems depth-first rather than the Questions and SubSections collections. A
        /// section's own flag is set only after all of its children are handled.
        /// </summary>
        private static void MarkSectionQuestions(SectionViewModel section, ReportViewModel reportViewModel, bool wasEdited = true)
        {
            // A section with null or empty ChildItems skips the loop but still gets its flag set
            // below.
            if (section.ChildItems != null && section.ChildItems.Length > 0)
            {
                foreach (NodeViewModel item in section.ChildItems)
                {
                    if (item is SectionViewModel)
                    {
                        MarkSectionQuestions((SectionViewModel)item, reportViewModel, wasEdited);
                    }
                    else if (item is QuestionViewModel)
                    {
                        // The open question's answers reach the model only when it is left or
                        // saved, so they are written now rather than reloaded over.
                        if (item == reportViewModel.CurrentQuestion)
                        {
                            item.SaveToModel(reportViewModel.ReportDataModel, reportViewModel.ReportDataModel);
                        }
                        else
                        {
                            item.LoadFromModel(reportViewModel.ReportDataModel, reportViewModel.ReportDataModel);
                        }
                        // The flag is set whether the question was saved or reloaded, so passing
                        // false clears it across the walked tree.
                        item.WasEdited = wasEdited;
                    }
                }
            }

            section.WasEdited = wasEdited;
        }

        /// <summary>
        /// List entry of a stored report. The report type goes first, because its setter clears
        /// the version, and the version setter clears the reporting period.
        /// </summary>
        public static StoredReportViewModel ToViewModel(this Report report)
        {
            // Stored integer Ids are turned back into dictionary objects through their GetById
            // lookups. The nullable version Id is passed through as stored.
            return new StoredReportViewModel
            {
                Id = report.Id,
                UId = report.UId,
                IsLocked = report.IsLocked,
                ReportType = report.ReportDefinition.ReportType,
                VersionType = VersionType.GetById(report.VersionTypeId),
                FilingType = FilingType.GetById(report.FilingType),
                ReportingPeriodType = ReportingPeriodType.GetById(report.ReportingPeriodType),
                ReportingMemberState = Country.GetById(report.ReportingMemberState),
                ReportingPeriodYear = report.ReportingPeriodYear,
                PeriodEndDate = report.ReportingPeriodEndDate,
                ReportingStartDate = report.ReportingPeriodStartDate,
                CreatedDate = report.CreatedDate,
                ModifiedDate = report.ModifiedDate
            };
        }

        /// <summary>
        /// Report to store for a list entry; choices left empty are stored as 0. Copying data from
        /// the previous report is done by GetReportViewModel, so the flag is not passed on.
        /// </summary>
        public static Report ToDataModel(this StoredReportViewModel storedReport)
        {
            // The definition is fetched by report type alone from the entry's
            // ReportDefinitionsService, which must not be null. VersionTypeId stays null when no
            // version is chosen, unlike the other Ids, which become 0.
            return new Report
            {
                Id = storedReport.Id,
                UId = storedReport.UId,
                IsLocked = storedReport.IsLocked,
                ReportDefinition = storedReport.ReportDefinitionsService.GetReportDefinitionByType(new ReportDefinitionKey { ReportType = storedReport.ReportType }),
                VersionTypeId = storedReport.VersionType == null ? default(int?) : storedReport.VersionType.Id,
                FilingType = storedReport.FilingType == null ? 0 : storedReport.FilingType.Id,
                ReportingPeriodType = storedReport.ReportingPeriodType == null ? 0 : storedReport.ReportingPeriodType.Id,
                ReportingMemberState = storedReport.ReportingMemberState == null ? 0 : storedReport.ReportingMemberState.Id,
                ReportingPeriodYear = storedReport.ReportingPeriodYear,
                ReportingPeriodEndDate = storedReport.PeriodEndDate,
                ReportingPeriodStartDate = storedReport.ReportingStartDate,
                CreatedDate = storedReport.CreatedDate,
                ModifiedDate = storedReport.ModifiedDate
            };
        }

        /// <summary>
        /// Builds the view model of a definition section. An unset fund type and large-adviser
        /// flag fall back to the parent's, so a section inside a fund's subtree keeps that fund's
        /// type and is hidden together with its parent. A fund-container section gets no children
        /// here: it is added to fundContainerSections, and RebuildChildItems builds one sub-section
        /// per fund from its original questions and sub-sections.
        /// </summary>
        public static SectionViewModel ToViewModel(this Section section, List<FundContainerSectionViewModel> fundContainerSections, SectionViewModel parent)
        {
            // The concrete type is chosen first, so that the shared properties below are set the
            // same way on both kinds. A fund container keeps the definition's questions and
            // sub-sections unbuilt.
            var viewModel = section.IsFundContainerSection
                ? new FundContainerSectionViewModel
                {
                    FundType = section.FundType,
                    OriginalQuestions = section.ChildQuestions,
                    OriginalSubSections = section.ChildSections
                }
                : new SectionViewModel();
            viewModel.Name = section.Name;
            viewModel.Description = section.Description;
            viewModel.Order = section.Order;
            viewModel.QuestionNumber = section.QuestionNumber;
            viewModel.Mapper = section.Mapper;
            viewModel.Validator = section.Validator;
            // The section's callback is looked up by the definition's name in ViewModelCallbacks,
            // once, at build time.
            viewModel.ViewModelCallback = ViewModelCallbacks.Instance.GetCallback(section.ViewModelCallBackName);
            viewModel.ParentSection = parent;
            // Every built section starts visible.
            viewModel.IsVisible = true;
            viewModel.IsFundContainerSection = section.IsFundContainerSection;
            viewModel.SectionGroupName = section.SectionGroupName;
            viewModel.IsQualifyingFundSection = section.IsQualifyingFundSection;
            // e.g. a section without a fund type under a parent with FundTypeId 2 gets 2. A root
            // section without one gets null, which OfFundType then treats as matching every fund
            // type.
            viewModel.FundTypeId = section.FundType != null ? section.FundType.Id : (parent == null ? default(int?) : parent.FundTypeId);
            // The section's own true or false wins. Otherwise it takes the parent's value, or null
            // at the root.
            viewModel.IsLargeFundAdvisorSection = section.IsLargeFundAdvisorSection ?? (parent == null ? default(bool?) : parent.IsLargeFundAdvisorSection);

            if (section.IsFundContainerSection)
            {
                // With no list passed, the fund container is still built and returned, but it is
                // not recorded for later expansion.
                if (fundContainerSections != null)
                {
                    fundContainerSections.Add((FundContainerSectionViewModel)viewModel);
                }
            }
            else
            {
                // Questions are built before sub-sections. Each question gets this section as
                // parent, and its header reads the section's name and description.
                viewModel.Questions = new ObservableCollection<QuestionViewModel>(section.ChildQuestions.Select(q => q.ToViewModel(viewModel)));
                if (section.ChildSections != null)
                {
                    // Child sections are filtered by this section's resolved fund type before
                    // being built. Each recursive call passes the same collecting list and this
                    // section as parent, so containers at any depth land in one list.
                    viewModel.SubSections = new ObservableCollection<SectionViewModel>(section.ChildSections.OfFundType(viewModel.FundTypeId).Select(s => s.ToViewModel(fundContainerSections, viewModel)));
                }
            }

            // Called for both kinds of section. For ordinary sections, Questions and SubSections
            // are already assigned when it runs.
            viewModel.BuildChildItems();
            return viewModel;
        }

        /// <summary>
        /// Leaves out the sections of another fund type than the given one, since they map
        /// properties that such a fund does not have; with no fund type given, all are kept.
        /// </summary>
        public static IEnumerable<Section> OfFundType(this IEnumerable<Section> sections, int? fundTypeId)
        {
            // e.g. with fundTypeId 2, sections of type 2 and sections without a type are kept and
            // a type 3 section is dropped. The filter is lazy and runs only when the result is
            // enumerated.
            return sections.Where(s => s.FundType == null || fundTypeId == null || s.FundType.Id == fundTypeId);
        }

        /// <summary>
        /// Builds the view model of a definition question under its section: options, table
        /// headers and cells, mapper, validation rules, the callback named by the definition
        /// (buttons from ButtonCallbacks) and the FAQ guidance for its question number.
        /// </summary>
        public static QuestionViewModel ToViewModel(this QuestionBase question, SectionViewModel parent)
        {
            QuestionViewModel viewModel;
            // The question type selects the concrete view model and fills its specific parts. The
            // shared properties are set after the switch.
            switch (question.QuestionType)
            {
                case QuestionType.SingleChoice:
                    viewModel = new SingleChoiceQuestionViewModel
                    {
                        SingleChoiceOptions = ((SingleChoiceQuestion)question).SingleChoiceOptions.Select(o => o.ToViewModel()).ToList()
                    };
                    break;
                case QuestionType.ComboBox:
                    // Each option also carries its integer Id as invariant-culture text in
                    // StringId, e.g. 999 becomes "999", so text comparisons do not depend on the
                    // user's culture.
                    viewModel = new ComboBoxQuestionViewModel
                    {
                        ComboBoxOptions = ((ComboBoxQuestion)question).ComboBoxOptions.Select(o => new ComboBoxOptionViewModel
                        {
                            Id = o.Id,
                            Order = o.Order,
                            Value = o.Value,
                            StringId = o.Id.ToString(CultureInfo.InvariantCulture)
                        }).ToList(),
                        EnabledByCallback = true
                    };
                    break;
                case QuestionType.SimpleValue:
                    // The question object is created before its options so that each option can
                    // point back to it as ParentQuestion inside the projection.
                    var simpleValueQuestion = new SimpleValueQuestionViewModel();
                    // Validation rules are attached per option, so each field of a simple-value
                    // question has its own required flag and mask.
                    simpleValueQuestion.SimpleValueOptions = ((SimpleValueQuestion)question).SimpleValueOptions.Select(o => new SimpleValueOptionViewModel
                    {
                        ParentQuestion = simpleValueQuestion,
                        Mapper = o.Mapper,
                        Order = o.Order,
                        Caption = o.Value,
                        NAAllowed = o.NAAllowed
                    }.WithValidationRules(o.ValidationRules)).ToList();
                    simpleValueQuestion.EnabledByCallback = true;
                    viewModel = simpleValueQuestion;
                    break;
                case QuestionType.FixedTable:
                    var fixedTableQuestion = (FixedTableQuestion)question;
                    var fixedTable = new FixedTableQuestionViewModel();
                    // Column and row headers come from one header list, filtered by type. The
                    // column header count also sets the row width of the cells.
                    fixedTable.ColumnHeaders = fixedTableQuestion.ToHeaderViewModels(TableHeaderType.Column, fixedTable);
                    fixedTable.RowHeaders = fixedTableQuestion.ToHeaderViewModels(TableHeaderType.Row, fixedTable);
                    // Cells come row by row; cells without a position keep their definition order.
                    fixedTable.TableCells = fixedTableQuestion.TableCells
                        .OrderBy(c => c.Row ?? 0).ThenBy(c => c.Column ?? 0)
                        .Select(c => c.ToViewModel(fixedTable))
                        .Chunk(fixedTable.ColumnHeaders.Count).ToArray();
                    // The cells are grouped into rows of ColumnHeaders.Count cells, e.g. 3 column
                    // headers and 9 cells give three rows of 3. BuildItemsList runs only after the
                    // headers and cells are assigned.
                    fixedTable.BuildItemsList();
                    viewModel = fixedTable;
                    break;
                case QuestionType.ExtensibleTable:
                    var extensibleTableQuestion = (ExtensibleTableQuestion)question;
                    // Row limits come from the definition. An extensible table gets column headers
                    // only; no row headers are built for it.
                    var extensibleTable = new ExtensibleTableQuestionViewModel
                    {
                        MinRows = extensibleTableQuestion.MinRows,
                        MaxRows = extensibleTableQuestion.MaxRows
                    };
                    // The header helper takes a FixedTableQuestion, and an extensible table
                    // question is passed to it as one.
                    extensibleTable.ColumnHeaders = extensibleTableQuestion.ToHeaderViewModels(TableHeaderType.Column, extensibleTable);
                    // One template cell per column, copied into every row.
                    extensibleTable.TableColumns = extensibleTableQuestion.TableCells
                        .OrderBy(c => c.Column ?? 0)
                        .Select(c => c.ToViewModel(extensibleTable)).ToArray();
                    // Runs after the headers and template columns are assigned, as for fixed
                    // tables.
                    extensibleTable.BuildItemsList();
                    viewModel = extensibleTable;
                    break;
                case QuestionType.Date:
                    viewModel = new DateQuestionViewModel();
                    break;
                case QuestionType.RebuildTreeButton:
                    // The button caption is the question text, copied into Value.
                    viewModel = new RebuildTreeButtonQuestionViewModel { Value = question.Text };
                    break;
                default:
                    // Every remaining type, CallbackButton included, becomes a callback button
                    // view model.
                    viewModel = new CallbackButtonQuestionViewModel();
                    break;
            }

            viewModel.Type = question.QuestionType;
            viewModel.Text = question.Text;
            viewModel.Description = question.Description;
            viewModel.Order = question.Order;
            viewModel.QuestionNumber = question.QuestionNumber;
            viewModel.Mapper = question.Mapper;
            viewModel.Validator = question.Validator;
            viewModel.IsRequired = question.IsRequired;
            viewModel.OrderDoesMatter = question.OrderDoesMetter;
            viewModel.ParentSection = parent;
            viewModel.IsVisible = true;
            // Callback buttons resolve their callback in ButtonCallbacks and every other type in
            // ViewModelCallbacks. The cast gives both branches of the conditional the common
            // CallbackBase type.
            viewModel.ViewModelCallback = (question.QuestionType == QuestionType.CallbackButton ? (CallbackBase)ButtonCallbacks.Instance : ViewModelCallbacks.Instance)
                .GetCallback(question.ViewModelCallBackName);
            // A numbered question takes its guidance from App.ReportService by that number. An
            // unnumbered one falls back to the Guidelines text in the definition.
            viewModel.GuidelinesText = question.QuestionNumber == null ? question.Guidelines : App.ReportService.GetGuidelines(question.QuestionNumber.Value);
            // The parent is dereferenced here, so it must not be null.
            viewModel.QuestionHeader = new QuestionHeaderViewModel
            {
                SectionName = parent.Name,
                SectionDescription = parent.Description,
                QuestionNumber = question.QuestionNumber,
                QuestionName = question.Text,
                QuestionDescription = question.Description
            };
            return viewModel;
        }

        /// <summary>
        /// Shared by single-choice questions and table cells. StringId holds the Id as
        /// invariant-culture text.
        /// </summary>
        private static SingleChoiceOptionViewModel ToViewModel(this SingleChoiceOption option)
        {
            return new SingleChoiceOptionViewModel
            {
                Id = option.Id,
                Order = option.Order,
                Value = option.Value,
                StringId = option.Id.ToString(CultureInfo.InvariantCulture)
            };
        }

        private static List<TableHeaderViewModel> ToHeaderViewModels(this FixedTableQuestion table, TableHeaderType headerType, TableQuestionViewModel question)
        {
            // Headers keep their definition order within their type, and IsBold becomes
            // FontWeights.Bold. A dictionary element, when present, is copied field by field into
            // a DictionaryItemViewModel.
            return table.TableHeaders.Where(h => h.HeaderType == headerType).Select(h => new TableHeaderViewModel
            {
                Question = question,
                HeaderType = h.HeaderType,
                Order = h.Order,
                Value = h.Value,
                FontWeight = h.IsBold ? FontWeights.Bold : FontWeights.Normal,
                DictionaryElement = h.DictionaryElement == null ? null : new DictionaryItemViewModel
                {
                    Id = h.DictionaryElement.DictionaryElementId,
                    Type = h.DictionaryElement.DictionaryType,
                    FieldName = h.DictionaryElement.FieldName,
                    IsTrueIdentifyFieldName = h.DictionaryElement.IsTrueIdentifyFieldName
                }
            }).ToList();
        }

        private static TableCellViewModel ToViewModel(this TableCell cell, TableQuestionViewModel question)
        {
            // Cells reuse the single-choice option builder. A cell without options keeps null,
            // which the table template selector tests to decide whether it is a choice cell.
            return new TableCellViewModel
            {
                Question = question,
                Mapper = cell.Mapper,
                IsCheckBox = cell.IsCheckBox,
                IsRadioButton = cell.IsRadioButton,
                IsDate = cell.IsDate,
                IsHeader = cell.IsHeader,
                NAAllowed = cell.NAAllowed,
                SingleChoiceOptions = cell.SingleChoiceOptions == null ? null : cell.SingleChoiceOptions.Select(o => o.ToViewModel()).ToList(),
                ViewModelCallback = ViewModelCallbacks.Instance.GetCallback(cell.ViewModelCallBackName)
            }.WithValidationRules(cell.ValidationRules);
        }

        /// <summary>
        /// Copies the definition's validation rules: required flag, mask and its message.
        /// </summary>
        private static T WithValidationRules<T>(this T viewModel, ValidationRules rules) where T : ViewModelBase
        {
            // Null rules leave the view model's defaults untouched. A null or empty pattern sets
            // the mask to null instead of compiling an empty Regex, which would match any text.
            if (rules != null)
            {
                viewModel.IsRequired = rules.Required;
                viewModel.ValidationMaskRegex = string.IsNullOrEmpty(rules.Regex) ? null : new Regex(rules.Regex);
                viewModel.ValidationComment = rules.Comment;
            }
            return viewModel;
        }

        /// <summary>
        /// Sets the report data model on the section and on all of its sub-sections.
        /// </summary>
        public static void SetReportDataModel(this SectionViewModel section, object reportDataModel)
        {
            // Recurses only through SubSections, so questions and ChildItems are not touched. A
            // section whose SubSections is null, as a fund container is when first built, ends the
            // recursion.
            section.ReportDataModel = reportDataModel;
            if (section.SubSections != null)
            {
                foreach (var subSection in section.SubSections)
                {
                    subSection.SetReportDataModel(reportDataModel);
                }
            }
        }
    }
}
