/*
 * Code-behind for the report view; it only loads its XAML markup.
 */
using System.Windows.Controls;

namespace Quavivex.UI.Views
{
    /// <summary>
    /// Interaction logic for Report.xaml
    /// </summary>
    public partial class Report : UserControl
    {
        public Report()
        {
            InitializeComponent();
        }
    }
}
