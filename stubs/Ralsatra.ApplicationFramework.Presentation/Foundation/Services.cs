// Stand-in for the framework's service base class.
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;

namespace Ralsatra.ApplicationFramework.Foundation.Services
{
    /// <summary>
    /// Keeps the event aggregator and the logger that every service gets.
    /// </summary>
    public abstract class ServiceBase
    {
        protected ServiceBase(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
        {
            EventAggregator = eventAggregator;
            Logger = logger;
        }

        protected IEventAggregator EventAggregator { get; private set; }

        protected IRalsatraLoggerFacade Logger { get; private set; }
    }
}
