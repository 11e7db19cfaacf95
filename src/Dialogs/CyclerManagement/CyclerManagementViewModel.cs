using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.Theme.Utility;
using Microsoft.Practices.Composite.Events;
using CommonServiceLocator;
using Unity;
using static Ident.Configuration.Resources.Messages;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Services;
using Ident.Infrastructure.TransferObjects;
using Ident.Infrastructure.Utility;

namespace Ident.Configuration.Dialogs.CyclerManagement
{
    /// <summary>
    /// ViewModel of the CyclerManagement
    /// </summary>
    public class CyclerManagementViewModel : ViewModelBase, ICyclerManagementViewModel
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly IConnectedCyclerManagement _connectedCyclerManagement;
        private readonly ISystemConstantsService _systemConstants;
        private readonly IDateTime _dateTime;
        private readonly RalsatraObservableCollection<MessageItem> _validationErrorMessages;
        private readonly RalsatraObservableList<CyclerTO> _activatedCyclers;
        private CyclerTO _selectedCycler;
        private IEditCyclerViewModel _editCyclerDialog;
        private IInformationDialogViewModel _editDialogCyclerStateChangedNowBusyMessageDialog;

        /// <summary>
        /// Initializes a new instance of the <see cref="CyclerManagementViewModel" /> class
        /// </summary>
        /// <param name="container">The Unity Container</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="systemConstantsService">The system constants service.</param>
        /// <param name="dateTime">The Date Time.</param>
        public CyclerManagementViewModel(IUnityContainer container, IEventAggregator eventAggregator, IConnectedCyclerManagement connectedCyclerManagement, ISystemConstantsService systemConstantsService, IDateTime dateTime)
            : base(container)
        {
            _eventAggregator = eventAggregator;
            _connectedCyclerManagement = connectedCyclerManagement;
            _systemConstants = systemConstantsService;
            _dateTime = dateTime;

            _validationErrorMessages = new RalsatraObservableCollection<MessageItem>();
            _activatedCyclers = new RalsatraObservableList<CyclerTO>();

            DisplayName = MessageKeys.CyclerManagement_DisplayName_mnu;

            CreateLocalCommands();
        }

        #region MitavikViewModelBase

        /// <summary>
        /// Do work before the View is activated.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();

            ISessionController sessionController = Container.Resolve<ISessionController>();
            // The permission is re-read each time OnPrepare runs.
            UserCanActivate = sessionController.CurrentUserHasPermission(PermissionCodes.ConfigurationAccessCyclerGUIPermission);
        }

        /// <summary>
        /// Do work to before the view is finally activated.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();

            RefreshCyclerList();

            // The subscription exists only while the screen is active and is removed in
            // OnDeactivate, so a hidden screen does not react to state changes.
            _eventAggregator.GetEvent<InstrumentStateChangedEvent>().Subscribe(OnInstrumentStateChangedEvent);

            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Do work to before the view is finally deactivated.
        /// </summary>
        protected override void OnDeactivate()
        {
            _eventAggregator.GetEvent<InstrumentStateChangedEvent>().Unsubscribe(OnInstrumentStateChangedEvent);

            base.OnDeactivate();
        }
        #endregion

        #region ICyclerManagementViewModel

        public int MaximumNumberOfActivatedInstruments
        {
            get { return _systemConstants.MaximumNumberOfActivatedInstruments; }
        }

        public RalsatraObservableList<CyclerTO> ActivatedCyclers
        {
            get { return _activatedCyclers; }
        }

        public CyclerTO SelectedCycler
        {
            get { return _selectedCycler; }
            set
            {
                if (_selectedCycler != value)
                {
                    _selectedCycler = value;

                    // Dependent properties are notified together with the selection.
                    // VerificationComment is empty when nothing is selected.
                    OnPropertyChanged("VerificationComment");
                    OnPropertyChanged("IsDistributionChannelVisible");
                    OnPropertyChanged("SelectedCycler");
                }
            }
        }

        public string VerificationComment
        {
            get { return _selectedCycler == null ? string.Empty : _selectedCycler.VerificationComment; }
        }

        public bool IsDistributionChannelVisible
        {
            // Any DistributionChannel other than 255 makes it visible. With no selection it is
            // hidden.
            get { return _selectedCycler != null && SelectedCycler.DistributionChannel != 255; }
        }

        public RalsatraObservableCollection<MessageItem> ValidationErrorMessages
        {
            get { return _validationErrorMessages; }
        }
        #endregion

        #region Commands

        /// <summary>
        /// Create all local Commands
        /// </summary>
        private void CreateLocalCommands()
        {
            EditCycler = new RalsatraParameterCommand<CyclerTO>(this, OnEditCycler, OnEditCyclerCanExecute);
            RemoveCycler = new RalsatraParameterCommand<CyclerTO>(this, OnRemoveCycler, OnRemoveCyclerCanExecute);
        }

        /// <summary>
        /// Reevaluates if the commands are executable.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();

            // Raised after each refresh and state event, so command availability follows
            // IsEditable and IsRemovable of the current rows.
            EditCycler.RaiseCanExecuteChanged();
            RemoveCycler.RaiseCanExecuteChanged();
        }

        #region EditCycler Command

        public RalsatraParameterCommand<CyclerTO> EditCycler { get; private set; }

        /// <summary>
        /// Method invoked by the EditCycler Command
        /// </summary>
        private void OnEditCycler(CyclerTO obj)
        {
            SelectedCycler = null;

            // prepare data to edit
            _editCyclerDialog = Container.Resolve<IEditCyclerViewModel>();
            // The dialog edits a deep clone, so cancelling leaves the listed instance unchanged.
            // On OK, only the dialog's SelectedCycler is persisted and the list is reloaded.
            CyclerTO clonedCycler = obj.DeepClone();

            if (_editCyclerDialog.ShowDialog(clonedCycler) == MessageBoxResult.OK)
            {
                // Edited cyclers are always stored as activated.
                _editCyclerDialog.SelectedCycler.IsActivated = true;

                _connectedCyclerManagement.UpdateAndPersistInstrument(_editCyclerDialog.SelectedCycler);

                RefreshCyclerList();
            }
        }

        /// <summary>
        /// Method invoked by the EditCycler Command to check if the command is executable
        /// </summary>
        private static bool OnEditCyclerCanExecute(CyclerTO obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A null parameter, for example with no selection, disables editing.
            return obj.IsEditable;
        }

        #endregion

        #region RemoveCycler Command

        public RalsatraParameterCommand<CyclerTO> RemoveCycler { get; private set; }

        #region Remove Cycler handling

        /// <summary>
        /// Method invoked by the RemoveCycler Command
        /// </summary>
        private void OnRemoveCycler(CyclerTO obj)
        {
            int position = obj.Position;
            SelectedCycler = null;

            // prepare data to edit
            IRemovalConfirmationViewModel removeCyclerDialog = Container.Resolve<IRemovalConfirmationViewModel>();
            // The row is looked up again by Position in the current list. First throws if no
            // listed cycler has that position.
            CyclerTO editedCycler = _activatedCyclers.First(c => c.Position == position);

            if (removeCyclerDialog.ShowDialog(editedCycler) == MessageBoxResult.OK)
            {
                _connectedCyclerManagement.DeactivateInstrument(editedCycler.SerialNumber);

                RefreshCyclerList();
            }
        }

        /// <summary>
        /// Method invoked by the RemoveCycler Command to check if the command is executable
        /// </summary>
        private static bool OnRemoveCyclerCanExecute(CyclerTO obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A cycler without a serial number cannot be removed, because DeactivateInstrument is
            // called with the serial number.
            if (string.IsNullOrEmpty(obj.SerialNumber))
            {
                return false;
            }
            return obj.IsRemovable;
        }
        #endregion
        #endregion
        #endregion

        #region Verify MethodProcess

        /// <summary>
        /// Method refresh ErrorList
        /// </summary>
        private void VerifyAll()
        {
            // Messages are rebuilt from scratch on every refresh. Cyclers without a
            // NextVerification add no message.
            _validationErrorMessages.Clear();

            foreach (CyclerTO cyclerTO in ActivatedCyclers)
            {
                // verify the cycler's next verification date
                // set an info message with the remaining days, or an overdue message
                if (cyclerTO.NextVerification != null)
                {
                    // A date strictly later than today gives a "soon" message with the remaining
                    // whole days; today or earlier counts as overdue. Every future date is
                    // reported, however far away. Example: NextVerification 3.5 days after Today
                    // gives diff 3, because Days drops the fraction.
                    if (cyclerTO.NextVerification > _dateTime.Today)
                    {
                        int diff = ((DateTime)cyclerTO.NextVerification).Subtract(_dateTime.Today).Days;
                        RalsatraMessage warning = new RalsatraMessage(MessageKeys.CyclerManagement_Info_CyclerVerificationSoon_msg, cyclerTO.CyclerName, diff);
                        var warningListItem = new InfoMessageItem(warning);
                        _validationErrorMessages.Add(warningListItem);
                    }
                    else
                    {
                        RalsatraMessage warning = new RalsatraMessage(MessageKeys.CyclerManagement_Info_CyclerVerificationOverdue_msg, cyclerTO.CyclerName);
                        var warningListItem = new InfoMessageItem(warning);
                        _validationErrorMessages.Add(warningListItem);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Refresh cycler list
        /// </summary>
        private void RefreshCyclerList()
        {
            // The selection is cleared before the list is emptied, so it never refers to an item
            // that is no longer listed.
            SelectedCycler = null;
            _activatedCyclers.Clear();

            IEnumerable<CyclerTO> allCyclers = _connectedCyclerManagement.GetAllCyclerPositions();
            _activatedCyclers.AddRange(allCyclers);

            // Must run after AddRange, because the messages are built from ActivatedCyclers.
            VerifyAll();
        }

        private void OnInstrumentStateChangedEvent(InstrumentStateChangedEventArgs args)
        {
            // check if the cycler of the event is in the list
            CyclerTO cycler = ActivatedCyclers.FirstOrDefault(cycler2 => cycler2.SerialNumber == args.SerialNumber);

            // if so, refresh the state
            if (cycler != null)
            {
                // Only the listed instance is updated. An unknown serial number leaves the list
                // unchanged but still raises the notification and the command re-evaluation below.
                cycler.CyclerState = args.State;
            }
            // Raised even when no listed cycler matched the event.
            OnPropertyChanged("ActivatedCyclers");

            // reevaluate the commands
            ReevaluateCommandsCanExecute();

            // special handling for the edit cycler screen
            if ((_editCyclerDialog != null) && // edit cycler screen is open
                _editCyclerDialog.IsActive && // and taking care,...
                (_editDialogCyclerStateChangedNowBusyMessageDialog == null) && // ...that our message is not shown yet...
                (args.SerialNumber == _editCyclerDialog.SelectedCycler.SerialNumber)) // ...and that the *same* cycler changed its state
            {
                // show a "cycler state changed in background" message
                _editDialogCyclerStateChangedNowBusyMessageDialog = Container.Resolve<IInformationDialogViewModel>();

                // While this field is set, further state events for the same cycler do not show
                // the message again. The edit dialog is then closed through its CloseCommand with
                // Cancel.
                _editDialogCyclerStateChangedNowBusyMessageDialog.ShowInformation(new RalsatraMessage(MessageKeys.CyclerManagement_CyclerStateChangedInBackground_msg), StringFormatter.Format(System.Globalization.CultureInfo.CurrentCulture, Ident.Configuration.Resources.Messages.CyclerManagement_CyclerStateChangedInBackgroundHeader_msg));

                // and close the edit cycler dialog, because we cannot proceed to work with it; all changes would/should now be no longer possible to be saved properly.
                _editCyclerDialog.CloseCommand.Execute(MessageBoxResult.Cancel);
                // Reset so a later state change during another edit session can show the message
                // again.
                _editDialogCyclerStateChangedNowBusyMessageDialog = null;
            }
        }

    }
}
