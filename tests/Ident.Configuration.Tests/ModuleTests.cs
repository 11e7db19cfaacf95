/*
 * Checks that the settings manager is registered as the module registers it. The concrete
 * SettingsManager is one shared instance whose direct calls leave no log entry. Resolving
 * ISettingsManager gives a logging wrapper around that same instance, which records a tagged call
 * as "Class.Method".
 */
using Ident.Configuration.Services;
using Ident.Infrastructure.Interfaces;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Xunit;

namespace Ident.Configuration.Tests
{
    public class ModuleTests
    {
        [Fact]
        public void LoggableRegistrationsLogTaggedCallsAndKeepOneSettingsManager()
        {
            using (var host = new TestHost())
            {
                var manager = host.Resolve<SettingsManager>();
                var settings = manager.GetSystemSettings();
                settings.WorklistSystemSettings.RequireLotNumberInClosedMode = true;
                manager.SaveSystemSettings(settings);
                Assert.Empty(host.Log.Entries);

                var loggable = host.Resolve<ISettingsManager>();

                // The wrapper returns what was saved through the concrete instance, so both reach
                // the same manager.
                Assert.True(loggable.GetWorklistSystemSettings().RequireLotNumberInClosedMode);
                Assert.Equal(new[] { "SettingsManager.GetWorklistSystemSettings" }, host.Log.Entries);
                Assert.Same(manager, host.Resolve<SettingsManager>());
                Assert.IsNotType<SettingsManager>(loggable);

                host.Resolve<IActivationStatusService>().GetActiveAssayProfileVersion("Kit", new ApplicationMode("Closed", "Closed"));
                // Still one entry: the activation-status call added none.
                Assert.Single(host.Log.Entries);
            }
        }
    }
}
