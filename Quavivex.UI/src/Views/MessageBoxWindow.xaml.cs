using System.Windows;

namespace Quavivex.UI.Views
{
    /// <summary>
    /// Plain message window with one OK button, which closes it.
    /// </summary>
    public partial class MessageBoxWindow : Window
    {
        public MessageBoxWindow(string message)
        {
            InitializeComponent();
            MessageTextBlock.Text = message;
        }
    }
}
