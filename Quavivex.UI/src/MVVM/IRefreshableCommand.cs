/*
 * Command contract that signals when execution starts and finishes, and can raise
 * CanExecuteChanged on demand.
 */
using System;
using System.Windows.Input;

namespace Quavivex.UI.MVVM
{
    public interface IRefreshableCommand : ICommand
    {
        event EventHandler ExecutionStarted;
        event EventHandler ExecutionFinished;

        void RaiseCanExecuteChanged();
    }
}
