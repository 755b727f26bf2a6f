/*
 * A modal-style window that shows a message, a check box, and a set of buttons chosen like a
 * MessageBox, then reports the clicked button as a Windows Forms DialogResult. The caller reads
 * Result and Checked after the window closes. Result is Cancel until a button other than Cancel is
 * clicked, so closing the window any other way also reports Cancel.
 */
using System.Windows;
using System.Windows.Controls;

namespace Quavivex.UI.Views
{
    /// <summary>
    /// Interaction logic for CheckBoxDialog.xaml
    /// </summary>
    public partial class CheckBoxDialog : Window
    {
        #region Properties

        public System.Windows.Forms.DialogResult Result { get; private set; }

        private Window _mainWindow;

        /// <summary>
        /// A null IsChecked, from a three-state box or a missing control, reads as false.
        /// </summary>
        public bool Checked
        {
            get
            {
                return (DialogCheckBox != null && DialogCheckBox.IsChecked != null) ? (bool)DialogCheckBox.IsChecked : false;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent has to run first, because InitializeData writes to the controls it
        /// creates.
        /// </summary>
        public CheckBoxDialog(Window mainWindow, string title, string message, string checkBoxQuestion, MessageBoxButton buttons)
        {
            InitializeComponent();
            InitializeData(mainWindow, title, message, checkBoxQuestion, buttons);
        }

        private void InitializeData(Window mainWindow, string title, string message, string checkBoxQuestion, MessageBoxButton buttons)
        {
            _mainWindow = mainWindow;
            Title = title;
            DialogMessageTextBlock.Text = message;
            DialogCheckBox.Content = checkBoxQuestion;
            // Only the buttons for the requested set are made visible; an unlisted value shows
            // just Cancel, so the window still has a way to close.
            switch (buttons)
            {
                case MessageBoxButton.OK:
                    OkButton.Visibility = Visibility.Visible;
                    break;
                case MessageBoxButton.OKCancel:
                    OkButton.Visibility = Visibility.Visible;
                    CancelButton.Visibility = Visibility.Visible;
                    break;
                case MessageBoxButton.YesNo:
                    YesButton.Visibility = Visibility.Visible;
                    NoButton.Visibility = Visibility.Visible;
                    break;
                case MessageBoxButton.YesNoCancel:
                    YesButton.Visibility = Visibility.Visible;
                    NoButton.Visibility = Visibility.Visible;
                    CancelButton.Visibility = Visibility.Visible;
                    break;
                default:
                    CancelButton.Visibility = Visibility.Visible;
                    break;
            }
            // Set last as the default, so a window closed without a button click reports Cancel.
            Result = System.Windows.Forms.DialogResult.Cancel;
        } 
        #endregion

        #region Event Handlers

        /// <summary>
        /// One handler serves every button; it compares the sender with each named button, and any
        /// other button, Cancel included, gives Cancel before closing.
        /// </summary>
        private void OnButtonClick(object sender, RoutedEventArgs e)
        {
            var clickedButton = sender as Button;

            if (clickedButton == null) return;

            if (clickedButton.Equals(OkButton))
            {
                Result = System.Windows.Forms.DialogResult.OK;
                this.Close();
                return;
            }

            if (clickedButton.Equals(YesButton))
            {
                Result = System.Windows.Forms.DialogResult.Yes;
                this.Close();
                return;
            }

            if (clickedButton.Equals(NoButton))
            {
                Result = System.Windows.Forms.DialogResult.No;
                this.Close();
                return;
            }

            Result = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        #endregion
    }
}
