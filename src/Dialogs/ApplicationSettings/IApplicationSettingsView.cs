namespace Ident.Configuration.Dialogs.ApplicationSettings
{
    /// <summary>
    /// The view of the application settings screen.
    /// </summary>
    public interface IApplicationSettingsView
    {
    }
}
