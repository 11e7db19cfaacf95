using System;
using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Ident.Configuration.Services
{
    /// <summary>
    /// Represents the GetAllUserRoleDetails
    /// </summary>
    [Serializable]
    public class UserRolesInfo : ObjectModelBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="UserRolesInfo"/>class.
        /// </summary>
        public UserRolesInfo()
        {
           
        }

        #endregion

       
        #region Attributes

        /// <summary>
        /// Defines the Private UserRoleName.
        /// </summary>
        private string userRoleName;

        /// <summary>
        /// Defines the Private UserRoleDisplayName.
        /// </summary>
        private string userRoleDisplayName;

        /// <summary>
        /// Defines the private IsUserRoleSelected.
        /// </summary>
        private bool verifyUserRoleSelected;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the UserRole name
        /// </summary>
        public string UserRoleName
        {
            get
            {
                return this.userRoleName;
            }

            set
            {
                // String != compares by value and handles null, so assigning an equal string or
                // null again raises no change notification.
                if (this.userRoleName != value)
                {
                    this.userRoleName = value;
                    // The name passed here must match the property name exactly; renaming the
                    // property without updating this string leaves listeners keyed by name without
                    // updates.
                    this.OnPropertyChanged("UserRoleName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the UserRole Display name
        /// </summary>
        public string UserRoleDisplayName
        {
            get
            {
                return this.userRoleDisplayName;
            }

            set
            {
                if (this.userRoleDisplayName != value)
                {
                    this.userRoleDisplayName = value;
                    this.OnPropertyChanged("UserRoleDisplayName");
                }
            }
        }

        /// <summary>
        ///  Gets or sets the UserRoleSelected
        /// </summary>
        public bool IsUserRoleSelected
        {

            get
            {
                return this.verifyUserRoleSelected;
            }

            set
            {
                // The notification is raised only when the flag actually flips, so re-setting the
                // same selection state leaves bound listeners undisturbed.
                if (this.verifyUserRoleSelected != value)
                {
                    this.verifyUserRoleSelected = value;
                    // Keep this string in step with the property name, not the backing field name.
                    this.OnPropertyChanged("IsUserRoleSelected");
                }
            }
        }

        #endregion
    }
}
