namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Permission codes of the instrument screens.
    /// </summary>
    public static class PermissionCodes
    {
        public const int ConfigurationAccessCyclerGUIPermission = 101;
    }
}
