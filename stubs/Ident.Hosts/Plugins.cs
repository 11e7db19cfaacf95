// Stand-ins for the plugin host: the plugins installed as the start or a test declares them, each
// offering its behavior and reusable-data services; the check a plugin makes before a profile is
// loaded; and the edition service, which answers that the edition is not installed.
using System.Collections.Generic;
using System.Linq;
using Ident.Configuration.Resources;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Interfaces.Plugins;
using Ident.ObjectModel.DataTypes;
using Ident.ObjectModel.Plugin;
using Ident.ObjectModel.Profiles.Assay;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ident.Hosts
{
    /// <summary>
    /// A plugin with the same name and mode and the same major version counts as compatible.
    /// </summary>
    public class PluginManager : IPluginManager
    {
        private readonly List<InstalledPlugin> _plugins = new List<InstalledPlugin>();

        public InstalledPlugin InstallPlugin(string name, RalsatraVersion version, ApplicationMode mode, string publicToken, bool standardCurvesReuseAllowed)
        {
            var plugin = new InstalledPlugin(new PluginKey { Name = name, Version = version, ApplicationMode = mode, PublicToken = publicToken }, standardCurvesReuseAllowed);
            _plugins.Add(plugin);
            return plugin;
        }

        public T Resolve<T>(PluginKey pluginKey)
        {
            return (T)(object)Find(pluginKey);
        }

        public bool IsPluginOrCompatibleVersionInstalled(PluginKey pluginKey)
        {
            return Find(pluginKey) != null;
        }

        public PluginKey GetCurrentVersionOfPlugin(PluginKey pluginKey)
        {
            var plugin = Find(pluginKey);
            return plugin == null ? null : plugin.Key;
        }

        private InstalledPlugin Find(PluginKey pluginKey)
        {
            return _plugins.Where(plugin => plugin.Key.Name == pluginKey.Name && plugin.Key.ApplicationMode == pluginKey.ApplicationMode
                                            && plugin.Key.Version.MajorVersion == pluginKey.Version.MajorVersion)
                           .OrderByDescending(plugin => plugin.Key.Version.MinorVersion)
                           .ThenByDescending(plugin => plugin.Key.Version.MaintenanceVersion)
                           .FirstOrDefault();
        }
    }

    /// <summary>
    /// An installed plugin; it remembers the profiles whose reusable data it was asked to delete.
    /// </summary>
    public class InstalledPlugin : IPluginBehaviorService, IPluginUpdateReusableDataService
    {
        public InstalledPlugin(PluginKey key, bool standardCurvesReuseAllowed)
        {
            Key = key;
            IsStandardCurvesReuseAllowed = standardCurvesReuseAllowed;
        }

        public PluginKey Key { get; private set; }

        public bool IsStandardCurvesReuseAllowed { get; private set; }

        public List<string> ReusableDataDeletedFor { get; } = new List<string>();

        public RalsatraMessage CheckAssayDeactivationResult(AssayProfile assayProfile)
        {
            return null;
        }

        public RalsatraMessage CheckAssayImportResult(string assayProfileName, RalsatraVersion activeVersion)
        {
            return null;
        }

        public RalsatraMessage DeleteReusableDataOnAssayProfileDeactivation(AssayProfile assayProfile)
        {
            ReusableDataDeletedFor.Add(assayProfile.Name + " " + assayProfile.Version);
            return null;
        }
    }

    /// <summary>
    /// A profile can be loaded when its plugin or a compatible version is installed.
    /// </summary>
    public class AssayProfileCheckService : IAssayProfileCheckService
    {
        private readonly IPluginManager _pluginManager;

        public AssayProfileCheckService(IPluginManager pluginManager)
        {
            _pluginManager = pluginManager;
        }

        public void CheckAssayProfileForLoad(AssayProfile assayProfile)
        {
            if (!_pluginManager.IsPluginOrCompatibleVersionInstalled(assayProfile.PluginKey))
            {
                throw new RalsatraException(new RalsatraMessage(ErrorMessages.MessageKeys.AssayProfileViewModel_CompatiblePluginNotInstalled_msg,
                                                                assayProfile.PluginKey.Name, assayProfile.PluginKey.Version));
            }
        }
    }

    public class EditionService : IIdentEditionService
    {
        public bool ISQiagenEditionInstalled()
        {
            return false;
        }
    }
}
