// Stand-in for the maker's account (sign-in) service: accounts, passwords, roles, activation and
// password expiry kept in memory. It refuses what a real one would: an existing user id, an unknown
// user, an unknown role; a user id not stored has no roles. Roles are defined through DefineRole by the start or a test.
using System;
using System.Collections.Generic;
using System.Linq;
using Ralsatra.QiaAuth.Model;

namespace Ralsatra.QiaAuth
{
    /// <summary>
    /// The permissions that a session may be granted.
    /// </summary>
    public class ApplicationPermissions
    {
        public enum Permissions
        {
            USE_APPLICATION_SETTINGS = 1
        }
    }
}

namespace Ralsatra.QiaAuth.Model
{
    /// <summary>
    /// The details of one account.
    /// </summary>
    public class UserInfo
    {
        public UserInfo(string userName, DateTime lastModified, bool isActivated)
        {
            UserName = userName;
            LastModified = lastModified;
            IsActivated = isActivated;
        }

        public string UserName { get; private set; }

        public DateTime LastModified { get; set; }

        public bool IsActivated { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }
    }
}

namespace Ralsatra.QiaAuth.Services
{
    /// <summary>
    /// The rights that gate the account screens.
    /// </summary>
    public static class Rights
    {
        public const int AreaConfigurationUserManagement = 102;
    }

    public interface IUserManagementService
    {
        IEnumerable<UserInfo> AllUsers { get; }

        IEnumerable<string> AllUserNames { get; }

        IEnumerable<string> AllRoles { get; }

        UserInfo GetUser(string userName);

        IEnumerable<string> GetRoles(string userName);

        void CreateAccount(bool isActivated, string password, UserInfo userInfo);

        void UpdateAccount(UserInfo userInfo);

        void SetRoles(string userName, IEnumerable<string> roles);

        void AssignRole(string userName, string role);

        void UnassignRole(string userName, string role);

        void ActivateUser(string userName);

        void DeactivateUser(string userName);

        void ForcePasswordExpiration(string userName);
    }

    public interface IAuthenticationService
    {
        void SetPassword(string password, string userName);
    }

    /// <summary>
    /// Keeps the accounts in memory; the details handed out are copies.
    /// </summary>
    public class UserManagementService : IUserManagementService, IAuthenticationService
    {
        private readonly Dictionary<string, Account> _accounts = new Dictionary<string, Account>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string> _roles = new List<string>();

        public IEnumerable<UserInfo> AllUsers
        {
            get { return _accounts.Values.Select(account => Copy(account.Info)).ToList(); }
        }

        public IEnumerable<string> AllUserNames
        {
            get { return _accounts.Keys.ToList(); }
        }

        public IEnumerable<string> AllRoles
        {
            get { return _roles.ToList(); }
        }

        public void DefineRole(string role)
        {
            if (!_roles.Contains(role))
            {
                _roles.Add(role);
            }
        }

        public UserInfo GetUser(string userName)
        {
            return Copy(Find(userName).Info);
        }

        public IEnumerable<string> GetRoles(string userName)
        {
            Account account;
            return _accounts.TryGetValue(userName, out account) ? account.Roles.ToList() : new List<string>();
        }

        public void UpdateAccount(UserInfo userInfo)
        {
            var info = Find(userInfo.UserName).Info;
            info.FirstName = userInfo.FirstName;
            info.LastName = userInfo.LastName;
            info.LastModified = userInfo.LastModified;
        }

        public void SetRoles(string userName, IEnumerable<string> roles)
        {
            var account = Find(userName);
            account.Roles.Clear();
            foreach (var role in roles)
            {
                AssignRole(userName, role);
            }
        }

        public void AssignRole(string userName, string role)
        {
            var account = Find(userName);
            if (!_roles.Contains(role))
            {
                throw new InvalidOperationException("No such role: " + role);
            }

            if (!account.Roles.Contains(role))
            {
                account.Roles.Add(role);
            }
        }

        public void UnassignRole(string userName, string role)
        {
            Find(userName).Roles.Remove(role);
        }

        public void ActivateUser(string userName)
        {
            Find(userName).Info.IsActivated = true;
        }

        public void DeactivateUser(string userName)
        {
            Find(userName).Info.IsActivated = false;
        }

        public void SetPassword(string password, string userName)
        {
            Find(userName).Password = password;
        }

        public void CreateAccount(bool isActivated, string password, UserInfo userInfo)
        {
            if (_accounts.ContainsKey(userInfo.UserName))
            {
                throw new InvalidOperationException("The user id exists already: " + userInfo.UserName);
            }

            var info = Copy(userInfo);
            info.IsActivated = isActivated;
            _accounts.Add(userInfo.UserName, new Account { Info = info, Password = password });
        }

        public void ForcePasswordExpiration(string userName)
        {
            Find(userName).PasswordExpired = true;
        }

        public bool HasPassword(string userName, string password)
        {
            return Find(userName).Password == password;
        }

        public bool IsPasswordExpired(string userName)
        {
            return Find(userName).PasswordExpired;
        }

        private Account Find(string userName)
        {
            Account account;
            if (!_accounts.TryGetValue(userName, out account))
            {
                throw new InvalidOperationException("No such user: " + userName);
            }

            return account;
        }

        private static UserInfo Copy(UserInfo info)
        {
            return new UserInfo(info.UserName, info.LastModified, info.IsActivated) { FirstName = info.FirstName, LastName = info.LastName };
        }

        private sealed class Account
        {
            public List<string> Roles { get; } = new List<string>();

            public UserInfo Info { get; set; }

            public string Password { get; set; }

            public bool PasswordExpired { get; set; }
        }
    }
}
