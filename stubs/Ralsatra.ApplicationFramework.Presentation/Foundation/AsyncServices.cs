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
