// Stand-in for the host's sign-in and session service: it holds the session of the user signed
// in through SignIn, with the mode chosen there.
using Ralsatra.ApplicationFramework.Foundation.Security;

namespace Ident.Hosts
{
    /// <summary>
    /// Holds the current session; there is none until a user signs in.
    /// </summary>
    public class SessionController : ISessionController
    {
        public Session CurrentSession { get; private set; }

        public void SignIn(string userName, ApplicationMode mode)
        {
            CurrentSession = new Session(new SessionUser(userName), mode);
        }
    }
}
