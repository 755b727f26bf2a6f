/*
 * Code-behind for one entry in the stored reports list; it only loads its markup.
 */
using System.Windows.Controls;

namespace Quavivex.UI.Views
{
    /// <summary>
    /// Interaction logic for StoredReportListItem.xaml
    /// </summary>
    public partial class StoredReportListItem : UserControl
    {
        public StoredReportListItem()
        {
            this.InitializeComponent();
        }
    }
}
