/*
 * Code-behind for the main window. It adds the assembly version to the title and builds the main
 * view model, filling the stored reports list from the report service. When the window closes, it
 * compares the open report with its stored copy and asks about saving only if they differ.
 * Hyperlink clicks open their target through the shell.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Markup;

using Quavivex.UI.Extensions;
using Quavivex.UI.ViewModels;

namespace Quavivex.UI
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        private readonly MainWindowViewModel _viewModel;

        public MainWindow()
        {
            // WPF bindings format with en-US by default; this makes them use the thread's current
            // culture instead.
            Language = XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag);

            InitializeComponent();
            Title += string.Format(" v{0}",System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(4));

            // App.ReportService must already be set by OnStartup; each stored report is mapped to
            // its view model.
            _viewModel = new MainWindowViewModel
                             {
                                 StoredReportsList = new StoredReportsListViewModel(null, null)
                                 {
                                     StoredReports = new System.Collections.ObjectModel.ObservableCollection<StoredReportViewModel>
                                                     (
                                                         App.ReportService.GetAllReports().Select(r => r.ToViewModel())
                                                     )
                                 }
                             };

            DataContext = _viewModel;
        }

        private void MainWindowClosing(object sender, CancelEventArgs e)
        {
            // With no report open there is nothing to save, so the window closes.
            if(_viewModel.CurrentReport == null)
            {
                e.Cancel = false;
                return;
            }

            // Rebuilds a view model from the stored entry with the same UId to compare against the
            // edited one; FirstOrDefault yields null when no entry matches.
            var rep = _viewModel.StoredReportsList.GetReportViewModel(
                _viewModel.StoredReportsList.StoredReports.FirstOrDefault(x => x.UId == _viewModel.CurrentReport.UId));

            // If the open report equals its stored copy, closing goes ahead without a prompt.
            if(_viewModel.CurrentReport.IsEquals(rep))
            {
                return;
            }

            var result = MessageBox.Show(Application.Current.MainWindow,
                                "You may have unsaved changes. Do you want to save report before exit?",
                                "Confirmation",
                                MessageBoxButton.YesNoCancel,
                                MessageBoxImage.Question,
                                MessageBoxResult.Yes);

            // Yes saves and then closes, No closes without saving, and Cancel keeps the window
            // open; closing the dialog with Escape also returns Cancel.
            switch (result)
            {
                case MessageBoxResult.Yes:
                    _viewModel.CurrentReport.Save();
                    e.Cancel = false;
                    break;
                case MessageBoxResult.No:
                    e.Cancel = false;
                    break;
                case MessageBoxResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }

        private void HyperlinkClick(object sender, RoutedEventArgs e)
        {
            Process.Start(new ProcessStartInfo(((Hyperlink)sender).NavigateUri.ToString()) { UseShellExecute = true });
        }

        private void ClickSolroLia(object sender, RoutedEventArgs e)
        {
            var proc = new System.Diagnostics.ProcessStartInfo
            {
                UseShellExecute = true,
                FileName = "http://www.vendor.example"
            };
            System.Diagnostics.Process.Start(proc);
        }
    }
}
