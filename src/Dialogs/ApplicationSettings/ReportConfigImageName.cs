namespace Ident.Configuration.Dialogs.ApplicationSettings
{
    /// <summary>
    /// Values representing the Report Image Names.
    /// </summary>
    public enum ReportConfigImageName
    {
        /// <summary>
        /// Represents image name for report page header.
        /// </summary>
        ReportPageHeader,

        /// <summary>
        /// Represents image name for report concluding.
        /// </summary>
        ReportConcluding
    }
}
