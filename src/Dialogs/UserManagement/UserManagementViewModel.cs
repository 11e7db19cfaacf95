/*
 * Drives the user list dialog: OnPrepare resolves the session and user services and turns on the
 * active-only filter, and both that change and activation load the list. Loading runs on a
 * background task that reads every user from the service, skips inactive ones when filtering,
 * builds a UserManagementTO per user with its role choices and translated role string, then
 * replaces the bound collection. The UserRefreshFetched flag is cleared during a load and set
 * again afterwards, so overlapping requests are dropped, not queued. Edit always reloads after its
 * dialog; New reloads only when its dialog returns OK.
 */
using System;
using System.Windows;
using Unity;
using Ralsatra.QiaAuth.Services;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using System.ComponentModel;
using System.Collections.Generic;
using Ident.Configuration.Services;
using System.Threading.Tasks;
using Ident.Infrastructure.Utility;
using System.Linq;
using System.Threading;
using Ralsatra.ApplicationFramework.Foundation.Utility.Settings;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ident.Configuration.Dialogs.UserManagement
{
    public class UserManagementViewModel : ViewModelBase, IUserManagementViewModel
    {

        #region Fields
        private IUserManagementService userManagementService;
        private bool showActivatedUserProfiles;
        /// <summary>
        /// False while a load is running; set true when the background task ends, even after an
        /// error.
        /// </summary>
        private bool userListLoaded;
        private RalsatraObservableCollection<UserManagementTO> userManagementTOList;
        private UserManagementTO selectedUser;
        /// <summary>
        /// Activation state handed to the edit dialog; keeps its last value when no user is
        /// selected.
        /// </summary>
        private bool verifyActivated;
        /// <summary>
        /// Starts true in the constructor so the first load request is accepted.
        /// </summary>
        private bool userRefreshFetched;
        #endregion

        #region Constructors

        public UserManagementViewModel(IUnityContainer container) : base(container)
        {
            userRefreshFetched = true;
            CreateLocalCommands();
	        // Gives bindings and the Clear call in PopulateUserManagementTO a collection before
	        // the first load finishes.
	        UserManagementTOList = new RalsatraObservableCollection<UserManagementTO>();
            DisplayName = "USER MANAGEMENT";
        }
        #endregion

        #region Methods

        protected override void OnActivate()
        {
            base.OnActivate();
            // Reloads with the current filter on every activation; ignored if a load is still
            // running.
            PopulateUserManagementTO(ShowActivatedUserProfiles);
        }

        protected override void OnPrepare()
        {
            base.OnPrepare();
            UserCanActivate = Container.Resolve<ISessionController>()
                                       .CurrentUserHasPermission(Rights.AreaConfigurationUserManagement);
            userManagementService = Container.Resolve<IUserManagementService>();

            // The field defaults to false, so this assignment goes through the setter's change
            // branch and starts a load.
            ShowActivatedUserProfiles = true;
        }

        #endregion

        #region Commands
        
        public RalsatraCommand NewUserCommand { get; private set; }
        public RalsatraCommand  EditUserCommand { get; private set; }
        public RalsatraCommand RefreshCommand { get; private set; }

        public RalsatraObservableCollection<UserManagementTO> UserManagementTOList
        {
            get { return userManagementTOList; }
            private set
            {
                if (userManagementTOList != value)
                {
                    userManagementTOList = value;
                    OnPropertyChanged("UserManagementTOList");
                }
            }
        }

        public UserManagementTO SelectedUser
        {
            get { return selectedUser; }
            set
            {
                if (selectedUser != value)
                {
                    selectedUser = value;
                    OnPropertyChanged("SelectedUser");
                    // Edit depends on a selection, so its enabled state is rechecked on every
                    // selection change.
                    EditUserCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public bool ShowActivatedUserProfiles
        {
            get { return showActivatedUserProfiles; }
            set
            {
                if (showActivatedUserProfiles != value)
                {
                    showActivatedUserProfiles = value;
                    OnPropertyChanged("ShowActivatedUserProfiles");
                    // Toggling the filter reloads immediately with the new value.
                    PopulateUserManagementTO(ShowActivatedUserProfiles);
                }
            }
        }

        public bool UserRefreshFetched
        {
            get { return userRefreshFetched; }
            private set
            {
                if (userRefreshFetched != value)
                {
                    userRefreshFetched = value;
                    OnPropertyChanged("UserRefreshFetched");
                }
            }
        }

        public bool UserListLoaded
        {
            get { return userListLoaded; }
            private set
            {
                if (userListLoaded != value)
                {
                    userListLoaded = value;
                    OnPropertyChanged("UserListLoaded");
                }
            }
        }

        private void PopulateUserManagementTO(bool activeUsersOnly)
        {
            // If a load is still running the request is ignored, so a filter change made mid-load
            // shows only after the next load.
            if (UserRefreshFetched)
            {
                // The wait cursor covers only the clearing and the task start; the block is
                // disposed once Start returns, before any users are read.
                using (new WaitCursorBlock())
                {
                    UserListLoaded = false;
                    // Cleared on the calling thread before the task starts, so a second call
                    // arriving before the task runs is already blocked.
                    UserRefreshFetched = false;
                    UserManagementTOList.Clear();

                    new Task(delegate
                    {
                        // Sets this task thread's UI culture from application settings so text
                        // produced here, such as translated role names, follows the application
                        // language.
                        Thread.CurrentThread.CurrentUICulture = GlobalApplicationSettings.UserInterfaceCultureInfo;
                        var users = new List<UserManagementTO>();

                        try
                        {
                            foreach (var userDetails in userManagementService.AllUsers)
                            {
                                // With activeUsersOnly false every user passes; with true only
                                // users whose IsActivated is set.
                                if (!activeUsersOnly || userDetails.IsActivated)
                                {
                                    var newUser = new UserManagementTO()
                                    {
                                        UserName = userDetails.UserName,
                                        FirstName = userDetails.FirstName,
                                        LastName = userDetails.LastName,
                                        LastModified = userDetails.LastModified,
                                        IsActivated = userDetails.IsActivated,
                                    };

                                    IEnumerable<string> allRoles = userManagementService.AllRoles;

                                    var roles = new List<string>(userManagementService.GetRoles(userDetails.UserName));
                                    IEnumerable<string> translatedRolenames = roles.Select(role => role.TranslateRoleName());
                                    // One entry per known role, selected when the user's own raw
                                    // role names contain it; known roles A, B, C with the user
                                    // holding B gives three entries with only B selected.
                                    foreach (var roleInfo in allRoles.Select(role => new UserRolesInfo { UserRoleName = role, UserRoleDisplayName = role.TranslateRoleName(), IsUserRoleSelected = roles.Contains(role) }))
                                    {
                                        newUser.AvailableUserRoles.Add(roleInfo);
                                    }

                                    // Joins the user's translated role names with comma and space,
                                    // e.g. X and Y give "X, Y"; a user with no roles gets an empty
                                    // string.
                                    newUser.FormattedRoles = string.Join(", ", translatedRolenames);
                                    users.Add(newUser);
                                }
                            }

                            // Replaces the collection rather than filling the cleared one; on an
                            // error this line is skipped and the cleared list remains.
                            UserManagementTOList = new RalsatraObservableCollection<UserManagementTO>(users);
                        }
                        catch (Exception exception)
                        {
                            // A failed load is shown; the list stays empty and later loads run again.
                            Container.Resolve<IErrorDialogViewModel>().ShowError(new FixedValueRalsatraMessage(exception.Message), DisplayName);
                        }

                        // Runs after both success and a caught error, so later load requests are
                        // accepted again.
                        UserListLoaded = true;
                        UserRefreshFetched = true;

                    }).Start();
                }
            }
            
        }

        private void OnRefreshCommand(EmptyCommandArgument empty)
        {
            PopulateUserManagementTO(ShowActivatedUserProfiles);
        }

        private bool OnRefreshCommandCanExecute(EmptyCommandArgument empty)
        {
            return true;
        }

        private void OnNewUserCommand(EmptyCommandArgument obj)
        {
			IEditUserViewModel editUserViewModel = Container.Resolve<IEditUserViewModel>();
            var userManagementTO = new UserManagementTO();

            //populate the available roles for this user
            var allRoles = userManagementService.AllRoles;

            // A new user starts with every known role listed; IsUserRoleSelected is not set here.
            foreach (var roleInfo in allRoles.Select(role => new UserRolesInfo { UserRoleName = role, UserRoleDisplayName = role.TranslateRoleName()}))
            {
                userManagementTO.AvailableUserRoles.Add(roleInfo);
            }
            // New users start activated, and that value is also the dialog's activation argument.
            userManagementTO.IsActivated = true;

            // The last argument is true here and false from the edit command; any result other
            // than OK leaves the list untouched.
            if (editUserViewModel.ShowDialog(userManagementTO, userManagementTO.IsActivated, true) != MessageBoxResult.OK)
            {
                return;
            }

            PopulateUserManagementTO(ShowActivatedUserProfiles);
        }

        private static bool OnNewUserCommandCanExecute(EmptyCommandArgument obj)
        {
            return true; 
        }

        private void OnEditUserCommand(EmptyCommandArgument obj)
        {
			IEditUserViewModel editUserViewModel = Container.Resolve<IEditUserViewModel>();
			if (selectedUser != null)
			{
				// Snapshot taken before the dialog can change the same object.
				verifyActivated = selectedUser.IsActivated;
			}
			// The dialog result is ignored; the list reloads whatever the user chose.
			editUserViewModel.ShowDialog(selectedUser, verifyActivated, false);
			PopulateUserManagementTO(ShowActivatedUserProfiles);
        }
 
        private bool OnEditUserCommandCanExecute(EmptyCommandArgument obj)
        {
            return selectedUser != null;
        }

        #endregion

        #region Helper Methods

        private void CreateLocalCommands()
        {
            // Created in the constructor before any setter runs, since the SelectedUser setter
            // calls EditUserCommand.
            NewUserCommand = new RalsatraCommand(this, OnNewUserCommand, OnNewUserCommandCanExecute);
            EditUserCommand = new RalsatraCommand(this, OnEditUserCommand, OnEditUserCommandCanExecute);
            RefreshCommand = new RalsatraCommand(this, OnRefreshCommand, OnRefreshCommandCanExecute);
        }

        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
        }
        #endregion
    }
}
