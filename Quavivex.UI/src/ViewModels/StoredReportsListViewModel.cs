/*
 * Keeps the list of stored reports and the selected one, and turns list actions into report
 * service calls. Adding or importing a report places it in the list by creation date, persists it
 * and takes back its Id. Editing shows the report dialog bound straight to the selected report,
 * then either rolls the edited fields back or saves. GetReportViewModel builds the report editor's
 * view model: it expands the report definition into sections, loads, copies or creates the report
 * data, writes the Form PF header fields into it, saves it and hands it to each root section.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Quavivex.DataModel.Report;
using Quavivex.DataModel.Report.ReportDefinition;
using Quavivex.Services;
using Quavivex.UI.Commands;
using Quavivex.UI.Extensions;
using Quavivex.UI.Views;
using System.Windows;

namespace Quavivex.UI.ViewModels
{
	internal class StoredReportsListViewModel : ViewModelBase
	{
		private ReportService _reportService;
		private ReportDefinitionsService _reportDefinitionsService;

		public StoredReportsListViewModel(ReportDefinitionsService reportDefinitionsService = null, ReportService reportService = null)
		{
			_reportDefinitionsService = reportDefinitionsService ?? App.ReportDefinitionsService;
			_reportService = reportService ?? App.ReportService;
		}

		public ObservableCollection<StoredReportViewModel> StoredReports { get; set; }

		private StoredReportViewModel _currentReport;

		public StoredReportViewModel PreviousSelectedReport { get; private set; }
		/// <summary>
		/// Each real change remembers the old selection in PreviousSelectedReport and asks the
		/// commands to re-evaluate whether they can run.
		/// </summary>
		public StoredReportViewModel CurrentReport
		{
			get
			{
				return _currentReport;
			}
			set
			{
				if (value == _currentReport)
				{
					return;
				}
				PreviousSelectedReport = _currentReport;
				_currentReport = value;
				NotifyPropertyChanged(() => CurrentReport);
				Commands.Commands.RaiseCanExecuteCommand.Execute(null);
			}
		}

		public void CancelReport()
		{
			// Writes the field directly, bypassing the setter, so PreviousSelectedReport is left
			// as it was and a second call selects the same report again.
			_currentReport = PreviousSelectedReport;
			NotifyPropertyChanged(() => CurrentReport);
			Commands.Commands.RaiseCanExecuteCommand.Execute(null);
		}


		private bool _isReportListEnabled = true;
		/// <summary>
		/// Unlike the other setters, this one notifies even when the value is unchanged.
		/// </summary>
		public bool IsReportListEnabled
		{
			get { return _isReportListEnabled; }
			set
			{
				_isReportListEnabled = value;
				NotifyPropertyChanged(() => IsReportListEnabled);
			}
		}

		public void AddNewReport(StoredReportViewModel newReport)
		{
			// The list is kept newest first: the new report goes right after the last entry
			// created later than it. Example: dates 10, 8, 5 and a new report at 7 give the entry
			// at 8, index 1, so it is inserted at 2, giving 10, 8, 7, 5. If none is later, it goes
			// to the top.
			var lastModifiedReport = StoredReports.LastOrDefault(r => r.CreatedDate > newReport.CreatedDate);
			if (lastModifiedReport != null)
			{
				var index = StoredReports.IndexOf(lastModifiedReport);
				StoredReports.Insert(index + 1, newReport);
			}
			else
			{
				StoredReports.Insert(0, newReport);
			}

			// The Id is read from the data model after the service has added it, then the new
			// report becomes the selection.
			var dataModel = newReport.ToDataModel();
			_reportService.AddNewReport(dataModel);
			newReport.Id = dataModel.Id;
			CurrentReport = newReport;
		}

        public void EditCurrentReport()
        {
            // The snapshot is taken before the dialog, since the dialog binds to CurrentReport
            // itself and edits it in place. Clone skips VersionType and PeriodEndDate, so these
            // two are cached separately.
            var cachedReportViewModel = CurrentReport.Clone();
            var versionType = CurrentReport.VersionType;
            var periodEndDate = CurrentReport.PeriodEndDate;

            CurrentReport.ReportTypeEnabled = false;

            var createReportDialog = new CreateReportDialog
            {
                DataContext = CurrentReport,
                Owner = Application.Current.MainWindow,
                Title = "Update report"
            };
            var res = createReportDialog.ShowDialog();
            if (res == null || !res.Value)
            {
                // A cancelled dialog puts back what the dialog edits through its bindings. The
                // version goes first, since setting it clears the period.
                CurrentReport.VersionType = versionType;
                CurrentReport.FilingType = cachedReportViewModel.FilingType;
                CurrentReport.ReportingPeriodType = cachedReportViewModel.ReportingPeriodType;
                CurrentReport.PeriodEndDate = periodEndDate;
                CurrentReport.ReportingStartDate = cachedReportViewModel.ReportingStartDate;
                CurrentReport.ReportingMemberState = cachedReportViewModel.ReportingMemberState;
                CurrentReport.ReportingPeriodYear = cachedReportViewModel.ReportingPeriodYear;
                CurrentReport.CopyDataFromPreviousReport = cachedReportViewModel.CopyDataFromPreviousReport;
                CurrentReport.ReportTypeEnabled = cachedReportViewModel.ReportTypeEnabled;
                return;
            }

            // The report type is put back to its value from before the dialog, so an edit never
            // changes it.
            CurrentReport.ReportType = cachedReportViewModel.ReportType;

            int i = 0;
            // Makes ReportFunds match the snapshot in place, keeping the same collection instance.
            // Example: snapshot A, B, C and current A, D, C; D is removed, giving A, C, then B is
            // inserted at index 1, giving A, B, C.
            while (i < CurrentReport.ReportFunds.Count)
            {
                if (!cachedReportViewModel.ReportFunds.Contains(CurrentReport.ReportFunds[i]))
                {
                    CurrentReport.ReportFunds.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
            for (i = 0; i < cachedReportViewModel.ReportFunds.Count; i++)
            {
                if (!CurrentReport.ReportFunds.Contains(cachedReportViewModel.ReportFunds[i]))
                {
                    CurrentReport.ReportFunds.Insert(i, cachedReportViewModel.ReportFunds[i]);
                }
            }

            // Persists the edited report through the report service.
            CurrentReport.Update();
            NotifyPropertyChanged(() => CurrentReport);
        }

		public void DeleteCurrentReport()
		{
			if (CurrentReport == null)
			{
				return;
			}
			// The list changes only after the service reports the delete succeeded.
			var res = CurrentReport.Delete();
			if (!res)
			{
				return;
			}
			var removed = StoredReports.Remove(CurrentReport);
			if (removed)
			{
				// Going through the setter records the deleted report as PreviousSelectedReport.
				CurrentReport = null;
				NotifyPropertyChanged(() => CurrentReport);
			}
		}

		public void AddImportedReport(StoredReportViewModel importedReport, object report)
		{
			// Only Form PF filings are imported; any other object is ignored and no list entry is
			// added.
			var formPFFiling = report as FormPFFiling;
			if (formPFFiling == null)
			{
				return;
			}
			var lastModifiedReport = StoredReports.LastOrDefault(r => r.CreatedDate > importedReport.CreatedDate);
			if (lastModifiedReport != null)
			{
				var index = StoredReports.IndexOf(lastModifiedReport);
				StoredReports.Insert(index + 1, importedReport);
			}
			else
			{
				StoredReports.Insert(0, importedReport);
			}

			var dataModel = importedReport.ToDataModel();
			_reportService.AddNewReport(dataModel);
			importedReport.Id = dataModel.Id;

			// GetReportViewModel saves a copied, loaded or new data model first; the imported
			// filing then replaces it and is saved through the report view model.
			var reportViewModel = GetReportViewModel(importedReport);
			reportViewModel.ReportDataModel = report;
			reportViewModel.Save();
		}

		public ReportViewModel GetReportViewModel(StoredReportViewModel storedReport)
		{
			if (storedReport == null)
			{
				return null;
			}
			// A key is built only for Form PF; for any other type the definition service is called
			// with a null key.
			ReportDefinitionKey reportDefinitioKey = null;
			if (storedReport.ReportType == ReportType.FormPF)
			{
				reportDefinitioKey = new ReportDefinitionKey
				{
					ReportType = storedReport.ReportType
				};
			}
			var reportDefinition = _reportDefinitionsService.GetReportDefinitionByType(reportDefinitioKey);
			// Filled by ToViewModel while the sections are converted, then kept on the report view
			// model as the full set of fund container sections.
			var fundContainerSections = new List<FundContainerSectionViewModel>();
			var reportViewModel = new ReportViewModel(_reportService)
			{
				Id = storedReport.Id,
				UId = storedReport.UId,
				CreatedDate = storedReport.CreatedDate,
				ModifiedDate = storedReport.ModifiedDate,
				CurrentQuestion = null,
				IsModified = false,
				RootSections = new ObservableCollection<SectionViewModel>(
					reportDefinition.RootSections.Select(s => s.ToViewModel(fundContainerSections, null))),
				FundContainerSectionsAll = fundContainerSections,
				ReportDefinitionType = storedReport.ReportType,
				ReportFilingType = storedReport.FilingType,
				ReportingPeriodType = storedReport.ReportingPeriodType,
				ReportFunds = storedReport.ReportFunds
			};

			// Copies from the most recently created other report of the same type, then clears the
			// flag so later opens load this report's own data.
			if (storedReport.CopyDataFromPreviousReport)
			{
				var data = StoredReports.Where(
						r => r.UId != storedReport.UId && r.ReportType.Equals(storedReport.ReportType))
						.OrderByDescending(r => r.CreatedDate)
						.FirstOrDefault();
				if (data != null)
				{
					reportViewModel.ReportDataModel = App.ReportService.GetReportData(data.UId);
				}
				storedReport.CopyDataFromPreviousReport = false;
			}
			else
			{
                reportViewModel.ReportDataModel = _reportService.GetReportData(reportViewModel.UId);
                
            }
			// No data was found, so a new instance of the definition's data model type is made
			// with its parameterless constructor.
			if (reportViewModel.ReportDataModel == null)
			{
				reportViewModel.ReportDataModel = Activator.CreateInstance(storedReport.DataModelType); 
			}
			// The Form PF header fields always come from the stored report, overriding whatever
			// the loaded or copied data held.
			var formPFFiling = reportViewModel.ReportDataModel as FormPFFiling;
			if (formPFFiling != null)
			{
				formPFFiling.FilingType = reportViewModel.ReportFilingType;
				formPFFiling.ReportingPeriodType = reportViewModel.ReportingPeriodType;
				formPFFiling.ReportingPeriodEndDate = storedReport.PeriodEndDate;
			}
			// Saved under this report's UId, so copied data becomes this report's own from here
			// on.
			_reportService.SaveReportData(reportViewModel.ReportDataModel, reportViewModel.UId);

			
			// Each root section receives the data model only after it has been saved.
			foreach (var section in reportViewModel.RootSections)
			{
				section.SetReportDataModel(reportViewModel.ReportDataModel);
			}

			return reportViewModel;
		}

		public ReportViewModel GetCurrentReportViewModel()
		{
			return GetReportViewModel(CurrentReport);
		}
	}
}
