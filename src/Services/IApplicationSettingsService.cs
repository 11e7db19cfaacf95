namespace Ident.Configuration.Services
{
    using System.Collections.Generic;
    using System.Windows.Media.Imaging;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.Theme.Utility;
    using Ident.Configuration.Dialogs.ApplicationSettings;
    using static Ident.Infrastructure.Events.ReportViewer.SettingsReportGenerationEvents;
    using Ident.ObjectModel.ApplicationSettings;

    /// <summary>
    /// Provides all data of the ApplicationSettings view.
    /// </summary>
    public interface IApplicationSettingsService
    {
        /// <summary>
        /// Gets current user's write permission status.
        /// </summary>
        bool CurrentUserHasPermission { get; }

        /// <summary>
        /// Gets and sets the global settings data object.
        /// </summary>
        SystemSettings SystemSettings { get; set; }

        /// <summary>
        /// Gets and sets the local settings data object.
        /// </summary>
        LocalSettings LocalSettings { get; set; }

        /// <summary>
        /// Gets merges the warnings of local and global settings.
        /// </summary>
        IEnumerable<WarningMessageItem> Warnings { get; }

        /// <summary>
        /// Gets all errors during field validation.
        /// </summary>
        RalsatraObservableCollection<MessageItem> FieldValidationErrors { get; }

        /// <summary>
        /// Gets all errors of local and global settings.
        /// </summary>
        RalsatraObservableCollection<MessageItem> ErrorsAndWarnings { get; }

        /// <summary>
        /// Gets the file name.
        /// </summary>
        string GetFileName { get; }

        /// <summary>
        /// Gets message informing user on resizing of image.
        /// </summary>
        RalsatraMessage ImageResizeConfirmationMsg { get; }

        /// <summary>
        /// Determines whether the specified errors contains an error.
        /// </summary>
        /// <param name="messages">The messages to look for errors.</param>
        /// <returns>True, if any if the messages is error; otherwise, false.</returns>
        bool HasErrors(RalsatraObservableCollection<MessageItem> messages);

        /// <summary>
        /// Saves the report settings.
        /// </summary>
        /// <param name="arguments">Arguments for report generation.</param>
        /// <param name="settingsReportFileName">File name of report to save.</param>
        void SaveReportSettings(SettingsReportGenerationCompletedArgs arguments, string settingsReportFileName);

        /// <summary>
        /// Generate random worklist name.
        /// </summary>
        void GenerateWorklistName();

        /// <summary>
        /// To print settings.
        /// </summary>
        void PrintSettings();

        /// <summary>
        /// To check whether can print settings.
        /// </summary>
        /// <param name="messages">Contains errors and warnings.</param>
        /// <returns>True, if any of the global settngs have non empty value.</returns>
        bool CanPrintSettings(RalsatraObservableCollection<MessageItem> messages);

        /// <summary>
        /// Apply password rules.
        /// </summary>
        void ApplyPasswordRules();

        /// <summary>
        /// Creates BitmapImage from string path.
        /// </summary>
        /// <param name="imagePath">Contains the image path.</param>
        /// <returns>Returns BitmapImage.</returns>
        BitmapImage CreateImage(string imagePath);

        /// <summary>
        /// Checks whether image height and width are below the permissible limits.
        /// </summary>
        /// <param name="imageType">The image type.</param>
        /// <param name="sourceImage">Image to check.</param>
        /// <returns>Returns true if image height and width are below the permissible limits.</returns>
        bool CheckImageSize(ReportConfigImageName imageType, BitmapImage sourceImage);

        /// <summary>
        /// Resizes the image to required height and width.
        /// </summary>
        /// <param name="imageType">The image type.</param>
        /// <param name="sourceImage">Image to resize.</param>
        /// <returns>Returns resized image.</returns>
        BitmapSource ResizeImage(ReportConfigImageName imageType, BitmapImage sourceImage);

        /// <summary>
        /// Saves the image in application data folder.
        /// </summary>
        /// <param name="resizedImage">Image to save.</param>
        /// <param name="imageType">The image type.</param>
        void SaveImage(BitmapSource resizedImage, ReportConfigImageName imageType);

        /// <summary>
        /// Updates the password rule change accept message.
        /// </summary>
        void UpdatePasswordRuleChangeInfoMessage();

        /// <summary>
        /// Checks the experiment settings for errors if data is invalid.
        /// </summary>
        void CheckExperimentSettingsForErrors();

        /// <summary>
        /// Checks the worklist settings for errors if data is invalid.
        /// </summary>
        void CheckWorklistSettingsForErrors();

        /// <summary>
        /// Converts file path string to BitmapImage.
        /// </summary>
        /// <param name="imageDetails">Contains the image path.</param>
        /// <returns>Returns BitmapImage.</returns>
        BitmapImage GetImageFromString(string imageDetails);

        /// <summary>
        /// Gets the file open dialog caption.
        /// </summary>
        /// <param name="imageType">Image Type for which caption to get.</param>
        /// <returns>Returns a string having caption for image open dialog.</returns>
        string GetFileOpenDialogCaption(ReportConfigImageName imageType);

        /// <summary>
        /// Generate random experiment name.
        /// </summary>
        void GenerateExperimentName();

        /// <summary>
        /// Clears the experiment name related setting.
        /// </summary>
        void ClearExperimentNameRelatedSetting();

        /// <summary>
        /// Checks the local settings for warnings.
        /// </summary>
        void CheckLocalSettingsForWarnings();
    }
}
