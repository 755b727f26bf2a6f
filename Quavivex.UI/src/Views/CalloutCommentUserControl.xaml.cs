/*
 * Code-behind for a user control whose content is defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Quavivex.UI.Views
{
    /// <summary>
    /// Interaction logic for CalloutCommentUserControl.xaml
    /// </summary>
    public partial class CalloutCommentUserControl : UserControl
    {
        public CalloutCommentUserControl()
        {
            InitializeComponent();
        }
    }
}
