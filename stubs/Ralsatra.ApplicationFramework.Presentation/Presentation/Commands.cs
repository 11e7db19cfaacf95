// Stand-in for the framework's commands: an action with a can-execute test, with or without a
// parameter.
using System;
using System.Windows.Input;

namespace Ralsatra.ApplicationFramework.Presentation.Commands
{
    /// <summary>
    /// The argument of a command that takes none.
    /// </summary>
    public class EmptyCommandArgument
    {
    }

    /// <summary>
    /// A command whose parameter is converted to T.
    /// </summary>
    public class RalsatraParameterCommand<T> : ICommand
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public RalsatraParameterCommand(object owner, Action<T> execute, Func<T, bool> canExecute)
        {
            Owner = owner;
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public object Owner { get; private set; }

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(Convert(parameter));
        }

        public void Execute(object parameter)
        {
            _execute(Convert(parameter));
        }

        public void RaiseCanExecuteChanged()
        {
            var handler = CanExecuteChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        protected virtual T Convert(object parameter)
        {
            if (parameter is string && typeof(T).IsEnum)
            {
                return (T)Enum.Parse(typeof(T), (string)parameter);
            }

            return parameter == null ? default(T) : (T)parameter;
        }
    }

    /// <summary>
    /// A command without a parameter.
    /// </summary>
    public class RalsatraCommand : RalsatraParameterCommand<EmptyCommandArgument>
    {
        public RalsatraCommand(object owner, Action<EmptyCommandArgument> execute, Func<EmptyCommandArgument, bool> canExecute)
            : base(owner, execute, canExecute)
        {
        }

        protected override EmptyCommandArgument Convert(object parameter)
        {
            return new EmptyCommandArgument();
        }
    }
}
