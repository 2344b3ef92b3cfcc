// Stand-in for MvvmCross (core): commands.
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace MvvmCross.Commands
{
    public interface IMvxCommand : ICommand
    {
        void Execute();
        bool CanExecute();
        void RaiseCanExecuteChanged();
    }

    public abstract class MvxCommandBase
    {
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Raises the event on the calling thread to ordinary strong handlers; the MvvmCross
        /// command base can marshal the raise to the main thread and holds its subscribers weakly.
        /// </summary>
        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }

    public class MvxCommand : MvxCommandBase, IMvxCommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public MvxCommand(Action execute, Func<bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute() => _canExecute == null || _canExecute();

        public bool CanExecute(object parameter) => CanExecute();

        public void Execute()
        {
            if (CanExecute())
                _execute();
        }

        public void Execute(object parameter) => Execute();
    }

    public class MvxCommand<T> : MvxCommandBase, IMvxCommand
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public MvxCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute() => CanExecute(null);

        public bool CanExecute(object parameter) => _canExecute == null || _canExecute(Cast(parameter));

        public void Execute() => Execute(null);

        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
                _execute(Cast(parameter));
        }

        private static T Cast(object parameter)
        {
            if (parameter == null)
                return default;
            if (parameter is T value)
                return value;
            var target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)(target.IsEnum ? Enum.Parse(target, parameter.ToString()) : Convert.ChangeType(parameter, target));
        }
    }

    public class MvxAsyncCommand : MvxCommandBase, IMvxCommand
    {
        private readonly Func<CancellationToken, Task> _execute;
        private readonly Func<bool> _canExecute;
        private readonly bool _allowConcurrentExecutions;
        private int _running;

        public MvxAsyncCommand(Func<CancellationToken, Task> execute, Func<bool> canExecute = null, bool allowConcurrentExecutions = false)
        {
            _execute = execute;
            _canExecute = canExecute;
            _allowConcurrentExecutions = allowConcurrentExecutions;
        }

        public bool CanExecute() => (_allowConcurrentExecutions || _running == 0) && (_canExecute == null || _canExecute());

        public bool CanExecute(object parameter) => CanExecute();

        public void Execute() => ExecuteAsync();

        public void Execute(object parameter) => ExecuteAsync();

        public async Task ExecuteAsync()
        {
            if (!CanExecute())
                return;
            Interlocked.Increment(ref _running);
            try
            {
                // The token is always CancellationToken.None, so the work is never cancelled; the
                // MvvmCross async command passes a token from its own source, which its Cancel
                // method trips.
                await _execute(CancellationToken.None);
            }
            finally
            {
                Interlocked.Decrement(ref _running);
            }
        }
    }
}
