/*
 * Edits the system settings and this workstation's local settings, both held by
 * IApplicationSettingsService. Each property setter writes into the service's objects and then
 * calls one of the On…Changed helpers. These run the matching service checks, rebuild Messages,
 * mark the screen as changed and refresh every binding and command state. Load runs on first
 * activation, after each save and after a confirmed reload; it replaces the service's settings
 * with the stored ones and resets the message lists and the values kept in this class. From
 * construction until release the view model answers PersistenceCheckEvent, so the shell can ask
 * about unsaved changes before closing.
 */
namespace Ident.Configuration.Dialogs.ApplicationSettings
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Media.Imaging;
    using Ident.Configuration.Resources;
    using Ident.Configuration.Services;
    using MessageResources = Ident.Configuration.Resources.Messages;
    using Ident.Infrastructure.Interfaces;
    using Ident.ObjectModel.ApplicationSettings;
    using Microsoft.Practices.Composite.Events;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Files;
    using Ralsatra.ApplicationFramework.Presentation.Events;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Ralsatra.Theme.Utility;
    using Unity;
    using static Ident.Infrastructure.Events.ReportViewer.SettingsReportGenerationEvents;

    /// <summary>
    /// Shows the system settings and this workstation's local settings for editing. Every change
    /// runs the service's checks for it; Save stores both through the settings manager.
    /// </summary>
    public class ApplicationSettingsViewModel : ViewModelBase, IApplicationSettingsViewModel
    {
        /// <summary>
        /// Holds the settings objects being edited and the message lists. Every settings property
        /// reads and writes through it, so it is the shared state of this view model.
        /// </summary>
        private readonly IApplicationSettingsService settingsService;
        /// <summary>
        /// Reads the stored settings in Load and writes them in Save.
        /// </summary>
        private readonly ISettingsManager settingsManager;
        /// <summary>
        /// Created once and reused, so SetFieldValidationError can remove and re-add the same item
        /// and the list never holds it twice.
        /// </summary>
        private readonly ValidationErrorMessageItem passwordRenewalIntervalEmptyError;
        private readonly ValidationErrorMessageItem autoLockTimerEmptyError;
        /// <summary>
        /// Set after the first Load. Later activations skip loading so pending edits survive tab
        /// switches.
        /// </summary>
        private bool loadedAlreadyOnce;
        private bool hasUnsavedChanges;
        /// <summary>
        /// Both values are kept here as well, so an emptied field can show as null while the
        /// settings object keeps the last value that was entered.
        /// </summary>
        private int? passwordRenewalInterval;
        private int? autoLockTimer;
        /// <summary>
        /// The CLIA rule as loaded; switching it on is what makes Save expire the passwords.
        /// </summary>
        private bool useCliaRulesWhenLoaded;
        /// <summary>
        /// File names of the report images chosen since the load, quoted by the audit trail.
        /// </summary>
        private string reportPageHeaderFileName;
        /// <summary>
        /// Concluding-image counterpart of reportPageHeaderFileName, under the same rules.
        /// </summary>
        private string reportConcludingFileName;

        public ApplicationSettingsViewModel(IUnityContainer container, IApplicationSettingsService settingsService, ISettingsManager settingsManager)
            : base(container)
        {
            this.settingsService = settingsService;
            this.settingsManager = settingsManager;
            // Messages and the commands exist before any refresh, because RefreshMessages and
            // ReevaluateCommandsCanExecute dereference them.
            this.Messages = new RalsatraObservableCollection<MessageItem>();
            this.passwordRenewalIntervalEmptyError = new ValidationErrorMessageItem(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_UserManagementSettings_PasswordRenewalIntervalEmptyValue));
            this.autoLockTimerEmptyError = new ValidationErrorMessageItem(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_UserManagementSettings_AutoLockTimerEmptyValue));
            // Must come before any call to ReevaluateCommandsCanExecute, which raises
            // CanExecuteChanged on all six commands.
            this.CreateLocalCommands();

            this.DisplayName = Labels.ApplicationSettingsTabItemHeader_ti;
            // The subscription lasts until OnRelease, which removes it.
            container.Resolve<IEventAggregator>().GetEvent<PersistenceCheckEvent>().Subscribe(this.OnPersistenceCheck);
        }

        #region Commands and screen state

        public RalsatraCommand PrintCommand { get; private set; }

        public RalsatraCommand ReloadCommand { get; private set; }

        public RalsatraCommand SaveCommand { get; private set; }

        public RalsatraParameterCommand<ReportConfigImageName> LoadReportImageCommand { get; private set; }

        public RalsatraParameterCommand<ReportConfigImageName> DeleteReportImageCommand { get; private set; }

        /// <summary>
        /// Takes the name of the local settings property whose folder is chosen.
        /// </summary>
        public RalsatraParameterCommand<string> BrowseFolderCommand { get; private set; }

        /// <summary>
        /// The errors, warnings and information of the service's lists and of the settings'
        /// validation, errors first.
        /// </summary>
        public RalsatraObservableCollection<MessageItem> Messages { get; private set; }

        public bool CanEdit
        {
            // The permission is read from the service each time rather than cached.
            get { return this.settingsService.CurrentUserHasPermission; }
        }

        public bool HasUnsavedChanges
        {
            get
            {
                return this.hasUnsavedChanges;
            }

            private set
            {
                // Notifies and re-evaluates only on an actual change, which is why callers
                // re-evaluate the commands themselves as well.
                if (this.hasUnsavedChanges != value)
                {
                    this.hasUnsavedChanges = value;
                    this.OnPropertyChanged(nameof(this.HasUnsavedChanges));
                    this.ReevaluateCommandsCanExecute();
                }
            }
        }

        #endregion

        #region Experiment settings

        public bool ShouldUseWorklistName
        {
            get { return this.Experiment.ShouldUseWorklistName; }
            set
            {
                this.Experiment.ShouldUseWorklistName = value;
                // Switching this on clears the pattern option and the related name setting, so the
                // two options never end up both on. Switching it off leaves the pattern option as
                // it is.
                if (value)
                {
                    this.Experiment.ShouldSelectPattern = false;
                    this.settingsService.ClearExperimentNameRelatedSetting();
                }

                this.OnExperimentSettingChanged();
            }
        }

        public bool ShouldSelectPattern
        {
            get { return this.Experiment.ShouldSelectPattern; }
            set
            {
                // Switching the pattern on turns off the worklist-name option. Unlike the opposite
                // setter, it does not clear the name-related setting.
                this.Experiment.ShouldSelectPattern = value;
                if (value)
                {
                    this.Experiment.ShouldUseWorklistName = false;
                }

                this.OnExperimentSettingChanged();
            }
        }

        public string GeneratedExperimentName
        {
            // Read-only here. GenerateExperimentName refreshes it while the pattern option is on,
            // and the string.Empty property notification makes the view read it again.
            get { return this.Experiment.GeneratedExperimentName; }
        }

        public string UserDefinedString
        {
            get { return this.Experiment.UserDefinedString; }
            set { this.Experiment.UserDefinedString = value; this.OnExperimentSettingChanged(); }
        }

        public bool ShouldSelectShortNameForAssay
        {
            get { return this.Experiment.ShouldSelectShortNameForAssay; }
            set { this.Experiment.ShouldSelectShortNameForAssay = value; this.OnExperimentSettingChanged(); }
        }

        public bool ShouldSelectDate
        {
            get { return this.Experiment.ShouldSelectDate; }
            set { this.Experiment.ShouldSelectDate = value; this.OnExperimentSettingChanged(); }
        }

        public bool ShouldSelectTime
        {
            get { return this.Experiment.ShouldSelectTime; }
            set { this.Experiment.ShouldSelectTime = value; this.OnExperimentSettingChanged(); }
        }

        public bool ShouldSelectOperator
        {
            get { return this.Experiment.ShouldSelectOperator; }
            set { this.Experiment.ShouldSelectOperator = value; this.OnExperimentSettingChanged(); }
        }

        #endregion

        #region Worklist settings

        public string FormatOfWorklistName
        {
            // Read-only here; every worklist name setting calls GenerateWorklistName before
            // notifying.
            get { return this.Worklist.FormatOfWorklistName; }
        }

        public string UserDefinedWorklistName
        {
            get { return this.Worklist.UserDefinedWorklistName; }
            set { this.Worklist.UserDefinedWorklistName = value; this.OnWorklistNameSettingChanged(); }
        }

        public bool ShouldAllowDate
        {
            get { return this.Worklist.ShouldAllowDate; }
            set { this.Worklist.ShouldAllowDate = value; this.OnWorklistNameSettingChanged(); }
        }

        public bool ShouldAllowTime
        {
            get { return this.Worklist.ShouldAllowTime; }
            set { this.Worklist.ShouldAllowTime = value; this.OnWorklistNameSettingChanged(); }
        }

        public bool ShouldAllowOperator
        {
            get { return this.Worklist.ShouldAllowOperator; }
            set { this.Worklist.ShouldAllowOperator = value; this.OnWorklistNameSettingChanged(); }
        }

        public bool IsProcessingOfUnclearSampleAllowed
        {
            get { return this.Worklist.IsProcessingOfUnclearSampleAllowed; }
            // These worklist flags do not affect the generated name or its checks, so they go
            // straight to OnSettingChanged.
            set { this.Worklist.IsProcessingOfUnclearSampleAllowed = value; this.OnSettingChanged(); }
        }

        public bool EnableChecksumForLIMSImport
        {
            get { return this.Worklist.EnableChecksumForLIMSImport; }
            set { this.Worklist.EnableChecksumForLIMSImport = value; this.OnSettingChanged(); }
        }

        public bool RequireMaterialNumberInClosedMode
        {
            get { return this.Worklist.RequireMaterialNumberInClosedMode; }
            set { this.Worklist.RequireMaterialNumberInClosedMode = value; this.OnSettingChanged(); }
        }

        public bool RequireExpiryDateInClosedMode
        {
            get { return this.Worklist.RequireExpiryDateInClosedMode; }
            set { this.Worklist.RequireExpiryDateInClosedMode = value; this.OnSettingChanged(); }
        }

        public bool RequireLotNumberInClosedMode
        {
            get { return this.Worklist.RequireLotNumberInClosedMode; }
            set { this.Worklist.RequireLotNumberInClosedMode = value; this.OnSettingChanged(); }
        }

        public bool RequireMaterialNumberInUserDefinedTestMode
        {
            get { return this.Worklist.RequireMaterialNumberInUserDefinedTestMode; }
            set { this.Worklist.RequireMaterialNumberInUserDefinedTestMode = value; this.OnSettingChanged(); }
        }

        public bool RequireExpiryDateInUserDefinedTestMode
        {
            get { return this.Worklist.RequireExpiryDateInUserDefinedTestMode; }
            set { this.Worklist.RequireExpiryDateInUserDefinedTestMode = value; this.OnSettingChanged(); }
        }

        public bool RequireLotNumberInUserDefinedTestMode
        {
            get { return this.Worklist.RequireLotNumberInUserDefinedTestMode; }
            set { this.Worklist.RequireLotNumberInUserDefinedTestMode = value; this.OnSettingChanged(); }
        }

        #endregion

        #region Analysis, calibration, finish run and user management settings

        public bool ShouldAllowIgnoreInvalidControls
        {
            get { return this.SystemSettings.AnalysisSystemSettings.ShouldAllowIgnoreInvalidControls; }
            // Analysis, calibration and finish-run flags run no service check of their own;
            // OnSettingChanged only rebuilds Messages and the states.
            set { this.SystemSettings.AnalysisSystemSettings.ShouldAllowIgnoreInvalidControls = value; this.OnSettingChanged(); }
        }

        public bool UserMustSignApprovalRelease
        {
            get { return this.SystemSettings.AnalysisSystemSettings.UserMustSignApprovalRelease; }
            set { this.SystemSettings.AnalysisSystemSettings.UserMustSignApprovalRelease = value; this.OnSettingChanged(); }
        }

        public bool DisableUncalibratedCyclers
        {
            get { return this.SystemSettings.CalibrationSystemSettings.DisableUncalibratedCyclers; }
            set { this.SystemSettings.CalibrationSystemSettings.DisableUncalibratedCyclers = value; this.OnSettingChanged(); }
        }

        public bool UserMustReleaseRun
        {
            get { return this.SystemSettings.FinishRunSystemSettings.UserMustReleaseRun; }
            set { this.SystemSettings.FinishRunSystemSettings.UserMustReleaseRun = value; this.OnSettingChanged(); }
        }

        public bool UserMustSignReleaseOfRun
        {
            get { return this.SystemSettings.FinishRunSystemSettings.UserMustSignReleaseOfRun; }
            set { this.SystemSettings.FinishRunSystemSettings.UserMustSignReleaseOfRun = value; this.OnSettingChanged(); }
        }

        /// <summary>
        /// The password renewal interval in days: the last value entered, or null while the
        /// field is empty, which is listed as an error.
        /// </summary>
        public int? PasswordRenewalInterval
        {
            get
            {
                return this.passwordRenewalInterval;
            }

            set
            {
                // Entering 90 stores 90 days in the settings and removes the empty-field error.
                // Clearing the field stores null here and lists the error, while the settings keep
                // the previous value.
                this.passwordRenewalInterval = value;
                if (value.HasValue)
                {
                    this.SystemSettings.UserManagementSystemSettings.PasswordRenewalTimeSpan = TimeSpan.FromDays(value.Value);
                }

                this.SetFieldValidationError(this.passwordRenewalIntervalEmptyError, !value.HasValue);
                this.OnSettingChanged();
            }
        }

        /// <summary>
        /// The auto-lock interval in minutes, with the same rule as PasswordRenewalInterval.
        /// </summary>
        public int? AutoLockTimer
        {
            get
            {
                return this.autoLockTimer;
            }

            set
            {
                // 30 becomes a 30-minute interval. An empty field lists its error and leaves the
                // stored interval unchanged.
                this.autoLockTimer = value;
                if (value.HasValue)
                {
                    this.SystemSettings.UserManagementSystemSettings.AutoLockTimeInterval = TimeSpan.FromMinutes(value.Value);
                }

                this.SetFieldValidationError(this.autoLockTimerEmptyError, !value.HasValue);
                this.OnSettingChanged();
            }
        }

        public bool UseCLIACompliantPasswordRules
        {
            get
            {
                return this.SystemSettings.UserManagementSystemSettings.UseCLIACompliantPasswordRules;
            }

            set
            {
                this.SystemSettings.UserManagementSystemSettings.UseCLIACompliantPasswordRules = value;
                // The service refreshes its information message about the password rules before
                // OnSettingChanged rebuilds Messages, so the new message appears immediately.
                this.settingsService.UpdatePasswordRuleChangeInfoMessage();
                this.OnSettingChanged();
            }
        }

        #endregion

        #region Local settings

        public string ReportFolder
        {
            get { return this.LocalSettings.ReportFolder; }
            // Every local setting runs CheckLocalSettingsForWarnings, which updates the service's
            // warning lists before the refresh.
            set { this.LocalSettings.ReportFolder = value; this.OnLocalSettingChanged(); }
        }

        public bool ExportWorklistToLIMS
        {
            get { return this.LocalSettings.ExportWorklistToLIMS; }
            set { this.LocalSettings.ExportWorklistToLIMS = value; this.OnLocalSettingChanged(); }
        }

        public string LimsFolder
        {
            get { return this.LocalSettings.LimsFolder; }
            set { this.LocalSettings.LimsFolder = value; this.OnLocalSettingChanged(); }
        }

        public string PathForAssayProfileDevelopment
        {
            get { return this.LocalSettings.PathForAssayProfileDevelopment; }
            set { this.LocalSettings.PathForAssayProfileDevelopment = value; this.OnLocalSettingChanged(); }
        }

        public string PathForAssayProfileImport
        {
            get { return this.LocalSettings.PathForAssayProfileImport; }
            set { this.LocalSettings.PathForAssayProfileImport = value; this.OnLocalSettingChanged(); }
        }

        public string PathForAssayProfileExport
        {
            get { return this.LocalSettings.PathForAssayProfileExport; }
            set { this.LocalSettings.PathForAssayProfileExport = value; this.OnLocalSettingChanged(); }
        }

        public string PathForRetTemplateFiles
        {
            get { return this.LocalSettings.PathForRetTemplateFiles; }
            set { this.LocalSettings.PathForRetTemplateFiles = value; this.OnLocalSettingChanged(); }
        }

        public string PathForQutTemplateFiles
        {
            get { return this.LocalSettings.PathForQutTemplateFiles; }
            set { this.LocalSettings.PathForQutTemplateFiles = value; this.OnLocalSettingChanged(); }
        }

        public bool ImportQIAsymphonySP
        {
            get { return this.LocalSettings.ImportQIAsymphonySP; }
            set { this.LocalSettings.ImportQIAsymphonySP = value; this.OnLocalSettingChanged(); }
        }

        public bool EnableImportForUnclearSamplesIds
        {
            get { return this.LocalSettings.EnableImportForUnclearSamplesIds; }
            set { this.LocalSettings.EnableImportForUnclearSamplesIds = value; this.OnLocalSettingChanged(); }
        }

        public string PathForQIAsymphonySP
        {
            get { return this.LocalSettings.PathForQIAsymphonySP; }
            set { this.LocalSettings.PathForQIAsymphonySP = value; this.OnLocalSettingChanged(); }
        }

        public bool ImportIdentWorklists
        {
            get { return this.LocalSettings.ImportIdentWorklists; }
            set { this.LocalSettings.ImportIdentWorklists = value; this.OnLocalSettingChanged(); }
        }

        public string PathForIdentWorklist
        {
            get { return this.LocalSettings.PathForIdentWorklist; }
            set { this.LocalSettings.PathForIdentWorklist = value; this.OnLocalSettingChanged(); }
        }

        public bool ImportQIAsymphonyWorklists
        {
            get { return this.LocalSettings.ImportQIAsymphonyWorklists; }
            set { this.LocalSettings.ImportQIAsymphonyWorklists = value; this.OnLocalSettingChanged(); }
        }

        public string PathForQIAsymphonyWorklist
        {
            get { return this.LocalSettings.PathForQIAsymphonyWorklist; }
            set { this.LocalSettings.PathForQIAsymphonyWorklist = value; this.OnLocalSettingChanged(); }
        }

        public bool ImportLimsWorklists
        {
            get { return this.LocalSettings.ImportLimsWorklists; }
            set { this.LocalSettings.ImportLimsWorklists = value; this.OnLocalSettingChanged(); }
        }

        public string PathForLimsWorklist
        {
            get { return this.LocalSettings.PathForLimsWorklist; }
            set { this.LocalSettings.PathForLimsWorklist = value; this.OnLocalSettingChanged(); }
        }

        public bool AutoImportQIAsymphonyWorklists
        {
            get { return this.LocalSettings.AutoImportQIAsymphonyWorklists; }
            set { this.LocalSettings.AutoImportQIAsymphonyWorklists = value; this.OnLocalSettingChanged(); }
        }

        public bool IgnoreErrorForMissingAssayProfile
        {
            get { return this.LocalSettings.IgnoreErrorForMissingAssayProfile; }
            set { this.LocalSettings.IgnoreErrorForMissingAssayProfile = value; this.OnLocalSettingChanged(); }
        }

        public string PathForQIAsymphonyWorklistsForAutoImport
        {
            get { return this.LocalSettings.PathForQIAsymphonyWorklistsForAutoImport; }
            set { this.LocalSettings.PathForQIAsymphonyWorklistsForAutoImport = value; this.OnLocalSettingChanged(); }
        }

        public string ExperimentImportPathForClosedMode
        {
            get { return this.LocalSettings.ExperimentImportPathForClosedMode; }
            set { this.LocalSettings.ExperimentImportPathForClosedMode = value; this.OnLocalSettingChanged(); }
        }

        public string ExperimentImportPathForUDTMode
        {
            get { return this.LocalSettings.ExperimentImportPathForUDTMode; }
            set { this.LocalSettings.ExperimentImportPathForUDTMode = value; this.OnLocalSettingChanged(); }
        }

        public string PathForExportedExperimentsForClosedMode
        {
            get { return this.LocalSettings.PathForExportedExperimentsForClosedMode; }
            set { this.LocalSettings.PathForExportedExperimentsForClosedMode = value; this.OnLocalSettingChanged(); }
        }

        public string PathForExportedExperimentsForUDTMode
        {
            get { return this.LocalSettings.PathForExportedExperimentsForUDTMode; }
            set { this.LocalSettings.PathForExportedExperimentsForUDTMode = value; this.OnLocalSettingChanged(); }
        }

        public string PathForReportProfiles
        {
            get { return this.LocalSettings.PathForReportProfiles; }
            set { this.LocalSettings.PathForReportProfiles = value; this.OnLocalSettingChanged(); }
        }

        public string DefaultPathForSupportPackages
        {
            get { return this.LocalSettings.DefaultPathForSupportPackages; }
            set { this.LocalSettings.DefaultPathForSupportPackages = value; this.OnLocalSettingChanged(); }
        }

        public string RexFilePathForAssayTesting
        {
            get { return this.LocalSettings.RexFilePathForAssayTesting; }
            set { this.LocalSettings.RexFilePathForAssayTesting = value; this.OnLocalSettingChanged(); }
        }

        #endregion

        private SystemSettings SystemSettings
        {
            // These accessors read through the service on every call, so once Load replaces the
            // service's objects all properties see the new ones.
            get { return this.settingsService.SystemSettings; }
        }

        private ExperimentSystemSettings Experiment
        {
            get { return this.SystemSettings.ExperimentSystemSettings; }
        }

        private WorklistSystemSettings Worklist
        {
            get { return this.SystemSettings.WorklistSystemSettings; }
        }

        private LocalSettings LocalSettings
        {
            get { return this.settingsService.LocalSettings; }
        }

        protected override void OnPrepare()
        {
            base.OnPrepare();

            // Only users with the settings permission may activate the screen.
            this.UserCanActivate = this.settingsService.CurrentUserHasPermission;
        }

        /// <summary>
        /// Loads on the first activation only, so switching back keeps the user's edits.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();

            if (!this.loadedAlreadyOnce)
            {
                this.Load();
                this.loadedAlreadyOnce = true;
            }
        }

        protected override void OnRelease()
        {
            // Unsubscribing before the base release means the shell's close check stops asking a
            // screen that has been released.
            this.Container.Resolve<IEventAggregator>().GetEvent<PersistenceCheckEvent>().Unsubscribe(this.OnPersistenceCheck);

            base.OnRelease();
        }

        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();

            // Raising CanExecuteChanged makes bound buttons query every command's can-execute
            // again.
            this.PrintCommand.RaiseCanExecuteChanged();
            this.ReloadCommand.RaiseCanExecuteChanged();
            this.SaveCommand.RaiseCanExecuteChanged();
            this.LoadReportImageCommand.RaiseCanExecuteChanged();
            this.DeleteReportImageCommand.RaiseCanExecuteChanged();
            this.BrowseFolderCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Reads the stored settings into the service and runs every check on them again.
        /// </summary>
        private void Load()
        {
            // The service receives new settings objects; any edits made to the previous objects
            // are discarded.
            this.settingsService.SystemSettings = this.settingsManager.GetSystemSettings();
            this.settingsService.LocalSettings = this.settingsManager.GetLocalSettings();
            // The service removes its items only under each check's own conditions, so both lists
            // start empty before the checks run.
            this.settingsService.ErrorsAndWarnings.Clear();
            this.settingsService.FieldValidationErrors.Clear();
            this.settingsService.CheckExperimentSettingsForErrors();
            this.settingsService.CheckWorklistSettingsForErrors();
            this.settingsService.CheckLocalSettingsForWarnings();
            this.settingsService.UpdatePasswordRuleChangeInfoMessage();

            UserManagementSystemSettings userManagement = this.SystemSettings.UserManagementSystemSettings;
            // The casts truncate. For example, 36 hours gives a TotalDays of 1.5, so the field
            // shows 1; 90 seconds shows as 1 minute.
            this.passwordRenewalInterval = (int)userManagement.PasswordRenewalTimeSpan.TotalDays;
            this.autoLockTimer = (int)userManagement.AutoLockTimeInterval.TotalMinutes;
            // Recorded after every load, so Save compares against what is currently stored.
            this.useCliaRulesWhenLoaded = userManagement.UseCLIACompliantPasswordRules;
            // Images chosen before this load are not part of the settings just read, so their file
            // names are dropped.
            this.reportPageHeaderFileName = null;
            this.reportConcludingFileName = null;

            this.RefreshMessages();
            // The empty property name tells WPF that every property changed. The explicit
            // re-evaluation is needed because the HasUnsavedChanges setter does nothing if the
            // value was already false.
            this.HasUnsavedChanges = false;
            this.OnPropertyChanged(string.Empty);
            this.ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Stores the system settings (quoting the chosen report image files) and the local
        /// settings; switching the CLIA rules on expires the passwords of the activated accounts.
        /// </summary>
        private void Save()
        {
            // Computed before saving because the final Load overwrites useCliaRulesWhenLoaded.
            // Loaded false and now true gives true; loaded true and still true, or switched off,
            // gives false.
            bool cliaRulesSwitchedOn = !this.useCliaRulesWhenLoaded && this.UseCLIACompliantPasswordRules;

            // System settings are stored first. If storing them throws, the local settings are not
            // stored, password rules are not applied and Load does not run; OnSaveCommand then
            // reports the failure.
            this.settingsManager.SaveSystemSettings(this.SystemSettings, this.reportPageHeaderFileName, this.reportConcludingFileName);
            this.settingsManager.SaveLocalSettings(this.LocalSettings);
            if (cliaRulesSwitchedOn)
            {
                // Runs only after both stores succeed.
                this.settingsService.ApplyPasswordRules();
            }

            // Reloading shows exactly what was stored and clears the unsaved flag.
            this.Load();
        }

        private void OnExperimentSettingChanged()
        {
            // The name is generated before the check, which reads it.
            if (this.Experiment.ShouldSelectPattern)
            {
                this.settingsService.GenerateExperimentName();
            }

            this.settingsService.CheckExperimentSettingsForErrors();
            this.OnSettingChanged();
        }

        private void OnWorklistNameSettingChanged()
        {
            // The name is regenerated before the check, the same order that the experiment
            // settings follow.
            this.settingsService.GenerateWorklistName();
            this.settingsService.CheckWorklistSettingsForErrors();
            this.OnSettingChanged();
        }

        private void OnLocalSettingChanged()
        {
            this.settingsService.CheckLocalSettingsForWarnings();
            this.OnSettingChanged();
        }

        private void OnSettingChanged()
        {
            // Messages are rebuilt before the flag is set, so Save's can-execute sees the new
            // errors. The string.Empty notification also refreshes derived values such as the
            // generated names.
            this.RefreshMessages();
            this.HasUnsavedChanges = true;
            this.OnPropertyChanged(string.Empty);
            // Needed when HasUnsavedChanges was already true, because its setter then raises
            // nothing.
            this.ReevaluateCommandsCanExecute();
        }

        private void SetFieldValidationError(MessageItem error, bool isListed)
        {
            // Removing first and adding only when isListed keeps the item at most once in the
            // list.
            this.settingsService.FieldValidationErrors.Remove(error);
            if (isListed)
            {
                this.settingsService.FieldValidationErrors.Add(error);
            }
        }

        private void RefreshMessages()
        {
            // The validation results of the experiment and worklist settings are computed anew on
            // every refresh rather than being stored.
            var validationErrors = ValidationResultConverter.ConvertToMessageItems(this.Experiment.Validate())
                .Concat(ValidationResultConverter.ConvertToMessageItems(this.Worklist.Validate()));
            var items = this.settingsService.ErrorsAndWarnings
                .Concat(this.settingsService.FieldValidationErrors)
                .Concat(this.settingsService.Warnings)
                .Concat(validationErrors)
                .OrderBy(item => item.Priority)
                .ToList();

            // The same collection is cleared and refilled, so bindings to Messages keep working.
            this.Messages.Clear();
            this.Messages.AddRange(items);
        }

        private void OnPrintCommand(EmptyCommandArgument argument)
        {
            // The handler subscribes before printing starts, so a completion published during
            // PrintSettings is still received.
            this.Container.Resolve<IEventAggregator>().GetEvent<SettingsReportGenerationCompletedEvent>().Subscribe(this.OnSettingsReportGenerated);
            this.settingsService.PrintSettings();
        }

        private bool OnPrintCommandCanExecute(EmptyCommandArgument argument)
        {
            // Printing depends on the service's errors and warnings only, not on the field or
            // validation errors shown in Messages.
            return this.SystemSettings != null && this.settingsService.CanPrintSettings(this.settingsService.ErrorsAndWarnings);
        }

        private void OnSettingsReportGenerated(SettingsReportGenerationCompletedArgs arguments)
        {
            // The handler unsubscribes itself first, so each print request is handled once.
            this.Container.Resolve<IEventAggregator>().GetEvent<SettingsReportGenerationCompletedEvent>().Unsubscribe(this.OnSettingsReportGenerated);
            if (arguments.Error != null)
            {
                // On failure the report settings are left unsaved.
                this.Container.Resolve<IErrorDialogViewModel>().ShowError(new RalsatraMessage(ErrorMessages.MessageKeys.FailedToGenerateReport), Labels.ApplicationSettings_ErrorHeader);
                return;
            }

            // The service's GetFileName is passed in as the way to obtain the target file name.
            this.settingsService.SaveReportSettings(arguments, this.settingsService.GetFileName);
        }

        private void OnReloadCommand(EmptyCommandArgument argument)
        {
            // Without unsaved changes the reload runs directly; otherwise only after the user
            // confirms with OK.
            if (!this.HasUnsavedChanges || this.ConfirmReload())
            {
                this.Load();
            }
        }

        private bool ConfirmReload()
        {
            return this.Container.Resolve<IConfirmationDialogViewModel>().ShowConfirmation(
                new RalsatraMessage(MessageResources.MessageKeys.SettingsViewModel_RefreshSettings_Confirmation_msg),
                Labels.ApplicationSettingsViewModel_Confirmation_lbl) == MessageBoxResult.OK;
        }

        private bool OnReloadCommandCanExecute(EmptyCommandArgument argument)
        {
            // Reload is always available, even without the edit permission.
            return true;
        }

        /// <summary>
        /// A save that fails is reported; the unsaved changes stay on the screen.
        /// </summary>
        private void OnSaveCommand(EmptyCommandArgument argument)
        {
            try
            {
                this.Save();
            }
            catch (Exception)
            {
                this.Container.Resolve<IErrorDialogViewModel>().ShowError(new RalsatraMessage(ErrorMessages.MessageKeys.ApplicationSettings_ErrorMessage), Labels.ApplicationSettings_ErrorHeader);
            }
        }

        /// <summary>
        /// Saving needs the permission, a change and no listed error.
        /// </summary>
        private bool OnSaveCommandCanExecute(EmptyCommandArgument argument)
        {
            return this.CanEdit && this.HasUnsavedChanges && !this.settingsService.HasErrors(this.Messages);
        }

        /// <summary>
        /// Chooses an image file, offers to shrink an image over the size limit, and stores the
        /// image in the report settings.
        /// </summary>
        private void OnLoadReportImageCommand(ReportConfigImageName imageType)
        {
            var fileDialog = this.Container.Resolve<IOpenFileDialogViewModel>();
            // Closing the dialog with anything but OK leaves the settings untouched.
            if (fileDialog.ShowDialog(this.settingsService.GetFileOpenDialogCaption(imageType), string.Empty, Labels.ApplicationSettingsView_ReportImageSelectOpenDialog_Filter) != MessageBoxResult.OK)
            {
                return;
            }

            BitmapImage image;
            try
            {
                // An unreadable file shows an error and leaves the settings unchanged.
                image = this.settingsService.CreateImage(fileDialog.SelectedPath);
            }
            catch (Exception)
            {
                this.Container.Resolve<IErrorDialogViewModel>().ShowError(new RalsatraMessage(ErrorMessages.MessageKeys.ApplicationSettingsView_ReportImageError), Labels.ApplicationSettingsView_LogoImageError_Header);
                return;
            }

            BitmapSource imageToStore = image;
            // If the image fails the size check, the user must confirm the resize. Cancel stores
            // nothing, and OK stores the resized copy instead of the original.
            if (!this.settingsService.CheckImageSize(imageType, image))
            {
                if (this.Container.Resolve<IConfirmationDialogViewModel>().ShowConfirmation(this.settingsService.ImageResizeConfirmationMsg, Labels.ApplicationSettingsView_LogoImageConfirmation_Header) != MessageBoxResult.OK)
                {
                    return;
                }

                imageToStore = this.settingsService.ResizeImage(imageType, image);
            }

            this.settingsService.SaveImage(imageToStore, imageType);
            // Only the file name is kept, for example "head.png" from "images\head.png".
            this.SetReportImageFileName(imageType, Path.GetFileName(fileDialog.SelectedPath));
            // Marks the change so that Save stores the new image.
            this.OnSettingChanged();
        }

        private void OnDeleteReportImageCommand(ReportConfigImageName imageType)
        {
            // Any value other than ReportPageHeader is treated as the concluding image, both here
            // and in the lines below.
            string caption = imageType == ReportConfigImageName.ReportPageHeader
                ? Labels.ApplicationSettingsView_ReportPageHeaderImageDeleteConfirmation_Header
                : Labels.ApplicationSettingsView_ReportConcludingImageDeleteConfirmation_Header;
            if (this.Container.Resolve<IConfirmationDialogViewModel>().ShowConfirmation(new RalsatraMessage(MessageResources.MessageKeys.ApplicationSettingsView_ReportImageDeleteConfirmation), caption) != MessageBoxResult.OK)
            {
                return;
            }

            if (imageType == ReportConfigImageName.ReportPageHeader)
            {
                this.SystemSettings.ReportSystemSettings.ReportPageHeaderImage = null;
            }
            else
            {
                this.SystemSettings.ReportSystemSettings.ReportConcludingImage = null;
            }

            // No file name makes the audit trail record a deletion.
            this.SetReportImageFileName(imageType, null);
            this.OnSettingChanged();
        }

        private bool OnDeleteReportImageCommandCanExecute(ReportConfigImageName imageType)
        {
            if (!this.CanEdit || this.SystemSettings == null)
            {
                return false;
            }

            ReportSystemSettings report = this.SystemSettings.ReportSystemSettings;
            // Delete is offered only while the chosen image string is non-empty.
            return !string.IsNullOrEmpty(imageType == ReportConfigImageName.ReportPageHeader ? report.ReportPageHeaderImage : report.ReportConcludingImage);
        }

        private void SetReportImageFileName(ReportConfigImageName imageType, string fileName)
        {
            if (imageType == ReportConfigImageName.ReportPageHeader)
            {
                this.reportPageHeaderFileName = fileName;
            }
            else
            {
                this.reportConcludingFileName = fileName;
            }
        }

        /// <summary>
        /// Chooses the folder of the named local settings property, starting at its current one.
        /// </summary>
        private void OnBrowseFolderCommand(string propertyName)
        {
            // propertyName must name a public string property of this class that has a setter,
            // such as ReportFolder. Its current value is the dialog's starting folder.
            PropertyInfo property = this.GetType().GetProperty(propertyName);
            var folderDialog = this.Container.Resolve<IFolderBrowserDialogViewModel>();
            if (folderDialog.ShowDialog(Labels.ApplicationSettingsView_LocalSettings_BrowseFolder_lbl, (string)property.GetValue(this)) == MessageBoxResult.OK)
            {
                // Going through the property setter runs the local-settings check and marks the
                // change, exactly as typing the path would.
                property.SetValue(this, folderDialog.SelectedPath);
            }
        }

        /// <summary>
        /// The argument is ignored, so one method serves both the image loading and the folder
        /// browsing commands.
        /// </summary>
        private bool OnEditCommandCanExecute<T>(T argument)
        {
            return this.CanEdit && this.SystemSettings != null;
        }

        private void OnPersistenceCheck(PersistenceCheckEventArgs args)
        {
            if (this.HasUnsavedChanges)
            {
                // Adds one entry per check, and only while changes are unsaved; MayClose then
                // shows it.
                args.AddDialog(Labels.ApplicationSettingsView_UnsavedChanges_Title);
            }
        }

        private void CreateLocalCommands()
        {
            // Print, reload and save take no argument. The other three take the image kind or the
            // property name from the view.
            this.PrintCommand = new RalsatraCommand(this, this.OnPrintCommand, this.OnPrintCommandCanExecute);
            this.ReloadCommand = new RalsatraCommand(this, this.OnReloadCommand, this.OnReloadCommandCanExecute);
            this.SaveCommand = new RalsatraCommand(this, this.OnSaveCommand, this.OnSaveCommandCanExecute);
            this.LoadReportImageCommand = new RalsatraParameterCommand<ReportConfigImageName>(this, this.OnLoadReportImageCommand, this.OnEditCommandCanExecute);
            this.DeleteReportImageCommand = new RalsatraParameterCommand<ReportConfigImageName>(this, this.OnDeleteReportImageCommand, this.OnDeleteReportImageCommandCanExecute);
            this.BrowseFolderCommand = new RalsatraParameterCommand<string>(this, this.OnBrowseFolderCommand, this.OnEditCommandCanExecute);
        }
    }
}
