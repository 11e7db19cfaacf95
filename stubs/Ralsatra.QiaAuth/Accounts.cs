// Stand-in for the maker's account service: accounts, activation and password expiry kept in
// memory. It refuses what a real one would: an existing user id, an unknown user.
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
    public interface IUserManagementService
    {
        IEnumerable<UserInfo> AllUsers { get; }

        void ForcePasswordExpiration(string userName);
    }

    /// <summary>
    /// Keeps the accounts in memory.
    /// </summary>
    public class UserManagementService : IUserManagementService
    {
        private readonly Dictionary<string, Account> _accounts = new Dictionary<string, Account>(StringComparer.OrdinalIgnoreCase);

        public IEnumerable<UserInfo> AllUsers
        {
            get { return _accounts.Values.Select(account => account.Info).ToList(); }
        }

        public void CreateAccount(bool isActivated, string password, UserInfo userInfo)
        {
            if (_accounts.ContainsKey(userInfo.UserName))
            {
                throw new InvalidOperationException("The user id exists already: " + userInfo.UserName);
            }

            userInfo.IsActivated = isActivated;
            _accounts.Add(userInfo.UserName, new Account { Info = userInfo, Password = password });
        }

        public void ForcePasswordExpiration(string userName)
        {
            Find(userName).PasswordExpired = true;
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

        private sealed class Account
        {
            public UserInfo Info { get; set; }

            public string Password { get; set; }

            public bool PasswordExpired { get; set; }
        }
    }
}
