namespace Ident.Configuration.Dialogs.UserManagement
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The view model of the user list.
    /// </summary>
    public interface IUserManagementViewModel : IViewModel
    {
    }

    /// <summary>
    /// The view of the user list.
    /// </summary>
    public interface IUserManagementView
    {
    }

    /// <summary>
    /// The view of the edit user dialog.
    /// </summary>
    public interface IEditUserView
    {
    }
}
