/*
 * Base for WPF commands that take a parameter of type T: the ICommand members cast the untyped
 * parameter to T and defer to protected typed overloads that subclasses supply. Execute marks the
 * command busy and raises ExecutionStarted. It then runs the typed body, and in a finally block
 * clears the busy flag and raises ExecutionFinished. IsExecuting feeds CanExecute and raises
 * CanExecuteChanged when it flips, so bound controls disable themselves while a run is in
 * progress.
 */
using System;
using System.Windows.Input;

namespace Quavivex.UI.MVVM
{
    public abstract class CommandBase<T> : IRefreshableCommand, ICommand
    {
        public event EventHandler ExecutionStarted;

        public event EventHandler ExecutionSucceded;

        public event EventHandler ExecutionFailed;

        public event EventHandler ExecutionFinished;

        private bool _isExecuting;
        /// <summary>
        /// The setter skips equal values, so CanExecuteChanged fires only on a real transition:
        /// true on start and false on finish.
        /// </summary>
        public bool IsExecuting
        {
            get { return _isExecuting; }
            protected set
            {
                if (value == _isExecuting)
                    return;
                _isExecuting = value;
                RaiseCanExecuteChanged();
            }
        }

        protected void NotifyStart()
        {
            IsExecuting = true;
            var handler = ExecutionStarted;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        protected void NotifySuccess()
        {
            // Finish runs first, so success handlers see IsExecuting already false and
            // ExecutionFinished already raised.
            NotifyFinish();
            var handler = ExecutionSucceded;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        protected void NotifyFailure()
        {
            NotifyFinish();
            var handler = ExecutionFailed;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        protected virtual void NotifyFinish()
        {
            IsExecuting = false;
            var handler = ExecutionFinished;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        public bool CanExecute(object parameter)
        {
           return !IsExecuting && CanExecute((T)parameter);
        }

        public event EventHandler CanExecuteChanged;

        public virtual void Execute(object parameter)
        {
            var param = (T)parameter;
            // This resolves to the typed overload, so only the subclass rule is checked here, not
            // IsExecuting.
            if (!CanExecute(param))
            {
                throw new InvalidOperationException(
                    string.Format("Cannot execute {0} command with {1} paramter", GetType(), parameter));
            }
            NotifyStart();
            try
            {
                Execute(param);
            }
            finally
            {
                NotifyFinish();
            }
        }

        protected abstract void Execute(T parameter);


        public void RaiseCanExecuteChanged()
        {
            var handler = CanExecuteChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        protected virtual bool CanExecute(T paramter)
        {
            return true;
        }
    }
}
