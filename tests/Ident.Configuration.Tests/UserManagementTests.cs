using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Ident.Configuration.Dialogs.UserManagement;
using Ident.Configuration.Services.PasswordServices.Validators;
using Ralsatra.QiaAuth.Model;
using Xunit;

namespace Ident.Configuration.Tests
{
    public class UserManagementTests
    {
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
                host.Accounts.DefineRole("Administrator");
                host.Accounts.CreateAccount(true, "secret1", new UserInfo("anna", DateTime.Now, true) { FirstName = "Anna", LastName = "Meyer" });
                host.Accounts.CreateAccount(false, "secret1", new UserInfo("bert", DateTime.Now, false));
                host.Accounts.SetRoles("anna", new[] { "Administrator" });
                var viewModel = (UserManagementViewModel)host.Resolve<IUserManagementViewModel>();

                viewModel.Prepare();
                viewModel.Activate();
                WaitUntilLoaded(viewModel);

                var anna = Assert.Single(viewModel.UserManagementTOList);
                Assert.Equal("Anna", anna.FirstName);
                Assert.Equal("Administrator", anna.FormattedRoles);
                Assert.True(anna.AvailableUserRoles.Single().IsUserRoleSelected);

                viewModel.ShowActivatedUserProfiles = false;
                WaitUntilLoaded(viewModel);

                Assert.Equal(new[] { "anna", "bert" }, viewModel.UserManagementTOList.Select(user => user.UserName).OrderBy(name => name));
            }
        }

        private static void WaitUntilLoaded(UserManagementViewModel viewModel)
        {
            var watch = Stopwatch.StartNew();
            while (!(viewModel.UserListLoaded && viewModel.UserRefreshFetched) && watch.Elapsed < TimeSpan.FromSeconds(10))
            {
                Thread.Sleep(10);
            }

            Assert.True(viewModel.UserListLoaded);
        }
    }
}
