/*
 * Code-behind for the big button control; it only loads its XAML markup.
 */
using System.Windows.Controls;

namespace Quavivex.UI.Views
{
    /// <summary>
    /// Interaction logic for UserControlBigButton.xaml
    /// </summary>
    public partial class UserControlBigButton : UserControl
    {
        public UserControlBigButton()
        {
            InitializeComponent();
        }
    }
}
