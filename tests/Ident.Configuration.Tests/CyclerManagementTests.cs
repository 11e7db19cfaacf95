/*
 * Tests the cycler management screen and the master-data lookups against a TestHost on a fresh
 * temporary SQLite file. Each test either seeds cyclers through host.Cyclers (connect, then
 * persist as activated) or writes JSON rows straight into the database. It then opens the screen
 * with Prepare followed by Activate and checks the listed positions, messages and command
 * availability. A dialog opened by a command runs the host's UserAtDialog callback before the
 * command returns, so a test sets that callback before executing the command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Ident.Configuration.Dialogs.CyclerManagement;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.TransferObjects;
using Ident.ObjectModel.Instrument;
using Ident.ObjectModel.Instrument.Rotor;
using Microsoft.Data.Sqlite;
using Xunit;

namespace Ident.Configuration.Tests
{
    public class CyclerManagementTests
    {
        [Fact]
        public void ActivationListsThePositionsWithVerificationMessages()
        {
            using (var host = new TestHost())
            {
                // Five days ahead yields the "soon" message with the day count 5. Today yields the
                // overdue message, as the expected strings below show.
                Activate(host, 1, "Cycler1", "S1", DateTime.Today.AddDays(5));
                Activate(host, 3, "Cycler3", "S3", DateTime.Today);

                var viewModel = OpenScreen(host);

                // The list holds four slots, one per position. Cyclers stored at positions 1 and 3
                // sit at indices 0 and 2, and the unfilled slots show null serial numbers.
                Assert.Equal(new[] { "S1", null, "S3", null }, viewModel.ActivatedCyclers.Select(cycler => cycler.SerialNumber));
                // Each message renders as its key, a colon and its comma-separated arguments, in
                // position order.
                Assert.Equal(new[]
                {
                    "CyclerManagement_Info_CyclerVerificationSoon_msg: Cycler1, 5",
                    "CyclerManagement_Info_CyclerVerificationOverdue_msg: Cycler3"
                }, viewModel.ValidationErrorMessages.Select(item => item.ToString()));
                // Removal is offered for a filled slot and refused for an empty one.
                Assert.True(viewModel.RemoveCycler.CanExecute(viewModel.ActivatedCyclers[0]));
                Assert.False(viewModel.RemoveCycler.CanExecute(viewModel.ActivatedCyclers[1]));
            }
        }

        [Fact]
        public void AStateChangeUpdatesTheListedCycler()
        {
            using (var host = new TestHost())
            {
                Activate(host, 1, "Cycler1", "S1", null);
                var viewModel = OpenScreen(host);
                // A freshly activated cycler is listed as Idle.
                Assert.Equal(CyclerState.Idle, viewModel.ActivatedCyclers[0].CyclerState);

                // The screen is already open, so the listed cycler has to follow the state change
                // without being reloaded. The test also expects editing to be refused while the
                // cycler is Running.
                host.Cyclers.ChangeInstrumentState("S1", CyclerState.Running);

                Assert.Equal(CyclerState.Running, viewModel.ActivatedCyclers[0].CyclerState);
                Assert.False(viewModel.EditCycler.CanExecute(viewModel.ActivatedCyclers[0]));
            }
        }

        [Fact]
        public void ANewCyclerIsStoredAtItsPositionAndListed()
        {
            using (var host = new TestHost())
            {
                Activate(host, 1, "Cycler1", "S1", null);
                // S2 reports firmware 2.6.80 and a trailing 3, which the dialog later shows as its
                // DistributionChannel. S4 reports no firmware version. Neither is activated, so
                // both are candidates for a free position.
                host.Cyclers.ConnectInstrument("S2", "Q", new Version(2, 6, 80), 1, "6-plex", true, true, 3);
                host.Cyclers.ConnectInstrument("S4", "Q", null, 1, "6-plex", true, true);
                var viewModel = OpenScreen(host);
                // Runs inside EditCycler.Execute, because the host's dialog presenter calls it
                // synchronously.
                host.UserAtDialog = dialog =>
                {
                    var edit = (EditCyclerViewModel)dialog;
                    edit.SerialNumber = "S9";
                    edit.CyclerName = "Cycler1";
                    // OK is refused for two reasons, and both appear in the messages: the name is
                    // already used at position 1, and S9 is not a connected instrument.
                    Assert.False(TestHost.Command(edit, "CloseCommand").CanExecute("OK"));
                    var messages = edit.ValidationErrorMessages.Select(item => item.ToString()).ToList();
                    Assert.Contains("CyclerManager_CyclerNameDuplicated", messages);
                    Assert.Contains("CyclerManager_CyclerNotFound: S9", messages);

                    // An instrument that reports no firmware version cannot be checked.
                    edit.CyclerName = "Cycler2";
                    edit.SerialNumber = "S4";
                    Assert.False(TestHost.Command(edit, "CloseCommand").CanExecute("OK"));

                    edit.SerialNumber = "S2";
                    var changed = new List<string>();
                    // Subscribes only after S2 is chosen, so the list records only what setting
                    // the verification date raises.
                    edit.PropertyChanged += (sender, args) => changed.Add(args.PropertyName);
                    edit.NextVerification = DateTime.Today.AddDays(30);
                    Assert.Contains("IsVerificationCommentReadOnly", changed);
                    // The 3 comes from the value S2 reported when it was connected.
                    Assert.Equal(3, edit.DistributionChannel);
                    TestHost.Press(edit, "OK");
                };

                // Index 1 is the empty second slot, so the new cycler is stored at position 2.
                viewModel.EditCycler.Execute(viewModel.ActivatedCyclers[1]);

                // Positions 3 and 4 stay empty.
                Assert.Equal(new[] { "S1", "S2", null, null }, viewModel.ActivatedCyclers.Select(cycler => cycler.SerialNumber));
                Assert.Equal("Cycler2", viewModel.ActivatedCyclers[1].CyclerName);
                // Visibility depends on the selection, so the selection is set first.
                viewModel.SelectedCycler = viewModel.ActivatedCyclers[1];
                Assert.True(viewModel.IsDistributionChannelVisible);
            }
        }

        /// <summary>
        /// OK frees position 1 and deactivates S1. Cancel leaves both the slot and the activation
        /// as they were.
        /// </summary>
        [Theory]
        [InlineData("OK", null)]
        [InlineData("Cancel", "S1")]
        public void TheRemovalConfirmationDecidesWhetherThePositionIsFreed(string answer, string serialNumberLeft)
        {
            using (var host = new TestHost())
            {
                Activate(host, 1, "Cycler1", "S1", null);
                var viewModel = OpenScreen(host);
                host.UserAtDialog = dialog => TestHost.Press(dialog, answer);

                viewModel.RemoveCycler.Execute(viewModel.ActivatedCyclers[0]);

                Assert.Equal(serialNumberLeft, viewModel.ActivatedCyclers[0].SerialNumber);
                // A null serial number means the slot was freed, so S1 must be activated exactly
                // when the slot still holds it.
                Assert.Equal(serialNumberLeft != null, host.Cyclers.IsActivated("S1"));
            }
        }

        [Fact]
        public void MasterDataIsLookedUpByNameRotorIdAndFirmware()
        {
            using (var host = new TestHost())
            {
                // The rows bypass the repositories, so the lookups below show how the service
                // reads stored rows. A RotorType row carries its name both in its own column and
                // inside Data.
                Insert(host, "INSERT INTO RotorType (Name, Data) VALUES ($key, $data)", "72-Well", new RotorType { Name = "72-Well", RotorGeneId = 2 });
                Insert(host, "INSERT INTO RotorType (Name, Data) VALUES ($key, $data)", "Disc", new RotorType { Name = "Disc" });
                // ShootLocation rows have no key column, only the serialized data.
                Insert(host, "INSERT INTO ShootLocation (Data) VALUES ($data)", null, new ShootLocation { FirmwareVersion = new Version(2, 6, 80) });
                Insert(host, "INSERT INTO ShootLocation (Data) VALUES ($data)", null, new ShootLocation { FirmwareVersion = new Version(2, 7, 1) });

                var masterData = host.Resolve<IMasterDataService>();

                Assert.Equal("72-Well", masterData.GetRotorTypeByName("72-Well").Name);
                Assert.Equal("72-Well", masterData.GetRotorTypeByRotorGeneId(2).Name);
                // An unknown name or rotor gene ID gives null rather than an exception.
                Assert.Null(masterData.GetRotorTypeByName("Unknown"));
                Assert.Null(masterData.GetRotorTypeByRotorGeneId(9));
                Assert.True(masterData.RotorTypeIsKnownBySystem("Disc"));
                // A firmware lookup returns a sequence; of the two stored locations, exactly one
                // matches 2.6.80.
                Assert.Equal(new Version(2, 6, 80), masterData.GetShootLocationByFirmware(2, 6, 80).Single().FirmwareVersion);
                Assert.Equal(2, masterData.AllShootLocations.Count());
            }
        }

        /// <summary>
        /// Connects the instrument with firmware 2.6.80, then stores it as activated at the given
        /// position; the serial number links the two calls. A null date leaves the next
        /// verification unset.
        /// </summary>
        private static void Activate(TestHost host, int position, string name, string serialNumber, DateTime? nextVerification)
        {
            host.Cyclers.ConnectInstrument(serialNumber, "Q", new Version(2, 6, 80), 1, "6-plex", true, true);
            host.Cyclers.UpdateAndPersistInstrument(new CyclerTO
            {
                Position = position,
                CyclerName = name,
                SerialNumber = serialNumber,
                NextVerification = nextVerification,
                IsActivated = true
            });
        }

        /// <summary>
        /// Resolves through the interface, as the container registers it, and casts to the concrete
        /// view model for its list, messages and commands. Every test here relies on Prepare being
        /// called before Activate.
        /// </summary>
        private static CyclerManagementViewModel OpenScreen(TestHost host)
        {
            var viewModel = (CyclerManagementViewModel)host.Resolve<ICyclerManagementViewModel>();
            viewModel.Prepare();
            viewModel.Activate();
            return viewModel;
        }

        private static void Insert(TestHost host, string sql, string key, object entity)
        {
            // With pooling off, disposing the connection releases the file, so the host can open
            // it afterwards.
            using (var connection = new SqliteConnection("Data Source=" + host.DatabaseFile + ";Pooling=False"))
            {
                connection.Open();
                // Runs the schema script first, so the tables exist even before the host has
                // opened the database.
                new SqliteCommand(Ident.Infrastructure.Data.DatabaseSchema.Script, connection).ExecuteNonQuery();
                var command = new SqliteCommand(sql, connection);
                // A null key is for statements without a $key parameter, such as the ShootLocation
                // insert.
                if (key != null)
                {
                    command.Parameters.AddWithValue("$key", key);
                }

                // Serializes with the entity's runtime type, so that type's own properties are
                // written.
                command.Parameters.AddWithValue("$data", JsonSerializer.Serialize(entity, entity.GetType()));
                command.ExecuteNonQuery();
            }
        }
    }
}
