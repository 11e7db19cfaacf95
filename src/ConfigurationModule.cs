/*
 * Registers the configuration area's dialogs and services with the Unity container when the module
 * loads. Initialize wires each screen by mapping its view and view model interfaces, then pairing
 * the concrete view model with its concrete view. It also maps the assay profile, master data,
 * settings and export service interfaces to their implementing classes. The module writes every
 * registration into the container it was built with, so any code that resolves these interfaces
 * depends on Initialize having run first.
 */
namespace Ident.Configuration
{
    #region Using

    using Dialogs;
    using Dialogs.ApplicationSettings;
    using Dialogs.ArchiveManagement;
    using Dialogs.AssayProfiles;
    using Dialogs.CyclerManagement;
    using Dialogs.UserManagement;
    using Infrastructure.BaseClasses;
    using Infrastructure.Interfaces;
    using Infrastructure.Interfaces.ApplicationSettings;
    using Infrastructure.Services;
    using Microsoft.Practices.Composite.Modularity;
    using Unity;
    using Unity.Lifetime;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Presentation.Utility;
    using Services;
    using Services.AssayProfiles;
    using Services.AssayProfiles.AssayProfileExport;

    #endregion Using

    /// <summary>
    /// Implements IModule so the module framework can call Initialize, and derives from ModuleBase
    /// for the RegisterLoggableClass helper used below.
    /// </summary>
    public class ConfigurationModule : ModuleBase, IModule
    {
        #region Fields

        /// <summary>
        /// The same container instance that is passed to the base class; every direct RegisterType
        /// call in Initialize targets it.
        /// </summary>
        private readonly IUnityContainer _container;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// The container is passed to the base class and also kept here, so the base helper and the
        /// direct registrations write to one container.
        /// </summary>
        public ConfigurationModule(IUnityContainer container) : base(container)
        {
            this._container = container;
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        /// Mappings registered without a lifetime manager are transient in Unity, so each resolve
        /// builds a new instance.
        /// </summary>
        public void Initialize()
        {
            // Each screen follows three steps: map the view interface, map the view model
            // interface, then associate the concrete view model class with its concrete view
            // class. The association uses classes, not interfaces.
            this._container.RegisterType<IConfigurationEnvironmentView, ConfigurationEnvironmentView>();
            this._container.RegisterType<IConfigurationEnvironmentViewModel, ConfigurationEnvironmentViewModel>();
            this._container.InjectAssociatedViewType<ConfigurationEnvironmentViewModel, ConfigurationEnvironmentView>();
            // Besides its view, the environment view model is also paired with a preview view
            // model type.
            this._container.InjectAssociatedPreviewViewModelType<ConfigurationEnvironmentViewModel, DefaultEnvironmentPreviewViewModel>();
            //AssayProfiles
            this._container.RegisterType<IAssayProfileManagementView, AssayProfileManagementView>();
            this._container.RegisterType<IAssayProfileManagementViewModel, AssayProfileManagementViewModel>();
            this._container.InjectAssociatedViewType<AssayProfileManagementViewModel, AssayProfileManagementView>();

            // The AssayProfileService class backs two interfaces: one goes through the base class
            // helper and the other is registered directly with the container.
            this.RegisterLoggableClass<IActivationStatusService, AssayProfileService>();
            this._container.RegisterType<IAssayProfileXmlService, AssayProfileService>();

            //MasterData
            this._container.RegisterType<IMasterDataService, MasterDataService>();

            // With ContainerControlledLifetimeManager, resolving SettingsManager itself returns
            // one instance for the life of this container. The interface mappings below all target
            // this class.
            this._container.RegisterType<SettingsManager>(new ContainerControlledLifetimeManager());
            this._container.RegisterType<IApplicationSettingsService, ApplicationSettingsService>();
            this.RegisterLoggableClass<ISettingsManager, SettingsManager>();
            // Each settings interface maps to SettingsManager, so one class serves the analysis,
            // calibration, report, user management, worklist, experiment, local and finish-run
            // settings.
            this._container.RegisterType<IAnalysisSettingsService, SettingsManager>();
            this._container.RegisterType<ICalibrationSettingsService, SettingsManager>();
            this._container.RegisterType<IReportSettingsService, SettingsManager>();
            this._container.RegisterType<IUserManagementSettingsService, SettingsManager>();
            this._container.RegisterType<IWorklistSettingsService, SettingsManager>();
            this._container.RegisterType<IExperimentSettingsService, SettingsManager>();
            this._container.RegisterType<ILocalSettingsService, SettingsManager>();
            this._container.RegisterType<IFinishRunSettingsService, SettingsManager>();

            this._container.RegisterType<IConfigurationEnvironmentTabViewModel, ConfigurationEnvironmentTabViewModel>();
            this._container.RegisterType<IConfigurationEnvironmentTabView, ConfigurationEnvironmentTabView>();
            this._container.InjectAssociatedViewType<ConfigurationEnvironmentTabViewModel, ConfigurationEnvironmentTabView>();

            // The cycler list, cycler editor and removal confirmation dialogs each use the same
            // three-step pattern.
            this._container.RegisterType<ICyclerManagementView, CyclerManagementView>();
            this._container.RegisterType<ICyclerManagementViewModel, CyclerManagementViewModel>();
            this._container.InjectAssociatedViewType<CyclerManagementViewModel, CyclerManagementView>();
            this._container.RegisterType<IEditCyclerView, EditCyclerView>();
            this._container.RegisterType<IEditCyclerViewModel, EditCyclerViewModel>();
            this._container.InjectAssociatedViewType<EditCyclerViewModel, EditCyclerView>();
            this._container.RegisterType<IRemovalConfirmationView, RemovalConfirmationView>();
            this._container.RegisterType<IRemovalConfirmationViewModel, RemovalConfirmationViewModel>();
            this._container.InjectAssociatedViewType<RemovalConfirmationViewModel, RemovalConfirmationView>();

            this._container.RegisterType<IApplicationSettingsViewModel, ApplicationSettingsViewModel>();
            this._container.RegisterType<IApplicationSettingsView, ApplicationSettingsView>();
            this._container.InjectAssociatedViewType<ApplicationSettingsViewModel, ApplicationSettingsView>();

            this._container.RegisterType<IUserManagementViewModel, UserManagementViewModel>();
            this._container.RegisterType<IUserManagementView, UserManagementView>();
            this._container.InjectAssociatedViewType<UserManagementViewModel, UserManagementView>();
            this._container.RegisterType<IEditUserViewModel, EditUserViewModel>();
            this._container.RegisterType<IEditUserView, EditUserView>();
            this._container.InjectAssociatedViewType<EditUserViewModel, EditUserView>();

            this._container.RegisterType<IArchiveManagementViewModel, ArchiveManagementViewModel>();
            this._container.RegisterType<IArchiveManagementView, ArchiveManagementView>();
            this._container.InjectAssociatedViewType<ArchiveManagementViewModel, ArchiveManagementView>();

            this._container.RegisterType<IAssayProfileExportService, AssayProfileExportService>();
            this._container.RegisterType<IApplicationSettingsService, ApplicationSettingsService>();
        } 
        #endregion Methods
    }
}
