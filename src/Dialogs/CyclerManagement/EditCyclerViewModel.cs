/*
 * Backs a modal dialog that edits a cycler transfer object in place and decides whether its OK
 * button may be pressed. ShowDialog stores the object passed in, records its starting name and
 * serial, computes the days until the next verification, validates once and then shows the dialog.
 * Each editable property setter writes into that object, raises change notifications and reruns
 * VerifyAll. VerifyAll queries the connected-cycler service and, depending on the outcome, either
 * copies instrument data into the object through GetCyclerInformation or blanks its optical
 * configuration. The shared message list drives the OK button: OK is enabled only while every
 * entry in it has Info priority.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Services;
using Ident.Infrastructure.TransferObjects;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Unity;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.Theme.Utility;
using IDispatcher = Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers.IDispatcher;
using InfoMessageKeys = Ident.Configuration.Resources.Messages.MessageKeys;
using MessageBox = System.Windows.MessageBox;
using MessageKeys = Ident.Configuration.Resources.ErrorMessages.MessageKeys;

#endregion

namespace Ident.Configuration.Dialogs.CyclerManagement
{
    /// <summary>
    /// A viewmodel for the EditCyclerDialog View
    /// </summary>
    public class EditCyclerViewModel : ModalDialogViewModelBase, IEditCyclerViewModel
    {
        #region Fields

        /// <summary>
        /// Length limits used by the checks below. A serial number of 11 characters is rejected
        /// with the same message as an empty one.
        /// </summary>
        private const int CYCLERNUMBER_MAX_LENGTH = 10;
        private const int CYCLERNAME_MAX_LENGTH = 8;
        private const int MAX_LENGTH_VERIFICATIONCOMMENT = 256;

        /// <summary>
        /// Firmware that is missing from the supported list is still accepted when it is 2.6 with
        /// build 75 or higher. For example, 2.6.80 passes, while 2.6.74 and 2.7.80 do not.
        /// </summary>
        private const int ISX_REV4_FW_MAJOR = 2;
        private const int ISX_REV4_FW_MINOR = 6;
        private const int ISX_REV4_MIN_FW_BUILD = 75;

        private readonly ISystemConstantsService m_SystemConstantsService;
        private readonly IConnectedCyclerManagement m_ConnectedCyclerManagement;
        private readonly IDateTime m_DateTimeService;
        /// <summary>
        /// The list behind ValidationErrorMessages. VerifyAll clears and rebuilds it on every run,
        /// and ValidateVerificationDate and the catch block add entries to it directly.
        /// </summary>
        private readonly RalsatraObservableCollection<MessageItem> m_FromDbValidationErrorMessages;

        /// <summary>
        /// Captured in ShowDialog so the cycler's own name and serial are not reported as a
        /// duplicate or an already activated instrument. Both stay null for a cycler whose serial
        /// is null, so every value entered for it is checked.
        /// </summary>
        private string m_InitialCyclerName;
        private string m_InitialSerialNumber;
        /// <summary>
        /// Serial whose instrument data GetCyclerInformation last copied into the object. It starts
        /// null, so the first lookup always loads from the service.
        /// </summary>
        private string m_InitialSelectedCyclerSerial;

        /// <summary>
        /// Optical configuration from that last lookup. It is restored when the same serial
        /// validates again after InvalidateOpticalConfiguration has blanked it.
        /// </summary>
        private string m_InitialOpticalConfiguration;

        /// <summary>
        /// calculated days to next verification date
        /// </summary>
        private int? m_NumberOfDaysToNextCalibration;

        /// <summary>
        /// edited transfer object
        /// </summary>
        private CyclerTO m_SelectedCyclerTO;

        /// <summary>
        /// Used by VerifyAll to rethrow persistence errors in a later dispatcher callback.
        /// </summary>
        private IDispatcher m_Dispatcher;

        #endregion

        #region Constructor

        public EditCyclerViewModel(IUnityContainer container,
                                   IDispatcher dispatcher, IComponentDispatcher componentDispatcher,
                                   IConnectedCyclerManagement connectedCyclerManagement,
                                   ISystemConstantsService systemConstantsService,
                                   IDateTime dateTime)
            : base(container, dispatcher, componentDispatcher)
        {
            m_SystemConstantsService = systemConstantsService;
            m_ConnectedCyclerManagement = connectedCyclerManagement;
            m_DateTimeService = dateTime;

            m_Dispatcher = dispatcher;

            DisplayName = "LID_DMGTTL_EdidCyclerDialog";

            m_FromDbValidationErrorMessages = new RalsatraObservableCollection<MessageItem>();
        }

        #endregion
        /// <summary>
        /// Reports validation as active whatever state the dialog is in.
        /// </summary>
        protected override bool IsValidationActive()
        {
            return true;
        }

        #region IEditCyclerViewModel Implementation

        /// <summary>
        /// Throws InvalidOperationException on null. Edits are written straight into the object
        /// passed in. The initial VerifyAll runs before ShowModal so the OK button state matches
        /// the data when the dialog opens.
        /// </summary>
        public MessageBoxResult ShowDialog(CyclerTO selectedCycler)
        {
            if (selectedCycler == null)
            {
                throw new InvalidOperationException();
            }

            SelectedCycler = selectedCycler;

            // With a null serial the initial name is also left null, even if the object already
            // carries a name.
            if (SelectedCycler.SerialNumber == null)
            {
                m_InitialCyclerName = null;
                m_InitialSerialNumber = null;

            }
            else
            {
                m_InitialCyclerName = SelectedCycler.CyclerName;
                m_InitialSerialNumber = SelectedCycler.SerialNumber;    //NO StyleCop
            }

            // Computed here because GetCyclerInformation may later overwrite the date and
            // recompute it.
            CalculateDaysToNextCalibration();

            VerifyAll();
            return ShowModal();
        }

        /// <summary>
        /// Close the dialog
        /// </summary>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            Close();
        }

        /// <summary>
        /// Decides whether the ok button is enabled/disabled
        /// </summary>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            // Only OK is restricted. Info entries, such as a date more than two years ahead, do
            // not disable it, but any error does.
            if (result == MessageBoxResult.OK)
            {
                // ok button only if all entries are ok
                return (m_FromDbValidationErrorMessages.Count(item => item.Priority != MessagePriority.Info) == 0);
            }

            // close always enabled
            return true;
        }

        public int MaximumNumberOfActivatedInstruments
        {
            get { return m_SystemConstantsService.MaximumNumberOfActivatedInstruments; }
        }

        public CyclerTO SelectedCycler
        {
            get { return m_SelectedCyclerTO; }
            private set { m_SelectedCyclerTO = value; }
        }

        public string CyclerName
        {
            get { return SelectedCycler.CyclerName; }
            set
            {
                // The equality guard skips revalidation when bindings write back an unchanged
                // value. VerifyAll runs on every change because the name and serial checks affect
                // each other.
                if (SelectedCycler.CyclerName != value)
                {
                    SelectedCycler.CyclerName = value;
                    OnPropertyChanged("CyclerName");
                    VerifyAll();
                }
            }
        }

        public string SerialNumber
        {
            get { return SelectedCycler.SerialNumber; }
            set
            {
                if (SelectedCycler.SerialNumber != value)
                {
                    SelectedCycler.SerialNumber = value;
                    OnPropertyChanged("SerialNumber");
                    VerifyAll();
                }
            }
        }

        public string OpticalConfiguration
        {
            get { return SelectedCycler.OpticalConfiguration; }
        }

        public string CyclerType
        {
            get { return SelectedCycler.EnumCyclerType; }
        }

        public int DistributionChannel
        {
            get { return SelectedCycler.DistributionChannel; }
        }

        public DateTime? NextVerification
        {
            get { return SelectedCycler.NextVerification; }
            set
            {
                // call also if value changes to null
                if (SelectedCycler.NextVerification != value)
                {
                    SelectedCycler.NextVerification = value;
                    CalculateDaysToNextCalibration();
                    OnPropertyChanged("NextVerification");
                    OnPropertyChanged("NumberOfDaysToNextCalibration");
                    OnPropertyChanged("IsVerificationCommentReadOnly");
                    VerifyAll();
                }
            }
        }

        /// <summary>
        /// Null whenever the next verification date is unset, today or in the past. It is set only
        /// by CalculateDaysToNextCalibration.
        /// </summary>
        public int? NumberOfDaysToNextCalibration
        {
            get { return m_NumberOfDaysToNextCalibration; }
        }

        public string VerificationComment
        {
            get { return SelectedCycler.VerificationComment; }
            set
            {
                if (SelectedCycler.VerificationComment != value)
                {
                    SelectedCycler.VerificationComment = value;
                    OnPropertyChanged("VerificationComment");
                    VerifyAll();
                }
            }
        }

        /// <summary>
        /// The comment is editable only when the date is strictly after today. Reading this
        /// property also sets the comment to empty when no date is set, and that setter runs
        /// VerifyAll when the value changes.
        /// </summary>
        public bool IsVerificationCommentReadOnly
        {
            get
            {
                var isReadOnly = !IsNextVerificationDateInFuture();

                if (!SelectedCycler.NextVerification.HasValue)
                {
                    VerificationComment = string.Empty;
                }

                return isReadOnly;
            }
        }

        public RalsatraObservableCollection<MessageItem> ValidationErrorMessages
        {
            get { return m_FromDbValidationErrorMessages; }
        }
        #endregion
        #region Private methods

        /// <summary>
        /// Compares only the date part against today's date, so a date equal to today counts as not
        /// in the future.
        /// </summary>
        private bool IsNextVerificationDateInFuture()
        {
            return SelectedCycler.NextVerification.HasValue &&
                   SelectedCycler.NextVerification.Value.Date > m_DateTimeService.Today;
        }

        /// <summary>
        /// Validates all entry fields as rules in one verification operation
        /// because they are dependent on each other.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "JD: All exceptions are handled the same way.")]
        private void VerifyAll()
        {
            try
            {
                // Cleared first so the Info message that ValidateVerificationDate adds lands in
                // the fresh list and survives the merge below.
                m_FromDbValidationErrorMessages.Clear();
                var results = new ValidationResults();

                ValidateCyclerName(results);

                // Serial checks run in this order: format, then whether the serial was changed,
                // then whether it is activated, then whether it is registered, then the online and
                // firmware checks.
                if (string.IsNullOrWhiteSpace(SerialNumber) || SerialNumber.Length > CYCLERNUMBER_MAX_LENGTH)
                {
                    var result = new ValidationResult(new RalsatraMessage(MessageKeys.CyclerManager_SerialnumberEmpty),
                                                      null, "SerialNumber", "Empty", null);
                    results.AddResult(result);
                    InvalidateOpticalConfiguration();
                }
                else if (m_InitialSerialNumber != SerialNumber)
                {
                    // An activated serial is reported with the name of the cycler that already
                    // holds it. Its data is still loaded so the fields show that instrument.
                    if (m_ConnectedCyclerManagement.IsActivated(SerialNumber))
                    {
                        var result = new ValidationResult(
                            new RalsatraMessage(MessageKeys.CyclerManager_SerialnumberDuplicated,
                                              SerialNumber,
                                              m_ConnectedCyclerManagement.GetSingleInstrumentBySerialNumber(SerialNumber).CyclerName),
                            null, "SerialNumber", "Empty", null);
                        results.AddResult(result);
                        GetCyclerInformation();
                    }
                    else if (!m_ConnectedCyclerManagement.IsRegistered(SerialNumber))
                    {
                        var result = new ValidationResult(new RalsatraMessage(MessageKeys.CyclerManager_CyclerNotFound, SerialNumber),
                                                          null, "SerialNumber", "Empty", null);
                        results.AddResult(result);
                        InvalidateOpticalConfiguration();
                    }
                    else
                    {
                        VerifyRegisteredCycler(results);
                    }
                }
                else
                {
                    // When the serial is unchanged, the activation, registration, online and
                    // firmware checks are all skipped.
                    GetCyclerInformation();
                }

                // The date and comment checks run whatever the serial checks found.
                results = ValidateVerificationDate(results);
                results = ValidateVerificationComment(results);

                // Passes the collected results to the base class for field-level validation.
                SetExternalValidationResult(this, results);

                // The list is copied first because ValidationErrorMessages is the same collection
                // that is cleared next. The copy merges the Info entries already present with the
                // converted results, and Distinct drops repeated items.
                var coll = new RalsatraObservableCollection<MessageItem>();
                coll.AddRange(ValidationErrorMessages);
                coll.AddRange(ValidationResultConverter.ConvertToMessageItems(results));

                ValidationErrorMessages.Clear();
                ValidationErrorMessages.AddRange(coll.Distinct());

                // Re-evaluates OnCloseCommandCanExecute so the OK button follows the new message
                // list.
                CloseCommand.RaiseCanExecuteChanged();
            }
            catch (Exception ex)
            {
                // A failed validation is listed as an error, so OK stays disabled. Only a
                // PersistenceException is also passed on.
                m_FromDbValidationErrorMessages.Add(new ValidationErrorMessageItem(new FixedValueRalsatraMessage(ex.Message)));
                CloseCommand.RaiseCanExecuteChanged();
                if (ex.IsOrContainsExceptionOfType<PersistenceException>())
                {
                    // Raises the exception again in a later dispatcher callback instead of from
                    // the property setter that started validation.
                    m_Dispatcher.BeginInvoke(new Action(() => { throw ex; }), null);
                }
            }
        }

        /// <summary>
        /// Runs in this order: unsupported optical configuration, then offline, then firmware. The
        /// first failure adds its error and blanks the optical configuration.
        /// </summary>
        private void VerifyRegisteredCycler(ValidationResults results)
        {
            if (m_ConnectedCyclerManagement.IsConnectedWithFalseOpticalConfiguration(SerialNumber))
            {
                var result = new ValidationResult(
                    new RalsatraMessage(MessageKeys.CyclerManager_OpticalConfigurationNotSupported),
                    null,
                    "SerialNumber",
                    "OpticalConfigurationNotSupported",
                    null);

                results.AddResult(result);
                InvalidateOpticalConfiguration();
            }
            else if (!m_ConnectedCyclerManagement.IsInstrumentOnline(SerialNumber))
            {
                var result = new ValidationResult(new RalsatraMessage(MessageKeys.CyclerManager_CyclerNotFound, SerialNumber),
                    null,
                    "SerialNumber",                              
                    "Empty",
                    null);

                results.AddResult(result);
                InvalidateOpticalConfiguration();
            }
            else
            {
                var firmwareVersion = m_ConnectedCyclerManagement.GetFirmwareVersion(SelectedCycler.SerialNumber);
                var availableFirmwareVersions = m_ConnectedCyclerManagement.GetSupportedFirmwareVersions;

                var isFirmwareVersionValid = false;
                // A supported version matches only when major, minor and build are all equal.
                // Revision is not compared.
                foreach(var availableFirmwareVersion in availableFirmwareVersions)
                {
                    if (availableFirmwareVersion.Major == firmwareVersion.Major &&
                        availableFirmwareVersion.Minor == firmwareVersion.Minor &&
                        availableFirmwareVersion.Build == firmwareVersion.Build)
                    {
                        isFirmwareVersionValid = true;
                    }
                }

                if(!isFirmwareVersionValid &&
                   firmwareVersion.Major == ISX_REV4_FW_MAJOR &&
                   firmwareVersion.Minor == ISX_REV4_FW_MINOR &&
                   firmwareVersion.Build >= ISX_REV4_MIN_FW_BUILD)
                {
                        isFirmwareVersionValid = true;
                    }

                // An accepted version loads the instrument data. A rejected one reports its three
                // version parts.
                if (!isFirmwareVersionValid)
                {
                    var result = new ValidationResult(
                        new RalsatraMessage(
                            MessageKeys.CyclerManager_FirmwareVersionNotSupported,
                            firmwareVersion.Major,
                            firmwareVersion.Minor,
                            firmwareVersion.Build),
                        null,
                        "SerialNumber",
                        "FirmwareVersionNotSupported",
                        null);

                    results.AddResult(result);
                    InvalidateOpticalConfiguration();
                }
                else
                {
                    GetCyclerInformation();
                }
            }
        }

        /// <summary>
        /// Only non-blank comments longer than 256 characters are rejected. A comment of 300 spaces
        /// passes, because IsNullOrWhiteSpace is true for it.
        /// </summary>
        private ValidationResults ValidateVerificationComment(ValidationResults results)
        {
            if (!String.IsNullOrWhiteSpace(this.VerificationComment)
                && this.VerificationComment.Length > MAX_LENGTH_VERIFICATIONCOMMENT)
            {
                var result = new ValidationResult(
                    new RalsatraMessage(MessageKeys.CyclerManager_VerificationCommentTooLong),
                    null,
                    "VerificationComment",
                    "Empty",
                    null);

                results.AddResult(result);
            }

            return results;
        }

        private ValidationResults ValidateVerificationDate(ValidationResults results)
        {
            // Compares the full value against midnight tomorrow, so a date of today, even with a
            // time of day, is an error.
            if (SelectedCycler.NextVerification != null
                && SelectedCycler.NextVerification < m_DateTimeService.Today.AddDays(1))
            {
                var result = new ValidationResult(
                    new RalsatraMessage(MessageKeys.CyclerManager_VerificationDatePast),
                    null,
                    "NextVerification",
                    "Empty",
                    null);

                results.AddResult(result);
            }
            else if (SelectedCycler.NextVerification != null
                     && SelectedCycler.NextVerification > m_DateTimeService.Today.AddYears(2))
            {
                var message = new RalsatraMessage(InfoMessageKeys.CyclerManager_VerificationDateTooFarInFuture);
                m_FromDbValidationErrorMessages.Add(new InfoMessageItem(message));
            }

            return results;
        }

        /// <summary>
        /// A name must be 1 to 8 characters and not blank. The duplicate check compares exact,
        /// case-sensitive text against all activated instruments, so "Cyc01" and "cyc01" do not
        /// clash.
        /// </summary>
        private void ValidateCyclerName(ValidationResults results)
        {
            if (String.IsNullOrWhiteSpace(CyclerName) || CyclerName.Length > CYCLERNAME_MAX_LENGTH)
            {
                var result = new ValidationResult(new RalsatraMessage(MessageKeys.CyclerManager_CyclerNameLength),
                                                  null, "CyclerName", "Empty", null);
                results.AddResult(result);
            }
            else if (m_InitialCyclerName != CyclerName && m_ConnectedCyclerManagement.GetAllActivatedInstruments().Count(item =>
                                                                                                                           item.CyclerName == CyclerName) >
                     0)
            {
                var result = new ValidationResult(new RalsatraMessage(MessageKeys.CyclerManager_CyclerNameDuplicated),
                                                  null, "CyclerName", "Empty", null);
                results.AddResult(result);
            }
        }

        #endregion

        /// <summary>
        /// Leaves m_InitialSelectedCyclerSerial untouched, so a later validation of the same serial
        /// restores the stored configuration.
        /// </summary>
        private void InvalidateOpticalConfiguration()
        {
            SelectedCycler.OpticalConfigurationId = 0;
            SelectedCycler.OpticalConfiguration = String.Empty;

            OnPropertyChanged("OpticalConfiguration");
        }

        /// <summary>
        /// When the serial differs from the one last loaded, this fetches that instrument and
        /// overwrites type, channel, optical configuration, date and comment, replacing any pending
        /// date or comment edits. In ShowDialog the cache is still null, so even an unchanged
        /// serial loads the service's values over the object passed in.
        /// </summary>
        private void GetCyclerInformation()
        {
            if (String.IsNullOrWhiteSpace(SerialNumber))
            {
                return;
            }

            // Writing to SelectedCycler directly bypasses the property setters, so VerifyAll is
            // not re-entered from here.
            if (m_InitialSelectedCyclerSerial != SerialNumber)
            {
                var cyclerTo = m_ConnectedCyclerManagement.GetSingleInstrumentBySerialNumber(SerialNumber);

                SelectedCycler.CyclerType = cyclerTo.CyclerType;
                SelectedCycler.DistributionChannel = cyclerTo.DistributionChannel;
                SelectedCycler.OpticalConfigurationId = cyclerTo.OpticalConfigurationId;
                SelectedCycler.OpticalConfiguration = cyclerTo.OpticalConfiguration;
                SelectedCycler.NextVerification = cyclerTo.NextVerification;
                SelectedCycler.VerificationComment = cyclerTo.VerificationComment;

                m_InitialSelectedCyclerSerial = SerialNumber;
                m_InitialOpticalConfiguration = cyclerTo.OpticalConfiguration;

                CalculateDaysToNextCalibration();

                OnPropertyChanged("CyclerType");
                OnPropertyChanged("DistributionChannel");
                OnPropertyChanged("OpticalConfiguration");
                OnPropertyChanged("VerificationComment");
                OnPropertyChanged("NextVerification");
                OnPropertyChanged("NumberOfDaysToNextCalibration");
            }
            else
            {
                // Same serial as last loaded: only the optical configuration that an earlier
                // failure may have blanked is restored.
                SelectedCycler.OpticalConfiguration = m_InitialOpticalConfiguration;
                OnPropertyChanged("OpticalConfiguration");
            }
        }

        /// <summary>
        /// Takes whole days from the TimeSpan. A date 10 days ahead at 15:00 gives 10.625 days,
        /// which yields 10. A date of today or earlier gives null.
        /// </summary>
        private void CalculateDaysToNextCalibration()
        {
            if (IsNextVerificationDateInFuture() == false)
            {
                m_NumberOfDaysToNextCalibration = null;
            }
            else
            {
                m_NumberOfDaysToNextCalibration = SelectedCycler.NextVerification.Value.Subtract(m_DateTimeService.Today).Days;
            }

            OnPropertyChanged("NumberOfDaysToNextCalibration");
        }

        /// <summary>
        /// Exposes the base CloseCommand through the interface.
        /// </summary>
        RalsatraParameterCommand<MessageBoxResult> IEditCyclerViewModel.CloseCommand
        {
            get { return base.CloseCommand; }
        }
    }
}
