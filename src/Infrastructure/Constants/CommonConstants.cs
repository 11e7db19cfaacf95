namespace Ident.Infrastructure.Constants
{
    public static class CommonConstants
    {
        /// <summary>
        /// The environment variable that names the installation folder, where settings reports
        /// are written.
        /// </summary>
        public const string InstallationEnvironmentVariable = "IDENT_INSTALLATION_DIR";
    }
}
