namespace Ident.Configuration.UIFramework
{
    /// <summary>
    /// The columns of the user grid, by position.
    /// </summary>
    public enum UserManagementViewColumns
    {
        UserName,
        FirstName,
        LastName,
        Role,
        LastModified,
        IsActivated
    }
}
