using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Input;
using Ident.Hosts;
using Ident.Infrastructure.BaseClasses;
using Ident.Infrastructure.Data;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Services;
using CommonServiceLocator;
using Ident.Configuration.Dialogs.ApplicationSettings;
using Ident.Configuration.Dialogs.ArchiveManagement;
using Ident.Configuration.Dialogs.CyclerManagement;
using Ident.Configuration.Dialogs.UserManagement;
using Ident.Infrastructure;
using Ident.Configuration.Services;
using Ident.Configuration.Services.AssayProfiles;
using Ident.Configuration.Services.AssayProfiles.AssayProfileExport;
using Ident.Infrastructure.Interfaces.Plugins;
using Ident.Infrastructure.Interfaces.ReportGenerator;
using Microsoft.Data.Sqlite;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.QiaAuth;
using Ralsatra.QiaAuth.Services;
using Unity;
using Unity.Lifetime;

// Every host sets the process-wide service locator, so tests must not run side by side.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Ident.Configuration.Tests
{
    /// <summary>
    /// A container set up as the start sets it up, on a temporary database file.
    /// </summary>
    public sealed class TestHost : ModuleBase, IDisposable
    {
        public TestHost(string databaseFile = null) : base(new UnityContainer())
        {
            // Without a path, a new GUID names the file, so each host starts with an empty
            // database.
            DatabaseFile = databaseFile ?? Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            // Signs in as admin in Closed mode with the listed permission codes, so every test
            // starts inside a session.
            Sessions.SignIn("admin", new ApplicationMode("Closed", "Closed"), (int)ApplicationPermissions.Permissions.USE_APPLICATION_SETTINGS, ConfigurationPermissions.ArchiveManagement, PermissionCodes.ConfigurationAccessCyclerGUIPermission, Rights.AreaConfigurationUserManagement, ConfigurationPermissions.EditApplicationSettings);
            Container.RegisterInstance<IEventAggregator>(new EventAggregator());
            Container.RegisterInstance<IRalsatraLoggerFacade>(Log);
            // Every repository opens the given file through this factory, which also receives the
            // schema script.
            Container.RegisterInstance<IUnitOfWorkFactory>(new SqliteUnitOfWorkFactory(DatabaseFile, DatabaseSchema.Script));
            Container.RegisterInstance<ISessionController>(Sessions);
            Container.RegisterType<IApplicationIdService, ApplicationIdService>();
            Container.RegisterType<ISystemSettingsRepository, SystemSettingsRepository>();
            Container.RegisterType<ILocalSettingsRepository, LocalSettingsRepository>();
            Container.RegisterType<IArchiveDatabaseRepository, ArchiveDatabaseRepository>();
            Container.RegisterType<IIdentAuditTrailLogger, IdentAuditTrailLogger>();
            // As ConfigurationModule registers the settings manager.
            Container.RegisterType<SettingsManager>(new ContainerControlledLifetimeManager());
            // Resolving ISettingsManager gives a logging wrapper; the tests show it forwards to
            // the single instance registered above.
            RegisterLoggableClass<ISettingsManager, SettingsManager>();
            Container.RegisterInstance<IUserManagementService>(Accounts);
            Container.RegisterInstance<IAuthenticationService>(Accounts);
            Container.RegisterType<ISettingsReportGenerationService, SettingsReportGenerationService>();
            Container.RegisterType<IReportRenderer, ReportRenderer>();
            Container.RegisterInstance<IReportHelperService>(Reports);
            Container.RegisterType<IApplicationSettingsService, ApplicationSettingsService>();
            Container.RegisterType<IApplicationSettingsViewModel, ApplicationSettingsViewModel>();
            Container.RegisterType<IArchiveManagementViewModel, ArchiveManagementViewModel>();
            Container.RegisterInstance<IInformationDialogViewModel>(Dialogs);
            Container.RegisterInstance<IErrorDialogViewModel>(Dialogs);
            Container.RegisterType<ISystemConstantsService, SystemConstantsService>();
            Container.RegisterType<IDateTime, SystemDateTime>();
            Container.RegisterType<IRotorTypeRepository, RotorTypeRepository>();
            Container.RegisterType<IShootLocationRepository, ShootLocationRepository>();
            Container.RegisterType<IMasterDataService, MasterDataService>();
            // Built by hand so tests can reach it through Cyclers to connect instruments and
            // change their states. It is given the registered event aggregator, the one the
            // container hands to the view models.
            Cyclers = new ConnectedCyclerManagement(Container.Resolve<IEventAggregator>(), new SystemConstantsService());
            Container.RegisterInstance<IConnectedCyclerManagement>(Cyclers);
            Container.RegisterType<ICyclerManagementViewModel, CyclerManagementViewModel>();
            Container.RegisterType<IEditCyclerViewModel, EditCyclerViewModel>();
            Container.RegisterType<IRemovalConfirmationViewModel, RemovalConfirmationViewModel>();
            // The presenter holds this host and reads UserAtDialog only when a dialog is shown. A
            // test can therefore set the callback at any time before the command that opens the
            // dialog.
            Container.RegisterInstance<IModalDialogPresenter>(new DialogUser(this));
            Container.RegisterType<IUserManagementViewModel, UserManagementViewModel>();
            Container.RegisterType<IEditUserViewModel, EditUserViewModel>();
            Container.RegisterType<IAssayProfileRepository, AssayProfileRepository>();
            Container.RegisterType<IXmlSerializationService, XmlSerializationService>();
            Container.RegisterInstance<IPluginManager>(Plugins);
            // One instance serves both dispatcher interfaces.
            var dispatcher = new ImmediateDispatcher();
            Container.RegisterInstance<IDispatcher>(dispatcher);
            Container.RegisterInstance<IComponentDispatcher>(dispatcher);
            // As ConfigurationModule registers the assay profile services.
            RegisterLoggableClass<IActivationStatusService, AssayProfileService>();
            Container.RegisterType<IAssayProfileXmlService, AssayProfileService>();
            Container.RegisterType<IAssayProfileExportService, AssayProfileExportService>();
            // Code that resolves through the static service locator gets this container; the
            // latest host created wins.
            ServiceLocator.SetLocatorProvider(() => new UnityServiceLocator(Container));
        }

        public string DatabaseFile { get; private set; }

        public SessionController Sessions { get; } = new SessionController();

        public RecordingLogger Log { get; } = new RecordingLogger();

        public UserManagementService Accounts { get; } = new UserManagementService();

        public ReportHelperService Reports { get; } = new ReportHelperService();

        public RecordingDialogs Dialogs { get; } = new RecordingDialogs();

        public ConnectedCyclerManagement Cyclers { get; private set; }

        public PluginManager Plugins { get; } = new PluginManager();

        /// <summary>
        /// What the user does while a modal dialog shows; it ends by pressing a close button.
        /// </summary>
        public Action<ModalDialogViewModelBase> UserAtDialog { get; set; }

        /// <summary>
        /// Presses a dialog's close button with the given result ("OK", "Cancel").
        /// </summary>
        public static void Press(ModalDialogViewModelBase dialog, string result)
        {
            // Executing CloseCommand with "OK" or "Cancel" is what closes the dialog with that
            // result.
            Command(dialog, "CloseCommand").Execute(result);
        }

        /// <summary>
        /// A dialog's command property, read without naming its WPF parameter type.
        /// </summary>
        public static ICommand Command(ModalDialogViewModelBase dialog, string name)
        {
            // If the dialog has no property of that name, GetProperty returns null and the call
            // fails with a NullReferenceException.
            return (ICommand)dialog.GetType().GetProperty(name).GetValue(dialog);
        }

        public T Resolve<T>()
        {
            return Container.Resolve<T>();
        }

        /// <summary>
        /// The audit entries as "Context|MessageKey|arguments", oldest first.
        /// </summary>
        public List<string> AuditEntries()
        {
            var entries = new List<string>();
            // Pooling is off so the file is released as soon as the connection is disposed.
            using (var connection = new SqliteConnection("Data Source=" + DatabaseFile + ";Pooling=False"))
            {
                connection.Open();
                var command = connection.CreateCommand();
                // Ordering by Id gives the entries in the order they were written.
                command.CommandText = "SELECT Context, MessageKey, Arguments FROM AuditTrail ORDER BY Id";
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The arguments column holds a JSON array, as the expected strings in the
                        // tests show.
                        entries.Add(reader.GetString(0) + "|" + reader.GetString(1) + "|" + reader.GetString(2));
                    }
                }
            }

            return entries;
        }

        public void Dispose()
        {
            // Only the container is disposed. The temporary file stays, which is what lets a
            // second host reopen it.
            Container.Dispose();
        }

        /// <summary>
        /// Answers the dialogs the screens open, recording their messages.
        /// </summary>
        public sealed class RecordingDialogs : IInformationDialogViewModel, IErrorDialogViewModel
        {
            /// <summary>
            /// Messages in the order they were shown; information and error dialogs share this one
            /// list.
            /// </summary>
            public List<string> Shown { get; } = new List<string>();

            public void ShowInformation(RalsatraMessageBase message, string caption)
            {
                Shown.Add(message.ToString());
            }

            public void ShowError(RalsatraMessageBase message, string caption)
            {
                Shown.Add(message.ToString());
            }

            public void ShowError(RalsatraMessageBase message, string caption, bool isModal)
            {
                Shown.Add(message.ToString());
            }
        }

        public sealed class RecordingLogger : IRalsatraLoggerFacade
        {
            public List<string> Entries { get; } = new List<string>();

            public void Log(RalsatraLogLevel level, RalsatraLogCategory category, RalsatraMessageBase message)
            {
                // Keeps only the message text; level and category are dropped.
                Entries.Add(message.ToString());
            }

            public void Log(RalsatraLogLevel level, RalsatraLogCategory category, string message)
            {
                Entries.Add(message);
            }

            public void Log(RalsatraLogCategory category, Exception exception)
            {
                // An exception is recorded by its message only.
                Entries.Add(exception.Message);
            }
        }

        /// <summary>
        /// The user at a modal dialog, in place of its window.
        /// </summary>
        private sealed class DialogUser : IModalDialogPresenter
        {
            private readonly TestHost _host;

            public DialogUser(TestHost host)
            {
                _host = host;
            }

            public void Show(ModalDialogViewModelBase dialog)
            {
                // Returns only after the callback, so the dialog's result is settled when the
                // command that opened it returns. If UserAtDialog was never set, this throws a
                // NullReferenceException.
                _host.UserAtDialog(dialog);
            }
        }

        /// <summary>
        /// Runs the work at once on the calling thread.
        /// </summary>
        public sealed class ImmediateDispatcher : IDispatcher, IComponentDispatcher
        {
            public bool IsThreadModal
            {
                get { return false; }
            }

            public void BeginInvoke(Delegate method, params object[] args)
            {
                // DynamicInvoke runs the delegate synchronously, so queued work has finished when
                // the call returns. An exception thrown inside arrives wrapped in a
                // TargetInvocationException.
                method.DynamicInvoke(args);
            }
        }
    }
}
