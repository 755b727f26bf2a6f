/*
 * Dialog for starting a new report: it fills a report-type list from the ReportType enum's
 * descriptions and a year list from a fixed set of year strings, and closes with a true
 * DialogResult when OK is pressed.
 */
using System.Collections.ObjectModel;
using System.Windows;
using Quavivex.DataModel.Report.ReportDefinition;
using Quavivex.UI.Extensions;
using System.Windows.Controls;
using Quavivex.UI.ViewModels;
using Quavivex.UI.Views;
using Microsoft.Win32;


namespace Quavivex.UI.Views
{
    /// <summary>
    /// Interaction logic for CreateReportDialog.xaml
    /// </summary>
    public partial class CreateReportDialog : Window
    {
        public CreateReportDialog()
        {
            this.InitializeComponent();

            // The source is a dictionary keyed by enum value, so each item is a pair of enum value
            // and description.
            this.ReportTypeComboBox.ItemsSource = EnumExtensions.GetValuesWithDescriptions(typeof(ReportType));
            this.ReportingPeriodYearTextBox.ItemsSource = new ObservableCollection<string>() { "2012", "2013", "2014", "2015", "2016", "2017", "2018", "2019", "2020" };
        }

        private void ButtonOkClick(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window shown with ShowDialog closes it and makes
            // ShowDialog return true.
            this.DialogResult = true;
        }
    }
}
