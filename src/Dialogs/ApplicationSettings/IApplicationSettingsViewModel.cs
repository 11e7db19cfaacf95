namespace Ident.Configuration.Dialogs.ApplicationSettings
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The view model of the application settings screen.
    /// </summary>
    public interface IApplicationSettingsViewModel : IViewModel
    {
        /// <summary>
        /// Gets whether a setting was changed since the last load or save.
        /// </summary>
        bool HasUnsavedChanges { get; }
    }
}
