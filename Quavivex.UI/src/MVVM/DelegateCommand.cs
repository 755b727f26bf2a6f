/*
 * A command whose body and optional availability rule are supplied as delegates; with no predicate
 * given, any parameter is accepted unless the command is already executing.
 */
using System;

namespace Quavivex.UI.MVVM
{
    public class DelegateCommand<T> : CommandBase<T>
    {
        private readonly Predicate<T> _canExecute;
        private readonly Action<T> _execute;
        
        public DelegateCommand(Action<T> execute, Predicate<T> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        protected override void Execute(T parameter)
        {
            _execute(parameter);
        }

        protected override bool CanExecute(T paramter)
        {
            return _canExecute == null || _canExecute(paramter);
        }
    }
}
