/*
 * Holds the editing state of one report for the UI: its data model object, the root and
 * fund-container section trees, the fund list and the selected question. Switching CurrentQuestion
 * validates the old question, writes its answers into ReportDataModel and loads the new question
 * from that model. Save and the ApplySettings command also flush the current question before they
 * act. A change to ReportFunds, or running ApplySettings, calls RebuildTree, which filters
 * fund-container sections by the fund types present, converts funds whose type changed and
 * recomputes section visibility. Export writes a FormPF filing to Excel or XML on a background
 * task and shows the outcome on the UI dispatcher.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Win32;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Quavivex.Services;
using Quavivex.Services.ReportDataModelTranslationServices;
using Quavivex.UI.Extensions;
using Quavivex.UI.MVVM;
using System;
using Quavivex.UI.QuestionValidators;
using Quavivex.ReportDataModels.FormPF;
using System.Text;


namespace Quavivex.UI.ViewModels
{
    /// <summary>
    /// This class is intended to process business logic
    /// associated with SEC Report.
    /// </summary>
    internal class ReportViewModel : ViewModelBase
    {
        /// <summary>
        /// Set once in the constructor, either from the argument or from App.ReportService when
        /// none is passed; Save persists through it.
        /// </summary>
        private ReportService _reportService;

        #region Properties

        /// <summary>
        /// Gets or sets Report Id.
        /// </summary>
        public long? Id { get; set; }

        /// <summary>
        /// Gets Unique Id of this report.
        /// </summary>
        public string UId { get; set; }

        /// <summary>
        /// Gets a boolean value indicating whether this report is a new report.
        /// </summary>
        public bool IsNewReport
        {
            get
            {
                // Id stays null until a value is assigned, so a report without one counts as new.
                return !Id.HasValue;
            }
        }

        /// <summary>
        /// Gets/sets type of this report definition.
        /// </summary>
        public Quavivex.DataModel.Report.ReportDefinition.ReportType ReportDefinitionType { get; set; }

        /// <summary>
        /// Gets or sets filing type.
        /// </summary>
        public FilingType ReportFilingType { get; set; }

        /// <summary>
        /// Gets or sets reporting period type.
        /// </summary>
        public ReportingPeriodType ReportingPeriodType { get; set; }

        private DateTime _createdDate;

        /// <summary>
        /// Gets or sets value of Created Date field.
        /// </summary>
        public DateTime CreatedDate
        {
            get { return _createdDate; }
            set
            {
                // The equality check keeps PropertyChanged from firing when the same date is
                // assigned again.
                if (value == _createdDate) return;
                _createdDate = value;
                NotifyPropertyChanged(() => CreatedDate);
            }
        }

        private DateTime _modifiedDate;

        /// <summary>
        /// Gets or sets value of Modified Date field.
        /// </summary>
       public DateTime ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value == _modifiedDate) return;
                _modifiedDate = value;
                NotifyPropertyChanged(() => ModifiedDate);
            }
        }

        /// <summary>
        /// RebuildTree recomputes IsVisible over this tree, IsValid checks only its visible
        /// sections, and RebuildFormPFReportDataModel reads the fund table from its first section.
        /// </summary>
        private ObservableCollection<SectionViewModel> _rootSections;

        /// <summary>
        /// Gets or sets collection of root report sections.
        /// </summary>
        public ObservableCollection<SectionViewModel> RootSections
        {
            get { return _rootSections; }
            set
            {
                // The comparison is by reference, so only a different collection instance raises
                // the notification; adding to or removing from the current collection does not.
                if (_rootSections == value) return;
                _rootSections = value;
                NotifyPropertyChanged(() => RootSections);
            }
        }

        private ObservableCollection<SectionViewModel> _rootSectionsAll;

        public ObservableCollection<SectionViewModel> RootSectionsAll
        {
            get { return _rootSectionsAll; }
            set
            {
                if (_rootSectionsAll == value) return;
                _rootSectionsAll = value;
                NotifyPropertyChanged(() => RootSectionsAll);
            }
        }

        /// <summary>
        /// RebuildTree reassigns this list to the subset of FundContainerSectionsAll that matches
        /// the filing's funds, so FundContainerSectionsAll must be set before RebuildTree runs on a
        /// FormPF filing.
        /// </summary>
        public List<FundContainerSectionViewModel> FundContainerSections { get; set; }

        public List<FundContainerSectionViewModel> FundContainerSectionsAll { get; set; }

        private NodeViewModel _currentQuestion;

        /// <summary>
        /// Gets or sets the question that is currently selected.
        /// </summary>
        public NodeViewModel CurrentQuestion
        {
            get { return _currentQuestion; }
            set
            {
                // Reselecting the same node does nothing, so the question is not saved and
                // reloaded again.
                if (_currentQuestion == value) return;

                // Null and nodes without a question number are ignored, so once a question is
                // current this property never returns to null through the setter.
                if (value == null || !value.HasQuestionNumber) return;

                // The outgoing question is marked as edited, validated and written into the data
                // model before anything else happens, so its answers are kept even if the new
                // selection is rejected below.
                if (_currentQuestion != null)
                {
                    _currentQuestion.WasEdited = true;
                    RunCustomValidation(_currentQuestion);
                    _currentQuestion.SaveToModel(ReportDataModel, ReportDataModel);                    
                }

                // The old question's callback runs while it is still current and before the new
                // question loads, so a rebuild of the fund list re-indexes the fund sub-sections
                // first; the new question's runs once after the switch.
                if (_currentQuestion != null && _currentQuestion.ViewModelCallback != null)
                    _currentQuestion.ViewModelCallback(this);

                // A node that the rebuild took out of the tree (its fund was removed) is not
                // selected.
                for (NodeViewModel node = value; node.ParentSection != null; node = node.ParentSection)
                {
                    // Returning here leaves the old question current, although it has already been
                    // saved, and raises no notifications.
                    if (node.ParentSection.ChildItems == null || !node.ParentSection.ChildItems.Contains(node)) return;
                }

                // The new question is filled from the model before it becomes current, so the
                // bindings refreshed by the notifications below see the loaded values.
                value.LoadFromModel(ReportDataModel, ReportDataModel);

                _currentQuestion = value;
                if (_currentQuestion != null && _currentQuestion.ViewModelCallback != null)
                    _currentQuestion.ViewModelCallback(this);

                // Besides the property itself, the nested header paths are raised so that section
                // and item labels bound to the current question refresh as well.
                NotifyPropertyChanged(() => CurrentQuestion);
                NotifyPropertyChanged(() => HasCurrentQuestion);
                NotifyPropertyChanged(() => CurrentQuestion.QuestionHeader.SectionName);
                NotifyPropertyChanged(() => CurrentQuestion.QuestionHeader.ItemName);
            }
        }

        /// <summary>
        /// Gets value indicating whether there's current selected question.
        /// </summary>
        public bool HasCurrentQuestion
        {
            get { return null != _currentQuestion; }
        }

        private bool _isModified;

        /// <summary>
        /// Gets or sets boolean indicating whether this report was modified.
        /// </summary>
        public bool IsModified
        {
            get { return _isModified; }
            set
            {
                if (_isModified == value) return;
                _isModified = value;
                NotifyPropertyChanged(() => IsModified);
            }
        }

        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        public bool IsValid(bool allowEmpty)
        {
            // A report whose sections have not been built counts as valid.
            if (RootSections == null)
                return true;

            // The wait cursor is shown while sections validate and is cleared on both return
            // paths.
            Mouse.OverrideCursor = Cursors.Wait;
            Mouse.UpdateCursor();

            // Only visible sections are validated, so hidden sections never block validity. The
            // allowEmpty argument is passed on to each section.
            if (RootSections.Where(s => s.IsVisible).Any(section => !string.IsNullOrEmpty(section.IsValid(allowEmpty))))
            {
                // Any stops at the first visible section that returns a non-empty message, so the
                // sections after it are not validated in this call.
                Mouse.OverrideCursor = null;
                Mouse.UpdateCursor();
                return false;
            }

            Mouse.OverrideCursor = null;
            Mouse.UpdateCursor();
            return true;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Saves all report sections.
        /// </summary>
        public void Save()
        {
            // The open question is flushed in the same way a selection change does it, so unsaved
            // edits in it reach the model before it is persisted.
            if (_currentQuestion != null)
            {
                _currentQuestion.WasEdited = true;
                RunCustomValidation(_currentQuestion);
                _currentQuestion.SaveToModel(ReportDataModel, ReportDataModel);                
            }

            // The whole data model is handed to the service under this report's UId.
            _reportService.SaveReportData(ReportDataModel, UId);
        }

        /// <summary>
        /// Exports the report into Excel or XML format.
        /// </summary>
        public void Export(bool isInExcel = false, bool isKeyStyle = false)
        {
            // The filter offers only the single format chosen by isInExcel.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = isInExcel ? "Excel Workbook (*.xlsx)|*.xlsx" : "XML Data (*.xml)|*.xml";

            // The dialog runs on the calling thread; only an explicit true result continues, so
            // both cancel (false) and null return without starting any work.
            bool? result = dlg.ShowDialog();

            if (result != true) return;

            // The export runs on a thread-pool task so the UI is not blocked. Any exception,
            // including the one thrown for a model that is not a FormPF filing, is caught and
            // shown only as a generic failure message.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    var filePath = dlg.FileName;

                    // Only FormPFFiling models are exported; any other model is reported as an
                    // export error.
                    if (ReportDataModel is FormPFFiling)
                    {
                        if (isInExcel)
                        {
                            ExportIntoExcel(ReportDataModel as FormPFFiling, filePath, isKeyStyle ? 
                                DictionaryStyleEnum.KeyStyle : DictionaryStyleEnum.ValueStyle);
                        }
                        else
                        {
                            ExportIntoXml(ReportDataModel as FormPFFiling, filePath);  
                        }
                    }
                    else
                    {
                        throw new InvalidOperationException();
                    }

                    // MessageBox must run on the UI thread, so both outcome dialogs are marshalled
                    // through the dispatcher; Invoke blocks the task until the box is closed.
                    System.Windows.Application.Current.Dispatcher.Invoke(
                                    new Action(() => MessageBox.Show(Application.Current.MainWindow,
                                    "The report exported successfully", "Exporting",
                                    MessageBoxButton.OK, MessageBoxImage.Asterisk)));
                }
                catch (Exception)
                {
                    System.Windows.Application.Current.Dispatcher.Invoke(
                                    new Action(() => MessageBox.Show(Application.Current.MainWindow,
                                    "Can't export the report", "Error",
                                    MessageBoxButton.OK, MessageBoxImage.Error)));
                }
            });
        }

        /// <summary>
        /// Builds the general sheet and the fund sheets with the chosen dictionary style, then
        /// hands them to ExcelFileManager as one workbook of the FormPF report type.
        /// </summary>
        private void ExportIntoExcel(FormPFFiling formPFFiling, string fileName, DictionaryStyleEnum style)
        {
            var generalSheet = FormPFExcelExportService.FormPFGeneralSectionExcelExport(formPFFiling, style);
            var fundSheets = FormPFExcelExportService.FormPFFundsExcelExport(formPFFiling, style);
            // When the fund export yields nothing, the workbook is saved with the general sheet
            // only and no fund names.
            if (fundSheets == null)
            {
                ExcelFileManager.SaveExcel(fileName, Quavivex.DataModel.Report.ReportDefinition.ReportType.FormPF, generalSheet, null, null);
                return;
            }
            // Fund names come from the non-null entries of Funds, in array order.
            ExcelFileManager.SaveExcel(fileName, Quavivex.DataModel.Report.ReportDefinition.ReportType.FormPF, generalSheet, fundSheets,
                formPFFiling.Funds.Where(f => f != null).Select(f => f.FundName).ToArray());
        }

        private void ExportIntoXml(FormPFFiling formPFFiling, string fileName)
        {
            // A null filing writes no file. Export passes only models that passed the FormPFFiling
            // check, so it is non-null on that path.
            if (formPFFiling == null) return;

            // The filing is translated into the XML filing type before it is written to the file.
            var pfXmlFiling = FormPFReportDataModelTranslationService.GetPFXMLFiling(formPFFiling);
            XmlFileManager.SaveXml(fileName, pfXmlFiling);
        }

        #endregion

        /// <summary>
        /// Typed as object, so the FormPF-specific logic in this class branches on type checks. The
        /// setter raises no change notification.
        /// </summary>
        private object _reportDataModel;

        /// <summary>
        /// This is an SEC Report data model.
        /// </summary>
        public object ReportDataModel
        {
            get { return _reportDataModel; }
            set { _reportDataModel = value; }
        }

        private ObservableCollection<FundViewModel> _reportFunds;

        public ObservableCollection<FundViewModel> ReportFunds
        {
            get { return _reportFunds; }
            set
            {
                // Swapping collections moves the handler: the old collection stops triggering
                // rebuilds, and every change to the new one (add, remove, replace, move or reset)
                // calls RebuildTree.
                if (_reportFunds == value) return;

                if (_reportFunds != null)
                    _reportFunds.CollectionChanged -= ReportFundsOnCollectionChanged;

                _reportFunds = value;

                if (_reportFunds != null)
                    _reportFunds.CollectionChanged += ReportFundsOnCollectionChanged;
            }
        }

        public DelegateCommand<object> ApplySettings { get; private set; }

        /// <summary>
        /// Initializes new instance of ReportViewModel class.
        /// </summary>
        public ReportViewModel(ReportService reportService = null)
        {
            _reportService = reportService ?? App.ReportService;

            // CanExecute always returns true, so the command is always enabled.
            ApplySettings = new DelegateCommand<object>(Execute, CanExecute);
        }

        /// <summary>
        /// Flushes the open question before rebuilding, so fund-type edits still sitting in it are
        /// in the model when RebuildTree reads the fund table.
        /// </summary>
        private void Execute(object input)
        {
            // The selected question, if any, is flushed into the data model.
            if (_currentQuestion != null)
            {
                _currentQuestion.WasEdited = true;
                RunCustomValidation(_currentQuestion);
                _currentQuestion.SaveToModel(ReportDataModel, ReportDataModel);
            }

            RebuildTree();
        }

        private bool CanExecute(object input)
        {
            return true;
        }

        private void ReportFundsOnCollectionChanged(object sender,
            System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            RebuildTree();
        }

        public void RebuildTree()
        {
            // For any model that is not a FormPF filing, RebuildTree does nothing.
            if (ReportDataModel is FormPFFiling)
            {
                var filing = ReportDataModel as FormPFFiling;

                // Example: with funds of types HedgeFund and PrivateEquityFund, the sections kept
                // are those with no FundType plus those whose FundTypeId equals either type's Id.
                // With Funds null, only the sections with no FundType remain.
                FundContainerSections = FundContainerSectionsAll.Where(rs =>
                    rs.FundType == null ||
                    (filing.Funds != null &&
                    (filing.Funds.Select(rf => (int?)rf.FundType.Id).Contains(rs.FundTypeId)))
                ).ToList();

                // Child items are rebuilt only when Funds exists; with a null array, the sections
                // kept above keep their previous children.
                if (filing.Funds != null)
                {
                    foreach (var section in FundContainerSections)
                    {
                        section.RebuildChildItems(filing.Funds, typeof(FormPFFiling));
                    }                    
                }
                
                // The data model is rebuilt before the sections, so visibility is computed from
                // the fund array with the fund types just changed.
                RebuildFormPFReportDataModel();

                RebuildSections(RootSections);
            }
        }

        /// <summary>
        /// Each section starts visible and every rule below can only hide it, so the rules combine
        /// with AND. The recursion applies the same rules at every depth, independently of whether
        /// the parent section ended up hidden.
        /// </summary>
        public void RebuildSections(ObservableCollection<SectionViewModel> sections)
        {
            if (ReportDataModel is FormPFFiling)
            {
                var filing = ReportDataModel as FormPFFiling;
                foreach (var sectionViewModel in sections)
                {
                    sectionViewModel.IsVisible = true;

                    // A fund-container section is hidden while the filing has no funds.
                    if (sectionViewModel.IsFundContainerSection == true)
                    {
                        if (filing.Funds == null || !filing.Funds.Any())
                        {
                            sectionViewModel.IsVisible = false;
                        }
                    }

                    if (sectionViewModel.IsFundContainerSection == true && sectionViewModel.FundTypeId != null)
                    {
                        // The double negation amounts to "some fund has this section's type".
                        // Example: a HedgeFund section with funds of types PrivateEquityFund and
                        // LiquidityFund makes All true, so the section is hidden.
                        if (!(filing.Funds != null && !filing.Funds.All(fund => fund.FundType.Id != sectionViewModel.FundTypeId)))
                        {
                            sectionViewModel.IsVisible = false;
                        }
                    }

                    if (sectionViewModel.FundTypeId != null && sectionViewModel.IsLargeFundAdvisorSection == true)
                    {
                        // A large-advisor section is hidden when FirmInfo is missing or when the
                        // firm lacks the large-advisor flag for the section's fund type. For a
                        // FundTypeId other than these three, only a missing FirmInfo hides it.
                        if (filing.FirmInfo == null || (sectionViewModel.FundTypeId == FundType.HedgeFund.Id && !filing.FirmInfo.IsLargeHedgeFundAdvisor) || (sectionViewModel.FundTypeId == FundType.LiquidityFund.Id && !filing.FirmInfo.IsLargeLiquidityFundAdvisor) || (sectionViewModel.FundTypeId == FundType.PrivateEquityFund.Id && !filing.FirmInfo.IsLargePrivateEquityAdvisor))
                        {
                            sectionViewModel.IsVisible = false;
                        }
                    }

                    if (sectionViewModel.IsQualifyingFundSection == true && sectionViewModel.IsFundContainerSection == true)
                    {
                        if (sectionViewModel.FundTypeId != null)
                        {
                            // Stays visible only when at least one fund both has the section's
                            // type and is qualifying. Example: a single non-qualifying hedge fund
                            // hides the qualifying hedge fund section.
                            if (!(filing.Funds != null && !filing.Funds.All(fund => !(fund.FundType.Id == sectionViewModel.FundTypeId && fund.IsQualifying))))
                            {
                                sectionViewModel.IsVisible = false;
                            }
                        }
                    }

                    if (sectionViewModel.SubSections != null && sectionViewModel.SubSections.Count > 0)
                    {
                        RebuildSections(sectionViewModel.SubSections);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the fund-type column of the main fund table and converts each fund whose concrete
        /// class no longer matches the type chosen in its row.
        /// </summary>
        private void RebuildFormPFReportDataModel()
        {
            var filing = ReportDataModel as FormPFFiling;
            if (filing != null)
            {
                // The table must be the first child of the first child section of RootSections[0];
                // any other tree shape makes these casts throw.
                var mainTableQuestion = (ExtensibleTableQuestionViewModel)((SectionViewModel)RootSections[0].ChildItems[0]).ChildItems[0];
                // The header cell count is used as the column count; the cells after the headers
                // are row cells laid out row by row.
                var header = mainTableQuestion.Items.Count(tc => tc is TableHeaderViewModel);
                int j = 0;
                // Example: 3 header cells and 9 items give (9-3)/3 = 2 rows, and the fund-type
                // cells (column 1) are at indexes 3+0+1 = 4 and 3+3+1 = 7.
                for (int i = 0; i < (mainTableQuestion.Items.Count - header) / header; i++)
                {
                    // The cell text is parsed as an integer fund type id, and int.Parse throws if
                    // the text is not numeric.
                    string fundType = ((TableCellViewModel)mainTableQuestion.Items[(header) + header * i + 1]).Value;
                    if (!string.IsNullOrWhiteSpace(fundType))
                    {
                        // j advances on every row, blank or not, so row i is paired with Funds[i].
                        if (filing.Funds == null) break;
                        // Rows beyond the end of the fund array stop the conversion.
                        if (j == filing.Funds.Length) return;
                        // An id matching no known fund type gives null here, and that fund is left
                        // unchanged.
                        var ft = FundType.AllFundTypes.FirstOrDefault(t => t.Id == int.Parse(fundType));
                        if (ft != null && filing.Funds[j] != null)
                        {
                            // A fund whose concrete type no longer matches the selected fund type
                            // is replaced by a copy of the new type, which keeps its name, type,
                            // ids and qualifying flag and discards the type-specific answers.
                            if (ft.Equals(FundType.HedgeFund) && !(filing.Funds[j] is HedgeFund))
                                filing.Funds[j] = new HedgeFund(filing.Funds[j]);
                            if (ft.Equals(FundType.LiquidityFund) && !(filing.Funds[j] is LiquidityFund))
                                filing.Funds[j] = new LiquidityFund(filing.Funds[j]);
                            if (ft.Equals(FundType.PrivateEquityFund) && !(filing.Funds[j] is PrivateEquityFund))
                                filing.Funds[j] = new PrivateEquityFund(filing.Funds[j]);
                        }
                    }
                    j++;
                }
            }
        }

        /// <summary>
        /// Walks from the given node up through each ParentSection and asks the QuestionValidators
        /// instance for a validator at every level, so a question is also checked by the validators
        /// of its enclosing sections.
        /// </summary>
        private bool RunCustomValidation(NodeViewModel question)
        {
            if (question == null)
            {
                throw new ArgumentNullException("question");
            }

            var section = question as SectionViewModel;

            var validationErrorMessages = new StringBuilder();

            while (question != null)
            {
                IQuestionValidator validator = QuestionValidators.QuestionValidators.Instance.GetValidator(question);
                
                if (validator != null )
                {
                    var errorMessage = validator.ValidateQuestion(question, this);
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        // Each message is followed by a newline and messages keep the walk's
                        // order, from the node itself up to the root.
                        validationErrorMessages.AppendFormat("{0}\n", errorMessage);
                    }
                }

                question = question.ParentSection;
            }

            // Only when the starting node is itself a section is the combined text stored, and an
            // empty result clears its previous ValidationMessage.
            if (section != null)
            {
                section.ValidationMessage = validationErrorMessages.ToString();
            }

            // True when no validator along the chain reported a message.
            return validationErrorMessages.Length == 0;
        }

        public bool HasChanges()
        {
            // Reloads the stored data for this UId through App.ReportService and compares it with
            // the in-memory model using the model's Equals; true means they differ.
            return !this.ReportDataModel.Equals(App.ReportService.GetReportData(this.UId));
        }

        public bool IsEquals(ReportViewModel reportViewModel)
        {
            // The other view model is changed here: its tree is rebuilt, which can replace funds
            // in its model, before it is compared.
            reportViewModel.RebuildTree();
            reportViewModel.MarkSectionQuestion(false);
            // Both instances get MarkSectionQuestion(false) before the comparison; this side's
            // model is taken from that call's result.
            var dleted = this.MarkSectionQuestion(false).ReportDataModel;
            var updated = reportViewModel.ReportDataModel;

            // The result uses the data model's own Equals and does not compare the view models.
            return dleted.Equals(updated);
        }
    }
}
