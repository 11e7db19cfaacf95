namespace Ident.Configuration.Resources
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class TechnicalMessages
    {
        private static global::System.Resources.ResourceManager _resourceManager;

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    _resourceManager = new global::System.Resources.ResourceManager("Ident.Configuration.Resources.TechnicalMessages", typeof(TechnicalMessages).Assembly);
                }

                return _resourceManager;
            }
        }

        public static string Persistence_Error
        {
            get
            {
                return ResourceManager.GetString(ResourceNames.Persistence_Error, global::System.Globalization.CultureInfo.CurrentUICulture);
            }
        }

        public class ResourceNames
        {
            public const string AssayProfileService_InvalidApplicationMode_msg = "AssayProfileService_InvalidApplicationMode_msg";
            public const string AssayProfileService_InvalidPluginName_msg = "AssayProfileService_InvalidPluginName_msg";
            public const string AssayProfileService_InvalidVersionInformation_msg = "AssayProfileService_InvalidVersionInformation_msg";
            public const string AssayProfileService_MissingInformation_msg = "AssayProfileService_MissingInformation_msg";
            public const string AssayProfileService_NullReader_msg = "AssayProfileService_NullReader_msg";
            public const string AssayProfileService_NullSubTreeReader_msg = "AssayProfileService_NullSubTreeReader_msg";
            public const string Persistence_Error = "Persistence_Error";
        }

        public class MessageKeys
        {
            public static readonly global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileService_InvalidApplicationMode_msg =
                new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ResourceManager, ResourceNames.AssayProfileService_InvalidApplicationMode_msg, 160000);

            public static readonly global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileService_InvalidPluginName_msg =
                new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ResourceManager, ResourceNames.AssayProfileService_InvalidPluginName_msg, 160001);

            public static readonly global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileService_InvalidVersionInformation_msg =
                new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ResourceManager, ResourceNames.AssayProfileService_InvalidVersionInformation_msg, 160002);

            public static readonly global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileService_MissingInformation_msg =
                new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ResourceManager, ResourceNames.AssayProfileService_MissingInformation_msg, 160003);

            public static readonly global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileService_NullReader_msg =
                new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ResourceManager, ResourceNames.AssayProfileService_NullReader_msg, 160004);

            public static readonly global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileService_NullSubTreeReader_msg =
                new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ResourceManager, ResourceNames.AssayProfileService_NullSubTreeReader_msg, 160005);
        }
    }
}
