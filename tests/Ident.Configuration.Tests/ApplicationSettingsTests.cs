/*
 * Exercises the application settings screen and its service through a TestHost. The tests resolve
 * services from the host and inspect its database file, accounts, dialog record, report previewer
 * and audit log. Each test opens the screen with OpenScreen, then sets view-model properties and
 * reads back one of three things: the message list through Texts, the state of the save command,
 * or what the host recorded. The save test disposes its host and opens a second one on the same
 * database file, which proves the values were stored and not only held by the view model.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Ident.Configuration.Dialogs.ApplicationSettings;
using Ident.Configuration.Services;
using Ident.Infrastructure.Constants;
using Ident.Infrastructure.Interfaces;
using Ident.ObjectModel.ApplicationSettings;
using Microsoft.Data.Sqlite;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.QiaAuth.Model;
using Xunit;

namespace Ident.Configuration.Tests
{
    public class ApplicationSettingsTests
    {
        /// <summary>
        /// The test expects this text in the operator part of a generated experiment name when
        /// ShouldSelectOperator is set.
        /// </summary>
        private const string OperatorSample = "ApplicationSettings_OperatorNameSample";

        [Fact]
        public void NamesAreGeneratedFromTheChosenParts()
        {
            using (var host = new TestHost())
            {
                var viewModel = OpenScreen(host);

                // Turns on the pattern and three parts. With the text "Run", today's date and the
                // operator, the expected name joins them with underscores, e.g. Run_ followed by
                // the yyyyMMdd date, an underscore and the operator sample.
                viewModel.ShouldSelectPattern = true;
                viewModel.UserDefinedString = "Run";
                viewModel.ShouldSelectDate = true;
                viewModel.ShouldSelectOperator = true;
                viewModel.UserDefinedWorklistName = "WL";
                viewModel.ShouldAllowTime = true;

                // The regex is anchored at both ends, so the name must contain nothing beyond
                // these three parts.
                Assert.Matches(new Regex("^Run_" + DateTime.Now.ToString("yyyyMMdd") + "_" + OperatorSample + "$"), viewModel.GeneratedExperimentName);
                // With ShouldAllowTime on, the worklist name format is the user string, an
                // underscore and exactly four digits.
                Assert.Matches(new Regex(@"^WL_\d{4}$"), viewModel.FormatOfWorklistName);
            }
        }

        [Fact]
        public void InvalidUserStringsGiveErrorsAndLongNamesWarnOnlyWithoutErrors()
        {
            using (var host = new TestHost())
            {
                var viewModel = OpenScreen(host);
                viewModel.ShouldSelectPattern = true;
                // The pattern is chosen but no part is selected yet, so the error asking for a
                // pattern is listed.
                Assert.Contains("Validation_ExperimentSetting_DefineExperimentNamePattern", Texts(viewModel));

                viewModel.ShouldSelectOperator = true;
                // Fifteen characters is still accepted. With the operator part added, the
                // generated-name message is listed, and because a part is now chosen the
                // define-pattern error is gone.
                viewModel.UserDefinedString = "Fifteen_chars_1";
                Assert.Contains("Validation_ExperimentSetting_GeneratedExperimentNamePattern", Texts(viewModel));
                Assert.DoesNotContain("Validation_ExperimentSetting_DefineExperimentNamePattern", Texts(viewModel));

                viewModel.UserDefinedString = "Sixteen_chars_12";
                // One character over the limit is an error, and its text carries the limit 15
                // after the key. The generated-name message disappears at the same time, because
                // it is expected only while no error is listed.
                Assert.Contains("Validation_UserDefinableStringForExperimentName_MustNotExceed: 15", Texts(viewModel));
                Assert.DoesNotContain("Validation_ExperimentSetting_GeneratedExperimentNamePattern", Texts(viewModel));

                // A colon is one of the characters named in the invalid-characters message. A
                // leading space gives the whitespace message with the same character list.
                viewModel.UserDefinedString = "Run:1";
                Assert.Contains("ObjectNameValidator_InvalidCharacters: '*?|\":/\\<>", Texts(viewModel));
                viewModel.UserDefinedString = " Run";
                Assert.Contains("ObjectNameValidator_LeadingOrTrailingWhitespaces: '*?|\":/\\<>", Texts(viewModel));
                // While any of these errors is listed, the save command stays disabled.
                Assert.False(viewModel.SaveCommand.CanExecute(null));

                // Switching to the worklist name removes every experiment-name and name-validator
                // message and leaves the generated experiment name empty.
                viewModel.ShouldUseWorklistName = true;
                Assert.DoesNotContain(Texts(viewModel), text => text.Contains("Experiment") || text.Contains("ObjectNameValidator"));
                Assert.Equal(string.Empty, viewModel.GeneratedExperimentName);
            }
        }

        [Fact]
        public void ApplyingPasswordRulesExpiresActivatedAccountsOnly()
        {
            using (var host = new TestHost())
            {
                // The first account is created with both flags true and the second with both
                // false. Only the first is expected to have its password expired by
                // ApplyPasswordRules.
                host.Accounts.CreateAccount(true, "secret", new UserInfo("active", DateTime.Now, true));
                host.Accounts.CreateAccount(false, "secret", new UserInfo("inactive", DateTime.Now, false));

                host.Resolve<IApplicationSettingsService>().ApplyPasswordRules();

                Assert.True(host.Accounts.IsPasswordExpired("active"));
                Assert.False(host.Accounts.IsPasswordExpired("inactive"));
            }
        }

        [Fact]
        public void ThePasswordRuleMessageIsListedWhileTheRuleIsOn()
        {
            using (var host = new TestHost())
            {
                var viewModel = OpenScreen(host);
                const string Message = "Information_UserManagementSettings_UseCILAPasswordRule_Change";

                // Turning the rule on lists its information message exactly once, and turning it
                // off removes it again. The message therefore follows the current value instead of
                // building up.
                viewModel.UseCLIACompliantPasswordRules = true;
                Assert.Single(Texts(viewModel), Message);
                viewModel.UseCLIACompliantPasswordRules = false;
                Assert.DoesNotContain(Message, Texts(viewModel));
            }
        }

        [Fact]
        public void SavingStoresAndAuditsTheChangesAndAppliesSwitchedOnPasswordRules()
        {
            string databaseFile;
            using (var host = new TestHost())
            {
                // The database file name is kept so that a second host can reopen the same
                // database after this one is disposed.
                databaseFile = host.DatabaseFile;
                host.Accounts.CreateAccount(true, "secret", new UserInfo("active", DateTime.Now, true));
                var viewModel = OpenScreen(host);
                // A freshly opened screen has no changes, so there is nothing to save.
                Assert.False(viewModel.SaveCommand.CanExecute(null));

                viewModel.DisableUncalibratedCyclers = true;
                // A single changed value does not yet enable saving. The save command becomes
                // available only after the further values set below.
                Assert.False(viewModel.SaveCommand.CanExecute(null));
                viewModel.UserDefinedWorklistName = "WL";
                viewModel.AutoLockTimer = 20;
                viewModel.UseCLIACompliantPasswordRules = true;
                viewModel.ReportFolder = "/data/reports";
                Assert.True(viewModel.SaveCommand.CanExecute(null));

                viewModel.SaveCommand.Execute(null);

                Assert.False(viewModel.HasUnsavedChanges);
                // Saving with the CLIA rule switched on expires the active account's password.
                Assert.True(host.Accounts.IsPasswordExpired("active"));
                // The second '|' field of each audit entry is its message key. The expected list
                // has one entry per changed value, in group order worklist, calibration, user,
                // local. The format entry appears even though only the worklist name was set
                // directly.
                var keys = host.AuditEntries().Select(entry => entry.Split('|')[1]).ToList();
                Assert.Equal(new[]
                {
                    "WorklistSettingsChanged_FormatOfWorklistName_adt",
                    "WorklistSettingsChanged_UserDefinedWorklistName_adt",
                    "CalibrationSettingsChanged_DisableUncalibratedCyclers_adt",
                    "UserSettingsChanged_AutoLockTimeInterval_adt",
                    "UserSettingsChanged_UseCLIACompliantPasswordRules_adt",
                    "LocalSettingsChanged_ReportFolder_adt"
                }, keys);
            }

            // A new host on the same file reads the saved values back from storage.
            using (var host = new TestHost(databaseFile))
            {
                var viewModel = OpenScreen(host);
                Assert.True(viewModel.DisableUncalibratedCyclers);
                Assert.Equal(20, viewModel.AutoLockTimer);
                Assert.Equal("/data/reports", viewModel.ReportFolder);
            }
        }

        [Fact]
        public void ASaveThatTheDatabaseRefusesShowsTheErrorAndStoresNothing()
        {
            using (var host = new TestHost())
            {
                var viewModel = OpenScreen(host);
                // Pooling=False makes the connection really close, so no handle on the database
                // file stays open after this block.
                using (var connection = new SqliteConnection("Data Source=" + host.DatabaseFile + ";Pooling=False"))
                {
                    connection.Open();
                    // These triggers abort every insert and update on SystemSettings, so the save
                    // fails inside the database.
                    new SqliteCommand("CREATE TRIGGER RefuseInsert BEFORE INSERT ON SystemSettings BEGIN SELECT RAISE(ABORT, 'refused'); END;" +
                                      "CREATE TRIGGER RefuseUpdate BEFORE UPDATE ON SystemSettings BEGIN SELECT RAISE(ABORT, 'refused'); END;", connection).ExecuteNonQuery();
                }

                viewModel.UserDefinedWorklistName = "WL";
                viewModel.AutoLockTimer = 20;
                viewModel.SaveCommand.Execute(null);

                // The failure is shown as one error dialog. The edits stay on the screen as
                // unsaved, the stored worklist name is unchanged and no audit entry is written.
                Assert.Equal(new[] { "ApplicationSettings_ErrorMessage" }, host.Dialogs.Shown);
                Assert.True(viewModel.HasUnsavedChanges);
                Assert.Equal(20, viewModel.AutoLockTimer);
                Assert.NotEqual("WL", host.Resolve<ISettingsManager>().GetWorklistSystemSettings().UserDefinedWorklistName);
                Assert.Empty(host.AuditEntries());
            }
        }

        [Fact]
        public void AnEmptyIntervalIsListedAsAnErrorAndKeepsTheStoredValue()
        {
            using (var host = new TestHost())
            {
                var viewModel = OpenScreen(host);
                viewModel.UserDefinedWorklistName = "WL";
                viewModel.PasswordRenewalInterval = 30;

                // Setting null after a valid value leaves the property null, lists the empty-value
                // error and disables saving, until a number is entered again.
                viewModel.PasswordRenewalInterval = null;

                Assert.Null(viewModel.PasswordRenewalInterval);
                Assert.Contains("Validation_UserManagementSettings_PasswordRenewalIntervalEmptyValue", Texts(viewModel));
                Assert.False(viewModel.SaveCommand.CanExecute(null));
                viewModel.PasswordRenewalInterval = 45;
                viewModel.SaveCommand.Execute(null);
                // The entered number of days is stored as a TimeSpan, e.g. 45 becomes
                // TimeSpan.FromDays(45).
                Assert.Equal(TimeSpan.FromDays(45), host.Resolve<ISettingsManager>().GetUserManagementSystemSettings().PasswordRenewalTimeSpan);
            }
        }

        [Fact]
        public void AFolderWarningIsListedWhileItsFeatureIsOnAndTheFolderIsMissing()
        {
            using (var host = new TestHost())
            {
                var viewModel = OpenScreen(host);
                const string Warning = "Validation_LocalSettings_PathDoesNotExist_ForIdentWorklist";
                // A new GUID under the temp folder names a folder that does not exist.
                viewModel.PathForIdentWorklist = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                // While the import feature is off, no warning is listed, even though the folder is
                // missing.
                Assert.DoesNotContain(Warning, Texts(viewModel));

                viewModel.ImportIdentWorklists = true;
                Assert.Contains(Warning, Texts(viewModel));
                // Turning on Ident worklist import counts as choosing a worklist type, so the
                // message about no selected type is absent.
                Assert.DoesNotContain("ApplicationSettingsView_NoWorkListTypeForImportSelected_msg", Texts(viewModel));

                // The temp folder exists, so the warning is withdrawn.
                viewModel.PathForIdentWorklist = Path.GetTempPath();
                Assert.DoesNotContain(Warning, Texts(viewModel));
            }
        }

        [Fact]
        public void PrintingSavesTheReportInTheInstallationFolder()
        {
            using (var host = new TestHost())
            {
                string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
                // The screen takes its output folder from this environment variable, so the report
                // has to appear in this new, empty folder.
                Environment.SetEnvironmentVariable(CommonConstants.InstallationEnvironmentVariable, folder);
                var viewModel = OpenScreen(host);

                viewModel.PrintCommand.Execute(null);

                // Exactly one file is expected, named with an eight-digit and a six-digit group
                // before .pdf. It must be the file handed to the host's report previewer, and its
                // text must include SystemSettings.
                string report = Assert.Single(Directory.GetFiles(folder));
                Assert.Matches(new Regex(@"\d{8}_\d{6}\.pdf$"), report);
                Assert.Equal(report, host.Reports.LastPreviewedFile);
                Assert.Contains("SystemSettings", File.ReadAllText(report));
            }
        }

        [Fact]
        public void WithoutThePermissionTheScreenCannotBeActivatedOrEdited()
        {
            using (var host = new TestHost())
            {
                // The guest sign-in in the Closed mode is expected to lack the permission this
                // screen needs.
                host.Sessions.SignIn("guest", new ApplicationMode("Closed", "Closed"));
                var viewModel = (ApplicationSettingsViewModel)host.Resolve<IApplicationSettingsViewModel>();

                viewModel.Prepare();
                viewModel.Activate();

                // Prepare and Activate still run, but the screen reports that it can be neither
                // activated nor edited, and it lists no messages.
                Assert.False(viewModel.UserCanActivate);
                Assert.False(viewModel.CanEdit);
                Assert.Empty(viewModel.Messages);
            }
        }

        /// <summary>
        /// Opens the screen the way each test needs it: the concrete view model is resolved through
        /// its interface, then Prepare runs, then Activate.
        /// </summary>
        private static ApplicationSettingsViewModel OpenScreen(TestHost host)
        {
            var viewModel = (ApplicationSettingsViewModel)host.Resolve<IApplicationSettingsViewModel>();
            viewModel.Prepare();
            viewModel.Activate();
            return viewModel;
        }

        /// <summary>
        /// Message items show as their text, so the assertions compare these strings.
        /// </summary>
        private static string[] Texts(ApplicationSettingsViewModel viewModel)
        {
            return viewModel.Messages.Select(item => item.ToString()).ToArray();
        }
    }
}
