// Stand-in for the framework's asynchronous service types: a handle per request and the
// completion event that carries its result.
using System;
using Microsoft.Practices.Composite.Presentation.Events;

namespace Ralsatra.ApplicationFramework.Foundation.AsyncServices
{
    /// <summary>
    /// Identifies one request to an asynchronous service.
    /// </summary>
    public class ServiceHandle
    {
    }

    /// <summary>
    /// The result of a request: its handle and the error it ended with, if any.
    /// </summary>
    public class AsyncServiceCompletedArgs
    {
        public AsyncServiceCompletedArgs(ServiceHandle handle, Exception error)
        {
            Handle = handle;
            Error = error;
        }

        public ServiceHandle Handle { get; private set; }

        public Exception Error { get; private set; }
    }

    public class AsyncServiceCompletedEvent<TArgs> : CompositePresentationEvent<TArgs> where TArgs : AsyncServiceCompletedArgs
    {
    }
}

namespace Ralsatra.ApplicationFramework.Foundation.AsyncServices
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.Practices.Composite.Events;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;

    /// <summary>
    /// The progress of a request.
    /// </summary>
    public class AsyncServiceProgressArgs
    {
        public AsyncServiceProgressArgs(int progressPercentage, ServiceHandle handle)
        {
            ProgressPercentage = progressPercentage;
            Handle = handle;
        }

        public int ProgressPercentage { get; private set; }

        public ServiceHandle Handle { get; private set; }
    }

    public class AsyncServiceProgressEvent<TArgs> : CompositePresentationEvent<TArgs>
    {
    }

    /// <summary>
    /// One run of an asynchronous service.
    /// </summary>
    public interface IWorkerThread
    {
        void Start(object data);

        void Stop();
    }

    /// <summary>
    /// Runs DoWork on a worker thread. An exception ends the run with the arguments that
    /// CreateExceptionArguments makes of it; the completed event is published through the
    /// dispatcher.
    /// </summary>
    public abstract class WorkerThreadBase<TCompletedEvent, TCompletedArgs, TProgressEvent, TProgressArgs> : IWorkerThread
        where TCompletedEvent : CompositePresentationEvent<TCompletedArgs>, new()
        where TProgressEvent : CompositePresentationEvent<TProgressArgs>, new()
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly IDispatcher _dispatcher;
        private readonly IRalsatraLoggerFacade _logger;
        private volatile bool _stopRequested;

        protected WorkerThreadBase(string name, ServiceHandle handle, IEventAggregator eventAggregator, IDispatcher dispatcher, IRalsatraLoggerFacade logger)
        {
            Name = name;
            Handle = handle;
            _eventAggregator = eventAggregator;
            _dispatcher = dispatcher;
            _logger = logger;
        }

        public string Name { get; private set; }

        protected ServiceHandle Handle { get; private set; }

        public void Start(object data)
        {
            Task.Run(() =>
            {
                try
                {
                    DoWork(data);
                }
                catch (Exception exception)
                {
                    _logger.Log(RalsatraLogCategory.Exception, exception);
                    SendCompletedEvent(CreateExceptionArguments(exception));
                }
            });
        }

        public void Stop()
        {
            _stopRequested = true;
        }

        public abstract void DoWork(object data);

        protected abstract TCompletedArgs CreateExceptionArguments(Exception exception);

        protected bool ShouldStop()
        {
            return _stopRequested;
        }

        protected void SendCompletedEvent(TCompletedArgs arguments)
        {
            _dispatcher.BeginInvoke(new Action(() => _eventAggregator.GetEvent<TCompletedEvent>().Publish(arguments)));
        }
    }

    /// <summary>
    /// Base of the asynchronous services: one worker per request handle.
    /// </summary>
    public abstract class AsyncServiceBase
    {
        private readonly Dictionary<ServiceHandle, IWorkerThread> _workers = new Dictionary<ServiceHandle, IWorkerThread>();

        protected AsyncServiceBase(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IDispatcher dispatcher)
        {
            EventAggregator = eventAggregator;
            Logger = logger;
            Dispatcher = dispatcher;
        }

        protected IEventAggregator EventAggregator { get; private set; }

        protected IRalsatraLoggerFacade Logger { get; private set; }

        protected IDispatcher Dispatcher { get; private set; }

        protected abstract bool IsBusy { get; }

        protected abstract IWorkerThread CreateWorkerThread(ServiceHandle handle);

        protected void StartThread(ServiceHandle handle, object data)
        {
            IWorkerThread worker = CreateWorkerThread(handle);
            lock (_workers)
            {
                _workers[handle] = worker;
            }

            worker.Start(data);
        }

        protected void StopThread(ServiceHandle handle)
        {
            IWorkerThread worker;
            lock (_workers)
            {
                _workers.TryGetValue(handle, out worker);
            }

            if (worker != null)
            {
                worker.Stop();
            }
        }
    }
}
