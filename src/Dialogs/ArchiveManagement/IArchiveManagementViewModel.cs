namespace Ident.Configuration.Dialogs.ArchiveManagement
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The view model of the archive management screen.
    /// </summary>
    public interface IArchiveManagementViewModel : IViewModel
    {
        bool HasUnsavedChanges { get; }
    }

    /// <summary>
    /// The view of the archive management screen.
    /// </summary>
    public interface IArchiveManagementView
    {
    }
}
