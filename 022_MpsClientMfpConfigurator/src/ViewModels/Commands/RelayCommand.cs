using System;
using System.Windows.Input;

namespace Mps.Client.Mfp.Configurator.ViewModels.Commands
{
    /// <summary>
    /// A command implementation that relays its functionality to other objects using delegates.
    /// This is the core class that allows View to trigger action within the ViewModel.
    /// </summary>
    public class RelayCommand : ICommand
    {
        #region Private fields
        private readonly Action<object?> _execute;
        private readonly Predicate<object?>? _canExecute;
        #endregion
        #region Properties
        /// <summary>
        /// Asks the command manager to check if the command's execute condition has changed.
        /// This allows the WPF framework to dynamically enable or disable the command based on the result of CanExecute().
        /// </summary>
        public event EventHandler? CanExecuteChanged
        {
            // The handler is forwarded to CommandManager.RequerySuggested, which WPF raises on
            // focus and input changes. CommandManager keeps only weak references, so a subscriber
            // must hold its own strong reference to its handler.
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }
        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RelayCommand"/> class.
        /// </summary>
        /// <param name="execute">The action to run when the command is executed.</param>
        /// <param name="canExecute">The condition under which the command can run. If null, the command can always execute.</param>
        /// <exception cref="ArgumentNullException">Thrown if the 'execute' parameter is null.</exception>
        public RelayCommand(Action<object?> execute, Predicate<object?>? canExecute = null)
        {
            // Execute has no null check of its own, so the constructor is the only place that
            // guarantees a delegate exists.
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Determines whether this command can execute in its current state.
        /// This is important for disabling buttons (e.g., disabling "Save" until user has provided valid info).
        /// </summary>
        /// <param name="parameter">Data used by the command. Can generally be null.</param>
        /// <returns>True if the command can execute, otherwise false.</returns>
        public bool CanExecute(object? parameter)
        {
            // A missing predicate means the command is always enabled. Every command in
            // HomeScreenViewModel is built this way, so none of them ever disable their buttons.
            return _canExecute == null || _canExecute(parameter);
        }

        /// <summary>
        /// Defines the method to be called when the command is invoked (i.e., when the user clicks the button).
        /// This is where the core logic of the command resides.
        /// </summary>
        /// <param name="parameter">Data passed by the command source (the UI control, e.g. button clicked).</param>
        public void Execute(object? parameter)
        {
            // CanExecute is not checked again here; a call made in code runs even when CanExecute
            // would return false.
            _execute(parameter);
        }
        #endregion
    }
}
