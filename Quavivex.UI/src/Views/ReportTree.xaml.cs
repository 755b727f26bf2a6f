/*
 * Code-behind for the report tree: when the tree selection changes, the selected node becomes the
 * current question on the bound report view model.
 */
using System.Windows;
using System.Windows.Controls;
using Quavivex.UI.ViewModels;

namespace Quavivex.UI.Views
{
    /// <summary>
    /// Interaction logic for ReportTreeControl.xaml
    /// </summary>
	public partial class ReportTree : UserControl
	{
		public ReportTree()
		{
			this.InitializeComponent();
		}

		private void ReportTreeSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
            var report = this.DataContext as ReportViewModel;
            if (report == null)
            {
                return;
            }
            // A selected item that is not a NodeViewModel sets the current question to null.
            report.CurrentQuestion = e.NewValue as NodeViewModel;
		}
	}
}
