// Stand-in for the host's sign-in and session service: it holds the session of the user signed
// in through SignIn, with the mode chosen there and the permissions granted to the user.
using System.Collections.Generic;
using Ralsatra.ApplicationFramework.Foundation.Security;

namespace Ident.Hosts
{
    /// <summary>
    /// Holds the current session; there is none until a user signs in.
    /// </summary>
    public class SessionController : ISessionController
    {
        private HashSet<int> _grantedPermissions = new HashSet<int>();

        public Session CurrentSession { get; private set; }

        public void SignIn(string userName, ApplicationMode mode, params int[] grantedPermissions)
        {
            CurrentSession = new Session(new SessionUser(userName), mode);
            _grantedPermissions = new HashSet<int>(grantedPermissions);
        }

        public bool CurrentUserHasPermission(int permission)
        {
            return CurrentSession != null && _grantedPermissions.Contains(permission);
        }
    }
}
