/*
 * Tests SettingsManager persistence and auditing on a host with a fresh temporary database.
 * System, local and archive settings are read, changed and saved, then the audit rows are compared
 * as "Context|MessageKey|arguments". One test reopens the same file in a second host to show the
 * values were stored. Another checks that the Require flags follow the mode of the current
 * session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ident.Configuration.Services;
using Ident.Infrastructure;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Services;
using Ident.ObjectModel.Utility;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Xunit;

namespace Ident.Configuration.Tests
{
    public class SettingsManagerTests
    {
        [Fact]
        public void SavingSystemSettingsAuditsEachChangedValueAndPersists()
        {
            // Kept outside the first host so the second host can reopen the same file.
            string databaseFile;
            using (var host = new TestHost())
            {
                databaseFile = host.DatabaseFile;
                var manager = host.Resolve<ISettingsManager>();
                var settings = manager.GetSystemSettings();
                settings.WorklistSystemSettings.RequireLotNumberInClosedMode = true;
                settings.WorklistSystemSettings.FormatOfWorklistName = "WL_{0}";
                settings.UserManagementSystemSettings.AutoLockTimeInterval = TimeSpan.FromMinutes(15);

                manager.SaveSystemSettings(settings);

                // One entry per changed value, each with the old and new value as JSON strings.
                // The interval is written in minutes, so 15 minutes appears as "0" to "15".
                Assert.Equal(new[]
                {
                    "SystemSettings|WorklistSettingsChanged_RequireLotNumberInClosedMode_adt|[\"False\",\"True\"]",
                    "SystemSettings|WorklistSettingsChanged_FormatOfWorklistName_adt|[\"\",\"WL_{0}\"]",
                    "SystemSettings|UserSettingsChanged_AutoLockTimeInterval_adt|[\"0\",\"15\"]"
                }, host.AuditEntries());
                // Logged because the manager was resolved through the loggable interface.
                Assert.Contains("SettingsManager.SaveSystemSettings", host.Log.Entries);

                // Saving unchanged settings adds no entries, so the count stays at 3.
                manager.SaveSystemSettings(manager.GetSystemSettings());
                Assert.Equal(3, host.AuditEntries().Count);
            }

            using (var host = new TestHost(databaseFile))
            {
                var settings = host.Resolve<ISettingsManager>().GetSystemSettings();
                Assert.True(settings.WorklistSystemSettings.RequireLotNumberInClosedMode);
                Assert.Equal("WL_{0}", settings.WorklistSystemSettings.FormatOfWorklistName);
                // The concrete manager exposes the stored interval directly.
                Assert.Equal(TimeSpan.FromMinutes(15), host.Resolve<SettingsManager>().AutoLockTimeInterval);
            }
        }

        [Fact]
        public void SavingWithImageFileNamesAuditsReportImagesAndTheirDeletion()
        {
            using (var host = new TestHost())
            {
                var manager = host.Resolve<ISettingsManager>();
                var settings = manager.GetSystemSettings();
                settings.ReportSystemSettings.ReportPageHeaderImage = "aGVhZGVy";
                // Changing image data without passing file names writes no audit entry.
                manager.SaveSystemSettings(settings);
                Assert.Empty(host.AuditEntries());

                settings.ReportSystemSettings.ReportPageHeaderImage = "bmV3";
                settings.ReportSystemSettings.ReportConcludingImage = "Zm9vdGVy";
                // With file names, each changed image is audited under its file name.
                manager.SaveSystemSettings(settings, "logo.png", "signature.png");
                settings.ReportSystemSettings.ReportPageHeaderImage = null;
                // A removed header with no name is audited as a deletion with no arguments. The
                // concluding image is unchanged in this call, so passing "signature.png" again
                // adds nothing.
                manager.SaveSystemSettings(settings, null, "signature.png");

                Assert.Equal(new[]
                {
                    "SystemSettings|ReportSettingsChanged_ReportPageHeaderImage_adt|[\"logo.png\"]",
                    "SystemSettings|ReportSettingsChanged_ReportConcludingImage_adt|[\"signature.png\"]",
                    "SystemSettings|ReportSettingsChanged_ReportPageHeader_Delete|[]"
                }, host.AuditEntries());
            }
        }

        [Fact]
        public void ReadingLocalSettingsFromAnEmptyDatabaseStoresTheDefaults()
        {
            using (var host = new TestHost())
            {
                // The database is empty, so this read creates the defaults; the repository check
                // below shows they were stored.
                var settings = host.Resolve<ISettingsManager>().GetLocalSettings();

                // The default application id matches what a new ApplicationIdService returns.
                Assert.Equal(new ApplicationIdService().GetApplicationId(), settings.ApplicationId);
                Assert.Equal(string.Empty, settings.ReportFolder);
                Assert.False(settings.ExportWorklistToLIMS);
                // The repository works inside a unit of work, which is created here and disposed
                // right after the check.
                using (host.Resolve<IUnitOfWorkFactory>().Create())
                {
                    Assert.NotNull(host.Resolve<ILocalSettingsRepository>().GetLocalSettingsForCurrentApplicationPrefetched());
                }

                settings.ReportFolder = "/data/reports";
                host.Resolve<ISettingsManager>().SaveLocalSettings(settings);
                // The concrete manager reports the saved folder. The audit records the change from
                // "" to "/data/reports".
                Assert.Equal("/data/reports", host.Resolve<SettingsManager>().ReportFolder);
                Assert.Equal(new[] { "SystemSettings|LocalSettingsChanged_ReportFolder_adt|[\"\",\"/data/reports\"]" }, host.AuditEntries());
            }
        }

        [Fact]
        public void SavingArchiveSettingsChangesSearchabilityAndAuditsIt()
        {
            using (var host = new TestHost())
            {
                // Both archives are stored as searchable; only Archive2020 is switched off below.
                StoreArchives(host, "Archive2019", "Archive2020");
                var manager = host.Resolve<ISettingsManager>();
                var archives = manager.GetArchiveSettings();
                archives.Single(a => a.FriendlyName == "Archive2020").IsSearchable = false;

                manager.SaveArchiveSettings(archives);

                var stored = manager.GetArchiveSettings();
                Assert.True(stored.Single(a => a.FriendlyName == "Archive2019").IsSearchable);
                Assert.False(stored.Single(a => a.FriendlyName == "Archive2020").IsSearchable);
                var entry = Assert.Single(host.AuditEntries());
                // Only the changed archive is audited. Its arguments are the name, the old state
                // key and the new state key.
                Assert.Equal("ArchiveSettings|ArchiveSettingsChanged_ActivationsStatus_adt|[\"Archive2020\",\"ArchiveSettingsChanged_Selected_adt\",\"ArchiveSettingsChanged_Unselected_adt\"]", entry);
            }
        }

        [Fact]
        public void SavingAnArchiveThatIsNotStoredFailsWithoutWriting()
        {
            using (var host = new TestHost())
            {
                StoreArchives(host, "Archive2019");
                var manager = host.Resolve<ISettingsManager>();
                var changed = new List<ArchiveDatabase>
                {
                    new ArchiveDatabase { FriendlyName = "Archive2019", IsSearchable = false },
                    new ArchiveDatabase { FriendlyName = "Unknown", IsSearchable = false }
                };

                // The unknown name makes the save throw. Archive2019's change is not stored either
                // and no audit is written, so the save is all or nothing.
                Assert.Throws<InvalidOperationException>(() => manager.SaveArchiveSettings(changed));

                Assert.True(manager.GetArchiveSettings().Single().IsSearchable);
                Assert.Empty(host.AuditEntries());
            }
        }

        [Fact]
        public void RequireFlagsFollowTheSessionMode()
        {
            using (var host = new TestHost())
            {
                var manager = host.Resolve<SettingsManager>();
                var settings = manager.GetSystemSettings();
                settings.WorklistSystemSettings.RequireMaterialNumberInUserDefinedTestMode = true;
                settings.WorklistSystemSettings.RequireExpiryDateInClosedMode = true;
                settings.WorklistSystemSettings.RequireLotNumberInUserDefinedTestMode = true;
                manager.SaveSystemSettings(settings);

                // The host signs in in Closed mode, so only the ...InClosedMode flags count. Of
                // those, only the expiry date flag was set: material false, expiry true, lot
                // false.
                Assert.False(manager.RequireMaterialNumber);
                Assert.True(manager.RequireExpiryDate);
                Assert.False(manager.RequireLotNumber);

                // After signing in again in UserDefinedTest mode, the same instance reports the
                // other set of flags, so each read follows the current session.
                host.Sessions.SignIn("admin", ApplicationModes.UserDefinedTest);
                Assert.True(manager.RequireMaterialNumber);
                Assert.False(manager.RequireExpiryDate);
                Assert.True(manager.RequireLotNumber);
            }
        }

        /// <summary>
        /// Stores all names in one transaction, committed at the end. Update is used to add new
        /// archives.
        /// </summary>
        private static void StoreArchives(TestHost host, params string[] names)
        {
            using (var unitOfWork = host.Resolve<IUnitOfWorkFactory>().Create())
            using (var transaction = unitOfWork.StartTransaction())
            {
                foreach (var name in names)
                {
                    host.Resolve<IArchiveDatabaseRepository>().Update(new ArchiveDatabase { FriendlyName = name, IsSearchable = true });
                }

                transaction.Commit();
            }
        }
    }
}
