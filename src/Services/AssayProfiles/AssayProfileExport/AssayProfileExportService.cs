using Ident.Configuration.Services.AssayProfiles.Events;
using static Ident.Configuration.Resources.Messages;
using Ident.Infrastructure.Events.AssayProfiles;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Services;
using Ident.ObjectModel.Profiles.Assay;
using Microsoft.Practices.Composite.Events;
using Unity;
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ident.Configuration.Services.AssayProfiles.AssayProfileExport
{
    /// <summary>
    /// Service that exports an assay profile.
    /// </summary>
    public class AssayProfileExportService : AsyncServiceBase, IAssayProfileExportService
    {
        private readonly IUnityContainer _container;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eventAggregator"></param>
        /// <param name="logger"></param>
        /// <param name="dispatcher"></param>
        /// <param name="container"></param>
        public AssayProfileExportService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IDispatcher dispatcher,
                                        IUnityContainer container)
                                        : base(eventAggregator, logger, dispatcher)
        {
            _container = container;
        }

        /// <summary>
        /// Exports an assay profile
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="assayProfile"></param>
        /// <param name="targetPath"></param>
        public void ExportAssayProfileAsync(ServiceHandle handle, AssayProfile assayProfile, string targetPath)
        {
            // Both arguments travel to the worker as one object, which DoWork casts back.
            AssayProfileExportPayload payload = new AssayProfileExportPayload { AssayProfileToExport = assayProfile, TargetPath = targetPath };

            StartThread(handle, payload);
        }

        /// <summary>
        /// Gets whether the service is busy doing work.
        /// </summary>
        protected override bool IsBusy { get { return false; } }

        /// <summary>
        /// Cancels the export.
        /// </summary>
        /// <param name="handle"></param>
        public void CancelAsyncExport(ServiceHandle handle)
        {
            StopThread(handle);
        }

        /// <summary>
        /// Creates the worker thread with parameters relevant to the underlying service type.
        /// </summary>
        /// <param name="handle"></param>
        /// <returns></returns>
        protected override IWorkerThread CreateWorkerThread(ServiceHandle handle)
        {
            return new AssayProfileExportWorker("AssayProfileExportWorker", handle, EventAggregator, Dispatcher, Logger, _container);
        }

        #region AssayProfileExportWorker class

        private class AssayProfileExportWorker : WorkerThreadBase<AssayProfileExportCompletedEvent, AssayProfileExportCompletedArgs,
                                                                    AssayProfileExportProgressEvent, AssayProfileExportProgressArgs>
        {
            private readonly IUnityContainer _container;
            private readonly IRalsatraLoggerFacade _logger;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="handle"></param>
            /// <param name="eventAggregator"></param>
            /// <param name="dispatcher"></param>
            /// <param name="logger"></param>
            /// <param name="container"></param>
            public AssayProfileExportWorker(string name, ServiceHandle handle, IEventAggregator eventAggregator, IDispatcher dispatcher, 
                                            IRalsatraLoggerFacade logger, IUnityContainer container)
                                            : base(name, handle, eventAggregator, dispatcher, logger)
            {
                _container = container;
                _logger = logger;
            }

            /// <summary>
            /// Executes the service work.
            /// </summary>
            /// <param name="data"></param>
            public override void DoWork(object data)
            {
                // A stop requested before the worker runs ends it before any file is written; no
                // completed event is sent from this path.
                if (ShouldStop())
                {
                    return;
                }

                // The data is expected to be the payload built in ExportAssayProfileAsync.
                AssayProfileExportPayload payload = data as AssayProfileExportPayload;

                AssayProfile assayProfile = payload.AssayProfileToExport;
                string targetPath = payload.TargetPath;

                // DateTime.ToLocalTime leaves a value whose Kind is Local unchanged and treats
                // Unspecified as UTC, so a date that is already local is not shifted again.
                assayProfile.CreationDate = assayProfile.CreationDate.ToLocalTime();

                // Resolved per run from the container rather than held by the worker.
                IXmlSerializationService serializationService = _container.Resolve<IXmlSerializationService>();

                serializationService.Serialize(assayProfile, targetPath, true);

                RalsatraMessageBase message = new RalsatraMessage(MessageKeys.AssayProfile_Export_Successful_Msg, assayProfile.Name);
                // This audit entry is written only after Serialize returns, so a failed save
                // leaves no success record.
                _logger.Log(RalsatraLogLevel.Warning, RalsatraLogCategory.Audit | RalsatraLogCategory.User | RalsatraLogCategory.Info, message);

                // The cancelled flag is read again after the file has been written, so a stop
                // requested during serialization is reported as cancelled even though the export
                // file exists.
                SendCompletedEvent(new AssayProfileExportCompletedArgs(null, ShouldStop(), Handle, string.Empty, assayProfile.Name, targetPath));
            }

            /// <summary>
            /// Creates an arguments object to use in sending completed events when an exception occurs.
            /// </summary>
            /// <param name="ex"></param>
            /// <returns></returns>
            protected override AssayProfileExportCompletedArgs CreateExceptionArguments(System.Exception ex)
            {
                // A RalsatraException is carried as it is; any other exception is wrapped in one
                // with its own text. Cancelled is always reported as false here.
                return new AssayProfileExportCompletedArgs(ex as RalsatraException ?? new RalsatraException(new FixedValueRalsatraMessage(ex.Message), ex), false, Handle, null, null, null);
            }
        }

        #endregion
    }
}
