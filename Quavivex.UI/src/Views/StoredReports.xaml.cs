/*
 * Code-behind for the stored reports list: double-clicking an entry runs the shared edit-report
 * command, passing this control's data context rather than the clicked entry.
 */
using System.Windows.Controls;
using System.Windows.Input;

using Quavivex.UI.Commands;

namespace Quavivex.UI.Views
{
    /// <summary>
    /// Interaction logic for StoredReports.xaml
    /// </summary>
    public partial class StoredReports : UserControl
    {
        public StoredReports()
        {
            InitializeComponent();
        }

        private void StoredReportListItemDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // CanExecute is checked first, so the double-click does nothing when editing is not
            // allowed.
            if (!Commands.Commands.EditReportCommand.CanExecute(this.DataContext))
            {
                return;
            }
            Commands.Commands.EditReportCommand.Execute(this.DataContext);
        }

    }
}
