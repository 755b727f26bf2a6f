/*
 * Static WPF command holder that connects UI actions to report view models. Each DelegateCommand
 * is created once in the static constructor with an execute handler and, for some, a can-execute
 * predicate. List-level commands (add, edit, delete, lock, import) act on
 * StoredReportsListViewModel and its CurrentReport. Report-level commands (save, approve, export,
 * rebuild) act on a ReportViewModel. Imports load FormPF data from a chosen folder, translate it
 * into a FormPFFiling, validate it in GetImportedReportViewModel and add a stored report entry.
 * Locking a report changes which commands are enabled, so the lock toggle re-raises can-execute on
 * the dependent commands.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;

using Quavivex.DataModel;
using Quavivex.DataModel.Report;
using Quavivex.Services;
using Quavivex.Services.ReportDataModelTranslationServices;
using Quavivex.UI.MVVM;
using Quavivex.UI.ViewModels;
using Quavivex.UI.Views;

using Quavivex.ReportDataModels.FormPF;
using Quavivex.UI.Exceptions;
using Quavivex.UI.Extensions;
using Microsoft.Win32;

namespace Quavivex.UI.Commands
{
    static class Commands
    {
        #region Commads

        /// <summary>
        /// Each command is a static property assigned once in the static constructor; the generic
        /// argument is the type the command parameter is handed over as.
        /// </summary>
        public static DelegateCommand<StoredReportsListViewModel> AddNewReportCommand { get; private set; }

        public static DelegateCommand<StoredReportsListViewModel> SaveReportCommand { get; private set; }

        public static DelegateCommand<ReportViewModel> SaveReportDataCommand { get; private set; }

        public static DelegateCommand<ReportViewModel> ExportXMLReportDataCommand { get; private set; }

        public static DelegateCommand<StoredReportsListViewModel> ImportXMLReportDataCommand { get; private set; }

        public static DelegateCommand<ReportViewModel> ExportExcelReportDataCommand { get; private set; }

        public static DelegateCommand<StoredReportsListViewModel> ImportExcelReportDataCommand { get; private set; }

        public static DelegateCommand<FrameworkElement> ExportReportButtonCommand { get; private set; }

        public static DelegateCommand<StoredReportsListViewModel> EditReportCommand { get; private set; }

        public static DelegateCommand<StoredReportsListViewModel> DeleteReportCommand { get; private set; }

        public static DelegateCommand<StoredReportsListViewModel> ChangeReportAccessStateCommand { get; private set; }

        public static DelegateCommand<ReportViewModel> RebuildTreeCommand { get; private set; }

        public static DelegateCommand<Window> QuitCommand { get; private set; }

        public static DelegateCommand<Window> AboutCommand { get; private set; }

        public static DelegateCommand<ReportViewModel> ApproveCommand { get; private set; }

		/// <summary>
		/// Runs no report action; executing it refreshes the enabled state of the Approve,
		/// access-state, Edit and Delete commands.
		/// </summary>
		public static DelegateCommand<object> RaiseCanExecuteCommand { get; private set; }

        #endregion

        /// <summary>
        /// Runs once, before the first use of any member; commands built here with a single
        /// delegate get no can-execute predicate from this code.
        /// </summary>
        static Commands()
        {
            AddNewReportCommand = new DelegateCommand<StoredReportsListViewModel>(AddNewReportExecuted);
            SaveReportCommand = new DelegateCommand<StoredReportsListViewModel>(SaveReportExecuted);
            SaveReportDataCommand = new DelegateCommand<ReportViewModel>(SaveReportDataExecuted);
            ExportXMLReportDataCommand = new DelegateCommand<ReportViewModel>(ExportXMLReportDataExecuted);
            ImportXMLReportDataCommand = new DelegateCommand<StoredReportsListViewModel>(ImportXMLReportDataExecuted);
            ExportExcelReportDataCommand = new DelegateCommand<ReportViewModel>(ExportExcelReportDataExecuted);
            ImportExcelReportDataCommand = new DelegateCommand<StoredReportsListViewModel>(ImportExcelReportDataExecuted);
            // Edit and Delete share CanManageReport, so both turn off when nothing is selected or
            // the current report is locked.
            EditReportCommand = new DelegateCommand<StoredReportsListViewModel>(EditReportExecuted, CanManageReport);
            DeleteReportCommand = new DelegateCommand<StoredReportsListViewModel>(DeleteReportExecuted, CanManageReport);
            // The lock toggle only needs a selected report, so a locked report can still be
            // unlocked.
            ChangeReportAccessStateCommand = new DelegateCommand<StoredReportsListViewModel>(ChangeReportAccessStateExecuted, ChangeReportAccessStateCanExecuted);
            // Quit closes whichever window is passed as the command parameter.
            QuitCommand = new DelegateCommand<Window>((window) => { window.Close(); }, QuitCanExecuted);

            AboutCommand = new DelegateCommand<Window>(HelpExecuted);

            ApproveCommand = new DelegateCommand<ReportViewModel>(ApproveExecuted, ApproveCanExecuted);
            RebuildTreeCommand = new DelegateCommand<ReportViewModel>(RebuildTree);

            // The parameter is the element whose ContextMenu ShowExportMenu opens.
            ExportReportButtonCommand = new DelegateCommand<FrameworkElement>(ShowExportMenu);
			RaiseCanExecuteCommand = new DelegateCommand<object>(RaiseCanExecuteExecuted);
		}
        
        private static bool QuitCanExecuted(Window obj)
        {
            return true;
        }

		/// <summary>
		/// Re-queries the four report-dependent predicates; call it after anything those predicates
		/// read has changed, such as IsLocked.
		/// </summary>
		private static void RaiseCanExecuteExecuted(object obj)
		{
			ApproveCommand.RaiseCanExecuteChanged();
			ChangeReportAccessStateCommand.RaiseCanExecuteChanged();
			EditReportCommand.RaiseCanExecuteChanged();
			DeleteReportCommand.RaiseCanExecuteChanged();
		}

        private static void AddNewReportExecuted(StoredReportsListViewModel storedReportsListViewModel)
        {
            // The new entry starts unlocked, with a fresh GUID and the current time for both
            // dates; copying from a previous report is offered only when the list already holds a
            // report, so a Count of 0 disables it.
            StoredReportViewModel storedReportViewModel = new StoredReportViewModel()
            {
                IsLocked = false,
                UId = Guid.NewGuid().ToString(),
                CreatedDate = DateTime.Now,
                ModifiedDate = DateTime.Now,
                CopyDataFromPreviousReport = false,
                CopyDataFromPreviousReportEnabled = storedReportsListViewModel.StoredReports.Count != 0,
                ReportTypeEnabled = true,
                ReportType = Quavivex.DataModel.Report.ReportDefinition.ReportType.FormPF
            };

            // The dialog edits storedReportViewModel through its DataContext, so the user's
            // choices are already on that object when it closes.
            CreateReportDialog createReport = new CreateReportDialog()
            {
                DataContext = storedReportViewModel,
                Owner = App.Current.MainWindow
            };
            var result = createReport.ShowDialog();

            // ShowDialog returns null or false on cancel; only an explicit true adds the report.
            if (!result.HasValue || !result.Value)
            {
                return;
            }

            storedReportsListViewModel.AddNewReport(storedReportViewModel);
         }

        private static void EditReportExecuted(StoredReportsListViewModel storedReportsListViewModel)
        {
            if (storedReportsListViewModel == null)
            {
                return;
            }

            storedReportsListViewModel.EditCurrentReport();
        }

        private static void DeleteReportExecuted(StoredReportsListViewModel storedReportsListViewModel)
        {
            // Deletion needs Yes; answering No leaves the list unchanged.
            var message = MessageBox.Show(App.Current.MainWindow, "Are you sure you want to delete the report?", "Warning", MessageBoxButton.YesNo);

            if (message == MessageBoxResult.No)
            {
                return;
            }

            storedReportsListViewModel.DeleteCurrentReport();
        }

        /// <summary>
        /// A report can be edited, saved or deleted only when the list and its current report exist
        /// and the report is unlocked.
        /// </summary>
        private static bool CanManageReport(StoredReportsListViewModel storedReportsListViewModel)
        {
            return storedReportsListViewModel != null && storedReportsListViewModel.CurrentReport != null && !storedReportsListViewModel.CurrentReport.IsLocked;
        }

        private static void ChangeReportAccessStateExecuted(StoredReportsListViewModel storedReportsListViewModel)
        {
            // Toggles the lock and persists it through Update before refreshing command states, so
            // Edit and Delete reflect the new lock at once.
            storedReportsListViewModel.CurrentReport.IsLocked = !storedReportsListViewModel.CurrentReport.IsLocked;
            storedReportsListViewModel.CurrentReport.Update();
			RaiseCanExecuteCommand.Execute(null);
        }

        private static bool ChangeReportAccessStateCanExecuted(StoredReportsListViewModel storedReportsListViewModel)
        {
            return storedReportsListViewModel != null && storedReportsListViewModel.CurrentReport != null;
        }

        private static void RebuildTree(ReportViewModel reportViewModel)
        {
            if (reportViewModel == null)
            {
                return;
            }

            reportViewModel.RebuildTree();
        }

        private static void ApproveExecuted(ReportViewModel reportViewModel)
        {
			// Marks section questions before validating, in the same order ExportReport uses;
			// IsValid(false) then decides whether the warning appears, and a valid report gets no
			// message.
			reportViewModel.MarkSectionQuestion(true);

            if (!reportViewModel.IsValid(false))
            {
                MessageBox.Show(App.Current.MainWindow, "Report contains invalid questions.", "Warning!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        private static bool ApproveCanExecuted(ReportViewModel reportViewModel)
        {
            return reportViewModel != null;
        }

        /// <summary>
        /// Saving from the list goes through the same path as editing the current report, and is
        /// refused where editing is.
        /// </summary>
        private static void SaveReportExecuted(StoredReportsListViewModel storedReportListViewModel)
        {
            if (!CanManageReport(storedReportListViewModel))
            {
                return;
            }

            storedReportListViewModel.EditCurrentReport();
        }

        private static void SaveReportDataExecuted(ReportViewModel reportViewModel)
        {
            if (reportViewModel == null)
            {
                return;
            }

            reportViewModel.Save();
        }

        private static void ExportXMLReportDataExecuted(ReportViewModel reportViewModel)
        {
            ExportReport(reportViewModel);
        }

        private static void ImportXMLReportDataExecuted(StoredReportsListViewModel storedReportsListViewModel)
        {
            // The user picks a folder, not a file; the whole path is passed to LoadPFXml.
            System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            var dialogResult = folderBrowserDialog.ShowDialog();

            if (dialogResult != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            var folderName = folderBrowserDialog.SelectedPath;
            object report = null;

            // If no FormPF XML is loaded, report stays null and InitImportedReportViewModel
            // returns without adding anything or showing a message.
            var formPFXml = XmlFileManager.LoadPFXml(folderName);
            if (formPFXml != null)
            {
                var formpfModel = Quavivex.Services.ReportDataModelTranslationServices.FormPFXMLDataTranslationService.GetFormPFDataModelFiling(formPFXml);
                // A translation that yields null is reported as a processing error and stops the
                // import.
                if (formpfModel == null)
                {
                    MessageBox.Show(App.Current.MainWindow, "Cannot import report: An error has occurred during report processing.", "Warning!", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                report = formpfModel;
            }
            
            // GetImportedReportViewModel throws InvalidReportFileException when required filing
            // fields are missing; here only a generic message is shown, unlike the Excel import,
            // which lists the properties.
            try
            {
                InitImportedReportViewModel(storedReportsListViewModel, report);
            }
            catch (InvalidReportFileException)
            {
                MessageBox.Show(App.Current.MainWindow, "Report file is not valid.", "Error!", MessageBoxButton.OK, MessageBoxImage.Hand);
            }

        }

        private static void ExportExcelReportDataExecuted(ReportViewModel reportViewModel)
        {
            ExportReport(reportViewModel, isInExcel: true);
        }

        private static void ImportExcelReportDataExecuted(StoredReportsListViewModel storedReportsListViewModel)
        {
            System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            var dialogResult = folderBrowserDialog.ShowDialog();

            if (dialogResult != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            var folderName = folderBrowserDialog.SelectedPath;
            // Declared outside the try so the finally block can dispose whatever packages were
            // opened, even when translation or validation throws.
            OfficeOpenXml.ExcelPackage formPFGeneralDao = null;
            IEnumerable<OfficeOpenXml.ExcelPackage> formPFFundsDaoEnumerable = null;

            try
            {
                formPFGeneralDao = ExcelFileManager.LoadFormPFGeneral(folderName);
                formPFFundsDaoEnumerable = ExcelFileManager.LoadFormPFFunds(folderName);

                // The general workbook is required; the fund workbooks are passed to the import
                // service as loaded.
                if (formPFGeneralDao != null)
                {
                    var formPF = Quavivex.Services.ReportDataModelTranslationServices.FormPFExcelImportService.FormPFImportService(formPFGeneralDao, formPFFundsDaoEnumerable);
                    InitImportedReportViewModel(storedReportsListViewModel, formPF);
                }

                if (formPFGeneralDao == null)
                {
                    MessageBox.Show(App.Current.MainWindow, "FormPF excel file(s) not found", "Warning!", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            catch (IOException)
            {
                // An IOException during loading is shown as the workbook being used by another
                // process.
                MessageBox.Show(App.Current.MainWindow, "Excel file(s) is being used by another process", "Warning!",
                                MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            catch (InvalidReportFileException ex)
            {
                StringBuilder sb = new StringBuilder();
                // Builds one property name per line, e.g. FilingType and ReportingPeriodEndDate
                // become two lines, shown under the exception message as the title.
                ex.InvalidProperties.ForEach(prop => sb.Append(prop.Name).Append('\n'));

                MessageBox.Show(App.Current.MainWindow, string.Format("These properties might be set:\n\n{0}", sb), ex.Message, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            finally
            {
                // Disposes each opened ExcelPackage whether the import succeeded or failed.
                if (formPFGeneralDao != null)
                {
                    formPFGeneralDao.Dispose();
                }

                if (formPFFundsDaoEnumerable != null)
                {
                    foreach (var package in formPFFundsDaoEnumerable)
                    {
                        package.Dispose();
                    }
                }
            }

        }
       
        /// <summary>
        /// Export report to XML or Excel
        /// </summary>
        /// <param name="reportViewModel">Report view model</param>
        /// <param name="isInExcel">true if export format is Excel</param>
        private static void ExportReport(ReportViewModel reportViewModel, bool isInExcel = false)
        {
            if (reportViewModel == null)
            {
                return;
            }

            // The report is saved before validation, so it is saved even when the export is later
            // refused or cancelled.
            reportViewModel.Save();

            // Validation runs once; its result picks the Excel dialog and blocks XML export when
            // false.
            reportViewModel.MarkSectionQuestion(true);
            var isValid = reportViewModel.IsValid(false);
            // Stays false for XML export; only the checkbox in the Excel dialogs can set it.
            var keepCustomFieldEnumerations = false;

            if (isInExcel)
            {
                // A valid Excel export asks which enumeration form to use and continues only on
                // OK.
                if (isValid)
                {
                    var checkBox = new CheckBoxDialog(App.Current.MainWindow, "Warning",
                                                      "Use XML codes or item names for enumeration fields?",
                                                      "Export using XML codes", MessageBoxButton.OK);

                    checkBox.ShowDialog();

                    if (checkBox.Result != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }

                    keepCustomFieldEnumerations = checkBox.Checked;
                }
                else
                {
                    // An invalid report may still go to Excel after a Yes confirmation, with the
                    // same XML-codes checkbox.
                    var checkBox = new CheckBoxDialog(App.Current.MainWindow, "Warning",
                                                      "Are you sure you want to export invalid report?",
                                                      "Export using XML codes", MessageBoxButton.YesNo);

                    checkBox.ShowDialog();

                    if (checkBox.Result != System.Windows.Forms.DialogResult.Yes)
                    {
                        return;
                    }

                    keepCustomFieldEnumerations = checkBox.Checked;
                }
            }

            // XML export of an invalid report is refused outright. Trace: XML and valid reaches
            // Export(false, false); Excel and invalid reaches Export(true, checked) only after
            // Yes.
            if (!isValid && !isInExcel)
            {
                MessageBox.Show(App.Current.MainWindow, "You cannot export invalid report!", "Warning", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            reportViewModel.Export(isInExcel, keepCustomFieldEnumerations);
        }

        private static void InitImportedReportViewModel(StoredReportsListViewModel storedReportsListViewModel, object report)
        {
            // Only FormPFFiling reports are handled; null or any other type returns without
            // effect.
            if (!(report is FormPFFiling))
            {
                return;
            }

            if (report is FormPFFiling)
            {
                var importedReportViewModel = GetImportedReportViewModel(report as FormPFFiling);
                // Copying is offered only if the list held reports before this one is added.
                importedReportViewModel.CopyDataFromPreviousReportEnabled = storedReportsListViewModel.StoredReports.Count != 0;
                storedReportsListViewModel.AddImportedReport(importedReportViewModel, report as FormPFFiling);

                // When the list holds exactly one report after the add, the imported report
                // becomes the current one.
                if (storedReportsListViewModel.StoredReports.Count == 1)
                {
                    storedReportsListViewModel.CurrentReport = importedReportViewModel;
                }
            }
        }

        /// <summary>
        /// Validates the filing and builds an unlocked stored-report entry for it; the optional
        /// service goes to the StoredReportViewModel constructor. Every missing property found is
        /// collected before the exception is thrown, not only the first.
        /// </summary>
        internal static StoredReportViewModel GetImportedReportViewModel(FormPFFiling formPFFiling, ReportDefinitionsService reportDefinitionsService = null)
        {
            // Created up front to collect missing properties through reflection; it is thrown only
            // if any were added.
            InvalidReportFileException invalidReportException = new InvalidReportFileException("Report file is not valid");

			// FilingType is always required; unless it is Final or Transition, ReportingPeriodType
			// and ReportingPeriodEndDate are required too. For example, a Final filing with no
			// period data passes, while another type missing both yields two entries.
			if (formPFFiling.FilingType == null)
			{
				invalidReportException.InvalidProperties.Add(formPFFiling.GetType().GetProperty("FilingType"));
			}
			else if (!formPFFiling.FilingType.Equals(DataModel.Dictionaries.FilingType.Final) && !formPFFiling.FilingType.Equals(DataModel.Dictionaries.FilingType.Transition))
			{
				if (formPFFiling.ReportingPeriodType == null)
				{
					invalidReportException.InvalidProperties.Add(formPFFiling.GetType().GetProperty("ReportingPeriodType"));
				}
				if (formPFFiling.ReportingPeriodEndDate == null)
				{
					invalidReportException.InvalidProperties.Add(formPFFiling.GetType().GetProperty("ReportingPeriodEndDate"));
				}
			}
            
            if (invalidReportException.HasInvalidProperties)
            {
                throw invalidReportException;
            }

            // Both dates are set to now rather than taken from the filing; DataModelType ties the
            // entry to FormPFFiling.
            StoredReportViewModel storedReportViewModel = new StoredReportViewModel(reportDefinitionsService)
            {
                IsLocked = false,
                UId = Guid.NewGuid().ToString(),
                CreatedDate = DateTime.Now,
                ModifiedDate = DateTime.Now,
                CopyDataFromPreviousReport = false,
                ReportTypeEnabled = true,
                DataModelType = typeof (FormPFFiling),
                ReportType = Quavivex.DataModel.Report.ReportDefinition.ReportType.FormPF,
                FilingType = formPFFiling.FilingType
            };

			// Period fields are copied only when present, which the checks above allow only for
			// Final or Transition filings.
			if (formPFFiling.ReportingPeriodType != null)
			{
				storedReportViewModel.ReportingPeriodType = formPFFiling.ReportingPeriodType;
			}
			if (formPFFiling.ReportingPeriodEndDate != null)
			{
				storedReportViewModel.PeriodEndDate = formPFFiling.ReportingPeriodEndDate.Value;
			}

            return storedReportViewModel;
        }

        private static void HelpExecuted(Window window)
        {
            // The About text is fixed; the passed window becomes the dialog's owner.
            string hardCodedText = "Project Quavivex.";
            var messageBoxWindow = new MessageBoxWindow(hardCodedText) { Owner = window, Title = "About Quavivex" };

            messageBoxWindow.ShowDialog();
        }

        private static void ShowExportMenu(object parameter)
        {
            // A parameter that is not an element, or an element without a ContextMenu, does
            // nothing; otherwise the menu is opened.
            var element = parameter as FrameworkElement;
            if (element == null) return;

            var menu = element.ContextMenu;
            if (menu != null) menu.IsOpen = true;
        }

    }
}
