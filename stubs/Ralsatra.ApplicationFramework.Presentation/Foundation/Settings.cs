// Stand-in for the framework's global application settings.
using System.Globalization;

namespace Ralsatra.ApplicationFramework.Foundation.Utility.Settings
{
    public static class GlobalApplicationSettings
    {
        /// <summary>
        /// The culture of the user interface; the start may set it.
        /// </summary>
        public static CultureInfo UserInterfaceCultureInfo { get; set; } = CultureInfo.CurrentUICulture;
    }
}
