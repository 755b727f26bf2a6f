/*
 * Button question exposing an ApplySettings command that can always execute and a bindable string
 * Value; it reports no validation error and neither saves to nor loads from the model.
 */
using Quavivex.UI.MVVM;

namespace Quavivex.UI.ViewModels
{
    internal class RebuildTreeButtonQuestionViewModel : QuestionViewModel
    {
        private string _value;
        public string Value
        {
            get { return _value; }
            set
            {
                // Equal values return early, raising no change notification.
                if (_value == value) return;
                _value = value;
                NotifyPropertyChanged(() => Value);
            }
        }

        public RebuildTreeButtonQuestionViewModel()
        {
            ApplySettings = new DelegateCommand<object>(Execute, CanExecute);
        }

        /// <summary>
        /// Created once in the constructor; the private setter keeps bindings on that single
        /// command.
        /// </summary>
        public DelegateCommand<object> ApplySettings { get; private set; }

        public override string IsValid(bool allowEmpty)
        {
            return null;
        }

        public override void SaveToModel(object model, object rootModel)
        {
        }

        public override void LoadFromModel(object model, object rootModel)
        {
        }

        private void Execute(object input)
        {
        }

        private bool CanExecute(object input)
        {
            return true;
        }
    }
}
