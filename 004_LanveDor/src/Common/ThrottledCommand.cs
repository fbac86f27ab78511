/*
 * Wraps an async action in ICommand so that only one run per command instance is in flight. A flag
 * is set before the await and cleared in finally, which makes CanExecute false meanwhile. Execute
 * rechecks that flag itself, so repeated taps during a run do nothing. Each change of the flag
 * raises CanExecuteChanged, so bound buttons disable and re-enable. Exceptions from the action are
 * logged and not rethrown. The generic form does the same with a typed parameter but has no
 * canExecute or isBusy callback.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace LanveDor.Common
{
    /// <summary>
    /// A command that runs one execution at a time: taps while the action is still running are ignored.
    /// The optional isBusy callback is told when the action starts and ends.
    /// </summary>
    public class ThrottledCommand : ICommand
    {
        private readonly Func<Task> execute;
        private readonly Func<bool> canExecute;
        private readonly Action<bool> isBusy;
        /// <summary>
        /// True from just before the action starts until it finishes or throws.
        /// </summary>
        private bool isExecuting;

        public event EventHandler CanExecuteChanged;

        public ThrottledCommand(Func<Task> execute) : this(execute, null, null)
        {
        }

        public ThrottledCommand(Func<Task> execute, Action<bool> isBusy) : this(execute, null, isBusy)
        {
        }

        public ThrottledCommand(Func<Task> execute, Func<bool> canExecute, Action<bool> isBusy)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
            this.isBusy = isBusy;
        }

        public bool CanExecute(object parameter)
        {
            // The busy flag is tested first, so canExecute is not called during a run; a null
            // canExecute counts as allowed.
            return !isExecuting && (canExecute?.Invoke() ?? true);
        }

        public async void Execute(object parameter)
        {
            if (!CanExecute(parameter))
            {
                return;
            }

            SetExecuting(true);
            try
            {
                await execute();
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            finally
            {
                // Kept in finally so that a throwing action cannot leave the command disabled for
                // good.
                SetExecuting(false);
            }
        }

        private void SetExecuting(bool value)
        {
            // The flag is set before notifying, so handlers that call CanExecute see the new
            // state.
            isExecuting = value;
            isBusy?.Invoke(value);
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// <see cref="ThrottledCommand"/> with a command parameter of type <typeparamref name="T"/>.
    /// </summary>
    public class ThrottledCommand<T> : ICommand
    {
        private readonly Func<T, Task> execute;
        private bool isExecuting;

        public event EventHandler CanExecuteChanged;

        public ThrottledCommand(Func<T, Task> execute)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
        }

        public bool CanExecute(object parameter)
        {
            return !isExecuting;
        }

        public async void Execute(object parameter)
        {
            if (!CanExecute(parameter))
            {
                return;
            }

            isExecuting = true;
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            try
            {
                // A parameter that is not a T, including null, is passed on as default(T); for an
                // int command that is 0.
                await execute(parameter is T value ? value : default(T));
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            finally
            {
                isExecuting = false;
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
