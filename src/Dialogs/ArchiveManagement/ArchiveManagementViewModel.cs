/*
 * Lets a permitted user view the archive databases kept by the settings manager, switch each one's
 * searchable flag and save the flags back. Loading runs on a background task that builds display
 * rows and a name-to-flag snapshot, and a counter under a lock lets only the newest load publish
 * them. Editing a row's searchable flag sets an unsaved-changes flag, which enables Save and makes
 * the persistence check report this tab. Saving first compares the stored settings with the
 * snapshot and shows a notice instead of writing when they differ. Either way it reloads the list
 * and clears the unsaved flag.
 */
namespace Ident.Configuration.Dialogs.ArchiveManagement
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Threading;
    using System.Threading.Tasks;
    using static Ident.Configuration.Resources.Labels;
    using Ident.Infrastructure;
    using Ident.Infrastructure.Interfaces;
    using Ident.ObjectModel.Utility;
    using Microsoft.Practices.Composite.Events;
    using Unity;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Settings;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Presentation.Events;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Ralsatra.ApplicationFramework.Presentation.Utility;
    using Labels = Ident.Configuration.Resources.Labels;

    public class ArchiveManagementViewModel : ViewModelBase, IArchiveManagementViewModel
    {
        private ISettingsManager settingsManager;
        /// <summary>
        /// False from the start of a load until the newest worker has published its rows.
        /// </summary>
        private bool archiveListLoaded;
        private RalsatraObservableCollection<ArchiveManagementTO> archiveManagementTOList;
        private ArchiveManagementTO selectedArchiveManagementTO;
        /// <summary>
        /// Snapshot of each archive's searchable flag, keyed by FriendlyName, as read by the last
        /// published load. ConcurrentAccessDetected compares the stored settings against it.
        /// </summary>
        private Dictionary<string, bool> currentIsSearchableSettings;
        private bool hasUnsavedChanges;
        /// <summary>
        /// Makes only the first activation load the list. Later activations keep the rows until
        /// Refresh or Save reloads them.
        /// </summary>
        private bool loadedAlreadyonce;
        private RalsatraCommand saveCommand;
        private RalsatraCommand refreshCommand;
        /// <summary>
        /// Counts the loads started. Only the worker of the newest load publishes its rows and
        /// snapshot, under loadLock, so an older worker that finishes last changes nothing.
        /// </summary>
        private int loadNumber;
        /// <summary>
        /// Guards the list, the snapshot and loadNumber, which the UI thread and the load workers
        /// both touch.
        /// </summary>
        private readonly object loadLock = new object();

        public ArchiveManagementViewModel(IUnityContainer container) : base(container)
        {
            this.CreateLocalCommands();

            this.ArchiveManagementTOList = new RalsatraObservableCollection<ArchiveManagementTO>();
            this.currentIsSearchableSettings = new Dictionary<string, bool>();

            this.DisplayName = Labels.ArchiveManagementTabItemHeader_ti;
            // Subscribed for the lifetime of the view model and removed again in OnRelease.
            container.Resolve<IEventAggregator>().GetEvent<PersistenceCheckEvent>().Subscribe(this.OnPersistenceCheck);
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            if (!this.loadedAlreadyonce)
            {
                this.PopulateArchiveManagementList();
                this.loadedAlreadyonce = true;
            }
        }

        protected override void OnPrepare()
        {
            base.OnPrepare();

            // The settings manager resolved here is the one the load worker, the save and the
            // concurrency check read, so loading depends on this step having run.
            this.UserCanActivate = this.Container.Resolve<ISessionController>().CurrentUserHasPermission(ConfigurationPermissions.ArchiveManagement);
            this.settingsManager = this.Container.Resolve<ISettingsManager>();
        }

        protected override void OnRelease()
        {
            base.Container.Resolve<IEventAggregator>().GetEvent<PersistenceCheckEvent>().Unsubscribe(this.OnPersistenceCheck);

            base.OnRelease();
        }

        public RalsatraCommand SaveCommand
        {
            get
            {
                return this.saveCommand;
            }

            private set
            {
                this.saveCommand = value;
            }
        }

        public RalsatraCommand RefreshCommand
        {
            get
            {
                return this.refreshCommand;
            }

            private set
            {
                this.refreshCommand = value;
            }
        }

        public RalsatraObservableCollection<ArchiveManagementTO> ArchiveManagementTOList
        {
            get
            {
                return this.archiveManagementTOList;
            }

            private set
            {
                if (this.archiveManagementTOList != value)
                {
                    this.archiveManagementTOList = value;
                    this.OnPropertyChanged(nameof(this.ArchiveManagementTOList));
                }
            }
        }

        public ArchiveManagementTO SelectedArchiveManagementTO
        {
            get
            {
                return this.selectedArchiveManagementTO;
            }

            set
            {
                if (this.selectedArchiveManagementTO != value)
                {
                    this.selectedArchiveManagementTO = value;
                    this.OnPropertyChanged(nameof(this.SelectedArchiveManagementTO));
                }
            }
        }

        public bool ArchiveListLoaded
        {
            get
            {
                return this.archiveListLoaded;
            }

            private set
            {
                if (this.archiveListLoaded != value)
                {
                    this.archiveListLoaded = value;
                    this.OnPropertyChanged(nameof(this.ArchiveListLoaded));
                }
            }
        }

        public bool HasUnsavedChanges
        {
            get
            {
                return this.hasUnsavedChanges;
            }

            set
            {
                if (this.hasUnsavedChanges != value)
                {
                    this.hasUnsavedChanges = value;
                    this.OnPropertyChanged(nameof(this.HasUnsavedChanges));

                    // Keeps Save's enabled state in step with this flag, because
                    // OnSaveCommandCanExecute returns it.
                    this.ReevaluateCommandsCanExecute();
                }
            }
        }

        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();

            this.SaveCommand.RaiseCanExecuteChanged();
            this.RefreshCommand.RaiseCanExecuteChanged();
        }

        private void PopulateArchiveManagementList()
        {
            using (new WaitCursorBlock())
            {
                int load;
                lock (this.loadLock)
                {
                    // Detaches handlers before the rows are cleared, so dropped rows no longer
                    // report edits to this view model.
                    this.ArchiveListLoaded = false;
                    this.UnsubscribePropertyChanged();
                    this.ArchiveManagementTOList.Clear();
                    this.currentIsSearchableSettings.Clear();
                    // Each call takes a new number. If two loads overlap, for example loads 3 and
                    // 4, only the worker holding 4 may publish.
                    load = ++this.loadNumber;
                }

                // The list is empty now, so there is nothing left to save until a row is edited
                // again.
                this.HasUnsavedChanges = false;

                // Captured on the calling thread so the worker formats the time period text in the
                // caller's UI culture.
                CultureInfo currentCulture = CultureInfo.CurrentUICulture;
                Task task = new Task(() =>
                {
                    Thread.CurrentThread.CurrentUICulture = GlobalApplicationSettings.UserInterfaceCultureInfo;

                    List<ArchiveManagementTO> toList = new List<ArchiveManagementTO>();
                    Dictionary<string, bool> isSearchableSettings = new Dictionary<string, bool>();
                    try
                    {
                        foreach (ArchiveDatabase archiveDatabase in this.settingsManager.GetArchiveSettings())
                        {
                            RalsatraMessage timePeriod;
                            // A closed archive shows begin and end as local date and time. An open
                            // one shows only its begin.
                            if (archiveDatabase.Closed)
                            {
                                timePeriod = new RalsatraMessage(
                                                     MessageKeys.ArchiveManagementViewModel_ClosedTimePeriod,
                                                     archiveDatabase.Begin.ToLocalTime().ToShortDateString(),
                                                     archiveDatabase.Begin.ToLocalTime().ToShortTimeString(),
                                                     archiveDatabase.End.ToLocalTime().ToShortDateString(),
                                                     archiveDatabase.End.ToLocalTime().ToShortTimeString(),
                                                     currentCulture);
                            }
                            else
                            {
                                timePeriod = new RalsatraMessage(
                                                     MessageKeys.ArchiveManagementViewModel_OpenTimePeriod,
                                                     archiveDatabase.Begin.ToLocalTime().ToShortDateString(),
                                                     archiveDatabase.Begin.ToLocalTime().ToShortTimeString(),
                                                     currentCulture);
                            }

                            // The row is built before any handler is attached, so setting
                            // IsSearchable here does not mark unsaved changes.
                            ArchiveManagementTO archiveManagementTO = new ArchiveManagementTO
                            {
                                FriendlyName = archiveDatabase.FriendlyName,
                                TimePeriod = timePeriod.ToString(currentCulture),
                                IsSearchable = archiveDatabase.IsSearchable
                            };

                            toList.Add(archiveManagementTO);
                            // A later archive with the same FriendlyName overwrites the earlier
                            // entry in the snapshot.
                            isSearchableSettings[archiveDatabase.FriendlyName] = archiveDatabase.IsSearchable;
                        }
                    }
                    catch (Exception exception)
                    {
                        // A failed read is shown and leaves the list and the snapshot empty.
                        toList.Clear();
                        isSearchableSettings.Clear();
                        this.Container.Resolve<IErrorDialogViewModel>().ShowError(new FixedValueRalsatraMessage(exception.Message), this.DisplayName);
                    }

                    lock (this.loadLock)
                    {
                        // A newer load has started when the numbers differ. This worker then
                        // discards its results and leaves the newer load's state untouched.
                        if (load == this.loadNumber)
                        {
                            this.ArchiveManagementTOList = new RalsatraObservableCollection<ArchiveManagementTO>(toList);
                            this.currentIsSearchableSettings = isSearchableSettings;
                            // Handlers are attached only after the rows are published, so loading
                            // never raises the unsaved flag.
                            this.SubscribePropertyChanged();
                            this.ArchiveListLoaded = true;
                        }
                    }
                });
                task.Start();
            }
        }

        /// <summary>
        /// Copies only FriendlyName and IsSearchable of each row into the list handed to
        /// SaveArchiveSettings.
        /// </summary>
        private void SaveArchiveManagementList()
        {
            List<ArchiveDatabase> archiveDatabases = new List<ArchiveDatabase>();

            foreach (ArchiveManagementTO to in this.ArchiveManagementTOList)
            {
                ArchiveDatabase aDatabase = new ArchiveDatabase
                {
                    FriendlyName = to.FriendlyName,
                    IsSearchable = to.IsSearchable
                };

                archiveDatabases.Add(aDatabase);
            }

            this.settingsManager.SaveArchiveSettings(archiveDatabases);
        }

        /// <summary>
        /// Reports true when the stored settings no longer match the snapshot of the last load.
        /// This happens when the counts differ, when a stored name is missing from the snapshot, or
        /// when a flag differs. Example: the snapshot is {A: true, B: false} and the store now
        /// holds A true and B true, so B's mismatch returns true.
        /// </summary>
        private bool ConcurrentAccessDetected()
        {
            IList<ArchiveDatabase> archiveDatabases = this.settingsManager.GetArchiveSettings();
            if (archiveDatabases.Count != this.currentIsSearchableSettings.Count)
            {
                return true;
            }

            foreach (ArchiveDatabase archiveDatabase in archiveDatabases)
            {
                bool currentIsSearchable;
                if (!this.currentIsSearchableSettings.TryGetValue(archiveDatabase.FriendlyName, out currentIsSearchable)
                    || archiveDatabase.IsSearchable != currentIsSearchable)
                {
                    return true;
                }
            }

            return false;
        }

        private void OnRefreshCommand(EmptyCommandArgument empty)
        {
            this.PopulateArchiveManagementList();
            // The reload also clears this flag, but only after the UI-thread part of the load.
            // Setting it here keeps Save disabled after the call.
            this.HasUnsavedChanges = false;
        }

        private bool OnRefreshCommandCanExecute(EmptyCommandArgument empty)
        {
            return true;
        }

        private void OnSaveCommand(EmptyCommandArgument obj)
        {
            // On a detected conflict nothing is written, and the reload below replaces the user's
            // edits with the stored values.
            if (this.ConcurrentAccessDetected())
            {
                this.Container.Resolve<IInformationDialogViewModel>().ShowInformation(
                    new RalsatraMessage(
                        MessageKeys.ArchiveManagement_ConcurrentAccess),
                    Labels.ArchiveManagement_ConcurrentAccessHeader);
            }
            else
            {
                this.SaveArchiveManagementList();
            }

            this.PopulateArchiveManagementList();
            this.HasUnsavedChanges = false;
        }

        private bool OnSaveCommandCanExecute(EmptyCommandArgument obj)
        {
            return this.HasUnsavedChanges;
        }

        /// <summary>
        /// Reports this tab to the persistence check only while edits are unsaved, using its
        /// unsaved-changes title.
        /// </summary>
        private void OnPersistenceCheck(PersistenceCheckEventArgs args)
        {
            if (this.HasUnsavedChanges)
            {
                args.AddDialog(Labels.ArchiveManagementView_UnsavedChanges_Title);
            }
        }

        private void SubscribePropertyChanged()
        {
            foreach (ArchiveManagementTO archiveManagementTO in this.ArchiveManagementTOList)
            {
                archiveManagementTO.PropertyChanged += this.ArchiveManagementToOnPropertyChanged;
            }
        }

        private void UnsubscribePropertyChanged()
        {
            foreach (ArchiveManagementTO archiveManagementTO in this.ArchiveManagementTOList)
            {
                archiveManagementTO.PropertyChanged -= this.ArchiveManagementToOnPropertyChanged;
            }
        }

        /// <summary>
        /// Only searchable changes count as edits. Switching a flag back to its loaded value still
        /// leaves the unsaved flag set until the next reload.
        /// </summary>
        private void ArchiveManagementToOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(ArchiveManagementTO.IsSearchable))
            {
                this.HasUnsavedChanges = true;
            }
        }

        /// <summary>
        /// Save is enabled only while edits are unsaved, and Refresh is always enabled.
        /// </summary>
        private void CreateLocalCommands()
        {
            this.SaveCommand = new RalsatraCommand(
                this,
                this.OnSaveCommand,
                this.OnSaveCommandCanExecute);

            this.RefreshCommand = new RalsatraCommand(
                this,
                this.OnRefreshCommand,
                this.OnRefreshCommandCanExecute);
        }
    }
}
