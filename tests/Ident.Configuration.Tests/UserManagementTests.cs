/*
 * Tests for the user-management screens: password rules, the user list view model, and the edit
 * dialog's create, update and concurrent-change handling. TestHost builds the view models and
 * holds a store of accounts and roles, the dialogs shown, and the audit entries written. Each test
 * seeds that store through host.Accounts, drives the view models as the screens would, and then
 * checks the store, the view-model state and the audit trail. The list must get Prepare and then
 * Activate, and it loads in the background, so callers poll it with WaitUntilLoaded before reading
 * it.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Ident.Configuration.Dialogs.UserManagement;
using Ident.Configuration.Resources;
using Ident.Configuration.Services;
using Ident.Configuration.Services.PasswordServices.Validators;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.QiaAuth.Model;
using Ralsatra.Theme.Utility;
using Xunit;

namespace Ident.Configuration.Tests
{
    public class UserManagementTests
    {
        /// <summary>
        /// Without the CLIA rules, six characters pass and five fail. With them, "Abcdefg1" passes,
        /// but a password with no upper-case letter, no lower-case letter, no digit, or only seven
        /// characters fails.
        /// </summary>
        [Theory]
        [InlineData("abcdef", false, true)]
        [InlineData("abcde", false, false)]
        [InlineData("Abcdefg1", true, true)]
        [InlineData("abcdefg1", true, false)]
        [InlineData("ABCDEFG1", true, false)]
        [InlineData("Abcdefgh", true, false)]
        [InlineData("Abcdef1", true, false)]
        [InlineData("", false, false)]
        public void PasswordsFollowTheChosenRules(string password, bool useCliaRules, bool valid)
        {
            Assert.Equal(valid, PasswordValidator.Validate(password, useCliaRules));
        }

        [Fact]
        public void TheListShowsTheAccountsAndFiltersDeactivatedOnes()
        {
            using (var host = new TestHost())
            {
                // Anna is activated and holds the one defined role; Bert is deactivated and has no
                // roles.
                host.Accounts.DefineRole("Administrator");
                host.Accounts.CreateAccount(true, "secret1", new UserInfo("anna", DateTime.Now, true) { FirstName = "Anna", LastName = "Meyer" });
                host.Accounts.CreateAccount(false, "secret1", new UserInfo("bert", DateTime.Now, false));
                host.Accounts.SetRoles("anna", new[] { "Administrator" });
                var viewModel = (UserManagementViewModel)host.Resolve<IUserManagementViewModel>();

                viewModel.Prepare();
                viewModel.Activate();
                WaitUntilLoaded(viewModel);

                // The list first shows activated accounts only, so Bert is left out.
                var anna = Assert.Single(viewModel.UserManagementTOList);
                Assert.Equal("Anna", anna.FirstName);
                Assert.Equal("Administrator", anna.FormattedRoles);
                // The only role defined is Administrator, and it is ticked because SetRoles gave
                // it to Anna.
                Assert.True(anna.AvailableUserRoles.Single().IsUserRoleSelected);

                viewModel.ShowActivatedUserProfiles = false;
                WaitUntilLoaded(viewModel);

                // Turning the filter off reloads the list with deactivated accounts too. The names
                // are sorted so the check does not depend on load order.
                Assert.Equal(new[] { "anna", "bert" }, viewModel.UserManagementTOList.Select(user => user.UserName).OrderBy(name => name));
            }
        }

        [Fact]
        public void ANewUserIsStoredWithItsRoleAndPasswordAndAudited()
        {
            using (var host = new TestHost())
            {
                host.Accounts.DefineRole("Admin");
                host.Accounts.DefineRole("Operator");
                host.Accounts.CreateAccount(true, "secret1", new UserInfo("anna", DateTime.Now, true));
                // As the list screen opens the dialog for a new user, and as its view loads.
                var newUser = new UserManagementTO { IsActivated = true };
                // A fresh UserManagementTO has no roles to offer, so every defined role is added
                // unticked, as the list screen does before opening the dialog.
                foreach (var role in host.Accounts.AllRoles)
                {
                    newUser.AvailableUserRoles.Add(new UserRolesInfo { UserRoleName = role, UserRoleDisplayName = role });
                }

                var dialog = (EditUserViewModel)host.Resolve<IEditUserViewModel>();
                // The last argument is true here for a new user and false in OpenEditDialog, where
                // an existing user is edited.
                dialog.Initialize(newUser, true, true);
                dialog.NewPassword = new PasswordWrapper();
                dialog.ConfirmPassword = new PasswordWrapper();

                dialog.UserManagementTO.FirstName = "Carl";
                dialog.UserManagementTO.LastName = "Berg";
                dialog.UserManagementTO.AvailableUserRoles.Single(role => role.UserRoleName == "Operator").IsUserRoleSelected = true;
                TypePassword(dialog, "secret2");
                // "Anna" differs from the stored "anna" only in case, yet the assertions below
                // expect it to count as a taken user ID.
                dialog.UserManagementTO.UserName = "Anna";

                Assert.False(TestHost.Command(dialog, "OkayCommand").CanExecute(null));
                Assert.Contains(new ValidationErrorMessageItem(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_UserIdExist_msg)), dialog.Messages);

                dialog.UserManagementTO.UserName = "Carl";
                Assert.True(TestHost.Command(dialog, "OkayCommand").CanExecute(null));
                TestHost.Command(dialog, "OkayCommand").Execute(null);

                Assert.True(host.Accounts.HasPassword("Carl", "secret2"));
                Assert.Equal(new[] { "Operator" }, host.Accounts.GetRoles("Carl"));
                // Each audit entry reads module|message key|JSON arguments. The stored name is
                // "carl" in lower case although "Carl" was typed.
                Assert.Equal(new[] { "UserManagement|EditUserProfile_NewUserCreated_adt|[\"carl\",\"Operator\"]" }, host.AuditEntries());
            }
        }

        [Fact]
        public void AnEditedUserIsStoredAndARetryAfterAConcurrentChangeSaves()
        {
            using (var host = new TestHost())
            {
                host.Accounts.DefineRole("Admin");
                host.Accounts.DefineRole("Operator");
                host.Accounts.CreateAccount(true, "secret1", new UserInfo("anna", DateTime.Now, true) { FirstName = "Anna", LastName = "Meyer" });
                host.Accounts.SetRoles("anna", new[] { "Admin" });
                var list = OpenList(host);
                // Editing needs a selected user, so the command is disabled until SelectedUser is
                // set.
                Assert.False(list.EditUserCommand.CanExecute(null));
                list.SelectedUser = list.UserManagementTOList.Single();
                Assert.True(list.EditUserCommand.CanExecute(null));

                var dialog = OpenEditDialog(host, list.SelectedUser);
                ChangeLastNameAndAddOperator(dialog);
                // Another writer changes Anna's first name after the dialog opened, so the save
                // below meets a concurrent change.
                host.Accounts.UpdateAccount(new UserInfo("anna", DateTime.Now, true) { FirstName = "Anne", LastName = "Meyer" });
                TestHost.Command(dialog, "OkayCommand").Execute(null);

                // One dialog is shown, and the dialog's user is reloaded from the store: the new
                // first name, and only the Admin role, with the edits dropped.
                Assert.Single(host.Dialogs.Shown);
                Assert.Equal("Anne", dialog.UserManagementTO.FirstName);
                Assert.Equal("Admin", dialog.UserManagementTO.FormattedRoles);
                Assert.Equal("Admin", dialog.UserManagementTO.AvailableUserRoles.Single(role => role.IsUserRoleSelected).UserRoleDisplayName);

                // The edits are made again on the reloaded data. The second save goes through, and
                // the count of shown dialogs stays at one.
                ChangeLastNameAndAddOperator(dialog);
                TestHost.Command(dialog, "OkayCommand").Execute(null);

                Assert.Single(host.Dialogs.Shown);
                Assert.Equal("Berg", host.Accounts.GetUser("anna").LastName);
                Assert.Equal(new[] { "Admin", "Operator" }, host.Accounts.GetRoles("anna"));
                // The profile change and the role change are audited as separate entries, in that
                // order, with the roles joined by ", ".
                Assert.Equal(new[]
                {
                    "UserManagement|EditUserProfile_UpdateProfileDetails_adt|[\"anna\"]",
                    "UserManagement|EditUserProfile_UpdateRoles_adt|[\"anna\",\"Admin, Operator\"]"
                }, host.AuditEntries());
            }
        }

        [Fact]
        public void ARoleReplacedMeanwhileIsAConcurrentChange()
        {
            using (var host = new TestHost())
            {
                host.Accounts.DefineRole("Admin");
                host.Accounts.DefineRole("Operator");
                host.Accounts.CreateAccount(true, "secret1", new UserInfo("anna", DateTime.Now, true) { FirstName = "Anna", LastName = "Meyer" });
                host.Accounts.SetRoles("anna", new[] { "Admin" });
                var dialog = OpenEditDialog(host, OpenList(host).UserManagementTOList.Single());
                dialog.UserManagementTO.LastName = "Berg";
                // Only the roles change meanwhile, with the same count. That alone counts as a
                // concurrent change, so the last name below stays "Meyer".
                host.Accounts.SetRoles("anna", new[] { "Operator" });

                TestHost.Command(dialog, "OkayCommand").Execute(null);

                Assert.Single(host.Dialogs.Shown);
                Assert.Equal("Meyer", host.Accounts.GetUser("anna").LastName);
                Assert.Equal("Operator", dialog.UserManagementTO.FormattedRoles);
            }
        }

        /// <summary>
        /// Opens the list as the screen does: Prepare, then Activate, then waits for the background
        /// load.
        /// </summary>
        private static UserManagementViewModel OpenList(TestHost host)
        {
            var list = (UserManagementViewModel)host.Resolve<IUserManagementViewModel>();
            list.Prepare();
            list.Activate();
            WaitUntilLoaded(list);
            return list;
        }

        /// <summary>
        /// As the list screen opens the dialog for the selected user, and as its view loads.
        /// </summary>
        private static EditUserViewModel OpenEditDialog(TestHost host, UserManagementTO user)
        {
            var dialog = (EditUserViewModel)host.Resolve<IEditUserViewModel>();
            // For an existing user, the activation flag comes from the user itself.
            dialog.Initialize(user, user.IsActivated, false);
            // Both password boxes get the same non-empty value, and PasswordChanged stays unset,
            // unlike in TypePassword.
            dialog.NewPassword = new PasswordWrapper("placeholder");
            dialog.ConfirmPassword = new PasswordWrapper("placeholder");
            return dialog;
        }

        private static void ChangeLastNameAndAddOperator(EditUserViewModel dialog)
        {
            dialog.UserManagementTO.LastName = "Berg";
            dialog.UserManagementTO.AvailableUserRoles.Single(role => role.UserRoleName == "Operator").IsUserRoleSelected = true;
        }

        /// <summary>
        /// As the view hands the typed password and its confirmation on.
        /// </summary>
        private static void TypePassword(EditUserViewModel dialog, string password)
        {
            dialog.NewPassword = new PasswordWrapper(password);
            dialog.ConfirmPassword = new PasswordWrapper(password);
            // Setting PasswordChanged and then rerunning the checks makes the dialog's Messages
            // and its Okay command reflect the typed password.
            dialog.PasswordChanged = true;
            dialog.CheckErrorsAndWarnings();
        }

        private static void WaitUntilLoaded(UserManagementViewModel viewModel)
        {
            var watch = Stopwatch.StartNew();
            // Polls every 10 ms until both load flags are set, for up to 10 seconds. A load that
            // never finishes then fails the assertion below instead of hanging the test run.
            while (!(viewModel.UserListLoaded && viewModel.UserRefreshFetched) && watch.Elapsed < TimeSpan.FromSeconds(10))
            {
                Thread.Sleep(10);
            }

            Assert.True(viewModel.UserListLoaded);
        }
    }
}
