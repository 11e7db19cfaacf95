/*
 * Exercises the archive management screen against the TestHost's database. StoreArchives writes
 * archives through the repository inside one transaction, and OpenScreen prepares and activates
 * the screen. The archive list is loaded by polling, so every open and every save waits for
 * ArchiveListLoaded through WaitUntilLoaded. The tests check the loaded rows, what a save stores
 * and audits, and how a concurrent change or an unreadable row is reported through the host's
 * dialog record. One test checks when the persistence check event receives a dialog.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Ident.Configuration.Dialogs.ArchiveManagement;
using Ident.Infrastructure.Interfaces;
using Ident.ObjectModel.Utility;
using Microsoft.Data.Sqlite;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Presentation.Events;
using Xunit;

namespace Ident.Configuration.Tests
{
    public class ArchiveManagementTests
    {
        [Fact]
        public void ActivationLoadsEveryStoredArchiveWithItsFlag()
        {
            using (var host = new TestHost())
            {
                // Stores one closed archive with a begin and an end date and one open archive with
                // only a begin date, both in UTC.
                StoreArchives(host, new ArchiveDatabase { FriendlyName = "Archive2019", IsSearchable = false, Closed = true, Begin = new DateTime(2019, 1, 1, 0, 0, 0, DateTimeKind.Utc), End = new DateTime(2019, 12, 31, 0, 0, 0, DateTimeKind.Utc) },
                                    new ArchiveDatabase { FriendlyName = "Archive2020", IsSearchable = true, Begin = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc) });

                var viewModel = OpenScreen(host);

                Assert.Equal(new[] { "Archive2019:False", "Archive2020:True" }, viewModel.ArchiveManagementTOList.Select(to => to.FriendlyName + ":" + to.IsSearchable));
                string closedPeriod = viewModel.ArchiveManagementTOList[0].TimePeriod;
                // The period is shown as local short dates. The closed archive's period is
                // expected to have more comma-separated parts than the open archive's.
                Assert.Contains(new DateTime(2019, 12, 31, 0, 0, 0, DateTimeKind.Utc).ToLocalTime().ToShortDateString(), closedPeriod);
                Assert.True(closedPeriod.Split(',').Length > viewModel.ArchiveManagementTOList[1].TimePeriod.Split(',').Length);
                Assert.False(viewModel.HasUnsavedChanges);
            }
        }

        [Fact]
        public void ChangingAFlagAndSavingStoresAndAuditsIt()
        {
            using (var host = new TestHost())
            {
                StoreArchives(host, new ArchiveDatabase { FriendlyName = "Archive2020", IsSearchable = true });
                var viewModel = OpenScreen(host);
                Assert.False(viewModel.SaveCommand.CanExecute(null));

                // Changing one row's flag is enough to enable saving.
                viewModel.ArchiveManagementTOList[0].IsSearchable = false;
                Assert.True(viewModel.SaveCommand.CanExecute(null));
                viewModel.SaveCommand.Execute(null);
                // After the save, the test waits for ArchiveListLoaded again before it reads the
                // stored and shown state.
                WaitUntilLoaded(viewModel);

                Assert.False(host.Resolve<ISettingsManager>().GetArchiveSettings().Single().IsSearchable);
                // The audit entry has the category ArchiveSettings. Its details start with a
                // bracketed list whose first item is the archive's name.
                Assert.Single(host.AuditEntries(), entry => entry.StartsWith("ArchiveSettings|ArchiveSettingsChanged_ActivationsStatus_adt|[\"Archive2020\""));
                Assert.False(viewModel.ArchiveManagementTOList[0].IsSearchable);
                Assert.Empty(host.Dialogs.Shown);
            }
        }

        [Fact]
        public void AFlagChangedMeanwhileMakesSaveStoreNothing()
        {
            using (var host = new TestHost())
            {
                StoreArchives(host, new ArchiveDatabase { FriendlyName = "Archive2020", IsSearchable = true },
                                    new ArchiveDatabase { FriendlyName = "Archive2021", IsSearchable = true });
                var viewModel = OpenScreen(host);
                viewModel.ArchiveManagementTOList[0].IsSearchable = false;
                // Stores a new flag for Archive2021 after the screen has loaded, so the screen's
                // copy of that archive no longer matches storage.
                StoreArchives(host, new ArchiveDatabase { FriendlyName = "Archive2021", IsSearchable = false });

                viewModel.SaveCommand.Execute(null);
                WaitUntilLoaded(viewModel);

                // The whole save is refused with the concurrent-access dialog. Archive2020's own
                // edit is not stored either, and nothing is audited.
                Assert.Equal(new[] { Ident.Configuration.Resources.Labels.MessageKeys.ArchiveManagement_ConcurrentAccess.ResourceName }, host.Dialogs.Shown);
                Assert.True(host.Resolve<ISettingsManager>().GetArchiveSettings().First().IsSearchable);
                Assert.Empty(host.AuditEntries());
            }
        }

        [Fact]
        public void AnArchiveListThatCannotBeReadIsReportedAndTheLoadEnds()
        {
            using (var host = new TestHost())
            {
                StoreArchives(host, new ArchiveDatabase { FriendlyName = "Archive2020", IsSearchable = true });
                using (var connection = new SqliteConnection("Data Source=" + host.DatabaseFile + ";Pooling=False"))
                {
                    connection.Open();
                    // Overwrites the Data column with text that cannot be read, so loading the
                    // list fails.
                    new SqliteCommand("UPDATE ArchiveDatabase SET Data = 'unreadable'", connection).ExecuteNonQuery();
                }

                var viewModel = OpenScreen(host);

                // The failure is shown as one dialog and the list stays empty. OpenScreen's wait
                // still succeeded, so ArchiveListLoaded was set even though the load failed.
                Assert.Single(host.Dialogs.Shown);
                Assert.Empty(viewModel.ArchiveManagementTOList);
            }
        }

        [Fact]
        public void ThePersistenceCheckHearsOfUnsavedChangesOnly()
        {
            using (var host = new TestHost())
            {
                StoreArchives(host, new ArchiveDatabase { FriendlyName = "Archive2020", IsSearchable = true });
                var viewModel = OpenScreen(host);
                // The same event is published three times: before any edit, after an edit and
                // after Release. Only the middle publication is expected to receive a dialog.
                var check = host.Resolve<IEventAggregator>().GetEvent<PersistenceCheckEvent>();

                var unchanged = new PersistenceCheckEventArgs();
                check.Publish(unchanged);
                viewModel.ArchiveManagementTOList[0].IsSearchable = false;
                var changed = new PersistenceCheckEventArgs();
                check.Publish(changed);
                viewModel.Release();
                var released = new PersistenceCheckEventArgs();
                check.Publish(released);

                Assert.Empty(unchanged.Dialogs);
                Assert.Single(changed.Dialogs);
                Assert.Empty(released.Dialogs);
            }
        }

        private static ArchiveManagementViewModel OpenScreen(TestHost host)
        {
            var viewModel = (ArchiveManagementViewModel)host.Resolve<IArchiveManagementViewModel>();
            viewModel.Prepare();
            viewModel.Activate();
            WaitUntilLoaded(viewModel);
            return viewModel;
        }

        private static void WaitUntilLoaded(ArchiveManagementViewModel viewModel)
        {
            var watch = Stopwatch.StartNew();
            // Polls every 10 ms for at most 10 seconds. The assert after the loop fails the test
            // if the list never finished loading.
            while (!viewModel.ArchiveListLoaded && watch.Elapsed < TimeSpan.FromSeconds(10))
            {
                Thread.Sleep(10);
            }

            Assert.True(viewModel.ArchiveListLoaded);
        }

        private static void StoreArchives(TestHost host, params ArchiveDatabase[] archives)
        {
            // Uses one unit of work and one transaction for all archives, and commits only after
            // every Update has run.
            using (var unitOfWork = host.Resolve<IUnitOfWorkFactory>().Create())
            using (var transaction = unitOfWork.StartTransaction())
            {
                foreach (var archive in archives)
                {
                    host.Resolve<IArchiveDatabaseRepository>().Update(archive);
                }

                transaction.Commit();
            }
        }
    }
}
