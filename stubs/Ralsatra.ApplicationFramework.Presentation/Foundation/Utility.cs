// Stand-in for the framework's utilities: the clock and dispatcher wrappers, text formatting and
// the exception helpers.
using System;
using System.Windows.Threading;

namespace Ralsatra.ApplicationFramework.Foundation.Utility
{
    /// <summary>
    /// The clock, so that code can be given another date.
    /// </summary>
    public interface IDateTime
    {
        DateTime Today { get; }
    }

    public class SystemDateTime : IDateTime
    {
        public DateTime Today
        {
            get { return DateTime.Today; }
        }
    }

    public static class StringFormatter
    {
        /// <summary>
        /// Formats like string.Format; a null format gives an empty text.
        /// </summary>
        public static string Format(IFormatProvider provider, string format, params object[] args)
        {
            return format == null ? string.Empty : string.Format(provider, format, args);
        }
    }

    public static class ExceptionExtensions
    {
        /// <summary>
        /// True when the exception or one of its inner exceptions is a T.
        /// </summary>
        public static bool IsOrContainsExceptionOfType<T>(this Exception exception) where T : Exception
        {
            for (var current = exception; current != null; current = current.InnerException)
            {
                if (current is T)
                {
                    return true;
                }
            }

            return false;
        }
    }
}

namespace Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers
{
    /// <summary>
    /// Runs work on the user interface thread.
    /// </summary>
    public interface IDispatcher
    {
        void BeginInvoke(Delegate method, params object[] args);
    }

    /// <summary>
    /// Holds a password as entered, so that it can be passed on without binding it.
    /// </summary>
    public class PasswordWrapper
    {
        public PasswordWrapper()
        {
        }

        public PasswordWrapper(string password)
        {
            Password = password;
        }

        public string Password { get; private set; }
    }

    /// <summary>
    /// The message loop that modal dialogs run in.
    /// </summary>
    public interface IComponentDispatcher
    {
        bool IsThreadModal { get; }
    }

    /// <summary>
    /// Wraps the WPF dispatcher of the thread that creates it.
    /// </summary>
    public class DispatcherWrapper : IDispatcher, IComponentDispatcher
    {
        private readonly Dispatcher _dispatcher = Dispatcher.CurrentDispatcher;

        public bool IsThreadModal
        {
            get { return System.Windows.Interop.ComponentDispatcher.IsThreadModal; }
        }

        public void BeginInvoke(Delegate method, params object[] args)
        {
            _dispatcher.BeginInvoke(method, args);
        }
    }
}

namespace Ralsatra.ApplicationFramework.Foundation.Exceptions
{
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// A failure that carries a message for the user.
    /// </summary>
    public class RalsatraException : Exception
    {
        public RalsatraException(RalsatraMessageBase message)
            : this(message, null)
        {
        }

        public RalsatraException(RalsatraMessageBase message, Exception innerException)
            : base(message, innerException)
        {
            MessageWrapper = message;
        }

        public RalsatraMessageBase MessageWrapper { get; private set; }
    }

    /// <summary>
    /// A failure to read or write stored data.
    /// </summary>
    public class PersistenceException : Exception
    {
        public PersistenceException(RalsatraMessageBase message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
