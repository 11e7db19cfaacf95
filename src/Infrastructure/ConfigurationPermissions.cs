namespace Ident.Infrastructure
{
    /// <summary>
    /// The permission codes of the configuration screens.
    /// </summary>
    public static class ConfigurationPermissions
    {
        public const int ArchiveManagement = 100;

        public const int EditApplicationSettings = 103;
    }
}
