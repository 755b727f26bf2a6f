/*
 * A radio button that keeps an integer CheckedIndex in step with which of the IndexedfRadioButtons
 * under its nearest StackPanel ancestor is checked. Checking a button writes its position among
 * them into CheckedIndex. Setting CheckedIndex checks the button only if it is the one at that
 * position, so the same value given to every button in the group checks just one.
 */
namespace Quavivex.UI.Views
{
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    using Quavivex.UI.Extensions;

    internal class IndexedfRadioButton : RadioButton
    {
        /// <summary>
        /// Registered as attached but read and written through an instance wrapper; no default is
        /// supplied, so it starts as null.
        /// </summary>
        public static readonly DependencyProperty CheckedIndexProperty = DependencyProperty.RegisterAttached(
            "CheckedIndex", typeof(int?), typeof(IndexedfRadioButton), new FrameworkPropertyMetadata());

        public int? CheckedIndex
        {
            get
            {
                return (int?)this.GetValue(CheckedIndexProperty);
            }

            set
            {
                this.SetValue(CheckedIndexProperty, value);
            }
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.Property == IsCheckedProperty)
            {
                if (this.IsChecked == true)
                {
                    var container = this.FindClosestVisualAncestor<StackPanel>();
                    if (container == null)
                    {
                        return;
                    }

                    var radioButtons = container.FindVisualDescendants<IndexedfRadioButton>().ToList();
                    // This write re-enters the CheckedIndex branch, which finds the button already
                    // checked and stops.
                    this.CheckedIndex = radioButtons.IndexOf(this);
                }
            }
            else if (e.Property == CheckedIndexProperty)
            {
                // Null and -1 mean no selection; -1 is also what IndexOf returns when the button
                // is not in the list.
                if (this.CheckedIndex != null && this.CheckedIndex != -1)
                {
                    var container = this.FindClosestVisualAncestor<StackPanel>();
                    if (container == null)
                    {
                        return;
                    }

                    var radioButtons = container.FindVisualDescendants<IndexedfRadioButton>().ToArray();

                    var radioButton = radioButtons[this.CheckedIndex.Value];

                    if (this == radioButton && radioButton.IsChecked == false)
                    {
                        radioButton.IsChecked = true;
                    }
                }
            }
        }
    }
}
