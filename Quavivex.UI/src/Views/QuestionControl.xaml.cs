/*
 * Code-behind for the question view; it only loads its XAML markup.
 */
using System.Windows.Controls;

namespace Quavivex.UI.Views
{
    /// <summary>
    /// Interaction logic for Question.xaml
    /// </summary>
    public partial class Question : UserControl
    {
        public Question()
        {
            InitializeComponent();
        }
    }
}
