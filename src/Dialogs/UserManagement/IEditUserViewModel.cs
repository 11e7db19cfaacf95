namespace Ident.Configuration.Dialogs.UserManagement
{
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// Represents the interface for edit user view model.
    /// </summary>
    public interface IEditUserViewModel : IViewModel
    {
        /// <summary>
        /// Displays the dialog box.
        /// </summary>
        /// <param name="selectedUser">The selected user.</param>
        /// <param name="verifyUserActivated">Check if user activated or not.</param>
        /// <param name="verifyNewDialog">Check if this is a new dialog or not.</param>
        /// <returns>
        /// A <see cref="System.Windows.MessageBoxResult"/>.
        /// </returns>
        System.Windows.MessageBoxResult ShowDialog(UserManagementTO selectedUser, bool verifyUserActivated, bool verifyNewDialog);

        /// <summary>
        /// Gets or sets the new password.
        /// </summary>
        /// <value>
        /// The new password.
        /// </value>
        PasswordWrapper NewPassword { get; set; }

        /// <summary>
        /// Gets or sets the password confirm.
        /// </summary>
        /// <value>
        /// The password confirm.
        /// </value>
        PasswordWrapper ConfirmPassword { get; set; }
    }
}
