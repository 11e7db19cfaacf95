/*
 * Backs the modal dialog that adds a new user account or edits an existing one, checking the input
 * live and writing the result through the user-management and authentication services. Initialize
 * keeps two deep copies of the chosen user. One is edited through bindings; the other is a frozen
 * snapshot that OK uses to detect changes made elsewhere and to work out which roles and which
 * activation state changed. Every property change of the edited copy or of a subscribed role entry
 * reruns two parallel checks, ValidateUserManagementTO for per-field framework results and
 * CheckErrorsAndWarnings for the Messages list, and then re-queries whether OK may run. On OK the
 * code creates the account, or updates it after the concurrency check, collecting audit-trail
 * entries in _changesInUserProfile and writing them in one transaction. A failed concurrency check
 * reloads the stored user, takes a new snapshot, raises FocusWindow and keeps the dialog open.
 */
namespace Ident.Configuration.Dialogs.UserManagement
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows;

    using Ident.Configuration.Services;
    using Ident.Configuration.Services.PasswordServices.Validators;
    using Ident.Infrastructure.Interfaces;
    using Ident.Infrastructure.Utility;
    using Ident.ObjectModel.AuditTrail;

    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

    using Ralsatra.ApplicationFramework.Foundation.Data;
    using Ralsatra.ApplicationFramework.Foundation.Exceptions;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Foundation.Utility;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Ralsatra.QiaAuth.Model;
    using Ralsatra.QiaAuth.Services;
    using Ralsatra.Theme.Utility;

    using Unity;

    using ErrorMessages = Ident.Configuration.Resources.ErrorMessages;
    using Labels = Ident.Configuration.Resources.Labels;
    using LogMessages = Ident.Configuration.Resources.LogMessages;
    using MessageResources = Ident.Configuration.Resources.Messages;

    /// <summary>
    /// ViewModel for Add/Edit user dialog.
    /// </summary>
    [HasSelfValidation]
    public class EditUserViewModel : ModalDialogViewModelBase, IEditUserViewModel
    {
        /// <summary>
        /// Set once per Initialize from the new-or-edit flag; DialogHeader raises no change event,
        /// so ShowDialog runs Initialize before ShowModal and the view reads the right text.
        /// </summary>
        private string _dialogHeader;

        // ReSharper disable once IdentifierTypo
        private readonly Regex emailRegex = new Regex(@"[^@ \t\r\n]+@[^@ \t\r\n]+\.[^@ \t\r\n]+", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        /// <summary>
        /// Kept as one instance so the same object is inserted, found and removed, and so
        /// OnOkayCommandCanExecute can look it up to leave it out of its count.
        /// </summary>
        private readonly MessageItem roleNotDefinedError = new ValidationErrorMessageItem(new RalsatraMessage(ErrorMessages.MessageKeys.UserManagement_RoleIsNotDefinedError_msg));
        /// <summary>
        /// Both services are resolved from the container on first use by their properties and then
        /// reused.
        /// </summary>
        private IUserManagementService _userManagementService;
        private IAuthenticationService _authenticationService;

        // validation message
        private readonly IRalsatraObservableList<MessageItem> _messages = new RalsatraObservableList<MessageItem>();

        /// <summary>
        /// Receives the collected audit entries only inside LogAuditTrailMessages, which wraps the
        /// writes in a unit of work and a transaction.
        /// </summary>
        private readonly IIdentAuditTrailLogger _identAuditTrailLogger;

        // Necessary to be kept after post-close garbage collection. This way user sees the error while trying to close the window
        private readonly List<RalsatraMessage> _changesInUserProfile = new List<RalsatraMessage>();

        /// <summary>
        /// Added on every check pass of a new-user dialog and kept in Messages for as long as the
        /// dialog is a new-user dialog, so OnOkayCommandCanExecute leaves it out of its count.
        /// </summary>
        private readonly MessageItem userNameEmptyError = new ValidationErrorMessageItem(new RalsatraMessage(Ident.Configuration.Resources.Labels.MessageKeys.EditUserManagement_UserNameEmpty));

        /// <summary>
        /// The edited deep copy; assign it only through the UserManagementTO property so the change
        /// handler moves along with it.
        /// </summary>
        private UserManagementTO _userManagementTO;
        /// <summary>
        /// Both wrappers are set from outside through NewPassword and ConfirmPassword, and each
        /// reassignment re-queries the OK command.
        /// </summary>
        private PasswordWrapper _newPassword;
        private PasswordWrapper _confirmPassword;

        /// <summary>
        /// Resolved lazily by SessionController and used for the acting user's name in application
        /// log lines.
        /// </summary>
        private ISessionController _sessionController;
        /// <summary>
        /// Drives which checks run: the user ID rules, the taken-ID check and the password rules
        /// for new accounts only apply while this is true.
        /// </summary>
        private bool _isNewDialog;

        /// <summary>
        /// Created once in the constructor so the Check methods add and remove the same instances,
        /// and ValidateNewUserName and ValidatePassword reuse their message text.
        /// </summary>
        private readonly ValidationErrorMessageItem InvalidUserAlreadyExistError;
        private readonly ValidationErrorMessageItem InvalidUserIdError;
        private readonly ValidationErrorMessageItem InvalidUserIdMustNotContainCommaMessage;
        private readonly ValidationErrorMessageItem InvalidEmptySpaceUserIdMessage;
        private readonly ValidationErrorMessageItem InvalidUserError;
        private readonly ValidationErrorMessageItem InvalidPasswordWhitespaceError;
        private readonly ValidationErrorMessageItem InvalidPasswordContainsNameAndLabIdAndUserIdError;
        private readonly ValidationErrorMessageItem InvalidPasswordComplexityPolicyError;

        /// <summary>
        /// Dispatcher is required to update the properties using BeginInvoke in case of PersistenceException thrown from UserManagementService.
        /// </summary>
        private IDispatcher _dispatcher;

        /// <summary>
        /// Becomes true on the first property change of the edited user or of one of its role
        /// entries; together with PasswordChanged it is what lets OK run at all.
        /// </summary>
        private bool _isUserDataUpdate;
        /// <summary>
        /// Activation state the dialog started from, or the state the last reload found; comparing
        /// it with the edited IsActivated tells SetActivationStatusForExistingUser whether to
        /// activate, deactivate or do nothing.
        /// </summary>
        private bool _verifyUserActivated;
        /// <summary>
        /// Backs PasswordChanged only, not general data changes; those are tracked by
        /// _isUserDataUpdate.
        /// </summary>
        private bool _dataHasChanged;
        /// <summary>
        /// This field and the three after it hold the results copied by UpdatePasswordProperties,
        /// for the password boxes to bind to.
        /// </summary>
        private bool _isNewPasswordValid;
        private string _newPasswordValidationMessage;
        private bool _isNewPasswordConfirmationValid;
        private string _newPasswordConfirmationValidationMessage;
        /// <summary>
        /// Snapshot from Initialize or from the last reload; it is never bound to the view, so user
        /// edits do not reach it.
        /// </summary>
        private UserManagementTO _previousUserManagementTo;
        private bool _isCapsLocked;

        /// <summary>
        /// Takes the dispatcher and the audit trail logger, creates the message items of the user
        /// id and password rules, and the OK command.
        /// </summary>
        public EditUserViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher, IIdentAuditTrailLogger identAuditTrailLogger)
            : base(container, dispatcher, componentDispatcher)
        {
            // Kept separately because AllUserNameList uses it to re-raise persistence errors on
            // the dispatcher's thread.
            _dispatcher = dispatcher;
            _identAuditTrailLogger = identAuditTrailLogger;
            InvalidUserAlreadyExistError = new ValidationErrorMessageItem(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_UserIdExist_msg));
            InvalidUserIdError = new ValidationErrorMessageItem(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_UserId_msg));
            InvalidUserIdMustNotContainCommaMessage = new ValidationErrorMessageItem(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_UserId_MustNotContainComma_msg));
            InvalidEmptySpaceUserIdMessage = new ValidationErrorMessageItem(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_UserId_MustNotContainWhitespaces_msg));
            InvalidUserError = new ValidationErrorMessageItem(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_UserId_MustNotBeEmailAddress_msg));
            InvalidPasswordWhitespaceError = new ValidationErrorMessageItem(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_EditUser_Password_MustNotContainWhitespaces_msg));
            InvalidPasswordContainsNameAndLabIdAndUserIdError = new ValidationErrorMessageItem(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_EditUser_Password_Criteria_Msg));
            InvalidPasswordComplexityPolicyError = new ValidationErrorMessageItem(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_EditUser_Softer_Password_Criteria_Msg));
            // The OK command must exist before any validation pass, because
            // ReevaluateCommandsCanExecute calls OkayCommand.RaiseCanExecuteChanged.
            CreateLocalCommands();
        }

        /// <summary>
        /// Ok command required by the bottom-right button in the GUI.
        /// </summary>
        public RalsatraParameterCommand<MessageBoxResult> OkayCommand { get; private set; }

        // ReSharper disable CSharpWarnings::CS1591
        /// <summary>
        /// This is a subset of generic <see cref="CloseCommand"/>.
        /// </summary>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            // Close and cancel never run the save path, so nothing collected in
            // _changesInUserProfile is written from here.
            Close();
        }

        /// <summary>
        /// This is a subset of generic <see cref="CloseCommand"/>.
        /// </summary>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            // Closing is always allowed, even while validation errors are shown.
            return true;
        }
        // ReSharper restore CSharpWarnings::CS1591

        private bool OnOkayCommandCanExecute(MessageBoxResult result)
        {
            // roleNotDefinedError and userNameEmptyError do not block OK. userNameEmptyError is
            // added on every check of a new-user dialog, so counting it would keep OK disabled
            // there. Excluding roleNotDefinedError lets a user be saved with no roles, and the
            // audit text covers that case with the no-roles label.
            var messageCount = Messages.Count;
            if (Messages.Contains(roleNotDefinedError))
                messageCount--;
            if (Messages.Contains(userNameEmptyError))
                messageCount--;

            // Example: a new-user dialog with no role ticked and no other problem holds
            // roleNotDefinedError and userNameEmptyError, so Messages.Count is 2 and messageCount
            // ends at 0; any third message blocks OK.
            if (!IsViewValid() || !UserManagementTO.IsValid() || !IsValid() || messageCount != 0)
                return false;

            // Even with no errors, OK stays disabled until some field or role was changed
            // (_isUserDataUpdate) or PasswordChanged is set, so an untouched dialog cannot save.
            if (_isUserDataUpdate || PasswordChanged)
                return true;

            return false;
        }

        /// <summary>
        /// Runs the save. It builds the role lists and the joined display text, takes the create or
        /// update path, writes the audit entries whatever that path returned, and closes only when
        /// the path reports success.
        /// </summary>
        private void OnOkayCommand(MessageBoxResult result)
        {
            // These are deferred LINQ queries: each enumeration re-reads IsUserRoleSelected on the
            // role entries. This one yields the internal names of every selected role, used as the
            // full role set of a new account.
            var addedRoles = from availableRole in UserManagementTO.AvailableUserRoles
                             where availableRole.IsUserRoleSelected
                             select availableRole.UserRoleName;

            // Display names feed only the human-readable assignedRoles text used in logs and audit
            // entries.
            var setRoles = from availableRole in UserManagementTO.AvailableUserRoles
                           where availableRole.IsUserRoleSelected
                           select availableRole.UserRoleDisplayName;


            // Carries the edited names and activation flag to CreateAccount or UpdateAccount.
            var userInfo = new UserInfo(UserManagementTO.UserName, DateTime.Now, UserManagementTO.IsActivated)
            {
                FirstName = UserManagementTO.FirstName,
                LastName = UserManagementTO.LastName
            };

            // Stored roles are read once here, and the two queries below compare the selection
            // with this result. Example: stored {A, B} and ticked {B, C} give C for the first
            // query and A for the second.
            var roles = UserManagementService.GetRoles(UserManagementTO.UserName);
            // Selected but not stored: these are the roles to assign, and CheckUserUpdation
            // receives them as its addedRoles argument.
            var removedRoles = from availableRole in UserManagementTO.AvailableUserRoles
                               where availableRole.IsUserRoleSelected && !roles.Contains(availableRole.UserRoleName)
                               select availableRole.UserRoleName;


            // Stored but no longer selected: these reach CheckUserUpdation as removedRoles and are
            // unassigned there.
            var deletedRoles = from availableRole in UserManagementTO.AvailableUserRoles
                               where !availableRole.IsUserRoleSelected && roles.Contains(availableRole.UserRoleName)
                               select availableRole.UserRoleName;

            // Example: display names Admin and Operator build "Admin, Operator, ", and TrimEnd
            // strips the trailing separator to "Admin, Operator". With nothing selected the result
            // is empty, which later selects the no-roles label.
            var assignedRoles = setRoles.Aggregate(string.Empty, (current, role) => current + role + ", ");
            assignedRoles = assignedRoles.TrimEnd(',', ' ');

            bool canCloseDialog = true;

            // New accounts skip the concurrency check; an existing user is compared with the
            // snapshot before anything is written.
            if (IsNewDialog)
                canCloseDialog = CheckUserExists(canCloseDialog, userInfo, addedRoles, assignedRoles);
            else
                canCloseDialog = CheckUserUpdation(canCloseDialog, userInfo, removedRoles, deletedRoles, assignedRoles);

            // Runs whether or not the dialog may close, writing whatever entries the chosen path
            // added to the list.
            LogAuditTrailMessages();

            if (canCloseDialog)
            {
                // The success box is shown only for an edited user; a new account gets its
                // password through CreateAccount and no box.
                if (PasswordChanged && !IsNewDialog)
                {
                    Container.Resolve<IInformationDialogViewModel>().ShowInformation(
                        new RalsatraMessage(MessageResources.MessageKeys.EditUser_ChangePassword_Successful),
                        Ident.Configuration.Resources.Messages.EditUser_ChangePassword_Successful_Caption);
                }

                this.DialogResult = MessageBoxResult.OK; // Called only to close the window

                // we have to call the event handler to notify about the possible changes
                OnDialogClosed();
            }
        }

        /// <summary>
        /// Writes each collected entry with the UserManagement context inside one transaction.
        /// Commit runs only after every Log call has returned, and the using blocks dispose the
        /// transaction and unit of work on every exit.
        /// </summary>
        private void LogAuditTrailMessages()
        {
            using (IUnitOfWork unitOfWork = Container.Resolve<IUnitOfWorkFactory>().Create())
            {
                using (var transaction = unitOfWork.StartTransaction())
                {
                    foreach (var message in _changesInUserProfile)
                        _identAuditTrailLogger.Log(AuditTrailContext.UserManagement, message);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Re-checks the user ID right before creating, because another client may have taken it
        /// after the live check. On a clash it shows the concurrent-access box and returns false,
        /// so the dialog stays open for a new ID; otherwise canCloseDialog comes back unchanged.
        /// </summary>
        private bool CheckUserExists(bool canCloseDialog, UserInfo userInfo, IEnumerable<string> addedRoles, string assignedRoles)
        {
            if (!IsUserExists())
                CreateNewUserAccount(userInfo, addedRoles, assignedRoles);
            else
            {
                Container.Resolve<IInformationDialogViewModel>().ShowInformation(
                    new RalsatraMessage(Labels.MessageKeys.UserManagement_NewUserAlreadyCreated),
                    Labels.UserManagement_ConcurrentAccessHeader);
                canCloseDialog = false;
            }
            return canCloseDialog;
        }

        /// <summary>
        /// As OnOkayCommand passes them, addedRoles are the roles selected but not stored, and
        /// removedRoles are those stored but no longer selected.
        /// </summary>
        private bool CheckUserUpdation(bool canCloseDialog, UserInfo userInfo, IEnumerable<string> addedRoles, IEnumerable<string> removedRoles, string assignedRoles)
        {
            // True means no one else changed the user since the snapshot, so the edits can be
            // written.
            if (CheckIfUserHasBeenUpdated())
            {
                UpdateUserAccount(userInfo, addedRoles, removedRoles, assignedRoles);

                // Account data and roles are written first, then the password, then activation;
                // each step adds its own audit entry.
                UpdatePassword();
                SetActivationStatusForExistingUser();

                // A user going from inactive to active also has the password forced to expire, the
                // same call UpdatePassword makes after a password change.
                if (!_verifyUserActivated && UserManagementTO.IsActivated)
                    UserManagementService.ForcePasswordExpiration(UserManagementTO.UserName);
            }
            else
            {
                Container.Resolve<IInformationDialogViewModel>().ShowInformation(
                    new RalsatraMessage(Labels.MessageKeys.UserManagement_ConcurrentAccess),
                    Labels.UserManagement_ConcurrentAccessHeader);

                // The stored values overwrite the user's edits and a new snapshot is taken, so
                // pressing OK again compares against what was just loaded.
                UpdateUserManagementTo();

                // trigger focus window event
                TriggerFocusWindow();

                // Returning false keeps the dialog open so the user can redo the changes.
                canCloseDialog = false;
            }
            return canCloseDialog;
        }

        /// <summary>
        /// Returns true only when the stored user still matches the snapshot taken in Initialize.
        /// That means the same first and last name, the same activation state, as many stored roles
        /// as were selected in the snapshot, and every stored role name selected in the
        /// snapshot. A false result means the user was changed elsewhere while the dialog
        /// was open.
        /// </summary>
        private bool CheckIfUserHasBeenUpdated()
        {
            UserInfo fetchedUserInfo = UserManagementService.GetUser(UserManagementTO.UserName);
            // check the user details haven't been updated
            var isUserDataConcurrentUpdate = _previousUserManagementTo.FirstName == fetchedUserInfo.FirstName;
            isUserDataConcurrentUpdate &= _previousUserManagementTo.LastName == fetchedUserInfo.LastName;
            isUserDataConcurrentUpdate &= _previousUserManagementTo.IsActivated == fetchedUserInfo.IsActivated;

            // check roles haven't been updated
            var fetchedRoleNames = UserManagementService.GetRoles(UserManagementTO.UserName);
            // Counts must agree before names are compared. The Aggregate below only checks that
            // each stored role was selected in the snapshot, so this count check is what catches a
            // role removed elsewhere.
            isUserDataConcurrentUpdate &= (fetchedRoleNames.Count() == _previousUserManagementTo.AvailableUserRoles.Count(r => r.IsUserRoleSelected));

            // Example: snapshot selected {A, B} and stored roles {A, C}. The counts 2 and 2 match
            // and A is found, but C is not, so the result is false; once false, && keeps it false
            // for the remaining roles.
            return fetchedRoleNames.Aggregate(isUserDataConcurrentUpdate, (current, role) => current && _previousUserManagementTo.AvailableUserRoles.Any(r => r.IsUserRoleSelected && r.UserRoleName == role));
        }

        /// <summary>
        /// Reloads names, activation and roles from the services into the edited copy, so the view
        /// shows the stored state after a concurrent change.
        /// </summary>
        private void UpdateUserManagementTo()
        {
            // read latest userinfo and update current properties
            UserInfo fetchedUserInfo = UserManagementService.GetUser(UserManagementTO.UserName);
            UserManagementTO.FirstName = fetchedUserInfo.FirstName;
            UserManagementTO.LastName = fetchedUserInfo.LastName;
            UserManagementTO.IsActivated = fetchedUserInfo.IsActivated;

            var fetchedRoleNames = UserManagementService.GetRoles(UserManagementTO.UserName);

            var assignedRoles = string.Empty;
            // Role entries are rebuilt from AllRoles, one per role and ticked when the user holds
            // it. Each new entry gets the change handler so that ticking it still revalidates.
            UserManagementTO.AvailableUserRoles.Clear();
            foreach (var role in UserManagementService.AllRoles)
            {
                var newUserRoleInfo = new UserRolesInfo { UserRoleName = role, UserRoleDisplayName = role.TranslateRoleName() };
                if (fetchedRoleNames.Contains(role))
                {
                    newUserRoleInfo.IsUserRoleSelected = true;
                    // set formatted roles
                    assignedRoles = assignedRoles + newUserRoleInfo.UserRoleDisplayName + ", ";
                }

                newUserRoleInfo.PropertyChanged += UserManagementTO_PropertyChanged;
                UserManagementTO.AvailableUserRoles.Add(newUserRoleInfo);
            }

            // Same joining as in OnOkayCommand: "X, Y, " is trimmed to "X, Y".
            UserManagementTO.FormattedRoles = assignedRoles.TrimEnd(',', ' ');

            // The reloaded user is the new snapshot that a retry is checked against.
            _previousUserManagementTo = UserManagementTO.DeepClone();
            // The reloaded activation state becomes the baseline that
            // SetActivationStatusForExistingUser compares against.
            _verifyUserActivated = UserManagementTO.IsActivated;
        }

        /// <summary>
        /// Does nothing unless PasswordChanged is set. The application log line names both the
        /// session user and the edited user; the audit entry names only the edited user.
        /// </summary>
        private void UpdatePassword()
        {
            if (PasswordChanged)
            {
                // update password by calling change password method
                AuthenticationService.SetPassword(NewPassword.Password, UserManagementTO.UserName);
                UserManagementService.ForcePasswordExpiration(UserManagementTO.UserName); // set first time login flag

                var message = new RalsatraMessage(MessageResources.MessageKeys.EditUser_AdminchangedPass, SessionController.CurrentSession.CurrentUser.UserName, UserManagementTO.UserName);
                GetLogger().Log(RalsatraLogLevel.Information, RalsatraLogCategory.Authorization, message);

                _changesInUserProfile.Add(new RalsatraMessage(LogMessages.MessageKeys.EditUserProfile_PasswordChanged_adt, UserManagementTO.UserName));
            }
        }

        /// <summary>
        /// Writes names and activation through UpdateAccount, then the role changes. The role audit
        /// entry records the full resulting selection, assignedRoles, not only the delta; with
        /// nothing selected it records the no-roles label.
        /// </summary>
        private void UpdateUserAccount(UserInfo userInfo, IEnumerable<string> addedRoles, IEnumerable<string> removedRoles, string assignedRoles)
        {
            UserManagementService.UpdateAccount(userInfo);

            // user info has changed
            if (_previousUserManagementTo.FirstName != UserManagementTO.FirstName || _previousUserManagementTo.LastName != UserManagementTO.LastName)
                _changesInUserProfile.Add(new RalsatraMessage(LogMessages.MessageKeys.EditUserProfile_UpdateProfileDetails_adt, UserManagementTO.UserName));

            // update roles
            AddUserRole(addedRoles);

            // Removal runs after assignment; both steps skip null role names.
            RemoveUserRole(removedRoles);

            string deletedRoles = GetDeletedRoles(removedRoles);

            // The role audit entry is written only when at least one role was added or removed;
            // changing only the names produces just the profile-details entry.
            var areRolesActivitiesChanged = !string.IsNullOrEmpty(GetAddedRoles(addedRoles)) || !string.IsNullOrEmpty(deletedRoles);
            if (areRolesActivitiesChanged)
            {
                if (!string.IsNullOrEmpty(assignedRoles))
                    _changesInUserProfile.Add(new RalsatraMessage(LogMessages.MessageKeys.EditUserProfile_UpdateRoles_adt, UserManagementTO.UserName, assignedRoles));
                else
                    _changesInUserProfile.Add(new RalsatraMessage(LogMessages.MessageKeys.EditUserProfile_UpdateRoles_adt, UserManagementTO.UserName, Labels.EditUserProfile_NoRolesAssigned_lbl));
            }
        }

        /// <summary>
        /// Creates the account with the chosen activation flag and password, sets all selected
        /// roles in one call, applies activation and logs. The user ID in the audit entry is
        /// lower-cased with the invariant culture, while the service calls get it as typed.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1308", Justification = "ToLower() used for logging.")]
        private void CreateNewUserAccount(UserInfo userInfo, IEnumerable<string> addedRoles, string assignedRoles)
        {
            // create new user account
            UserManagementService.CreateAccount(UserManagementTO.IsActivated,
               NewPassword.Password,
               userInfo);

            // all roles are unassigned by default in WSC and thus we don't unassign if a newly created user isn't to be assigned any role
            UserManagementService.SetRoles(UserManagementTO.UserName, addedRoles);

            // Activation is applied explicitly after creation as well, which also writes the
            // activate or deactivate line to the application log.
            SetActivationStatusForNewUser();

            // The role line is logged only when at least one role is selected; the creation line
            // below is logged in every case.
            if (!string.IsNullOrEmpty(assignedRoles))
            {
                var roleAssignedMessage = new RalsatraMessage(MessageResources.MessageKeys.EditUser_AdminAssignedRole, SessionController.CurrentSession.CurrentUser.UserName, assignedRoles, UserManagementTO.UserName);
                GetLogger().Log(RalsatraLogLevel.Information, RalsatraLogCategory.Authorization, roleAssignedMessage);
            }

            var roleAssignmentAuditTrailMessage = new RalsatraMessage(MessageResources.MessageKeys.EditUser_CreateNewUser, SessionController.CurrentSession.CurrentUser.UserName, UserManagementTO.UserName);
            GetLogger().Log(RalsatraLogLevel.Information, RalsatraLogCategory.Authorization, roleAssignmentAuditTrailMessage);

            if (!string.IsNullOrEmpty(assignedRoles))
                _changesInUserProfile.Add(new RalsatraMessage(LogMessages.MessageKeys.EditUserProfile_NewUserCreated_adt, UserManagementTO.UserName.ToLowerInvariant(), assignedRoles));
            else
                _changesInUserProfile.Add(new RalsatraMessage(LogMessages.MessageKeys.EditUserProfile_NewUserCreated_adt, UserManagementTO.UserName.ToLowerInvariant(), Labels.EditUserProfile_NoRolesAssigned_lbl));
        }

        /// <summary>
        /// Joins the names with ", " and trims the trailing separator: [A, B] gives "A, B". An
        /// empty sequence gives an empty string, which callers treat as no change.
        /// </summary>
        private static string GetAddedRoles(IEnumerable<string> addedRoles)
        {
            var addedRolesListStr = string.Empty;
            foreach (var role in addedRoles)
                addedRolesListStr = addedRolesListStr + role + ", ";

            addedRolesListStr = addedRolesListStr.TrimEnd(',', ' ');

            return addedRolesListStr;
        }

        /// <summary>
        /// Same joining as GetAddedRoles, applied to the unassigned names.
        /// </summary>
        private static string GetDeletedRoles(IEnumerable<string> removedRoles)
        {
            var deletedRoles = string.Empty;
            foreach (var role in removedRoles)
                deletedRoles = deletedRoles + role + ", ";

            deletedRoles = deletedRoles.TrimEnd(',', ' ');

            return deletedRoles;
        }

        /// <summary>
        /// Acts only on a change against _verifyUserActivated. Inactive to active activates, active
        /// to inactive deactivates, and an unchanged state calls neither service and writes no
        /// audit entry.
        /// </summary>
        private void SetActivationStatusForExistingUser()
        {
            if (!_verifyUserActivated && UserManagementTO.IsActivated)
            {
                UserManagementService.ActivateUser(UserManagementTO.UserName);

                var activatedStatusMessage = new RalsatraMessage(MessageResources.MessageKeys.EditUser_AdminActivateUser, SessionController.CurrentSession.CurrentUser.UserName, UserManagementTO.UserName);
                GetLogger().Log(RalsatraLogLevel.Information, RalsatraLogCategory.Authorization, activatedStatusMessage);

                _changesInUserProfile.Add(new RalsatraMessage(LogMessages.MessageKeys.EditUserProfile_UserProfileActivated_adt, UserManagementTO.UserName));
            }
            else if (_verifyUserActivated && !UserManagementTO.IsActivated)
            {
                UserManagementService.DeactivateUser(UserManagementTO.UserName);

                var deactivatedStatusMessage = new RalsatraMessage(MessageResources.MessageKeys.EditUser_AdminDeacivatedUser, SessionController.CurrentSession.CurrentUser.UserName, UserManagementTO.UserName);
                GetLogger().Log(RalsatraLogLevel.Information, RalsatraLogCategory.Authorization, deactivatedStatusMessage);

                _changesInUserProfile.Add(new RalsatraMessage(LogMessages.MessageKeys.EditUserProfile_UserProfileDeactivated_adt, UserManagementTO.UserName));
            }
        }

        /// <summary>
        /// A new account has no earlier state, so the service is always told the chosen state and
        /// one log line is written. No audit entry is added here because the creation entry covers
        /// the account.
        /// </summary>
        private void SetActivationStatusForNewUser()
        {
            if (UserManagementTO.IsActivated)
                UserManagementService.ActivateUser(UserManagementTO.UserName);
            else
                UserManagementService.DeactivateUser(UserManagementTO.UserName);

            var activationStatusChangeMessage = new RalsatraMessage(UserManagementTO.IsActivated ? MessageResources.MessageKeys.EditUser_AdminActivateUser : MessageResources.MessageKeys.EditUser_AdminDeacivatedUser, SessionController.CurrentSession.CurrentUser.UserName, UserManagementTO.UserName);
            GetLogger().Log(RalsatraLogLevel.Information, RalsatraLogCategory.Authorization, activationStatusChangeMessage);
        }

        /// <summary>
        /// Unassigns each non-null name, then logs the joined list when it is not empty.
        /// </summary>
        private void RemoveUserRole(IEnumerable<string> removedRoles)
        {
            foreach (var role in removedRoles) // remove user from role
            {
                if (role != null)
                    UserManagementService.UnassignRole(UserManagementTO.UserName, role);
            }

            var deletedRoles = GetDeletedRoles(removedRoles);

            if (!string.IsNullOrEmpty(deletedRoles))
            {
                var roleAssignedMessage = new RalsatraMessage(MessageResources.MessageKeys.EditUser_AdminUnassignedRole, SessionController.CurrentSession.CurrentUser.UserName, deletedRoles, UserManagementTO.UserName);
                GetLogger().Log(RalsatraLogLevel.Information, RalsatraLogCategory.Authorization, roleAssignedMessage);
            }
        }

        /// <summary>
        /// Assigns each non-null name, then logs the joined list when it is not empty.
        /// </summary>
        private void AddUserRole(IEnumerable<string> addedRoles)
        {
            foreach (var role in addedRoles) // add user in new role
            {
                if (role != null)
                    UserManagementService.AssignRole(UserManagementTO.UserName, role);
            }

            var addedRolesList = GetAddedRoles(addedRoles);

            if (!string.IsNullOrEmpty(addedRolesList))
            {
                var roleAssignmentAuditTrailMessage = new RalsatraMessage(MessageResources.MessageKeys.EditUser_AdminAssignedRole, SessionController.CurrentSession.CurrentUser.UserName, addedRolesList, UserManagementTO.UserName);
                GetLogger().Log(RalsatraLogLevel.Information, RalsatraLogCategory.Authorization, roleAssignmentAuditTrailMessage);
            }
        }

        #region Public Properties

        /// <summary>
        /// Gets the dialog header.
        /// </summary>
        public string DialogHeader
        {
            get { return _dialogHeader; }
        }

        /// <summary>
        /// Gets or sets whether Caps lock is on or off for navigations in the dialog.
        /// </summary>
        public bool IsCapsLocked
        {
            get
            {
                return _isCapsLocked;
            }

            set
            {
                // Set from the view; the value is only stored and announced for binding.
                _isCapsLocked = value;
                OnPropertyChanged("IsCapsLocked");
            }
        }

        /// <summary>
        /// Gets or sets the details of the selected user to manage.
        /// If user is null a new user will be created.
        /// </summary>
        public UserManagementTO UserManagementTO
        {
            get
            {
                return _userManagementTO;
            }

            set
            {
                // The handler moves from the old object to the new one, so edits to a replaced
                // copy no longer trigger validation; assigning null only detaches.
                if (_userManagementTO != value)
                {
                    if (_userManagementTO != null)
                    {
                        _userManagementTO.PropertyChanged -= UserManagementTO_PropertyChanged;
                    }

                    _userManagementTO = value;

                    if (_userManagementTO != null)
                    {
                        _userManagementTO.PropertyChanged += UserManagementTO_PropertyChanged;
                    }

                    OnPropertyChanged("UserManagementTO");
                }
            }
        }

        /// <summary>
        /// Gets the UserManagementService.
        /// </summary>
        public IUserManagementService UserManagementService
        {
            get
            {
                // Resolved from the container on first access and cached; AuthenticationService
                // and SessionController follow the same pattern.
                return _userManagementService ?? (_userManagementService = Container.Resolve<IUserManagementService>());
            }
        }

        /// <summary>
        /// Gets the Authentication Service.
        /// </summary>
        public IAuthenticationService AuthenticationService
        {
            get
            {
                return _authenticationService ?? (_authenticationService = Container.Resolve<IAuthenticationService>());
            }
        }

        /// <summary>
        /// Gets the Session Controller.
        /// </summary>
        public ISessionController SessionController
        {
            get
            {
                return _sessionController ?? (_sessionController = Container.Resolve<ISessionController>());
            }
        }

        /// <summary>
        /// Gets the IsNewDialog.
        /// </summary>
        public bool IsNewDialog
        {
            get
            {
                return _isNewDialog;
            }

            private set
            {
                // Raises a change only when the value really differs.
                if (value != _isNewDialog)
                {
                    _isNewDialog = value;
                    OnPropertyChanged("IsNewDialog");
                }
            }
        }

        /// <summary>
        /// Gets the AllUserNameList. If UserName already exist then it display proper validation message.
        /// It returns null, if PersistenceException was caught while fetching all userName.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "TB: All exceptions are handled the same way.")]
        public IEnumerable<string> AllUserNameList
        {
            get
            {
                // Any exception yields null, and callers must accept null. Persistence errors are
                // also rethrown inside a dispatcher callback so they surface on the dispatcher's
                // thread; other exception types are dropped.
                try
                {
                    return UserManagementService.AllUserNames;
                }
                catch (Exception ex)
                {
                    if (ex.IsOrContainsExceptionOfType<PersistenceException>())
                        _dispatcher.BeginInvoke(new Action(() => { throw ex; })); // Throw exception to the main thread
                }

                return null;
            }
        }

        /// <summary>
        /// Is the logged-in user being edited
        /// </summary>
        public bool IsLoggedInUser
        {
            // Exact, case-sensitive comparison of the two user names through string ==.
            get { return SessionController.CurrentSession.CurrentUser.UserName == UserManagementTO.UserName; }
        }

        /// <summary>
        /// Gets or sets the NewPassword.
        /// </summary>
        public PasswordWrapper NewPassword
        {
            get
            {
                return _newPassword;
            }

            set
            {
                // Reassigning the wrapper announces the change and re-queries the OK command.
                if (_newPassword != value)
                {
                    _newPassword = value;
                    OnPropertyChanged("NewPassword");
                    ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// Gets or sets the ConfirmPassword.
        /// </summary>
        public PasswordWrapper ConfirmPassword
        {
            get
            {
                return _confirmPassword;
            }

            set
            {
                if (_confirmPassword != value)
                {
                    _confirmPassword = value;
                    OnPropertyChanged("ConfirmPassword");
                    ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// Gets the Messages.
        /// </summary>
        public IRalsatraObservableList<MessageItem> Messages
        {
            get
            {
                return _messages;
            }
        }

        private bool DoesPasswordWrapperContainsPassword
        {
            get
            {
                // Password rules apply only when a wrapper exists and either the account is new or
                // PasswordChanged is set, so editing a user without changing the password skips
                // them.
                return NewPassword != null && (PasswordChanged || IsNewDialog);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the new password confirmation is valid.
        /// </summary>
        public bool IsNewPasswordConfirmationValid
        {
            get
            {
                return _isNewPasswordConfirmationValid;
            }

            set
            {
                if (_isNewPasswordConfirmationValid != value)
                {
                    _isNewPasswordConfirmationValid = value;
                    OnPropertyChanged("IsNewPasswordConfirmationValid");
                }
            }
        }

        /// <summary>
        /// Gets or sets the new password confirmation validation message.
        /// </summary>
        public string NewPasswordConfirmationValidationMessage
        {
            get
            {
                return _newPasswordConfirmationValidationMessage;
            }

            set
            {
                if (_newPasswordConfirmationValidationMessage != value)
                {
                    _newPasswordConfirmationValidationMessage = value;
                    OnPropertyChanged("NewPasswordConfirmationValidationMessage");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the new password is valid.
        /// </summary>
        public bool IsNewPasswordValid
        {
            get
            {
                return _isNewPasswordValid;
            }

            set
            {
                if (_isNewPasswordValid != value)
                {
                    _isNewPasswordValid = value;
                    OnPropertyChanged("IsNewPasswordValid");
                }
            }
        }

        /// <summary>
        /// Gets or sets the new password validation message.
        /// </summary>
        public string NewPasswordValidationMessage
        {
            get
            {
                return _newPasswordValidationMessage;
            }

            set
            {
                if (_newPasswordValidationMessage != value)
                {
                    _newPasswordValidationMessage = value;
                    OnPropertyChanged("NewPasswordValidationMessage");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the password has changed.
        /// </summary>
        public bool PasswordChanged
        {
            get
            {
                return _dataHasChanged;
            }

            set
            {
                // Only a real change raises the notification and may touch IsActivated; setting it
                // to false leaves activation as it is.
                if (_dataHasChanged != value)
                {
                    _dataHasChanged = value;
                    OnPropertyChanged("PasswordChanged");

                    if (PasswordChanged && UserManagementTO != null)
                    {
                        // new or to-be-changed password shall automatically activate the user
                        UserManagementTO.IsActivated = true;
                    }
                }
            }
        }

        protected override bool IsValidationActive()
        {
            // Validation stays on for this dialog in every state.
            return true;
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Opens the EditUserViewModel as dialog.
        /// </summary>
        /// <param name="selectedUser">Selected User to be edited. Null value indicates an intention to create a new user.</param>
        /// <param name="verifyUserActivated">A flag to validate whether user is activated.</param>
        /// <param name="verifyNewDialog">Use to determine if the dialog is for new or existing user.</param>
        /// <returns>Returns MessageBoxResult.OK if actions are confirmed to be valid else otherwise.</returns>
        public MessageBoxResult ShowDialog(UserManagementTO selectedUser, bool verifyUserActivated, bool verifyNewDialog)
        {
            // always (re)initialize properties needed for showing dialog
            Initialize(selectedUser, verifyUserActivated, verifyNewDialog);

            // show dialog
            return ShowModal();
        }

        /// <summary>
        /// Initialize properties.
        /// </summary>
        /// <param name="selectedUser">Selected User to be edit.</param>
        /// <param name="verifyActivated">A flag to validate whether user is activated.</param>
        /// <param name="verifyNewDialog">Use to determine if the dialog is for new or existing user.</param>
        public void Initialize(UserManagementTO selectedUser, bool verifyActivated, bool verifyNewDialog)
        {
            // Order matters: both copies and IsNewDialog must be in place before the validation at
            // the end, which branches on IsNewDialog and reads the edited copy.
            _verifyUserActivated = verifyActivated;

            // Two separate deep clones, one for the snapshot used by the concurrency check and one
            // for the working copy the view edits, so the caller's object is not edited.
            _previousUserManagementTo = selectedUser.DeepClone();

            UserManagementTO = selectedUser.DeepClone();

            // Role entries are subscribed one by one so that ticking a role also reruns validation
            // and sets _isUserDataUpdate.
            foreach (var userRolesInfo in UserManagementTO.AvailableUserRoles)
                userRolesInfo.PropertyChanged += UserManagementTO_PropertyChanged;

            _dialogHeader = GetDialogHeader(verifyNewDialog);

            IsNewDialog = verifyNewDialog;

            // validate
            ValidateUserManagementTO();

            // display error or warning if any
            CheckErrorsAndWarnings();
        }

        /// <summary>
        /// Returns the edit-user label when verifyNewDialog is false and the add-user label
        /// otherwise.
        /// </summary>
        private static string GetDialogHeader(bool verifyNewDialog)
        {
            if (!verifyNewDialog)
            {
                // The dialog is for editing the details of existing user
                return Labels.EditUserManagement_EditUser_lbl;
            }

            // The dialog is adding a new user
            return Labels.EditUserManagement_AddUser_lbl;
        }

        /// <summary>
        /// Does validations on the UserManagementTO.
        /// </summary>
        public void ValidateUserManagementTO()
        {
            // Collects framework validation results for the edited copy; CheckErrorsAndWarnings
            // builds the Messages list separately using the same rules.
            ValidationResults validationResults = new ValidationResults();

            // A name must have 1 to 50 characters: null, empty and a 51-character name all fail.
            if (string.IsNullOrEmpty(UserManagementTO.FirstName) || UserManagementTO.FirstName.Length > 50 || UserManagementTO.FirstName.Length < 1)
                validationResults.AddResult(new ValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_FirstName_msg), UserManagementTO, "FirstName", string.Empty, null));

            if (string.IsNullOrEmpty(UserManagementTO.LastName) || UserManagementTO.LastName.Length > 50 || UserManagementTO.LastName.Length < 1)
                validationResults.AddResult(new ValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_LastName_msg), UserManagementTO, "LastName", string.Empty, null));

            // A null part concatenates as empty, so a single given name is still checked.
            if (UserManagementTO.FirstName != null || UserManagementTO.LastName != null)
            {
                Regex regex = new Regex(@"[a-zA-Z0-9\.!@#$%^&_*'+=?/`{|}~-].*[a-zA-Z0-9\.!@#$%^&_*'+=?/`{|}~-].*([?&].*=.*([&?<>]).*)*", RegexOptions.IgnoreCase);
                string fullName = UserManagementTO.FirstName + UserManagementTO.LastName;
                // Counts distinct matched substrings and flags the name only when there are
                // exactly three; fewer or more distinct matches pass.
                if (regex.Matches(fullName).OfType<Match>().Select(m => m.Value).Distinct().Count() == 3)
                {
                    validationResults.AddResult(new ValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_FirstNameAndLastNameError_msg), UserManagementTO, "FirstName", string.Empty, null));
                    validationResults.AddResult(new ValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_FirstNameAndLastNameError_msg), UserManagementTO, "LastName", string.Empty, null));
                }
            }

            if (UserManagementTO.UserName != null)
            {
                Regex regex = new Regex(@"[a-zA-Z0-9\.!@#$%^&_*'+=?/`{|}~-].*[a-zA-Z0-9\.!@#$%^&_*'+=?/`{|}~-].*([?&].*=.*([&?<>]).*)*", RegexOptions.IgnoreCase);
                // Same pattern and three-match rule, applied to the user ID, and for edited users
                // too.
                if (regex.Matches(UserManagementTO.UserName).OfType<Match>().Select(m => m.Value).Distinct().Count() == 3)
                    validationResults.AddResult(new ValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_UserIdError_msg), UserManagementTO, "UserName", string.Empty, null));
            }

            // Validate UserName only if it's a new user dialog
            // An existing user cannot change the UserName
            if (IsNewDialog)
                ValidateNewUserName(validationResults);

            // If SetExternalValidationResult raises PropertyChanged, detaching keeps it from
            // re-entering UserManagementTO_PropertyChanged, which would call this method again.
            UserManagementTO.PropertyChanged -= UserManagementTO_PropertyChanged; // To stop the loop
            // Old results are cleared first and new ones are set only when any exist, so a valid
            // user ends up with none.
            UserManagementTO.SetExternalValidationResult(this, null);
            if (validationResults.Count > 0)
                UserManagementTO.SetExternalValidationResult(this, validationResults);
            UserManagementTO.PropertyChanged += UserManagementTO_PropertyChanged;
        }

        /// <summary>
        /// User ID rules for new accounts: 1 to 40 characters, no match of
        /// RegexHelper.EmptySpacesRegex, not e-mail-shaped, not already taken and free of the comma
        /// label. The later checks need a non-empty ID.
        /// </summary>
        private void ValidateNewUserName(ValidationResults results)
        {
            bool isUserNameNullOrEmpty = String.IsNullOrEmpty(UserManagementTO.UserName);
            if (isUserNameNullOrEmpty || UserManagementTO.UserName.Length > 40 || UserManagementTO.UserName.Length < 1)
            {
                results.AddResult(CreateUserNameValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_UserId_msg)));
            }

            if (!isUserNameNullOrEmpty)
            {
                if (RegexHelper.EmptySpacesRegex.IsMatch(UserManagementTO.UserName))
                    results.AddResult(CreateUserNameValidationResult(InvalidEmptySpaceUserIdMessage.RalsatraMessage));

                if (emailRegex.IsMatch(UserManagementTO.UserName))
                    results.AddResult(CreateUserNameValidationResult(InvalidUserError.RalsatraMessage));

                // Asks the service through AllUserNameList on every pass.
                if (IsUserExists())
                    results.AddResult(CreateUserNameValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_UserIdExist_msg)));

                // The forbidden character comes from the localized label rather than a literal
                // comma, and the search is ordinal. Without the label there is nothing to look for.
                if (!string.IsNullOrEmpty(Labels.EditUserManagement_Comma_lbl) && UserManagementTO.UserName.IndexOf(Labels.EditUserManagement_Comma_lbl, StringComparison.Ordinal) >= 0)
                    results.AddResult(CreateUserNameValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_UserId_MustNotContainComma_msg)));
            }
        }

        /// <summary>
        /// Every user ID result is tied to the UserName member of the edited copy.
        /// </summary>
        private ValidationResult CreateUserNameValidationResult(RalsatraMessageBase message)
        {
            return new ValidationResult(message, UserManagementTO, "UserName", string.Empty, null);
        }

        /// <summary>
        /// Runs for changes of the edited copy and of any subscribed role entry. It re-announces
        /// UserManagementTO, marks that data changed, and reruns both validation layers.
        /// </summary>
        private void UserManagementTO_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("UserManagementTO");
            _isUserDataUpdate = true;
            ValidateUserManagementTO();
            CheckErrorsAndWarnings();
        }

        /// <summary>
        /// Validate and adds the validation error in messages collection. Method does live update to validation.
        /// </summary>
        public void CheckErrorsAndWarnings()
        {
            // Each check adds or removes its own message. UpdatePasswordProperties then copies the
            // framework results for the password fields, and SetMessagePriority sorts the list.
            CheckAtLeastOneRoleToBeDefined();
            CheckFirstName();
            CheckLastName();
            CheckUserName();
            CheckFirstNameAndLastName();
            CheckUserID();
            CheckIfUserAlreadyExist();
            CheckPasswordEmpty();
            CheckPasswordContainsWhitespaces();
            CheckPasswordCriteriaMatch();
            CheckPasswordAndUserIdAreSame();
            CheckPasswordAndConfirmPassMatch();
            UpdatePasswordProperties();
            SetMessagePriority();
            // Added after the sort, so userNameEmptyError ends up after all the ordered messages.
            if (IsNewDialog == true)
            {
                AddError(userNameEmptyError);
            }

            // Comes last so that OK's availability reflects the final message list.
            ReevaluateCommandsCanExecute();
        }

        private void CheckAtLeastOneRoleToBeDefined()
        {
            // Example: with no role ticked the count is 0 and the error is inserted at index 0;
            // within its priority group it stays first after SetMessagePriority, because Where
            // keeps list order.
            int checkedCount = UserManagementTO.AvailableUserRoles.Where(availableRole => availableRole.IsUserRoleSelected).Count(); //Count how many roles checked in the DataGrid.
            if (checkedCount < 1) //If less than 1 role is checked at the time of calling CheckErrorsAndWarnings()
            {
                //Display the error message in the cell 
                if (!Messages.Contains(roleNotDefinedError)) //If roleNotDefinedError is not there in the Messages.
                    Messages.Insert(0, roleNotDefinedError);
            }
            else
            {
                //Remove the error message from the cell 
                RemoveError(roleNotDefinedError);
            }
        }

        private void CheckFirstName()
        {
            // Same 1-to-50 rule as ValidateUserManagementTO, shown in the message list.
            MessageItem error = new ValidationErrorMessageItem(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_FirstName_msg));
            if (string.IsNullOrEmpty(UserManagementTO.FirstName) || UserManagementTO.FirstName.Length > 50 || UserManagementTO.FirstName.Length < 1)
            {
                AddError(error);
            }
            else
            {
                RemoveError(error);
            }
        }

        private void CheckLastName()
        {
            // Same 1-to-50 rule for the last name.
            MessageItem error = new ValidationErrorMessageItem(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_LastName_msg));
            if (string.IsNullOrEmpty(UserManagementTO.LastName) || UserManagementTO.LastName.Length > 50 || UserManagementTO.LastName.Length < 1)
            {
                AddError(error);
            }
            else
            {
                RemoveError(error);
            }

        }
        /// <summary>
        /// Checked for new and edited users alike, unlike ValidateNewUserName. The comma,
        /// whitespace and e-mail checks are skipped for an empty ID, which the length check already
        /// reports.
        /// </summary>
        private void CheckUserName()
        {
            var isUserNameNullOrEmpty = String.IsNullOrEmpty(UserManagementTO.UserName);
            if (isUserNameNullOrEmpty || UserManagementTO.UserName.Length > 40 || UserManagementTO.UserName.Length < 1)
            {
                AddError(InvalidUserIdError);
            }
            else
            {
                RemoveError(InvalidUserIdError);
            }

            if (!isUserNameNullOrEmpty && !string.IsNullOrEmpty(Labels.EditUserManagement_Comma_lbl) && UserManagementTO.UserName.IndexOf(Labels.EditUserManagement_Comma_lbl, StringComparison.Ordinal) >= 0)
            {
                AddError(InvalidUserIdMustNotContainCommaMessage);
            }
            else
            {
                RemoveError(InvalidUserIdMustNotContainCommaMessage);
            }

            if (!isUserNameNullOrEmpty && RegexHelper.EmptySpacesRegex.IsMatch(UserManagementTO.UserName))
            {
                AddError(InvalidEmptySpaceUserIdMessage);
            }
            else
            {
                RemoveError(InvalidEmptySpaceUserIdMessage);
            }

            if (!isUserNameNullOrEmpty && emailRegex.IsMatch(UserManagementTO.UserName))
            {
                AddError(InvalidUserError);
            }
            else
            {
                RemoveError(InvalidUserError);
            }

        }

        private void CheckFirstNameAndLastName()
        {
            MessageItem error = new ValidationErrorMessageItem(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_FirstNameAndLastNameError_msg));
            // Same regex and three-distinct-matches rule as ValidateUserManagementTO, applied to
            // first and last name joined without a separator.
            Regex regex = new Regex(@"[a-zA-Z0-9\.!@#$%^&_*'+=?/`{|}~-].*[a-zA-Z0-9\.!@#$%^&_*'+=?/`{|}~-].*([?&].*=.*([&?<>]).*)*", RegexOptions.IgnoreCase);
            string fullName = UserManagementTO.FirstName + UserManagementTO.LastName;
            if (regex.Matches(fullName).OfType<Match>().Select(m => m.Value).Distinct().Count() == 3)
            {
                AddError(error);
            }
            else
            {
                RemoveError(error);
            }
        }

        private void CheckUserID()
        {
            MessageItem error = new ValidationErrorMessageItem(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_UserIdError_msg));
            Regex regex = new Regex(@"[a-zA-Z0-9\.!@#$%^&_*'+=?/`{|}~-].*[a-zA-Z0-9\.!@#$%^&_*'+=?/`{|}~-].*([?&].*=.*([&?<>]).*)*", RegexOptions.IgnoreCase);
            // The null guard comes first because Regex.Matches throws on null input.
            if (UserManagementTO.UserName != null && regex.Matches(UserManagementTO.UserName).OfType<Match>().Select(m => m.Value).Distinct().Count() == 3)
            {
                AddError(error);
            }
            else
            {
                RemoveError(error);
            }
        }

        private bool IsUserExists()
        {
            // The comparison ignores case, so "Admin" and "admin" count as the same user ID. The
            // list is fetched from the service on every call, which happens on each validation
            // pass of a new-user dialog. A list that could not be fetched (null) finds no user.
            return AllUserNameList?.Any(userName => (string.Compare(userName, UserManagementTO.UserName, StringComparison.OrdinalIgnoreCase) == 0)) == true;
        }

        private void CheckIfUserAlreadyExist()
        {
            // Only new-user dialogs check for a taken ID, since an existing user keeps theirs; the
            // empty check short-circuits before the service is asked.
            if (!string.IsNullOrEmpty(UserManagementTO.UserName) && IsNewDialog == true && IsUserExists()) // If during new entry if the userId already exists
            {
                AddError(InvalidUserAlreadyExistError);
            }
            else
            {
                RemoveError(InvalidUserAlreadyExistError);
            }
        }

        private void CheckPasswordEmpty()
        {
            MessageItem error = new ValidationErrorMessageItem(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_InitialPass_msg));
            // Reported only when password rules apply and the wrapper holds an empty or null
            // password.
            if (DoesPasswordWrapperContainsPassword && string.IsNullOrEmpty(NewPassword.Password))
            {
                AddError(error);
            }
            else
            {
                RemoveError(error);
            }
        }

        private void CheckPasswordContainsWhitespaces()
        {
            MessageItem error = InvalidPasswordWhitespaceError;
            if (DoesPasswordWrapperContainsPassword && !string.IsNullOrEmpty(NewPassword.Password))
            {
                // Whitespace is rejected only when the CLIA-compliant rules setting is off; the
                // setting is read on every call.
                if (!Container.Resolve<ISettingsManager>().GetUserManagementSystemSettings().UseCLIACompliantPasswordRules
                    && RegexHelper.EmptySpacesRegex.IsMatch(NewPassword.Password))
                    AddError(error);
                else
                    RemoveError(error);
            }
            else
            {
                RemoveError(error);
            }
        }

        private void CheckPasswordCriteriaMatch()
        {
            MessageItem errorPwdComplexityPolicy = InvalidPasswordComplexityPolicyError;
            MessageItem errorPwdContainsNameAndLabIdAndUserId = InvalidPasswordContainsNameAndLabIdAndUserIdError;
            if (DoesPasswordWrapperContainsPassword && !string.IsNullOrEmpty(NewPassword.Password))
            {
                var useCLIACompliantPasswordRules = Container.Resolve<ISettingsManager>().GetUserManagementSystemSettings().UseCLIACompliantPasswordRules;
                // The setting picks both the rule set for PasswordValidator and which of the two
                // messages appears. On failure the method returns at once, so only the chosen
                // message is added; on success, or when no password applies, both are removed.
                if (!PasswordValidator.Validate(NewPassword.Password, useCLIACompliantPasswordRules))
                {
                    AddError(useCLIACompliantPasswordRules ? errorPwdContainsNameAndLabIdAndUserId : errorPwdComplexityPolicy);
                    return;
                }
            }
            RemoveError(errorPwdContainsNameAndLabIdAndUserId);
            RemoveError(errorPwdComplexityPolicy);
        }

        private void CheckPasswordAndUserIdAreSame()
        {
            MessageItem error = new ValidationErrorMessageItem(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_PassExistAsUserId_msg));
            // Compared with case-sensitive Equals, so password "Bob" with ID "bob" passes. Unlike
            // the other password checks, this one does not depend on
            // DoesPasswordWrapperContainsPassword.
            if (UserManagementTO != null && UserManagementTO.UserName != null && NewPassword != null && NewPassword.Password != null &&
                NewPassword.Password.Equals(UserManagementTO.UserName))
            {
                AddError(error);
            }
            else
            {
                RemoveError(error);
            }
        }

        private void CheckPasswordAndConfirmPassMatch()
        {
            MessageItem error = new ValidationErrorMessageItem(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_ConfirmPass_msg));
            // Ordinal comparison; a null and an empty password count as different, because
            // string.Compare orders null before any string.
            if (ConfirmPassword != null && (string.Compare(ConfirmPassword.Password, NewPassword.Password, StringComparison.Ordinal) != 0))
            {
                AddError(error);
            }
            else
            {
                RemoveError(error);
            }
        }

        /// <summary>
        /// Adds the error item in message list.
        /// </summary>
        /// <param name="error">Error Item.</param>
        private void AddError(MessageItem error)
        {
            // Prevents duplicates; new items go to the end until SetMessagePriority reorders the
            // list.
            if (!Messages.Contains(error))
            {
                Messages.Add(error);
            }
        }

        /// <summary>
        /// Remove the error item from message list.
        /// </summary>
        /// <param name="error">Error Item.</param>
        private void RemoveError(MessageItem error)
        {
            if (Messages.Contains(error))
            {
                Messages.Remove(error);
            }
        }

        /// <summary>
        /// Arrange error as per their priority.
        /// </summary>
        private void SetMessagePriority()
        {
            // Rebuilds the list as Error, Warning, Success, then Information, keeping the original
            // order inside each group. An item with any other priority is not copied back and
            // drops out.
            RalsatraObservableCollection<MessageItem> sortedMessages = new RalsatraObservableCollection<MessageItem>();

            // Add Error
            sortedMessages.AddRange(Messages.Where(m => m.Priority == MessagePriority.Error));

            // Add Warning
            sortedMessages.AddRange(Messages.Where(m => m.Priority == MessagePriority.Warning));

            // Add Success
            sortedMessages.AddRange(Messages.Where(m => m.Priority == MessagePriority.Success));

            // Add Information
            sortedMessages.AddRange(Messages.Where(m => m.Priority == MessagePriority.Information));

            // Cleared and refilled in place, so bindings to Messages keep the same list object.
            Messages.Clear();

            Messages.AddRange(sortedMessages);
        }

        #endregion Public Methods

        #region Validations

        /// <summary>
        /// Validate Password.
        /// </summary>
        /// <param name="results">Results set.</param>
        [SelfValidation]
        public void ValidatePassword(ValidationResults results)
        {
            // Through [SelfValidation] and the class's [HasSelfValidation], the Enterprise Library
            // validation calls this method. It repeats the message-list password rules as results
            // on NewPassword and ConfirmPassword, which UpdatePasswordProperties reads back.
            if (DoesPasswordWrapperContainsPassword)
            {
                if (string.IsNullOrEmpty(NewPassword.Password))
                {
                    results.AddResult(new ValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_InitialPass_msg), this, "NewPassword", string.Empty, null));
                }
                else
                {
                    var useCLIACompliantPasswordRules = Container.Resolve<ISettingsManager>().GetUserManagementSystemSettings().UseCLIACompliantPasswordRules;
                    if (!useCLIACompliantPasswordRules && RegexHelper.EmptySpacesRegex.IsMatch(NewPassword.Password))
                        results.AddResult(new ValidationResult(InvalidPasswordWhitespaceError.RalsatraMessage, this, "NewPassword", string.Empty, null));

                    if (!PasswordValidator.Validate(NewPassword.Password, useCLIACompliantPasswordRules))
                    {
                        if (useCLIACompliantPasswordRules)
                            results.AddResult(new ValidationResult(InvalidPasswordContainsNameAndLabIdAndUserIdError.RalsatraMessage, this, "NewPassword", string.Empty, null));
                        else
                            results.AddResult(new ValidationResult(InvalidPasswordComplexityPolicyError.RalsatraMessage, this, "NewPassword", string.Empty, null));
                    }

                    // Case-sensitive, as in CheckPasswordAndUserIdAreSame.
                    if (NewPassword.Password.Equals(UserManagementTO.UserName))
                    {
                        results.AddResult(new ValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_PassExistAsUserId_msg), this, "NewPassword", string.Empty, null));
                    }
                }
            }

            // The confirmation is compared whenever a confirmation wrapper exists, even when the
            // password rules above are skipped.
            if (ConfirmPassword != null)
            {
                string result = null;

                result = ValidateConfirmPassword();

                if (!string.IsNullOrEmpty(result))
                {
                    results.AddResult(new ValidationResult(result, this, "ConfirmPassword", string.Empty, null));
                }
            }
        }

        private string ValidateConfirmPassword()
        {
            string result = null;

            // Returns the localized text on a mismatch and null on a match, which the caller
            // treats as no result.
            if (string.Compare(ConfirmPassword.Password, NewPassword.Password, StringComparison.Ordinal) != 0)
                result = Ident.Configuration.Resources.ErrorMessages.Validation_ConfirmPass_msg;

            return result;
        }

        /// <summary>
        /// Updates the Password properties: NewPasswordConfirmationValidationMessage, NewPasswordValidationMessage
        /// </summary>
        public void UpdatePasswordProperties()
        {
            // Reads the base indexer for the same member names ValidatePassword reports under; an
            // empty or null result marks the field valid.
            string confirmationErrorMessage = this["ConfirmPassword"];
            string passwordErrorMessage = this["NewPassword"];

            IsNewPasswordValid = string.IsNullOrEmpty(passwordErrorMessage);
            NewPasswordValidationMessage = passwordErrorMessage;
            IsNewPasswordConfirmationValid = string.IsNullOrEmpty(confirmationErrorMessage);
            NewPasswordConfirmationValidationMessage = confirmationErrorMessage;
        }
        #endregion

        #region Constructor

        private void CreateLocalCommands()
        {
            // The command calls OnOkayCommandCanExecute whenever it is re-queried, and
            // RaiseCanExecuteChanged in ReevaluateCommandsCanExecute triggers that.
            OkayCommand = new RalsatraParameterCommand<MessageBoxResult>(this, OnOkayCommand, OnOkayCommandCanExecute);
        }

        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            // Base commands are re-queried first, then OK, so the OK button follows every
            // validation pass and every password reassignment.
            OkayCommand.RaiseCanExecuteChanged();
        }

        #endregion Constructor

        /// <summary>
        /// Raised only when the concurrency check fails, so the view can bring the dialog forward
        /// after the information box.
        /// </summary>
        public event EventHandler FocusWindow;

        private void TriggerFocusWindow()
        {
            // Copied to a local so that a handler removed between the null check and the call
            // cannot cause a null invocation.
            var focusWindow = FocusWindow;
            if (focusWindow != null)
                focusWindow(this, new EventArgs());
        }
    }
}
