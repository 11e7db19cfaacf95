/*
 * Supplies localized strings from the embedded resource Ident.Infrastructure.Resources.Labels in
 * this assembly. The ResourceManager is created on first access and reused afterwards.
 */
namespace Ident.Infrastructure.Resources
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public class Labels
    {
        private static global::System.Resources.ResourceManager _resourceManager;

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    _resourceManager = new global::System.Resources.ResourceManager("Ident.Infrastructure.Resources.Labels", typeof(Labels).Assembly);
                }

                return _resourceManager;
            }
        }

        public static string RalsatraVersion_VersionNumberSeparator
        {
            get
            {
                // The lookup uses the current UI culture on every read, so a language change takes
                // effect at the next access. A missing key yields null.
                return ResourceManager.GetString("RalsatraVersion_VersionNumberSeparator", global::System.Globalization.CultureInfo.CurrentUICulture);
            }
        }
    }
}
