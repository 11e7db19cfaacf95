/*
 * Holds the header fields of an assay profile file: key, plugin, rotor types and application
 * version. The rotor list is created in the constructor and has a private setter, so callers fill
 * it rather than replace it.
 */
using Ident.ObjectModel.Plugin;
using Ident.ObjectModel.Profiles.Assay;
using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;

namespace Ident.Infrastructure.TransferObjects
{
    /// <summary>
    /// The administration header of an assay profile file.
    /// </summary>
    public class AssayProfileAdminSummaryTo
    {
        public AssayProfileAdminSummaryTo()
        {
            RotorTypeNames = new RalsatraObservableCollection<string>();
        }

        public AssayProfileKey AssayProfileKey { get; set; }

        public PluginKey PluginKey { get; set; }

        public IRalsatraObservableCollection<string> RotorTypeNames { get; private set; }

        public string ApplicationVersion { get; set; }
    }
}
