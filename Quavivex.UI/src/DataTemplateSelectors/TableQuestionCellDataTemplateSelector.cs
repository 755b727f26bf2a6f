/*
 * Picks the data template for each item of a table question by its view model type and cell flags,
 * looking the template up by key in the resources reachable from the container. Cell flags are
 * tested in a fixed order, and the first flag that matches decides.
 */
namespace Quavivex.UI.DataTemplateSelectors
{
    using System.Windows;
    using System.Windows.Controls;
    using ViewModels;

    internal class TableQuestionCellDataTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The container is cast rather than tested, so it must be a FrameworkElement.
            // FindResource throws if a key is missing from its resource scope.
            FrameworkElement element = (FrameworkElement)container;

            if (item is TableHeaderViewModel)
            {
                return element.FindResource("TableQuestionHeaderTemplate") as DataTemplate;
            }

            if (item is TableCellViewModel)
            {
                // Order matters: a header cell gets the header cell template even if it also has
                // options or a check box, and options win over the check box, radio button and
                // date flags.
                if ((item as TableCellViewModel).IsHeader)
                {
                    return element.FindResource("TableQuestionHeaderCellTemplate") as DataTemplate;
                }

                if ((item as TableCellViewModel).SingleChoiceOptions != null)
                {
                    return element.FindResource("TableQuestionSingleChoiceCellTemplate") as DataTemplate;
                }

                if ((item as TableCellViewModel).IsCheckBox)
                {
                    return element.FindResource("TableQuestionChecBoxCellTemplate") as DataTemplate;
                }

                if ((item as TableCellViewModel).IsRadioButton)
                {
                    return element.FindResource("TableQuestionRadioButtonCellTemplate") as DataTemplate;
                }

                if ((item as TableCellViewModel).IsDate)
                {
                    return element.FindResource("TableQuestionDateTimeCellTemplate") as DataTemplate;
                }

                // A cell with none of the flags gets the plain text cell template.
                return element.FindResource("TableQuestionCellTemplate") as DataTemplate;
            }

            // Any other item gets null, which leaves WPF its default presentation.
            return null ;
        }
    }
}
