// Stand-in for the framework's session types: the signed-in user and the application mode of
// the current session. The session controller itself is the host's (see stubs/Ident.Hosts).
using System;

namespace Ralsatra.ApplicationFramework.Foundation.Security
{
    /// <summary>
    /// A mode the application runs in. Two modes are equal when their names are.
    /// </summary>
    public class ApplicationMode : IEquatable<ApplicationMode>
    {
        public ApplicationMode(string name, string displayName)
        {
            Name = name;
            DisplayName = displayName;
        }

        public string Name { get; private set; }

        public string DisplayName { get; private set; }

        public bool Equals(ApplicationMode other)
        {
            return !ReferenceEquals(other, null) && string.Equals(Name, other.Name, StringComparison.Ordinal);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ApplicationMode);
        }

        public override int GetHashCode()
        {
            return Name == null ? 0 : Name.GetHashCode();
        }

        public override string ToString()
        {
            return Name;
        }

        public static bool operator ==(ApplicationMode left, ApplicationMode right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(ApplicationMode left, ApplicationMode right)
        {
            return !(left == right);
        }
    }

    /// <summary>
    /// The user signed in to a session.
    /// </summary>
    public class SessionUser
    {
        public SessionUser(string userName)
        {
            UserName = userName;
        }

        public string UserName { get; private set; }
    }

    /// <summary>
    /// The current user and the mode chosen at sign-in.
    /// </summary>
    public class Session
    {
        public Session(SessionUser currentUser, ApplicationMode mode)
        {
            CurrentUser = currentUser;
            Mode = mode;
        }

        public SessionUser CurrentUser { get; private set; }

        public ApplicationMode Mode { get; private set; }
    }

    public interface ISessionController
    {
        Session CurrentSession { get; }

        bool CurrentUserHasPermission(int permission);
    }
}
