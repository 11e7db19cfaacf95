/*
 * Exercises the assay profile services resolved from a TestHost: reading administration data from
 * a profile file, importing profiles and switching the active version, exporting in the
 * background, and ordering activation states. Profile builds a fixed, finalized profile in the
 * Closed mode that refers to plugin 2.0.0, and WriteProfile serializes it to a new temp file.
 * Describe flattens a profile into one string, so an exported file and its read-back can be
 * compared field by field. The export tests subscribe to the completion event before they start
 * and spin for up to 10 seconds for it to arrive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Ident.Configuration.Dialogs.AssayProfiles;
using Ident.Infrastructure.Events.AssayProfiles;
using Ident.Infrastructure.Interfaces;
using Ident.ObjectModel.DataTypes;
using Ident.ObjectModel.Plugin;
using Ident.ObjectModel.Profiles.Assay;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Xunit;

namespace Ident.Configuration.Tests
{
    public class AssayProfileTests
    {
        /// <summary>
        /// The application mode used for every profile, plugin key and lookup in these tests. A
        /// mode read from a file must compare equal to it.
        /// </summary>
        private static readonly ApplicationMode Closed = new ApplicationMode("Closed", "Closed");

        [Fact]
        public void AdministrationInfoIsReadFromAProfileFile()
        {
            using (var host = new TestHost())
            {
                string file = WriteProfile(host, Profile("Kit", 1, 2, 3));

                var info = host.Resolve<IAssayProfileXmlService>().ReadAdministrationInfo(file);

                // Each part of the profile key and the plugin key is read back as it was written.
                // Versions are compared as RalsatraVersion values built from three parts.
                Assert.Equal("Kit", info.AssayProfileKey.AssayProfileName);
                Assert.Equal(Version(1, 2, 3), info.AssayProfileKey.AssayProfileVersion);
                Assert.Equal(Closed, info.AssayProfileKey.ApplicationMode);
                Assert.Equal("Plugin", info.PluginKey.Name);
                Assert.Equal(Version(2, 0, 0), info.PluginKey.Version);
                Assert.Equal(new[] { "72-Well" }, info.RotorTypeNames);
                Assert.Equal("2.1", info.ApplicationVersion);
            }
        }

        [Fact]
        public void RotorTypeNamesWrittenSideBySideAreAllRead()
        {
            using (var host = new TestHost())
            {
                var profile = Profile("Kit", 1, 0, 0);
                profile.RotorTypeNames = new List<string> { "72-Well", "96-Well", "Disc" };
                string file = WriteProfile(host, profile);
                // Rewrites the file without formatting, so the rotor type elements sit side by
                // side with no whitespace between them. All three must still be read, in their
                // original order.
                XDocument.Load(file).Save(file, SaveOptions.DisableFormatting);

                var info = host.Resolve<IAssayProfileXmlService>().ReadAdministrationInfo(file);

                Assert.Equal(profile.RotorTypeNames, info.RotorTypeNames);
            }
        }

        [Theory]
        [InlineData(null, "AssayProfileService_FileNotExistAtPath_msg")]
        [InlineData("<AssayProfile Name=\"Kit\">", "AssayProfileService_MalFormedXml_msg")]
        [InlineData("<Plugin", "AssayProfileService_ReadAdminDataFailed_msg")]
        [InlineData("MajorVersion=\"1\"", "AssayProfileService_ReadAdminDataFailed_msg")]
        public void MalformedProfileFilesAreReportedWithTheirMessage(string broken, string expectedMessage)
        {
            using (var host = new TestHost())
            {
                string file = WriteProfile(host, Profile("Kit", 1, 0, 0));
                string text = File.ReadAllText(file);
                // Each case breaks a valid file in one way. Null deletes the file. The
                // AssayProfile case cuts the text short, the Plugin case renames the plugin
                // element, and the MajorVersion case makes a version number non-numeric.
                if (broken == null)
                {
                    File.Delete(file);
                }
                else if (broken.StartsWith("<AssayProfile"))
                {
                    // Keeps only the text before the first <Version, which leaves elements
                    // unclosed, and the reader reports this as malformed XML.
                    File.WriteAllText(file, text.Substring(0, text.IndexOf("<Version", StringComparison.Ordinal)));
                }
                else if (broken == "<Plugin")
                {
                    // Renames both the opening and the closing tag, so the XML stays well formed
                    // and only the expected element is missing.
                    File.WriteAllText(file, text.Replace("<Plugin", "<Plugins").Replace("</Plugin>", "</Plugins>"));
                }
                else
                {
                    // The search text from the test case is replaced by a non-numeric value, so
                    // the file fails when its administration data is read.
                    File.WriteAllText(file, text.Replace(broken, "MajorVersion=\"one\""));
                }

                var exception = Assert.Throws<RalsatraException>(() => host.Resolve<IAssayProfileXmlService>().ReadAdministrationInfo(file));

                // Only the start of the message is compared, so any text after the message key is
                // allowed.
                Assert.StartsWith(expectedMessage, exception.MessageWrapper.ToString());
            }
        }

        [Fact]
        public void ImportActivationAndDeactivationKeepOneActiveVersionAndAreAudited()
        {
            using (var host = new TestHost())
            {
                // Installed as version 2.1.0, while the profiles refer to 2.0.0. The imported
                // profile is still expected to carry this plugin's public token, and the plugin's
                // record of deleted reusable data is checked below.
                var plugin = host.Plugins.InstallPlugin("Plugin", Version(2, 1, 0), Closed, "token", true);
                var service = host.Resolve<IActivationStatusService>();

                service.ImportAssayProfile(Profile("Kit", 1, 0, 0));
                service.ImportAssayProfile(Profile("Kit", 2, 0, 0));

                // Importing 2.0.0 after 1.0.0 makes the newer profile active and the older one
                // inactive. The plugin is asked to delete reusable data for the older profile,
                // named as its name and dotted version.
                Assert.Equal(Version(2, 0, 0), service.GetActiveAssayProfileVersion("Kit", Closed));
                Assert.Equal(ActivationState.Inactive, service.GetAssayProfileByNameVersionAndMode("Kit", Version(1, 0, 0), Closed).ActivationState);
                Assert.Equal("token", service.GetAssayProfileByNameVersionAndMode("Kit", Version(2, 0, 0), Closed).PluginKey.PublicToken);
                Assert.Equal(new[] { "Kit 1.0.0" }, plugin.ReusableDataDeletedFor);

                // Activating 1.0.0 replaces 2.0.0 as the active version. Deactivating it
                // afterwards leaves no active version, while both profiles remain stored.
                service.ActivateAssayProfile("Kit", Version(1, 0, 0), Closed);
                Assert.Equal(Version(1, 0, 0), service.GetActiveAssayProfileVersion("Kit", Closed));
                service.DeactivateAssayProfile("Kit", Version(1, 0, 0), Closed);
                Assert.Null(service.GetActiveAssayProfileVersion("Kit", Closed));
                Assert.Equal(2, service.GetAllAssayProfiles(Closed).Count);

                // The audit keys appear in call order: a plain import first, then the second
                // import and the activation recorded with substitution, because each replaced an
                // active version, then the deactivation.
                Assert.Equal(new[]
                {
                    "AssayProfileImported_msg",
                    "AssayProfileImportedAfterSubstitution_msg",
                    "AssayProfileActivatedAfterSubstitution_msg",
                    "AssayProfileDeactivated_msg"
                }, host.AuditEntries().Select(entry => entry.Split('|')[1]));
                // The log records the import by service and method name.
                Assert.Contains("AssayProfileService.ImportAssayProfile", host.Log.Entries);
            }
        }

        [Fact]
        public void ExportWritesAFileThatReadsBackToTheSameProfile()
        {
            using (var host = new TestHost())
            {
                var profile = Profile("Kit", 1, 2, 3);
                string target = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".iap");
                var completed = new List<AssayProfileExportCompletedArgs>();
                // The test subscribes before starting the export, so an export that finishes
                // quickly cannot complete unseen.
                host.Resolve<IEventAggregator>().GetEvent<AssayProfileExportCompletedEvent>().Subscribe(completed.Add);

                host.Resolve<IAssayProfileExportService>().ExportAssayProfileAsync(new ServiceHandle(), profile, target);
                // SpinUntil returns false on timeout instead of throwing. If no event arrives,
                // Assert.Single below fails the test.
                SpinWait.SpinUntil(() => completed.Count > 0, TimeSpan.FromSeconds(10));

                var args = Assert.Single(completed);
                Assert.Null(args.Error);
                Assert.Equal(target, args.TargetPath);
                var read = host.Resolve<IXmlSerializationService>().Deserialize<AssayProfile>(target);
                // The profile read back must match the original in every field that Describe
                // lists.
                Assert.Equal(Describe(profile), Describe(read));
                Assert.Contains(host.Log.Entries, entry => entry.StartsWith("AssayProfile_Export_Successful_Msg"));
            }
        }

        [Fact]
        public void AnExportToAMissingFolderCompletesWithTheErrorAndWritesNoFile()
        {
            using (var host = new TestHost())
            {
                // The GUID folder does not exist, so the file cannot be created in it.
                string target = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "Kit.iap");
                var completed = new List<AssayProfileExportCompletedArgs>();
                host.Resolve<IEventAggregator>().GetEvent<AssayProfileExportCompletedEvent>().Subscribe(completed.Add);

                host.Resolve<IAssayProfileExportService>().ExportAssayProfileAsync(new ServiceHandle(), Profile("Kit", 1, 2, 3), target);
                SpinWait.SpinUntil(() => completed.Count > 0, TimeSpan.FromSeconds(10));

                var args = Assert.Single(completed);
                Assert.NotNull(args.Error);
                // The failure arrives through the completion event and not as an exception, and
                // its message names the missing folder.
                Assert.Contains(Path.GetDirectoryName(target), args.Error.MessageWrapper.ToString());
                Assert.False(File.Exists(target));
            }
        }

        [Fact]
        public void ActivationStatesAreOrderedInactiveActiveRequested()
        {
            var states = new List<object> { ActivationState.ActivationRequested, ActivationState.Inactive, ActivationState.Active, ActivationState.Inactive };

            // Compare is passed as a Comparison over object. Both Inactive entries are kept and
            // sorted first, then Active, then ActivationRequested.
            states.Sort(new ActivationStateComparer().Compare);

            Assert.Equal(new object[] { ActivationState.Inactive, ActivationState.Inactive, ActivationState.Active, ActivationState.ActivationRequested }, states);
        }

        /// <summary>
        /// Sets every field that Describe reads, so the export round trip checks all of them. Only
        /// the name and the version differ between callers.
        /// </summary>
        private static AssayProfile Profile(string name, int major, int minor, int maintenance)
        {
            return new AssayProfile
            {
                Name = name,
                Version = Version(major, minor, maintenance),
                ApplicationMode = Closed,
                PluginKey = new PluginKey { Name = "Plugin", Version = Version(2, 0, 0), ApplicationMode = Closed },
                CreationDate = new DateTime(2020, 5, 1, 8, 0, 0, DateTimeKind.Local),
                TestId = "K1",
                RotorTypeNames = new List<string> { "72-Well" },
                ApplicationVersion = "2.1",
                AssayParameterSetNames = new List<AssayParameterSet> { new AssayParameterSet { Name = "APS" } },
                SampleInputVolume = 200,
                IsFinalized = true
            };
        }

        private static string Describe(AssayProfile profile)
        {
            // Joins the fields with '|' and list items with ','. The creation date is converted to
            // local time, so the same instant compares equal whether it is read back as local or
            // as UTC.
            return string.Join("|", profile.Name, profile.Version, profile.ApplicationMode, profile.PluginKey.Name, profile.PluginKey.Version,
                               profile.CreationDate.ToLocalTime(), profile.TestId, string.Join(",", profile.RotorTypeNames), profile.ApplicationVersion,
                               string.Join(",", profile.AssayParameterSetNames.Select(set => set.Name)), profile.SampleInputVolume, profile.IsFinalized);
        }

        private static RalsatraVersion Version(int major, int minor, int maintenance)
        {
            return new RalsatraVersion { MajorVersion = major, MinorVersion = minor, MaintenanceVersion = maintenance };
        }

        private static string WriteProfile(TestHost host, AssayProfile profile)
        {
            // A new GUID name for each call keeps the tests from sharing a file.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".iap");
            host.Resolve<IXmlSerializationService>().Serialize(profile, file, false);
            return file;
        }
    }
}
