/*
 * Starts a WPF application that shows the configuration environment in a single window. Main loads
 * the JSON shell settings and hands them to CreateContainer, which registers the infrastructure,
 * signs in the configured user, creates roles and an account, connects the declared instruments,
 * stores any missing archive databases and finally points the common service locator at the
 * container. ConfigurationModule.Initialize runs on that container before the environment and its
 * preview view model are resolved from it. The window's Closing handler cancels the close unless
 * MayClose finds no screen with unsaved changes or the user confirms with OK.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Windows;
using System.Windows.Input;
using CommonServiceLocator;
using Ident.Configuration;
using Ident.Configuration.Dialogs;
using Ident.Hosts;
using Ident.Infrastructure;
using Ident.Infrastructure.Constants;
using Ident.Infrastructure.Data;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Interfaces.Plugins;
using Ident.Infrastructure.Interfaces.ReportGenerator;
using Ident.Infrastructure.Services;
using Ident.ObjectModel.Utility;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Files;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Progress;
using Ralsatra.ApplicationFramework.Presentation.Events;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using Ralsatra.QiaAuth;
using Ralsatra.QiaAuth.Model;
using Ralsatra.QiaAuth.Services;
using Unity;

namespace Ident.Shell
{
    /// <summary>
    /// The shell: it builds the container with the product's infrastructure and the stand-ins,
    /// loads the configuration module and shows its environment.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            // With OnMainWindowClose the application ends once the window passed to Run closes,
            // even if other windows are still open.
            var application = new Application { ShutdownMode = ShutdownMode.OnMainWindowClose };
            // The settings file is looked up next to the executable; ShellSettings.Load returns
            // the built-in defaults when it does not exist.
            var settings = ShellSettings.Load(Path.Combine(AppContext.BaseDirectory, "Ident.Shell.json"));
            IUnityContainer container = CreateContainer(settings);
            new ConfigurationModule(container).Initialize();

            var environment = container.Resolve<IConfigurationEnvironmentViewModel>();
            // The preview view model type is looked up from the environment's runtime type, so the
            // cast only succeeds if that associated type is DefaultEnvironmentPreviewViewModel or
            // derives from it.
            var preview = (DefaultEnvironmentPreviewViewModel)container.Resolve(ViewAssociationExtensions.GetAssociatedPreviewViewModelType(environment.GetType()));
            preview.Environment = environment;
            // Prepare runs before Activate; the settings screen's first activation is what loads
            // its data, so this order lets preparation happen first.
            environment.Prepare();
            environment.Activate();

            // The window title comes from the preview, which is the only reason the preview is
            // resolved and linked to the environment.
            var window = new Window { Title = preview.Title, Width = 1100, Height = 800, Content = ViewAssociationExtensions.CreateAssociatedView(environment) };
            // Setting e.Cancel to true keeps the window open. Closed and the environment's Release
            // therefore only follow when MayClose returns true.
            window.Closing += (sender, e) => e.Cancel = !MayClose(container);
            window.Closed += (sender, e) => environment.Release();
            // BusyChanged is a static event, so any busy block anywhere shows the wait cursor
            // across the whole application; passing null gives the normal cursors back.
            WaitCursorBlock.BusyChanged += busy => Mouse.OverrideCursor = busy ? Cursors.Wait : null;
            application.Run(window);
        }

        /// <summary>
        /// Asks every screen for unsaved changes; with some, the user decides.
        /// </summary>
        private static bool MayClose(IUnityContainer container)
        {
            // The event argument collects one dialog text from each subscriber that reports
            // unsaved changes. The settings screen, for example, adds its unsaved-changes title.
            var check = new PersistenceCheckEventArgs();
            container.Resolve<IEventAggregator>().GetEvent<PersistenceCheckEvent>().Publish(check);
            // With no entries the window may close. Otherwise all texts appear in one warning box,
            // one per line, and only OK allows the close; Cancel keeps the window open.
            return !check.Dialogs.Any()
                   || MessageBox.Show(string.Join(Environment.NewLine, check.Dialogs), null, MessageBoxButton.OKCancel, MessageBoxImage.Warning) == MessageBoxResult.OK;
        }

        private static IUnityContainer CreateContainer(ShellSettings settings)
        {
            var container = new UnityContainer();
            // The installation variable is set only for this process. A value already present in
            // the environment wins; otherwise it falls back to the executable's folder.
            Environment.SetEnvironmentVariable(CommonConstants.InstallationEnvironmentVariable,
                Environment.GetEnvironmentVariable(CommonConstants.InstallationEnvironmentVariable) ?? AppContext.BaseDirectory);

            // The product's infrastructure.
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterInstance<IRalsatraLoggerFacade>(new TraceLoggerFacade());
            // The SQLite unit-of-work factory is created once with the configured database file
            // and the schema script. Every repository registered below shares it.
            container.RegisterInstance<IUnitOfWorkFactory>(new SqliteUnitOfWorkFactory(settings.DatabaseFile, DatabaseSchema.Script));
            // Types registered with RegisterType get a new instance on each resolve under Unity's
            // default lifetime, whereas RegisterInstance objects are shared by everyone who
            // resolves them.
            container.RegisterType<IApplicationIdService, ApplicationIdService>();
            container.RegisterType<ISystemSettingsRepository, SystemSettingsRepository>();
            container.RegisterType<ILocalSettingsRepository, LocalSettingsRepository>();
            container.RegisterType<IArchiveDatabaseRepository, ArchiveDatabaseRepository>();
            container.RegisterType<IRotorTypeRepository, RotorTypeRepository>();
            container.RegisterType<IShootLocationRepository, ShootLocationRepository>();
            container.RegisterType<IAssayProfileRepository, AssayProfileRepository>();
            container.RegisterType<IIdentAuditTrailLogger, IdentAuditTrailLogger>();
            container.RegisterType<ISystemConstantsService, SystemConstantsService>();
            container.RegisterType<IXmlSerializationService, XmlSerializationService>();
            container.RegisterInstance<IMostRecentlyUsedService>(new MostRecentlyUsedService());
            container.RegisterType<IDateTime, SystemDateTime>();

            // The stand-ins: sign-in, accounts, instruments, plugins, reports, dialogs, dispatcher.
            var sessions = new SessionController();
            // The configured user is signed in with the application mode built twice from the same
            // settings string, and with exactly the permissions listed here.
            sessions.SignIn(settings.UserName, new ApplicationMode(settings.ApplicationMode, settings.ApplicationMode),
                            (int)ApplicationPermissions.Permissions.USE_APPLICATION_SETTINGS, ConfigurationPermissions.ArchiveManagement,
                            ConfigurationPermissions.EditApplicationSettings, PermissionCodes.ConfigurationAccessCyclerGUIPermission,
                            Rights.AreaConfigurationUserManagement);
            container.RegisterInstance<ISessionController>(sessions);
            var accounts = new UserManagementService();
            // Roles are defined before the account is created; each name in the settings array is
            // passed through as it stands.
            foreach (var role in settings.Roles)
            {
                accounts.DefineRole(role);
            }

            // Only one account is created, and it carries the same user name that was signed in
            // above.
            accounts.CreateAccount(true, string.Empty, new UserInfo(settings.UserName, DateTime.Now, true));
            // One object serves both interfaces, so the accounts that authentication sees are the
            // same ones user management edits.
            container.RegisterInstance<IUserManagementService>(accounts);
            container.RegisterInstance<IAuthenticationService>(accounts);
            // The instrument manager publishes through the container's shared event aggregator.
            // Its constants service, however, is created directly rather than resolved from the
            // container.
            var cyclers = new ConnectedCyclerManagement(container.Resolve<IEventAggregator>(), new SystemConstantsService());
            // The supported firmware versions are added before any instrument is connected.
            cyclers.SupportedFirmwareVersions.AddRange(settings.SupportedFirmwareVersions);
            foreach (var instrument in settings.Instruments)
            {
                // One call per declared instrument. DistributionChannel is 255 when the settings
                // file leaves it out.
                cyclers.ConnectInstrument(instrument.SerialNumber, instrument.CyclerType, instrument.FirmwareVersion, instrument.OpticalConfigurationId,
                                          instrument.OpticalConfiguration, instrument.OpticalConfigurationSupported, instrument.IsOnline, instrument.DistributionChannel);
            }

            container.RegisterInstance<IConnectedCyclerManagement>(cyclers);
            var plugins = new PluginManager();
            container.RegisterInstance<IPluginManager>(plugins);
            container.RegisterType<IAssayProfileCheckService, AssayProfileCheckService>();
            container.RegisterType<IIdentEditionService, EditionService>();
            container.RegisterType<ISettingsReportGenerationService, SettingsReportGenerationService>();
            container.RegisterType<IReportRenderer, ReportRenderer>();
            container.RegisterInstance<IReportHelperService>(new ReportHelperService());
            // A single message-box view model answers all three dialog interfaces.
            var messageBoxes = new MessageBoxDialogViewModel();
            container.RegisterInstance<IConfirmationDialogViewModel>(messageBoxes);
            container.RegisterInstance<IErrorDialogViewModel>(messageBoxes);
            container.RegisterInstance<IInformationDialogViewModel>(messageBoxes);
            // The file and folder dialogs are transient, so each resolve gets a fresh view model
            // and the selected path of one dialog never carries over to the next.
            container.RegisterType<IOpenFileDialogViewModel, FileSystemDialogViewModel>();
            container.RegisterType<ISaveFileDialogViewModel, FileSystemDialogViewModel>();
            container.RegisterType<IFolderBrowserDialogViewModel, FileSystemDialogViewModel>();
            container.RegisterType<IBusyDialogViewModel, BusyDialogViewModel>();
            // One dispatcher wrapper is shared under both dispatcher interfaces.
            var dispatcher = new DispatcherWrapper();
            container.RegisterInstance<IDispatcher>(dispatcher);
            container.RegisterInstance<IComponentDispatcher>(dispatcher);

            // In place of the part of the application that creates archive databases: those not
            // stored yet are stored; a stored one keeps its searchable flag.
            var archives = container.Resolve<IArchiveDatabaseRepository>();
            // Names are compared with ordinary case-sensitive string equality. For example, with
            // "Main" already stored and "Main" and "Old" in the settings, only "Old" reaches
            // Update.
            var storedArchives = archives.GetAll().Select(archive => archive.FriendlyName).ToList();
            foreach (var archive in settings.Archives.Where(archive => !storedArchives.Contains(archive.FriendlyName)))
            {
                archives.Update(archive);
            }

            // Pointing the locator at the container is the last step, so code that goes through
            // ServiceLocator sees every registration above. A new UnityServiceLocator is created
            // on each request.
            ServiceLocator.SetLocatorProvider(() => new UnityServiceLocator(container));
            return container;
        }

        /// <summary>
        /// The shell's settings file: the database file, the user and mode signed in, the roles
        /// that accounts may hold, the simulated instruments with the supported firmware versions,
        /// and the archive databases.
        /// </summary>
        private sealed class ShellSettings
        {
            /// <summary>
            /// Each initializer is the value used when the file is missing or the JSON omits the
            /// key. Keys must match the property names' case, because the default JsonSerializer
            /// options are case-sensitive.
            /// </summary>
            public string DatabaseFile { get; set; } = "Ident.Configuration.db";

            public string UserName { get; set; } = "admin";

            public string ApplicationMode { get; set; } = "Closed";

            /// <summary>
            /// A Roles array in the file replaces these three names entirely; it is not merged with
            /// them.
            /// </summary>
            public string[] Roles { get; set; } = { "Admin", "Operator", "Analyst" };

            public Version[] SupportedFirmwareVersions { get; set; } = Array.Empty<Version>();

            public ShellInstrument[] Instruments { get; set; } = Array.Empty<ShellInstrument>();

            public ArchiveDatabase[] Archives { get; set; } = Array.Empty<ArchiveDatabase>();

            public static ShellSettings Load(string file)
            {
                // Deserialization first runs the parameterless constructor, so properties absent
                // from the JSON keep their initializer values.
                return File.Exists(file) ? JsonSerializer.Deserialize<ShellSettings>(File.ReadAllText(file)) : new ShellSettings();
            }
        }

        /// <summary>
        /// A simulated instrument as the settings file declares it; a distribution channel of 255
        /// means none.
        /// </summary>
        private sealed class ShellInstrument
        {
            public string SerialNumber { get; set; }

            public string CyclerType { get; set; }

            public Version FirmwareVersion { get; set; }

            public int OpticalConfigurationId { get; set; }

            public string OpticalConfiguration { get; set; }

            public bool OpticalConfigurationSupported { get; set; }

            public bool IsOnline { get; set; }

            /// <summary>
            /// The initializer supplies 255 whenever an instrument entry has no DistributionChannel
            /// key.
            /// </summary>
            public int DistributionChannel { get; set; } = 255;
        }
    }
}
