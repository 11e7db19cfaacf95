namespace Ident.Configuration.Dialogs.AssayProfiles
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The view model of the assay profile list.
    /// </summary>
    public interface IAssayProfileManagementViewModel : IViewModel
    {
    }

    /// <summary>
    /// The view of the assay profile list.
    /// </summary>
    public interface IAssayProfileManagementView
    {
    }
}
