/*
 * Tracks the report being edited in the main window and guards switching away from it when the
 * stored-reports list changes its CurrentReport. A cleared selection clears the editor, and a
 * first selection is shown at once. A switch to a different report starts a background comparison
 * of the edited report with its stored copy while the list is disabled. The result is handled on
 * the UI dispatcher, where the user may cancel, save or discard before the new report is shown and
 * its tree rebuilt.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Quavivex.UI.ViewModels
{
    internal class MainWindowViewModel : ViewModelBase
    {
        private object _currentReportClone;
        private StoredReportsListViewModel _storedReportsList;
        private ReportViewModel _currentReport;

        public StoredReportsListViewModel StoredReportsList
        {
            get { return _storedReportsList; }
            set
            {
                // Detaching from the old list before attaching to the new one means only the
                // current list can drive selection changes.
                if (value == _storedReportsList)
                    return;
                if (_storedReportsList != null)
                    _storedReportsList.PropertyChanged -= SelectedReportListChanged;
                _storedReportsList = value;
                _storedReportsList.PropertyChanged += SelectedReportListChanged;
                NotifyPropertyChanged(() => StoredReportsList);
            }
        }

        public ReportViewModel CurrentReport
        {
            get { return _currentReport; }
            set
            {
                _currentReport = value;
                NotifyPropertyChanged(() => CurrentReport);
            }
        }

        private void SelectedReportListChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "CurrentReport")
                return;

            var report = StoredReportsList.GetCurrentReportViewModel();

            if (report == null)
            {
                CurrentReport = null;
                return;
            }

            if (CurrentReport == null)
            {
                ChangeSelectedItem(report);
                return;
            }

            // Only a switch to a different object prompts the check; re-raising the same selection
            // does nothing.
            if (!ReferenceEquals(StoredReportsList.PreviousSelectedReport, StoredReportsList.CurrentReport))
            {
                // Blocks further selection while the comparison runs; it is re-enabled as soon as
                // the comparison completes.
                StoredReportsList.IsReportListEnabled = false;
                Task.Factory.StartNew(() =>
                {
                    // The comparison runs under the invariant culture, and the previous culture is
                    // restored in finally because thread-pool threads are reused by later work.
                    var previousCulture = Thread.CurrentThread.CurrentCulture;
                    Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                    try
                    {
                        // True when the edited report matches the stored report with the same UId.
                        return
                            CurrentReport.IsEquals(
                                StoredReportsList.GetReportViewModel(StoredReportsList.StoredReports
                                    .FirstOrDefault(x => x.UId == CurrentReport.UId)));
                    }
                    finally
                    {
                        Thread.CurrentThread.CurrentCulture = previousCulture;
                    }
                }).ContinueWith(x =>
                {
                    StoredReportsList.IsReportListEnabled = true;
                    // The message box and view-model updates are marshalled to the UI thread,
                    // because the continuation may run off it.
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        if (!x.Result)
                        {
                            var answer = MessageBox.Show(Application.Current.MainWindow,
                                "You may have unsaved changes. Do you want to save report?",
                                "Warning", MessageBoxButton.YesNoCancel);

                            if (answer == MessageBoxResult.Cancel)
                            {
                                // Hands the selection back through the list's CancelReport and
                                // keeps the edited report shown.
                                StoredReportsList.CancelReport();
                                return;
                            }

                            if (answer == MessageBoxResult.Yes)
                            {
                                // Save completes before the new report replaces the current one,
                                // which is read again so that it holds what was just saved.
                                CurrentReport.Save();
                                report = StoredReportsList.GetCurrentReportViewModel();
                            }
                        }

                        // Answering No, a matching report, or a completed save all end here with
                        // the new selection shown.
                        ChangeSelectedItem(report);
                    }));
                });
            }

        }

        /// <summary>
        /// Shows the report and rebuilds its tree; report must be non-null.
        /// </summary>
        private void ChangeSelectedItem(ReportViewModel report)
        {
            CurrentReport = report;
            report.RebuildTree();
        }
    }
}
