/*
 * Carries the outcome of an asynchronous assay profile export to subscribers through the composite
 * event aggregator. The arguments are set once in the constructor and cannot be changed
 * afterwards. Handle identifies which export request finished, and AssayProfileName and TargetPath
 * say which profile was written where.
 */
using Microsoft.Practices.Composite.Presentation.Events;
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;

namespace Ident.Infrastructure.Events.AssayProfiles
{
    /// <summary>
    /// The end of an assay profile export: the error it failed with, if any.
    /// </summary>
    public class AssayProfileExportCompletedArgs
    {
        public AssayProfileExportCompletedArgs(RalsatraException error, bool cancelled, ServiceHandle handle, string userState, string assayProfileName, string targetPath)
        {
            // Error is a RalsatraException, so a subscriber can show its localized message.
            Error = error;
            Cancelled = cancelled;
            Handle = handle;
            UserState = userState;
            AssayProfileName = assayProfileName;
            TargetPath = targetPath;
        }

        public RalsatraException Error { get; private set; }

        public bool Cancelled { get; private set; }

        public ServiceHandle Handle { get; private set; }

        public string UserState { get; private set; }

        public string AssayProfileName { get; private set; }

        public string TargetPath { get; private set; }
    }

    public class AssayProfileExportCompletedEvent : CompositePresentationEvent<AssayProfileExportCompletedArgs>
    {
    }
}
