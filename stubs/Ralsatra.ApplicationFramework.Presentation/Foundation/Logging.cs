// Stand-in for the framework's technical log: a facade that writes each entry to the trace
// listeners.
using System;
using System.Diagnostics;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    public enum RalsatraLogLevel
    {
        Trace,
        Information,
        Warning,
        Error
    }

    [Flags]
    public enum RalsatraLogCategory
    {
        Info = 1,
        Audit = 2,
        User = 4,
        Exception = 8,
        DataAccess = 16,
        Authorization = 32
    }

    public interface IRalsatraLoggerFacade
    {
        void Log(RalsatraLogLevel level, RalsatraLogCategory category, RalsatraMessageBase message);

        void Log(RalsatraLogLevel level, RalsatraLogCategory category, string message);

        void Log(RalsatraLogCategory category, Exception exception);
    }

    /// <summary>
    /// Writes every entry to System.Diagnostics.Trace.
    /// </summary>
    public class TraceLoggerFacade : IRalsatraLoggerFacade
    {
        public void Log(RalsatraLogLevel level, RalsatraLogCategory category, RalsatraMessageBase message)
        {
            Log(level, category, message.ToString());
        }

        public void Log(RalsatraLogLevel level, RalsatraLogCategory category, string message)
        {
            Trace.WriteLine(string.Format("{0:O} {1} [{2}] {3}", DateTime.Now, level, category, message));
        }

        public void Log(RalsatraLogCategory category, Exception exception)
        {
            Log(RalsatraLogLevel.Error, category, exception.ToString());
        }
    }
}
