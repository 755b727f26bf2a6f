/*
 * Button question whose PerformCallback command passes the parent section to ViewModelCallback; it
 * keeps a bindable string Value, never reports an error and exchanges no data with the model.
 */
using Quavivex.UI.MVVM;

namespace Quavivex.UI.ViewModels
{
    internal class CallbackButtonQuestionViewModel : QuestionViewModel
    {
        private string _value;
        public string Value
        {
            get { return _value; }
            set
            {
                if (_value == value) return;
                _value = value;
                NotifyPropertyChanged(() => Value);
            }
        }

        public CallbackButtonQuestionViewModel()
        {
            PerformCallback = new DelegateCommand<object>(Execute, CanExecute);
        }

        public DelegateCommand<object> PerformCallback { get; private set; }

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
            // ViewModelCallback must already be assigned here, since CanExecute always returns
            // true and the call is made directly.
            ViewModelCallback(ParentSection);
        }

        private bool CanExecute(object input)
        {
            return true;
        }
    }
}
