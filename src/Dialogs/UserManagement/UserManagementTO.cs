/*
 * Holds one user's details for the user-management dialog: names, login name, activation flag,
 * last-modified time, a display string of roles and a list of every role with a selected flag.
 * Each setter stores the value and raises a change notification only when the new value differs.
 * The view model fills these objects from the user service and passes them, with their role list,
 * to the edit dialog.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ident.Configuration.Services;
using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;

namespace Ident.Configuration.Dialogs.UserManagement
{
    [Serializable]
    [HasSelfValidation()]
    public class UserManagementTO : TransferObjectBase
    {

        #region Fields

        private bool verifyActivated;
        private string userName;
        private string firstName;
        private string lastName;
        private DateTime lastModified;
        private string formattedRoles;
        /// <summary>
        /// Created once in the constructor and exposed without a setter, so callers add to or
        /// change this same list rather than replace it.
        /// </summary>
        private IRalsatraObservableList<UserRolesInfo> availableUserRoles;
        #endregion

        #region Constructors

        public UserManagementTO()
        {
            availableUserRoles = new RalsatraObservableList<UserRolesInfo>();
        }

        #endregion

        #region Properties
        public string FirstName
        {
            get { return firstName; }
            set
            {
                // String equality is used, so assigning an equal string, or null over null, raises
                // no PropertyChanged.
                if (firstName != value)
                {
                    firstName = value;
                    OnPropertyChanged("FirstName");
                }
            }
        }

        public string LastName
        {
            get { return lastName; }
            set
            {
                if (lastName != value)
                {
                    lastName = value;
                    OnPropertyChanged("LastName");
                }
            }
        }

        public string UserName
        {
            get { return userName; }
            set
            {
                if (userName != value)
                {
                    userName = value;
                    OnPropertyChanged("UserName");
                }
            }
        }

        /// <summary>
        /// Backed by the verifyActivated field but notifies under the name IsActivated.
        /// </summary>
        public bool IsActivated
        {
            get { return verifyActivated; }
            set
            {
                if (verifyActivated != value)
                {
                    verifyActivated = value;
                    OnPropertyChanged("IsActivated");
                }
            }
        }

        public DateTime LastModified
        {
            get { return lastModified; }
            set
            {
              // DateTime inequality compares ticks only, so a value that differs just in Kind
              // raises no notification.
              if (lastModified != value)
                {
                    lastModified = value;
                    OnPropertyChanged("LastModified");
                }
            }
        }

        public string FormattedRoles
        {
            get { return formattedRoles; }
            set
            {
                if (formattedRoles != value)
                {
                    formattedRoles = value;
                    OnPropertyChanged("FormattedRoles");
                }
            }
        }

        public IRalsatraObservableList<UserRolesInfo> AvailableUserRoles
        { get { return availableUserRoles; } }
        #endregion

        /// <summary>
        /// Casts the result of the base Clone back to this type so callers need no cast.
        /// </summary>
        public UserManagementTO DeepClone()
        {
            return (UserManagementTO) Clone();
        }

        /// <summary>
        /// Same as DeepClone but built on the base copy that leaves out persistence information.
        /// </summary>
        public UserManagementTO DeepCloneWithoutPersistenceInformation()
        {
            return (UserManagementTO) CloneWithoutPersistenceInformation();
        }
    }
}
