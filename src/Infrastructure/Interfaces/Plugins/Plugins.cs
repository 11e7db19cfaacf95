using Ident.ObjectModel.DataTypes;
using Ident.ObjectModel.Plugin;
using Ident.ObjectModel.Profiles.Assay;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ident.Infrastructure.Interfaces.Plugins
{
    /// <summary>
    /// The installed plugins and their services.
    /// </summary>
    public interface IPluginManager
    {
        T Resolve<T>(PluginKey pluginKey);

        bool IsPluginOrCompatibleVersionInstalled(PluginKey pluginKey);

        PluginKey GetCurrentVersionOfPlugin(PluginKey pluginKey);
    }

    /// <summary>
    /// A plugin's handling of the data it keeps for reuse (e.g. standard curves).
    /// </summary>
    public interface IPluginUpdateReusableDataService
    {
        RalsatraMessage CheckAssayDeactivationResult(AssayProfile assayProfile);

        RalsatraMessage CheckAssayImportResult(string assayProfileName, RalsatraVersion activeVersion);

        RalsatraMessage DeleteReusableDataOnAssayProfileDeactivation(AssayProfile assayProfile);
    }

    public interface IPluginBehaviorService
    {
        bool IsStandardCurvesReuseAllowed { get; }
    }
}
