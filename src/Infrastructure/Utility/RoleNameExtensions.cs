using Ident.Configuration.Resources;

namespace Ident.Infrastructure.Utility
{
    public static class RoleNameExtensions
    {
        /// <summary>
        /// The display text of a role from the labels, or the role name where there is none.
        /// </summary>
        public static string TranslateRoleName(this string roleName)
        {
            return Labels.ResourceManager.GetString(roleName, Labels.Culture) ?? roleName;
        }
    }
}
