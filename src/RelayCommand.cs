using System;
using System.Diagnostics;
using System.Windows.Input;

namespace PresetGUI
{
    /// <summary>
    /// Command that relays its execution to delegates.
    /// </summary>
    public class RelayCommand : ICommand
    {
        #region Attributes
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;
        #endregion

        #region Constructor
        /// <summary>
        /// Creates a command that can always execute.
        /// </summary>
        /// <param name="execute">Action to execute.</param>
        public RelayCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        /// <summary>
        /// Creates a command.
        /// </summary>
        /// <param name="execute">Action to execute.</param>
        /// <param name="canExecute">Condition to allow the execution.</param>
        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            // execute is required because Execute calls it with no null check.
            if (execute == null)
                throw new ArgumentNullException("execute");
            _execute = execute;
            _canExecute = canExecute;
        }
        #endregion

        #region ICommand
        [DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            // A null predicate means the command can always run.
            return _canExecute == null || _canExecute(parameter);
        }

        /// <summary>
        /// Relies on CommandManager to requery. Listeners are re-evaluated on its input-driven
        /// suggestions and not when the predicate's own inputs change. CommandManager holds
        /// handlers weakly, so subscribers must keep their own reference.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
        #endregion
    }
}
