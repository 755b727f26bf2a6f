using System.Linq.Expressions;

namespace Quavivex.UI.ViewModels
{
    /// <summary>
    /// One selectable answer of a single-choice question; Value is its display text and raises
    /// change notification, while Id is the number written to the model when the option is chosen.
    /// </summary>
    internal class SingleChoiceOptionViewModel : ViewModelBase
    {
        public int Order { get; set; }

        private string _value; 
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                NotifyPropertyChanged(() => Value);
            }
        }

        public int Id { get; set; }

        public string StringId { get; set; }
    }
}
