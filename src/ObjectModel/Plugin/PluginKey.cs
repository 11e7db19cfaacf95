using Ident.ObjectModel.DataTypes;
using Ralsatra.ApplicationFramework.Foundation.Security;

namespace Ident.ObjectModel.Plugin
{
    /// <summary>
    /// Names a plugin: its name, version and mode, and the public token of its installed build.
    /// </summary>
    public class PluginKey
    {
        public string Name { get; set; }

        public RalsatraVersion Version { get; set; }

        public ApplicationMode ApplicationMode { get; set; }

        public string PublicToken { get; set; }
    }
}
