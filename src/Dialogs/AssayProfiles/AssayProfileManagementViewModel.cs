/*
 * Runs a screen that lists the assay profiles for the current session mode and lets the user
 * activate, deactivate, import and export them. Profiles are loaded into an observable list on a
 * background task and shown through a filtered data grid view, and each command that changes
 * stored state ends by reloading that list. Import is driven by the open file dialog: while it is
 * open, each chosen path goes through a chain of checks that stops at the first failure, and only
 * a path that passes every check is imported. Export clones the stored profile, asks for a target
 * path and runs an asynchronous export. Its completion event closes the busy dialog and, on a
 * non-persistence failure, reopens the save dialog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Unity;
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Files;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Progress;
using Ralsatra.ApplicationFramework.Presentation.Events;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using Ident.Configuration.Resources;
using Ident.Infrastructure;
using Ident.Infrastructure.Exceptions;
using Ident.Infrastructure.Events.AssayProfiles;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Interfaces.Plugins;
using Ident.Infrastructure.Services;
using Ident.Infrastructure.TransferObjects;
using Ident.ObjectModel.DataTypes;
using Ident.ObjectModel.Plugin;
using Ident.ObjectModel.Profiles.Assay;

using Xceed.Wpf.DataGrid;

using AssayProfilesErrorMessages = Ident.Configuration.Resources.ErrorMessages;
using AssayProfilesMessageKeys = Ident.Configuration.Resources.Messages.MessageKeys;
using ConfigurationLabels = Ident.Configuration.Resources.Labels;
using InfrastructureLabels = Ident.Infrastructure.Resources.Labels;
using TechnicalMessages = Ident.Configuration.Resources.TechnicalMessages;

namespace Ident.Configuration.Dialogs.AssayProfiles
{
    /// <summary>
    /// Holds the loaded profiles, the current selection and several services resolved on first use.
    /// Two flags guard LoadAssayProfiles so that a new load starts only after the previous one has
    /// finished. Each selection change makes every command re-check whether it can run.
    /// </summary>
    public class AssayProfileManagementViewModel : ViewModelBase, IAssayProfileManagementViewModel
    {
        #region Private properties

        private readonly IEventAggregator eventAggregator;
        /// <summary>
        /// The one list behind both AssayProfiles and the filtered view; each load clears and
        /// refills it.
        /// </summary>
        private readonly IRalsatraObservableList<AssayProfile> assayProfiles;
        /// <summary>
        /// Wraps assayProfiles and applies FilterFunction. It has to be refreshed whenever
        /// ShowActiveAssayProfiles changes, because the filter reads that flag on every pass.
        /// </summary>
        private readonly DataGridCollectionView filteredAssayProfiles;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;
        private readonly IPluginManager pluginManager;
        /// <summary>
        /// Path of the file being validated during import. ValidateAssayProfileImporting sets it
        /// first, and the signature, admin info and loading checks read it from here instead of
        /// taking it as a parameter.
        /// </summary>
        string assayProfileFilePath;

        private AssayProfile selectedAssayProfile;
        /// <summary>
        /// Deep clone of the stored profile, taken by the export command. ExportAssayProfile reuses
        /// it when the save dialog is reopened after a failed export, so the repository is not read
        /// again.
        /// </summary>
        private AssayProfile assayProfileForExport;

        /// <summary>
        /// Drives FilterFunction; while true, only Activated profiles are shown.
        /// </summary>
        private bool showActiveAssayProfiles;
        /// <summary>
        /// Backing fields for services resolved lazily by the properties below; each stays null
        /// until its property is first read.
        /// </summary>
        private IActivationStatusService activationStatusService;
        private IAssayProfileXmlService assayProfileXmlService;

        private bool isAssayProfileListLoaded;
        private bool isAssayProfileFetched;
        private IMostRecentlyUsedService mostRecentlyUsedService;
        private ISessionController sessionController;
        /// <summary>
        /// Resolved in OnPrepare and used to show and close the busy dialog around an export.
        /// </summary>
        private IBusyDialogViewModel busyDialogViewModel;
        /// <summary>
        /// Holds the service last returned by PluginUpdateReusableService.
        /// </summary>
        private IPluginUpdateReusableDataService pluginUpdateReusableDataService;

        /// <summary>
        /// Needs a selected profile, because it reads that profile's plugin key; callers use it
        /// only from commands that require a selection.
        /// </summary>
        private IPluginUpdateReusableDataService PluginUpdateReusableService
        {
            get
            {
                // This is resolved on every access for the plugin key of the profile selected at
                // that moment, so each profile is checked by its own plugin.
                return pluginUpdateReusableDataService = pluginManager.Resolve<IPluginUpdateReusableDataService>(selectedAssayProfile.PluginKey);
            }
        }

        /// <summary>
        /// Each of these properties resolves its service from the container on first access and
        /// stores it in the backing field, so later reads return the same instance.
        /// </summary>
        private IAssayProfileXmlService AssayProfileXmlService
        {
            get
            {
                return assayProfileXmlService ?? (assayProfileXmlService = Container.Resolve<IAssayProfileXmlService>());
            }
        }

        private IActivationStatusService ActivationStatusService
        {
            get
            {
                return activationStatusService ?? (activationStatusService = Container.Resolve<IActivationStatusService>());
            }
        }

        private ISessionController SessionController
        {
            get
            {
                return sessionController ?? (sessionController = Container.Resolve<ISessionController>());
            }
        }

        private IMostRecentlyUsedService MostRecentlyUsedService
        {
            get
            {
                return mostRecentlyUsedService ?? (mostRecentlyUsedService = Container.Resolve<IMostRecentlyUsedService>());
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// The list starts empty, shown through a view that the filter limits to active profiles
        /// while only those are asked for. As on the sibling screens, the fetched flag starts
        /// true so the first load can run.
        /// </summary>
        public AssayProfileManagementViewModel(IUnityContainer container, IEventAggregator eventAggregator, IUnitOfWorkFactory unitOfWorkFactory, IPluginManager pluginManager)
            : base(container)
        {
            this.eventAggregator = eventAggregator;
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.pluginManager = pluginManager;
            assayProfiles = new RalsatraObservableList<AssayProfile>();
            // The list is cast to the non-generic IList that the grid view takes. The filter is an
            // instance method, so it sees the current ShowActiveAssayProfiles value on each
            // refresh.
            filteredAssayProfiles = new DataGridCollectionView((System.Collections.IList)assayProfiles) { Filter = FilterFunction };
            isAssayProfileFetched = true;
            DisplayName = ConfigurationLabels.AssayProfilesTabItemHeader_ti;
            // Builds the five commands. They must exist before SelectedAssayProfile is first set,
            // because its setter raises CanExecuteChanged on every one of them.
            CreateLocalCommands();
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Called when the <see cref="Prepare" /> method is invoked.
        /// Sets the <see cref="ViewModelBase.UserCanActivate"/> property to 'true'
        /// if the current session has the <see cref="Ident.Infrastructure.ConfigurationPermissions.EditApplicationSettings"/> permission.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();

            // User is only allowed to access this view if he has the EditApplicationSettings permission
            UserCanActivate = Container.Resolve<ISessionController>().CurrentUserHasPermission(ConfigurationPermissions.EditApplicationSettings);
            // The screen starts filtered to active profiles. The field starts false, so the
            // setter's change check passes on the first prepare and the view is refreshed.
            ShowActiveAssayProfiles = true;
            // ExportAssayProfile calls Show and OnAssayProfileExportCompleted calls Close on this
            // instance, so OnPrepare must run before any export.
            busyDialogViewModel = Container.Resolve<IBusyDialogViewModel>();
        }

        /// <summary>
        /// Called when the <see cref="Activate" /> method is invoked.
        /// Loads all assayProfiles.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            // Each activation reloads, so coming back to the screen shows changes made since the
            // last load. The load is skipped while a previous one is still running.
            LoadAssayProfiles();
        }
        #endregion

        #region Properties

        public bool ShowActiveAssayProfiles
        {
            get
            {
                return showActiveAssayProfiles;
            }
            set
            {
                // The change check stops repeated sets of the same value from re-running the
                // filter over the whole list.
                if (showActiveAssayProfiles != value)
                {
                    showActiveAssayProfiles = value;
                    OnPropertyChanged("ShowActiveAssayProfiles");
                    // Refresh collection (according to filter)
                    filteredAssayProfiles.Refresh();
                }
            }
        }

        /// <summary>
        /// Gets the assayProfiles.
        /// </summary>
        /// <value>The assayProfiles.</value>
        public DataGridCollectionView FilteredAssayProfiles
        {
            get
            {
                return filteredAssayProfiles;
            }
        }

        /// <summary>
        /// Exposes the unfiltered backing list, the same instance that the filtered view wraps.
        /// </summary>
        public IList<AssayProfile> AssayProfiles
        {
            get
            {
                return assayProfiles;
            }
        }

        /// <summary>
        /// Gets or sets the selected assayProfile.
        /// </summary>
        /// <value>The selected assayProfile.</value>
        public AssayProfile SelectedAssayProfile
        {
            get
            {
                return selectedAssayProfile;
            }
            set
            {
                // This is a reference comparison, so re-selecting the same object raises nothing.
                // A new selection notifies the three properties derived from it and re-evaluates
                // every command, since activate, deactivate and export depend on the selected
                // profile and its state.
                if (selectedAssayProfile != value)
                {
                    selectedAssayProfile = value;
                    OnPropertyChanged("SelectedAssayProfile");
                    OnPropertyChanged("IsCommentFieldEnabled");
                    OnPropertyChanged("IsAssayProfileExpired");
                    OnPropertyChanged("AssayProfileExpiredTooltip");

                    // Without this call, buttons bound to the commands would keep the enabled
                    // state of the previous selection.
                    ReevaluateCommandsCanExecute();
                }
            }
        }


        /// <summary>
        /// The comment should only be editable if an assayProfile is selected.
        /// If no assayProfile is selected, the comment should not be enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is comment field enabled]; otherwise, <c>false</c>.
        /// </value>
        public bool IsCommentFieldEnabled
        {
            get
            {
                return SelectedAssayProfile != null;
            }
        }

        /// <summary>
        /// True while no load is running. LoadAssayProfiles checks it, clears it before starting,
        /// and the load task sets it back to true when done.
        /// </summary>
        public bool AssayProfileFetched
        {
            get
            {
                return isAssayProfileFetched;
            }
            private set
            {
                if (isAssayProfileFetched != value)
                {
                    isAssayProfileFetched = value;
                    OnPropertyChanged("AssayProfileFetched");
                }
            }
        }

        /// <summary>
        /// False from the start of a load until its task finishes, whether the fetch succeeded or
        /// failed. It starts false, so it stays false until the first load completes.
        /// </summary>
        public bool AssayProfileListLoaded
        {
            get
            {
                return isAssayProfileListLoaded;
            }
            private set
            {
                if (isAssayProfileListLoaded != value)
                {
                    isAssayProfileListLoaded = value;
                    OnPropertyChanged("AssayProfileListLoaded");
                }
            }
        }

        public bool IsAssayProfileExpired
        {
            get
            {
                return SelectedAssayProfile != null && SelectedAssayProfile.ActivationState == ActivationState.Expired;
            }
        }

        public string AssayProfileExpiredTooltip
        {
            get
            {
                // Returns empty text when nothing is selected or the profile is not Expired.
                // Otherwise it formats the tooltip with the plugin key's name and the profile's
                // OriginalPluginVersion under the UI culture.
                return SelectedAssayProfile != null
                    && SelectedAssayProfile.ActivationState == ActivationState.Expired
                                   ? StringFormatter.Format(CultureInfo.CurrentUICulture,
                                                         Messages.AssayProfileExpired_Tooltip_Msg,
                                                         SelectedAssayProfile.PluginKey.Name,
                                                         SelectedAssayProfile.OriginalPluginVersion)
                                   : string.Empty;
            }
        }
        #endregion

        #region Local commands

        public RalsatraCommand DeactivateAssayProfileCommand { get; private set; }
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "The coupling is intrinsic by design because of commands")]
        public RalsatraCommand ActivateAssayProfileCommand { get; private set; }
        public RalsatraCommand ImportAssayProfileCommand { get; private set; }
        public RalsatraCommand ExportAssayProfileCommand { get; private set; }

        private bool OnDeactivateAssayProfileCommandCanExecute(EmptyCommandArgument obj)
        {
            // Offered only for a selected profile in the Activated state. That state comes from
            // the loaded list and may be stale, which is why the command re-reads it before
            // acting.
            return SelectedAssayProfile != null
                       && SelectedAssayProfile.ActivationState == ActivationState.Activated;
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1506: AvoidExcessiveClassCoupling", Justification = "Needed by command pattern. Split and restructure makes no sense here")]
        private void OnDeactivateAssayProfileCommand(EmptyCommandArgument obj)
        {
            // Asks the selected profile's own plugin for a note about deactivating it. A null
            // result adds nothing to the confirmation text.
            var pluginMessage = PluginUpdateReusableService.CheckAssayDeactivationResult(selectedAssayProfile);
            var compositeMessage = new CompositeRalsatraMessage();
            compositeMessage.AppendMessage(new RalsatraMessage(AssayProfilesMessageKeys.AssayProfileViewModel_DeactivateAssayProfile_msg, selectedAssayProfile.Name, selectedAssayProfile.Version));
            if (pluginMessage != null)
            {
                compositeMessage.AppendMessage(pluginMessage);
            }
            // Any answer other than OK cancels here, before the state is re-read and without a
            // reload.
            if (Container.Resolve<IConfirmationDialogViewModel>().ShowConfirmation(compositeMessage, ConfigurationLabels.AssayProfileViewModel_Confirmation_lbl) != MessageBoxResult.OK)
            {
                return;
            }
            // Re-reads the profile from the service by name, version and mode. If it is no longer
            // Activated, another session changed it after the list was loaded, so only an
            // information dialog is shown.
            if (activationStatusService.GetAssayProfileByNameVersionAndMode(selectedAssayProfile.Name, selectedAssayProfile.Version, selectedAssayProfile.ApplicationMode).ActivationState == ActivationState.Activated)
            {
                ActivationStatusService.DeactivateAssayProfile(selectedAssayProfile.Name, selectedAssayProfile.Version, selectedAssayProfile.ApplicationMode);
            }
            else
            {
                Container.Resolve<IInformationDialogViewModel>().ShowInformation(
                    new RalsatraMessage(Labels.MessageKeys.AssayProfiles_ConcurrentAccessActivationStatus),
                    ConfigurationLabels.AssayProfiles_ConcurrentAccessHeader);
            }

            // Reloads after every confirmed attempt, so the list shows the stored state whether or
            // not this deactivation happened.
            LoadAssayProfiles();
        }

        private bool OnActivateAssayProfileCommandCanExecute(EmptyCommandArgument obj)
        {
            // Only Deactivated profiles can be activated. Expired profiles match neither this nor
            // the deactivate check, so both commands stay disabled for them.
            return SelectedAssayProfile != null
                       && SelectedAssayProfile.ActivationState == ActivationState.Deactivated;
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Needed by command pattern. Split and restructure makes no sense here")]
        private void OnActivateAssayProfileCommand(EmptyCommandArgument obj)
        {
            // A non-null result means some version with the same name and mode is already active.
            // The confirmation then names it next to the selected version, for example activating
            // 1.2 while 1.1 is active.
            var activeVersion = ActivationStatusService.GetActiveAssayProfileVersion(selectedAssayProfile.Name, selectedAssayProfile.ApplicationMode);

            RalsatraMessage message;
            if (activeVersion != null)
            {
                message = new RalsatraMessage(AssayProfilesMessageKeys.AssayProfileViewModel_DifferentVersionExistsActivate_msg, selectedAssayProfile.Name,
                                            selectedAssayProfile.Version, activeVersion);
                if (Container.Resolve<IConfirmationDialogViewModel>().ShowConfirmation(message,ConfigurationLabels.AssayProfileViewModel_Confirmation_lbl) != MessageBoxResult.OK)
                {
                    return;
                }
            }
            else
            {
                message = new RalsatraMessage(AssayProfilesMessageKeys.AssayProfileViewModel_ActivateAssayProfile_msg, selectedAssayProfile.Name,
                                            selectedAssayProfile.Version);
                if (Container.Resolve<IConfirmationDialogViewModel>().ShowConfirmation(message, ConfigurationLabels.AssayProfileViewModel_Confirmation_lbl) != MessageBoxResult.OK)
                {
                    return;
                }
            }

            // Checked after confirmation: if another active profile already uses one of this
            // profile's APS names with the same sample input and eluate volumes, activation is
            // refused. The conflict is logged and shown, and the list is not reloaded.
            var assayProfilesWithTheSameAps = GetActiveAssayProfilesWithTheSameAps(selectedAssayProfile);
            if (assayProfilesWithTheSameAps.Count > 0)
            {
                RalsatraMessage qiagenMessage = new RalsatraMessage(AssayProfilesErrorMessages.MessageKeys.AssayProfile_CouldNotActivatedBecauseOfApsNames_msg,
                                            CreateAssayProfilesNamesAndVersionString(assayProfilesWithTheSameAps));
                LogApsMessage(qiagenMessage);
                ShowErrorMessage(qiagenMessage, ConfigurationLabels.AssayProfileViewModel_Error_lbl);
                return;
            }
            // The same concurrency re-check as deactivation, reversed. The service activates only
            // if the stored profile is not already Activated.
            if (activationStatusService.GetAssayProfileByNameVersionAndMode(selectedAssayProfile.Name, selectedAssayProfile.Version, selectedAssayProfile.ApplicationMode).ActivationState != ActivationState.Activated)
            {
                RalsatraMessage compatibilityMessage = ActivationStatusService.ActivateAssayProfile(selectedAssayProfile.Name, selectedAssayProfile.Version, selectedAssayProfile.ApplicationMode);
                // The service may return a compatibility note, which is shown as information; null
                // means there is nothing to report.
                if (compatibilityMessage != null)
                {
                    Container.Resolve<IInformationDialogViewModel>().ShowInformation(
                        compatibilityMessage,
                        Labels.AssayProfileManagementViewModel_Information_Caption);
                }
            }
            else
            {
                Container.Resolve<IInformationDialogViewModel>().ShowInformation(
                    new RalsatraMessage(Labels.MessageKeys.AssayProfiles_ConcurrentAccessActivationStatus),
                    ConfigurationLabels.AssayProfiles_ConcurrentAccessHeader);
            }

            // Reloads whether the activation ran or the concurrent-access note was shown.
            LoadAssayProfiles();
        }

        private static bool OnImportAssayProfileCommandCanExecute(EmptyCommandArgument obj)
        {
            return true;
        }

        /// <summary>
        /// Export needs a selected, non-expired profile, and either the edition service check or
        /// the user-defined test session mode must hold. For example, an Activated profile in any
        /// other mode, without that edition installed, gives false.
        /// </summary>
        private bool OnExportAssayProfileCommandCanExecute(EmptyCommandArgument obj)
        {
            if (SelectedAssayProfile != null)
            {
                var isQiagenEditionInstalled = Container.Resolve<IIdentEditionService>().ISQiagenEditionInstalled();
                var isUserDefinedTestModeActive = Container.Resolve<ISessionController>().CurrentSession.Mode == ApplicationModes.UserDefinedTest;
                if (isQiagenEditionInstalled || isUserDefinedTestModeActive)
                {
                    if (SelectedAssayProfile.ActivationState != ActivationState.Expired)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private void OnImportAssayProfileCommand(EmptyCommandArgument obj)
        {
            IOpenFileDialogViewModel fileDialogViewModel = Container.Resolve<IOpenFileDialogViewModel>();

            try
            {
                // The subscription is made before the dialog opens, so
                // ValidateAssayProfileImporting judges each path the user confirms. The import
                // itself happens inside that handler, not here.
                eventAggregator.GetEvent<ValidateFileDialogSelectedPathEvent>().Subscribe(ValidateAssayProfileImporting);

                if (fileDialogViewModel.ShowDialog(ConfigurationLabels.ImportDialogCaption_lbl,
                    MostRecentlyUsedService.AssayProfileImportPath, ConfigurationLabels.IapFilter_lbl) == MessageBoxResult.OK)
                {
                    // On OK the chosen path becomes the next starting location for the import
                    // dialog.
                    MostRecentlyUsedService.AssayProfileImportPath = fileDialogViewModel.SelectedPath;
                    
                    // Reloads so that a profile imported during validation appears in the list.
                    LoadAssayProfiles();
                }
            }
            finally
            {
                // The finally block unsubscribes even if the dialog throws, so later file dialogs
                // no longer run this import validation.
                eventAggregator.GetEvent<ValidateFileDialogSelectedPathEvent>().Unsubscribe(ValidateAssayProfileImporting);
            }
        }

        private void OnExportAssayProfileCommand(EmptyCommandArgument obj)
        {
            // Fetches the stored profile by the selection's key inside its own unit of work, which
            // is disposed once the clone exists.
            using (var unitOfWork = Container.Resolve<IUnitOfWorkFactory>().Create())
            {
                // All plugin specific edits are not saved so load the AssayProfile from the repo,
                // as we don't want the changes to be exported, if the user cancels the dialog.                 
                this.assayProfileForExport = Container.Resolve<IAssayProfileRepository>().GetByNameVersionAndMode(SelectedAssayProfile.AssayProfileKey).DeepCloneWithoutPersistenceInformation();
            }

            // The clone is taken once per command. Retries after a failed export go straight to
            // ExportAssayProfile and reuse it.
            ExportAssayProfile();
        }

        /// <summary>
        /// Also re-entered from OnAssayProfileExportCompleted after a failed export, with the same
        /// clone and with SelectedAssayProfile's name as the suggested file name.
        /// </summary>
        private void ExportAssayProfile()
        {
            ISaveFileDialogViewModel saveAssayProfileFileDialog = Container.Resolve<ISaveFileDialogViewModel>();
            if (saveAssayProfileFileDialog.ShowDialog(
                ConfigurationLabels.AssayProfileExportSaveDialog_Headline_lbl,
                MostRecentlyUsedService.AssayProfileExportPath,
                ConfigurationLabels.IapFilter_lbl,
                SelectedAssayProfile.Name) != MessageBoxResult.OK)
            {
                // Cancelling returns before any subscription or busy dialog is set up, so nothing
                // needs undoing.
                return;
            }
            // Remembers the chosen path as the next starting location for the export dialog.
            MostRecentlyUsedService.AssayProfileExportPath = saveAssayProfileFileDialog.SelectedPath;
            // Subscribes before starting the export, which reports its end only through this
            // event. The handler unsubscribes itself, so each run adds and removes exactly one
            // subscription.
            Container.Resolve<IEventAggregator>().GetEvent<AssayProfileExportCompletedEvent>().Subscribe(OnAssayProfileExportCompleted);
            IAssayProfileExportService assayProfileExportService = Container.Resolve<IAssayProfileExportService>();
            // The busy dialog stays open until the completion handler closes it.
            busyDialogViewModel.Show(Messages.AssayProfileExport_Progress_Msg);
            assayProfileExportService.ExportAssayProfileAsync(new ServiceHandle(), this.assayProfileForExport, saveAssayProfileFileDialog.SelectedPath);
        }

        private void OnAssayProfileExportCompleted(AssayProfileExportCompletedArgs arguments)
        {
            // Unsubscribes first, so a retry through ExportAssayProfile below subscribes afresh
            // and the handler is never attached twice.
            Container.Resolve<IEventAggregator>().GetEvent<AssayProfileExportCompletedEvent>().Unsubscribe(OnAssayProfileExportCompleted);
            busyDialogViewModel.Close();
            // A null error means the export succeeded, and nothing else is shown.
            if (arguments.Error != null)
            {
                // Persistence failures, including ones nested inside the error, are rethrown as a
                // new PersistenceException carrying the original error instead of being shown
                // here.
                if (arguments.Error.IsOrContainsExceptionOfType<PersistenceException>())
                {
                    throw new PersistenceException(new FixedValueRalsatraMessage(TechnicalMessages.Persistence_Error), arguments.Error);
                }

                // Any other failure is shown with its own message as the detail.
                RalsatraMessage message = new RalsatraMessage(AssayProfilesErrorMessages.MessageKeys.AssayProfileExportError_Msg, arguments.Error.MessageWrapper);
                Container.Resolve<IErrorDialogViewModel>().ShowError(
                    message,
                   Messages.AssayProfileExportErrorCaption);
                // Reopens the save dialog so the user can pick another path. Cancelling that
                // dialog ends the retry loop.
                ExportAssayProfile();
            }
        }

        /// <summary>
        /// Handles each path the file dialog raises. The checks run in a fixed order through a
        /// short-circuit ||: when one returns false it has already reported the problem, and no
        /// later check runs. The order matters, because the admin info supplies name, version,
        /// plugin key and mode for the next three checks. The full profile is deserialized only
        /// after the signature, mode, plugin and duplicate checks pass.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "File will be refactored with the upcoming QGIAPP-93675.")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Validations require much internal classes.")]
        private void ValidateAssayProfileImporting(ValidateFileDialogSelectedPathEventArgs args)
        {
            // Stored for the helpers that read the file by this field instead of a parameter.
            assayProfileFilePath = args.Path;
            RalsatraVersion assayProfileVersion;
            string assayProfileName;
            ApplicationMode mode;
            PluginKey pluginKey;
            AssayProfile assayProfile;

            if(!ValidateSignature(args)
                || !ReadAssayProfileAdminInfo(args, out assayProfileVersion, out assayProfileName, out pluginKey, out mode)
                || !ValidateApplicationMode(args, mode)
                || !ValidateIsPluginInstalled(args, pluginKey)
                || !ValidateAssayProfileNotExists(args, assayProfileName, assayProfileVersion, mode)
                || !ValidateAssayProfileLoading(args, out assayProfile)
                || !ValidateAssayProfileForImport(args, assayProfile)
                || !ValidateApsNames(args, assayProfile)
                || !ValidateIsFinalized(args, assayProfile)
                || !ValidateVersion(args,assayProfile)
                || !ValidateAssayProfileIsValid(args,assayProfile)
                || !ValidateAssayParameterSetValid(args,assayProfile))
            {
                return;
            }
            // Reached only when every check has passed. The service imports the profile and may
            // return a note, which is shown before the success message.
            var info = ActivationStatusService.ImportAssayProfile(assayProfile);
            if (info!=null)
            {
                Container.Resolve<IInformationDialogViewModel>().ShowInformation(
                    info,
                   Labels.AssayProfileManagementViewModel_Information_Caption);
            }

            // The success message is shown from inside the validation handler, before the file
            // dialog returns to OnImportAssayProfileCommand.
            ShowSuccessfullyImportedMessage(assayProfile);
        }

        private void ShowSuccessfullyImportedMessage(AssayProfile assayProfile)
        {
            IInformationDialogViewModel informationDialog = Container.Resolve<IInformationDialogViewModel>();
            // Joins major, minor and maintenance parts with the localized separator. For example,
            // 2, 1 and 0 with a dot separator give "2.1.0".
            string versionNumber = assayProfile.Version.MajorVersion.ToString(CultureInfo.CurrentCulture) + InfrastructureLabels.RalsatraVersion_VersionNumberSeparator +
                                   assayProfile.Version.MinorVersion.ToString(CultureInfo.CurrentCulture) + InfrastructureLabels.RalsatraVersion_VersionNumberSeparator +
                                   assayProfile.Version.MaintenanceVersion.ToString(CultureInfo.CurrentCulture);
            RalsatraMessage message = new RalsatraMessage(AssayProfilesMessageKeys.AssayProfileViewModel_AsasyProfileSuccessfullyImported_msg, assayProfile.Name, versionNumber);
            informationDialog.ShowInformation(message, ConfigurationLabels.ConfigurationService_ImportSuccessFull_lbl);
        }

        private bool ValidateAssayProfileIsValid(ValidateFileDialogSelectedPathEventArgs args,AssayProfile assayProfile)
        {
            // Delegates to the profile's own IsValid; false rejects the path with a generic
            // invalid-profile message.
            bool isValid = assayProfile.IsValid();
            if (!isValid)
            {
                HandleFileLoadError(args, new RalsatraMessage(AssayProfilesErrorMessages.MessageKeys.AssayProfileViewModel_InvalidAssayProfile_msg), ConfigurationLabels.AssayProfileViewModel_Error_lbl);
            }
            return isValid;
        }

        private bool ValidateAssayParameterSetValid(ValidateFileDialogSelectedPathEventArgs args, AssayProfile assayProfile)
        {
            bool isValid = true;

            // Not more than one assay parameter set should be included.
            if (assayProfile.AssayParameterSetNames.Count > 1)
            {
                // For example, two APS names fail here, while one or none pass. Unlike
                // HandleFileLoadError, this passes false as a third argument to ShowError and sets
                // IsPathValid itself.
                RalsatraMessage invalidAssayProfileMessage = new RalsatraMessage(AssayProfilesErrorMessages.MessageKeys.AssayProfileViewModel_InvalidAssayProfile_msg);
                Container.Resolve<IErrorDialogViewModel>().ShowError(
                    invalidAssayProfileMessage,
                    ConfigurationLabels.AssayProfileViewModel_Error_lbl, false);
                args.IsPathValid = false;
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Asks for confirmation only when some version with the same name is active in the
        /// imported profile's mode; with none active, the import goes ahead without a question.
        /// Otherwise the message names the active and imported versions, the plugin's own note is
        /// appended if it returns one, and any answer but OK rejects the path.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Higher class coupling caused by internally many validation rules. Refactoring with QGIAPP-108970.")]
        private bool ValidateVersion(ValidateFileDialogSelectedPathEventArgs args, AssayProfile assayProfile)
        {
            bool isValid = true;

            // test against the active assay profile version
            RalsatraVersion activeVersion = ActivationStatusService.GetActiveAssayProfileVersion(assayProfile.Name, assayProfile.ApplicationMode);
            if (activeVersion == null)
            {
                return isValid;
            }

            CompositeRalsatraMessage compositeMessage = new CompositeRalsatraMessage();
            compositeMessage.AppendMessage(new RalsatraMessage(AssayProfilesMessageKeys.AssayProfileViewModel_DifferentVersionExistsImport_msg, assayProfile.Name, activeVersion, assayProfile.Version));
            // The plugin is resolved by the imported profile's plugin key, not the selection's,
            // because the selection may belong to another plugin.
            RalsatraMessage pluginMessage = pluginManager.Resolve<IPluginUpdateReusableDataService>(assayProfile.PluginKey).CheckAssayImportResult(assayProfile.Name, activeVersion);
            IConfirmationDialogViewModel dialog = Container.Resolve<IConfirmationDialogViewModel>();

            if (pluginMessage != null)
            {
                compositeMessage.AppendMessage(pluginMessage);
            }

            if (dialog.ShowConfirmation(compositeMessage,  ConfigurationLabels.AssayProfileViewModel_Confirmation_lbl) != MessageBoxResult.OK)
            {
                args.IsPathValid = false;
                isValid = false;
            }

            return isValid;
        }

        private bool ValidateIsFinalized(ValidateFileDialogSelectedPathEventArgs args, AssayProfile assayProfile)
        {
            bool isValid = true;

            // A profile not marked finalized is refused, with the generic import-failed text
            // followed by the specific reason.
            if (!assayProfile.IsFinalized)
            {
                isValid = false;
                RalsatraMessage importFailedMessage = new RalsatraMessage(AssayProfilesErrorMessages.MessageKeys.AssayProfileViewModel_ImportFailed_msg);
                RalsatraMessage notFinalizedMessage = new RalsatraMessage(AssayProfilesErrorMessages.MessageKeys.AssayProfileViewModel_AssayProfileNotFinalized);
                CompositeRalsatraMessage composedMessage = new CompositeRalsatraMessage(new List<RalsatraMessageBase>() { importFailedMessage, notFinalizedMessage });
                HandleFileLoadError(args, composedMessage, ConfigurationLabels.AssayProfileViewModel_Error_lbl);
            }
            return isValid;
        }

        private bool ValidateApsNames(ValidateFileDialogSelectedPathEventArgs args, AssayProfile assayProfile)
        {
            bool isValid = true;
            // Uses the same conflict search as activation.
            IList<AssayProfile> assayProfilesWithTheSameAps = GetActiveAssayProfilesWithTheSameAps(assayProfile);
            // Unlike activation, a conflict blocks import only when the profile's
            // IsQIAsymphonySpasUsedUpfront flag is set. Without that flag, conflicting APS names
            // still pass.
            if (assayProfilesWithTheSameAps.Count > 0 && assayProfile.IsQIAsymphonySpasUsedUpfront)
            {
                isValid = false;
                RalsatraMessage composedMessage = new RalsatraMessage(AssayProfilesErrorMessages.MessageKeys.AssayProfile_CouldNotImportedBecauseOfApsNames_msg,
                                            CreateAssayProfilesNamesAndVersionString(assayProfilesWithTheSameAps));

                LogApsMessage(composedMessage);
                HandleFileLoadError(args, composedMessage, ConfigurationLabels.AssayProfileViewModel_Error_lbl);
            }
            return isValid;
        }

        private bool ValidateAssayProfileForImport(ValidateFileDialogSelectedPathEventArgs args, AssayProfile assayProfile)
        {
            bool isValid = true;
            // Runs the check service's load check on the deserialized profile. A RalsatraException
            // rejects the path, is logged, and its own message is shown after the generic
            // import-failed text.
            IAssayProfileCheckService assayProfileCheckService = Container.Resolve<IAssayProfileCheckService>();
            try
            {
                // A failed check is signalled by a RalsatraException. Any other exception type
                // propagates out of the validation chain.
                assayProfileCheckService.CheckAssayProfileForLoad(assayProfile);
            }
            catch (RalsatraException exception)
            {
                isValid = false;
                GetLogger().Log(RalsatraLogCategory.Exception, exception);
                RalsatraMessage importFailedMessage = new RalsatraMessage(AssayProfilesErrorMessages.MessageKeys.AssayProfileViewModel_ImportFailed_msg);
                CompositeRalsatraMessage composedMessage = new CompositeRalsatraMessage(new List<RalsatraMessageBase>() { importFailedMessage, exception.MessageWrapper });
                HandleFileLoadError(args, composedMessage, ConfigurationLabels.AssayProfileViewModel_Error_lbl);
            }
            return isValid;
        }

        private bool ValidateAssayProfileLoading(ValidateFileDialogSelectedPathEventArgs args, out AssayProfile assayProfile)
        {
            bool isValid = true;
            // Cleared first, so the out value is null whenever loading fails and the || chain
            // stops before any check that reads it.
            assayProfile = null;
            try
            {
                // LoadAssayProfileFromFile turns serialization failures into a RalsatraException.
                // That is shown here as a schema validation failure with the underlying detail.
                assayProfile = LoadAssayProfileFromFile(assayProfileFilePath);
            }
            catch (RalsatraException exception)
            {
                isValid = false;
                GetLogger().Log(RalsatraLogCategory.Exception, exception);
                RalsatraMessage importFailedMessage = new RalsatraMessage(AssayProfilesErrorMessages.MessageKeys.AssayProfileViewModel_SchemaValidationFailed_msg);
                CompositeRalsatraMessage composedMessage = new CompositeRalsatraMessage(new List<RalsatraMessageBase> { importFailedMessage, exception.MessageWrapper });
                HandleFileLoadError(args, composedMessage, ConfigurationLabels.AssayProfileViewModel_Error_lbl);
            }
            return isValid;
        }

        private bool ValidateAssayProfileNotExists(ValidateFileDialogSelectedPathEventArgs args, string assayProfileName, RalsatraVersion assayProfileVersion, ApplicationMode mode)
        {
            bool isValid = true;
            // Asks the stored profiles whether this name, version and mode already exist; if not,
            // the check passes.
            if (AssayProfileXmlService.CheckIfProfileExists(assayProfileName, assayProfileVersion, mode))
            {
                // If the match is also in the loaded list, the user sees an already-exists error.
                // If it is not, the profile appeared after the list was loaded, and a
                // concurrent-access note is shown instead.
                if (assayProfiles.Any(ap => ap.AssayProfileKey.ApplicationMode == mode && ap.AssayProfileKey.AssayProfileName == assayProfileName && ap.AssayProfileKey.AssayProfileVersion == assayProfileVersion))
                {
                    HandleFileLoadError(args,
                                        new RalsatraMessage(
                                            AssayProfilesErrorMessages.MessageKeys.AssayProfileViewModel_AsasyProfileAlreadyExists_msg),
                                        ConfigurationLabels.AssayProfileViewModel_Error_lbl);
                }
                else
                {
                    Container.Resolve<IInformationDialogViewModel>().ShowInformation(new RalsatraMessage(Labels.MessageKeys.AssayProfiles_ConcurrentAccess), ConfigurationLabels.AssayProfiles_ConcurrentAccessHeader);
                }
                // In both branches the chain stops here, so an existing profile is never imported
                // twice.
                isValid = false;
            }
            return isValid;
        }
        private bool ValidateIsPluginInstalled(ValidateFileDialogSelectedPathEventArgs args, PluginKey pluginKey)
        {
            bool isValid = true;

            // The path passes if the exact plugin or a compatible version is installed; otherwise
            // the error names the required plugin and version.
            if (!(Container.Resolve<IPluginManager>().IsPluginOrCompatibleVersionInstalled(pluginKey)))
            {
                isValid = false;
                HandleFileLoadError(args, new RalsatraMessage(AssayProfilesErrorMessages.MessageKeys.AssayProfileViewModel_CompatiblePluginNotInstalled_msg, pluginKey.Name, pluginKey.Version), ConfigurationLabels.AssayProfileViewModel_Error_lbl);
            }
            return isValid;
        }
        private bool ValidateApplicationMode(ValidateFileDialogSelectedPathEventArgs args, ApplicationMode mode)
        {
            bool isValid = true;
            // The file's mode must equal the session's mode. The refusal message then depends on
            // whether the session is in the user-defined test mode.
            if (!mode.Equals(sessionController.CurrentSession.Mode))
            {
                isValid = false;
                if (sessionController.CurrentSession.Mode.Equals(ApplicationModes.UserDefinedTest))
                {
                    HandleFileLoadError(args, new RalsatraMessage(AssayProfilesErrorMessages.MessageKeys.AssayProfileViewModel_AsasyProfileAlreadyExists_Locked_msg), ConfigurationLabels.AssayProfileViewModel_Error_lbl);
                }
                else
                {
                    HandleFileLoadError(args, new RalsatraMessage(AssayProfilesErrorMessages.MessageKeys.AssayProfileViewModel_AsasyProfileAlreadyExists_Closed_msg), ConfigurationLabels.AssayProfileViewModel_Error_lbl);
                }
            }
            return isValid;
        }

        private bool ReadAssayProfileAdminInfo(ValidateFileDialogSelectedPathEventArgs args, out RalsatraVersion assayProfileVersion, out string assayProfileName, out PluginKey pluginKey, out ApplicationMode mode)
        {
            bool isValid = true;
            assayProfileVersion = null;
            assayProfileName = null;
            pluginKey = null;
            mode = null;
            try
            {
                // Reads only the file's administration summary, which is cheaper than
                // deserializing the whole profile.
                AssayProfileAdminSummaryTo assayProfileAdminInfo = AssayProfileXmlService.ReadAdministrationInfo(assayProfileFilePath);
                assayProfileName = assayProfileAdminInfo.AssayProfileKey.AssayProfileName;
                assayProfileVersion = assayProfileAdminInfo.AssayProfileKey.AssayProfileVersion;
                mode = assayProfileAdminInfo.AssayProfileKey.ApplicationMode;
                pluginKey = assayProfileAdminInfo.PluginKey;
            }
            catch (RalsatraException exception)
            {
                // On a RalsatraException the out values stay null, and the || chain stops before
                // any check reads them.
                isValid = false;
                GetLogger().Log(RalsatraLogCategory.Exception, exception);
                RalsatraMessage importFailedMessage = new RalsatraMessage(AssayProfilesErrorMessages.MessageKeys.AssayProfileViewModel_SchemaValidationFailed_msg);
                CompositeRalsatraMessage composedMessage = new CompositeRalsatraMessage(new List<RalsatraMessageBase> { importFailedMessage, exception.MessageWrapper });
                HandleFileLoadError(args, composedMessage, ConfigurationLabels.AssayProfileViewModel_Error_lbl);
            }
            return isValid;
        }

        /// <summary>
        /// First in the chain, so no other part of the file is read before its signature has been
        /// checked.
        /// </summary>
        private bool ValidateSignature(ValidateFileDialogSelectedPathEventArgs args)
        {
            bool isValid = true;
            try
            {
                // A false result means the signature does not match. A RalsatraException thrown
                // during the check is shown with its own message.
                if (!AssayProfileXmlService.CheckSignature(assayProfileFilePath))
                {
                    isValid = false;
                    HandleFileLoadError(args, new RalsatraMessage(AssayProfilesErrorMessages.MessageKeys.AssayProfileViewModel_InvalidSignature_msg), ConfigurationLabels.AssayProfileViewModel_Error_lbl);
                }
            }
            catch (RalsatraException exception)
            {
                isValid = false;
                GetLogger().Log(RalsatraLogCategory.Exception, exception);
                HandleFileLoadError(args, exception.MessageWrapper, ConfigurationLabels.AssayProfileViewModel_Error_lbl);
            }
            return isValid;
        }
        /// <summary>
        /// Conflict messages are logged at trace level in the exception category, for both refused
        /// activations and refused imports.
        /// </summary>
        private void LogApsMessage(RalsatraMessageBase message)
        {
            GetLogger().Log(RalsatraLogLevel.Trace, RalsatraLogCategory.Exception, message);
        }

        /// <summary>
        /// Marks the path invalid before showing the error, so one call both reports the problem
        /// and rejects the file.
        /// </summary>
        private void HandleFileLoadError(ValidateFileDialogSelectedPathEventArgs args, RalsatraMessageBase message, string caption)
        {
            args.IsPathValid = false;
            ShowErrorMessage(message, caption);
        }

        /// <summary>
        /// Shows a modal error with the given caption; used both by import checks and by a failed
        /// load.
        /// </summary>
        private void ShowErrorMessage(RalsatraMessageBase message, string caption)
        {
            IErrorDialogViewModel error = Container.Resolve<IErrorDialogViewModel>();
            error.ShowError(message,caption);
        }

        private bool FilterFunction(object objectToBeFiltered)
        {
            // The cast is unchecked; the view only wraps assayProfiles, so every item is an
            // AssayProfile.
            AssayProfile assayProfile = (AssayProfile)objectToBeFiltered;

            // With the flag set, only Activated profiles pass, which hides Deactivated and Expired
            // ones; with it clear, every item passes.
            if (ShowActiveAssayProfiles)
            {
                return assayProfile.ActivationState == ActivationState.Activated;
            }

            return true;
        }

        #endregion

        #region Private methods and functions

        private void LoadAssayProfiles()
        {
            // While a load is running this flag is false, so a second call returns at once instead
            // of starting a parallel fill.
            if (AssayProfileFetched)
            {
                // The wait cursor covers only clearing the list and starting the task, not the
                // fetch, which runs after this block ends.
                using (new WaitCursorBlock())
                {
                    AssayProfileFetched = false;
                    AssayProfileListLoaded = false;
                    // The list is emptied on the calling thread before the task starts, so old
                    // entries never mix with new ones.
                    assayProfiles.Clear();
                    Task loadAssayProfilesTask = new Task(() =>
                    {
                        try
                        {
                            // Fetches every profile for the session's current mode in one call and
                            // appends them all.
                            assayProfiles.AddRange(ActivationStatusService.GetAllAssayProfiles(SessionController.CurrentSession.Mode));
                        }
                        catch (Exception exception)
                        {
                            // A failed load is shown; the list stays empty and later loads run again.
                            ShowErrorMessage(new FixedValueRalsatraMessage(exception.Message), ConfigurationLabels.AssayProfileViewModel_Error_lbl);
                        }

                        // Set after the try/catch, so both flags return to true whether the fetch
                        // succeeded or failed; otherwise a single failure would block every later
                        // load.
                        AssayProfileListLoaded = true;
                        AssayProfileFetched = true;
                    });
                    loadAssayProfilesTask.Start();
                }
            }
        }

        /// <summary>
        /// Formats each profile with the localized format string and puts the separator only
        /// between items. For example, three profiles give item, separator, item, separator, item,
        /// one gives a single item, and an empty list gives an empty string.
        /// </summary>
        private static string CreateAssayProfilesNamesAndVersionString(IList<AssayProfile> sourceAssayProfiles)
        {
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < sourceAssayProfiles.Count; i++)
            {
                AssayProfile currentAssayProfile = sourceAssayProfiles[i];
                stringBuilder.AppendFormat(Messages.AssayProfileViewModel_CreateAssayProfilesNamesAndVersionString_Format, currentAssayProfile.Name, currentAssayProfile.Version);
                if (sourceAssayProfiles.Count > 0 && i < sourceAssayProfiles.Count - 1)
                {
                    stringBuilder.Append(Messages.AssayProfileViewModel_CreateAssayProfilesNamesAndVersionString_Separator);
                }
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Wraps serialization failures in a RalsatraException with the same message, which
        /// ValidateAssayProfileLoading catches; other exception types pass through unchanged.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "The wcf interface generates a RalsatraException.")]
        private AssayProfile LoadAssayProfileFromFile(string filePath)
        {
            AssayProfile assayProfile;
            var xmlSerializationService = Container.Resolve<IXmlSerializationService>();
            try
            {
                assayProfile = xmlSerializationService.Deserialize<AssayProfile>(filePath);
            }
            catch (XmlSerializationServiceException exception)
            {
                throw new RalsatraException(exception.MessageWrapper);
            }
            
            return assayProfile;
        }

        /// <summary>
        /// Returns the active profiles in the session's mode that, under a different name, use one
        /// of the given profile's APS names with the same sample input and eluate volumes. Entries
        /// are compared as (name, input volume, eluate volume) tuples, and tuple equality checks
        /// all three values.
        /// </summary>
        private IList<AssayProfile> GetActiveAssayProfilesWithTheSameAps(AssayProfile assayProfile)
        {

            var conflictAssayProfiles = new List<AssayProfile>();

            //Ident does not have features conflicts with APS names
            if (assayProfile.AssayParameterSetNames.Count == 0)
            {
                // With no APS names there is nothing to compare, so no query is made.
                return conflictAssayProfiles;
            }

            using (Container.Resolve<IUnitOfWorkFactory>().Create())
            {
                // Query all the profiles that are custom or purchased and active.
                List<string> apss = assayProfile.AssayParameterSetNames.Select(item => item.Name).Where(n => !string.IsNullOrEmpty(n)).ToList();
                // The query is limited to the given profile's non-empty APS names.
                IList<AssayProfile> activeAssayProfiles = ActivationStatusService.GetAllActiveAssayProfiles(SessionController.CurrentSession.Mode, apss);
                // Create a set of APS name and volume entries for the APS names used in the given assay profile.
                List<Tuple<string, double?, double?>> existingAssayParameterSets = apss.Select(aps => new Tuple<string, double?, double?>(aps, assayProfile.SampleInputVolume, assayProfile.EluateVolume)).ToList();

                // Each tuple already in the set marks a conflict, and each new one is added.
                // Tuples from other active profiles therefore join the set, so two of them that
                // clash with each other are reported too. A profile is added once for each
                // matching APS name, so it can appear more than once.
                foreach (var currentAssayProfile in activeAssayProfiles)
                {
                    // Profiles with the same name, such as other versions of the given one, are
                    // skipped; the comparison is case-sensitive under the UI culture.
                    if (string.Compare(currentAssayProfile.Name, assayProfile.Name, false, CultureInfo.CurrentUICulture) != 0)
                    {
                        // Create APS name and volume entries for the APS names used in the active assay profile.
                        apss = currentAssayProfile.AssayParameterSetNames.Select(item => item.Name).ToList();
                        foreach (var aps in apss)
                        {
                            Tuple<string, double?, double?> assayParameter = new Tuple<string, double?, double?>(aps, currentAssayProfile.SampleInputVolume, currentAssayProfile.EluateVolume);
                            // For example, with the given profile using APS X with 100 and 60, an
                            // active profile B using X with 100 and 60 is a conflict. If B used X
                            // with 200 and 60, it would not conflict, and its tuple would be added
                            // instead.
                            if (existingAssayParameterSets.Contains(assayParameter))
                            {
                                conflictAssayProfiles.Add(currentAssayProfile);
                            }
                            else
                            {
                                existingAssayParameterSets.Add(assayParameter);
                            }
                        }
                    }
                }
            }
            return conflictAssayProfiles;
        }
        #endregion

        #region Init

        /// <summary>
        /// Each command is built with this view model, its handler and its CanExecute check.
        /// </summary>
        private void CreateLocalCommands()
        {
            DeactivateAssayProfileCommand = new RalsatraCommand(
                this,
                OnDeactivateAssayProfileCommand,
                OnDeactivateAssayProfileCommandCanExecute);

            ActivateAssayProfileCommand = new RalsatraCommand(
                this,
                OnActivateAssayProfileCommand,
                OnActivateAssayProfileCommandCanExecute);

            ImportAssayProfileCommand = new RalsatraCommand(
                this,
                OnImportAssayProfileCommand,
                OnImportAssayProfileCommandCanExecute);

            ExportAssayProfileCommand = new RalsatraCommand(
                this,
                OnExportAssayProfileCommand,
                OnExportAssayProfileCommandCanExecute);

            RefreshCommand = new RalsatraCommand(
                this,
                OnRefreshCommand,
                OnRefreshCommandCanExecute);
        }

        /// <summary>
        /// Raises CanExecuteChanged on the base commands and then on all five local ones; the
        /// SelectedAssayProfile setter calls it on every change.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            DeactivateAssayProfileCommand.RaiseCanExecuteChanged();
            ActivateAssayProfileCommand.RaiseCanExecuteChanged();
            ImportAssayProfileCommand.RaiseCanExecuteChanged();
            ExportAssayProfileCommand.RaiseCanExecuteChanged();
            RefreshCommand.RaiseCanExecuteChanged();
        }
        /// <summary>
        /// Gets the refresh command.
        /// </summary>
        /// <value>The refresh command.</value>
        public RalsatraCommand RefreshCommand { get; private set; }

        /// <summary>
        /// Reloads through the same guarded path as activation, so a refresh during a running load
        /// does nothing.
        /// </summary>
        private void OnRefreshCommand(EmptyCommandArgument parameter)
        {
            LoadAssayProfiles();
        }

        /// <summary>
        /// Refresh is always allowed; LoadAssayProfiles itself ignores calls while a load runs.
        /// </summary>
        private static bool OnRefreshCommandCanExecute(EmptyCommandArgument parameter)
        {
            return true;
        }
        #endregion
    }
}
