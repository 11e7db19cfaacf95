namespace Ident.Configuration.Services
{
    #region

    #region using

    using Ident.Configuration.Dialogs.ApplicationSettings;
    using Ident.Configuration.Resources;
    using Ident.Configuration.Services.PasswordServices.Validators;
    using Ident.Infrastructure.Constants;
    using Ident.Infrastructure.Events.ReportViewer;
    using Ident.Infrastructure.Interfaces;
    using Ident.Infrastructure.Interfaces.ReportGenerator;
    using Ident.Infrastructure.Services;
    using Ident.Infrastructure.Utility;
    using Ident.ObjectModel;
    using Ident.ObjectModel.ApplicationSettings;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using CommonServiceLocator;
    using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Foundation.Utility;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Files;
    using Ralsatra.QiaAuth;
    using Ralsatra.QiaAuth.Model;
    using Ralsatra.QiaAuth.Services;
    using Ralsatra.Theme.Utility;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Media.Imaging;

    #endregion

    #endregion

    /// <summary>
    /// Service to allow for interaction with application settings.  These settings can
    /// be set and accessed externally, where extended process modules are able to modify
    /// other extended processes settings (e.g. a method interoperability module would be able
    /// to set pre and post method triggering in experiments settings).
    /// </summary>
    public class ApplicationSettingsService : ServiceBase, IApplicationSettingsService
    {
        #region Constant Declarations

        /// <summary>
        /// Upper limit for uploaded report logo in pixel width
        /// </summary>
        private const double MAX_IMAGE_SIZE_WIDTH_FOR_LOGO_IN_PIXEL = 1900;

        /// <summary>
        /// Upper limit for uploaded report signature mark in pixel width
        /// </summary>
        private const double MAX_IMAGE_SIZE_WIDTH_FOR_SIGNATURE_IN_PIXEL = 828;

        /// <summary>
        /// Upper limit for uploaded report logo in pixel height
        /// </summary>
        private const double MAX_IMAGE_SIZE_HEIGHT_IN_PIXEL = 1900;

        /// <summary>
        /// Upper limit for uploaded report signature mark in pixel height
        /// </summary>
        private const double MAX_IMAGE_SIZE_HEIGHT_FOR_SIGNATURE_IN_PIXEL = 300;

        /// <summary>
        /// Pdf File extension
        /// </summary>
        private const string FILE_EXTENSION = ".pdf";

        #endregion Constant Declarations

        #region Member Declarations

        /// <summary>
        /// Provides access to the persistent settings manager which looks
        /// after the permanent storage of settings.
        /// </summary>
        private readonly ISettingsManager settingsManager;

        /// <summary>
        /// List for additional field validation errors
        /// </summary>
        private readonly RalsatraObservableCollection<MessageItem> fieldValidationErrors;

        /// <summary>
        /// List of settings error and warning messages displayed to the user.
        /// </summary>
        private readonly RalsatraObservableCollection<MessageItem> errorsAndWarnings;

        /// <summary>
        /// The information for changed password rule messages
        /// </summary>
        private readonly MessageItem infoMessageItem;

        /// <summary>
        /// Warning message about generated experiment name exceeding character limit
        /// </summary>
        private readonly WarningMessageItem warningMessageForExceedingCharacterLimitItem;

        /// <summary>
        /// Error message about missimng User Defined String when Pattern is chosen
        /// </summary>
        private readonly ValidationErrorMessageItem validationErrorMessageItemForMissingUserDefinableString;

        /// <summary>
        /// Warning message about generated worklist name exceeding character limit
        /// </summary>
        private readonly WarningMessageItem warningMessageForExceedingWorkListCharacterLimitItem;

        /// <summary>
        /// Error message about missimng User Defined String when Pattern is chosen
        /// </summary>
        private readonly ValidationErrorMessageItem validationErrorMessageItemForMissingWorkListUserDefinableString;

        /// <summary>
        /// Message about the QIAsymphony auto import folder
        /// </summary>
        private readonly MessageItem autoImportQIAsymphonyWorklistFolderMessage;

        /// <summary>
        /// Message about the LIMS export folder
        /// </summary>
        private readonly MessageItem limsExportFolderMessage;

        /// <summary>
        /// Message about the QIAsymphony SP folder
        /// </summary>
        private readonly MessageItem qiaSymphonySpFolderMessage;

        /// <summary>
        /// Message about the Ident worklist folder
        /// </summary>
        private readonly MessageItem identWorklistFolderMessage;

        /// <summary>
        /// Message about the QIAsymphony worklist folder
        /// </summary>
        private readonly MessageItem qiaSymphonyWorklistFolderMessage;

        /// <summary>
        /// Message about the LIMS worklist folder
        /// </summary>
        private readonly MessageItem limsWorklistFolderMessage;

        /// <summary>
        /// The user defined text of the generated experiment name.
        /// </summary>
        private const string USER_DEFINABLE_SECTION_EXPERIMENT = "user-definable section for experiment";

        /// <summary>
        /// The user defined text of the generated worklist name.
        /// </summary>
        private const string USER_DEFINABLE_SECTION_WORKLIST = "user-definable section for work list";

        /// <summary>
        /// Provides access to application session/security management.
        /// </summary>
        private ISessionController sessionController;

        /// <summary>
        /// Provides access to QiaAuth user management service.
        /// </summary>
        private IUserManagementService userManagementService;

        /// <summary>
        /// Provides access to the system settings (e.g. protocol paths).
        /// </summary>
        private SystemSettings systemSettings;

        /// <summary>
        /// Provides access to the local settings (e.g. GUI preferences).
        /// </summary>
        private LocalSettings localSettings;

        /// <summary>
        /// Provides access to the report service.
        /// </summary>
        private ISettingsReportGenerationService settingsReportGeneratorService;

        /// <summary>
        /// Provides access to the report service.
        /// </summary>
        private IReportHelperService reportHelperService;

        /// <summary>
        /// The confirmation message that should be displayed when the user wants to upload a new report logo image
        /// </summary>
        private RalsatraMessage imageResizeConfirmationMsg;

        #endregion Member Declarations

        #region Constructors

        /// <summary>
        /// Takes the services it works with and creates the message items that its checks add to
        /// and remove from the message lists.
        /// </summary>
        public ApplicationSettingsService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, ISettingsManager settingsManager,
                                          ISessionController sessionController, IUserManagementService userManagementService,
                                          ISettingsReportGenerationService settingsReportGeneratorService, IReportHelperService reportHelperService)
            : base(eventAggregator, logger)
        {
            this.settingsManager = settingsManager;
            this.sessionController = sessionController;
            this.userManagementService = userManagementService;
            this.settingsReportGeneratorService = settingsReportGeneratorService;
            this.reportHelperService = reportHelperService;
            fieldValidationErrors = new RalsatraObservableCollection<MessageItem>();
            errorsAndWarnings = new RalsatraObservableCollection<MessageItem>();
            infoMessageItem = new InfoMessageItem(new RalsatraMessage(Messages.MessageKeys.Information_UserManagementSettings_UseCILAPasswordRule_Change));
            warningMessageForExceedingCharacterLimitItem = new WarningMessageItem(new RalsatraMessage(Messages.MessageKeys.Validation_ExperimentSetting_GeneratedExperimentNamePattern));
            validationErrorMessageItemForMissingUserDefinableString = new ValidationErrorMessageItem(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_ExperimentSetting_DefineExperimentNamePattern));
            warningMessageForExceedingWorkListCharacterLimitItem = new WarningMessageItem(new RalsatraMessage(Messages.MessageKeys.Validation_WorklistSetting_GeneratedWorklistNamePattern));
            validationErrorMessageItemForMissingWorkListUserDefinableString = new ValidationErrorMessageItem(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_WorklistSettings_DefineWorklistNamePattern));
            autoImportQIAsymphonyWorklistFolderMessage = new WarningMessageItem(new RalsatraMessage(Messages.MessageKeys.Validation_LocalSettings_PathDoesNotExist_ForAutoImportQIAsymphonyWorklists));
            limsExportFolderMessage = new WarningMessageItem(new RalsatraMessage(Messages.MessageKeys.Validation_LocalSettings_PathDoesNotExist_ForExportResultsToLIMS));
            qiaSymphonySpFolderMessage = new WarningMessageItem(new RalsatraMessage(Messages.MessageKeys.Validation_LocalSettings_PathDoesNotExist_ForImportQIAsymphonySP));
            identWorklistFolderMessage = new WarningMessageItem(new RalsatraMessage(Messages.MessageKeys.Validation_LocalSettings_PathDoesNotExist_ForIdentWorklist));
            qiaSymphonyWorklistFolderMessage = new WarningMessageItem(new RalsatraMessage(Messages.MessageKeys.Validation_LocalSettings_PathDoesNotExist_ForImportQIAsymphonyWorklists));
            limsWorklistFolderMessage = new WarningMessageItem(new RalsatraMessage(Messages.MessageKeys.Validation_LocalSettings_PathDoesNotExist_ForLIMSWorklist));
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets a value indicating if the current user has the permission to see/edit this item.
        /// </summary>
        /// <value>
        /// True if the current user has permission, false otherwise
        /// </value>
        public bool CurrentUserHasPermission
        {
            // Evaluated against the session on every read, so a change of user or rights shows
            // without rebuilding the service.
            get { return sessionController.CurrentUserHasPermission((int)ApplicationPermissions.Permissions.USE_APPLICATION_SETTINGS); }
        }

        /// <summary>
        /// Property accessor for the system settings.
        /// </summary>
        /// <value>
        /// The settings used by the extended process mode.
        /// </value>
        public SystemSettings SystemSettings
        {
            get
            {
                return systemSettings;
            }
            set
            {
                systemSettings = value;
            }
        }

        /// <summary>
        /// Property accessor for the local settings.
        /// </summary>
        /// <value>
        /// The settings used by the extended process mode.
        /// </value>
        public LocalSettings LocalSettings
        {
            get
            {
                return localSettings;
            }
            set
            {
                localSettings = value;
            }
        }

        /// <summary>
        /// List of settings error and warning messages displayed to the user.
        /// </summary>
        public RalsatraObservableCollection<MessageItem> FieldValidationErrors
        {
            get { return fieldValidationErrors; }
        }

        /// <summary>
        /// Property accessor for the experiment system settings.
        /// </summary>
        private ExperimentSystemSettings ExperimentSystemSettings
        {
            // Reads through SystemSettings on each access, so it follows a replaced SystemSettings
            // instance.
            get { return SystemSettings.ExperimentSystemSettings; }
        }

        /// <summary>
        /// Property accessor for the errors/warnings to be displayed to the user.
        /// </summary>
        /// <value>
        /// The list of errors/warnings.
        /// </value>
        public RalsatraObservableCollection<MessageItem> ErrorsAndWarnings
        {
            get { return errorsAndWarnings; }
        }

        /// <summary>
        /// Gets an enumerable list of the warnings within the errors and warnings
        /// collection.
        /// </summary>
        /// <value>
        /// A list of warning messages.
        /// </value>
        public IEnumerable<WarningMessageItem> Warnings
        {
            get
            {
                List<WarningMessageItem> warnings = new List<WarningMessageItem>();

                // Built fresh on every read and kept separate from ErrorsAndWarnings. It holds
                // only one warning: that none of the three worklist import types is enabled.
                if (!LocalSettings.ImportIdentWorklists
                    && !LocalSettings.ImportLimsWorklists
                    && !LocalSettings.ImportQIAsymphonyWorklists)
                {
                    warnings.Add(new WarningMessageItem(new RalsatraMessage(Messages.MessageKeys.ApplicationSettingsView_NoWorkListTypeForImportSelected_msg)));
                }

                return warnings;
            }
        }

        /// <summary>
        /// Property accessor for the confirmation message that should be displayed when the user wants to upload a new report logo image.
        /// </summary>
        /// <value>
        /// The confirmation message that should be displayed when the user wants to upload a new report logo image.
        /// </value>
        public RalsatraMessage ImageResizeConfirmationMsg
        {
            get { return imageResizeConfirmationMsg; }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Finds out if the given message collection had errors
        /// </summary>
        /// <param name="messages">Collection of messages</param>
        /// <returns>True, if any message is an error</returns>
        public bool HasErrors(RalsatraObservableCollection<MessageItem> messages)
        {
            // Only items of the two error types count. Warnings and info items do not block,
            // unlike CanPrintSettings, which decides by priority instead of type.
            return messages.Any(item => item is ValidationErrorMessageItem || item is ErrorMessageItem);
        }

        /// <summary>
        /// Property that returns the Settings file name
        /// </summary>
        public string GetFileName
        {
            get
            {
                // If the installation environment variable is unset, GetEnvironmentVariable
                // returns null and Path.Combine throws. The date format string must yield only
                // characters that are valid in a file name.
                DateTime fileDateTime = DateTime.Now;
                // The extension is appended after Combine, so the result is folder\ + header +
                // formatted date + ".pdf".
                return Path.Combine(Environment.GetEnvironmentVariable(CommonConstants.InstallationEnvironmentVariable), Messages.SettingsReport_Header + fileDateTime.ToString(Messages.SettingsReport_Header_DateFormat, CultureInfo.CurrentCulture)) + FILE_EXTENSION;
            }
        }

        /// <summary>
        /// Save the Report digitally
        /// </summary>
        /// <param name="arguments">service arguments</param>
        /// <param name="settingsReportFileName">file name of the report</param>
        public void SaveReportSettings(SettingsReportGenerationEvents.SettingsReportGenerationCompletedArgs arguments, string settingsReportFileName)
        {
            // The renderer is resolved from the service locator at call time, not held as a field.
            var reportRenderingService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IReportRenderer>();
            byte[] workListReportPdf = reportRenderingService.RefreshReport(arguments.DataSources, arguments.ReportStream);

            // The PDF is written with both a user and an owner password before preview, because
            // the preview opens the file by its name.
            reportHelperService.SavePdf(workListReportPdf, settingsReportFileName, SystemConstantsService.PdfUserPassword, SystemConstantsService.PdfOwnerPassword);
            reportHelperService.PreviewReport(settingsReportFileName);
         }

        /// <summary>
        /// Creates a Default worklist name according to the format from the settings and
        /// stores the result in a property
        /// </summary>
        public void GenerateWorklistName()
        {
            // Worklist is null because this builds a sample name for the settings screen. The
            // operator part uses a localized sample text, not the current user.
            NameGeneratorTO nameRequest = new NameGeneratorTO()
            {
                OperatorName = new RalsatraMessage(Messages.MessageKeys.ApplicationSettings_OperatorNameSample).ToStringUI(),
                UseDate = SystemSettings.WorklistSystemSettings.ShouldAllowDate,
                UseOperatorName = SystemSettings.WorklistSystemSettings.ShouldAllowOperator,
                UserDefinedString = SystemSettings.WorklistSystemSettings.UserDefinedWorklistName,
                UseTime = SystemSettings.WorklistSystemSettings.ShouldAllowTime,
                Worklist = null
            };

            // The result is what CheckFormatOfWorklistNameLength checks, so regenerate before
            // checking.
            SystemSettings.WorklistSystemSettings.FormatOfWorklistName = DefaultNameGenerator.GenerateDefaultWorklistName(nameRequest);
        }

        /// <summary>
        /// Creates a Report and passes to print
        /// </summary>
        public void PrintSettings()
        {
            DateTime fileDateTime = DateTime.Now;
            // Builds the name the same way as GetFileName, from the time of the print request.
            // Report generation is only started here and finishes asynchronously.
            string settingsReportFileName = Path.Combine(Environment.GetEnvironmentVariable(CommonConstants.InstallationEnvironmentVariable), Messages.SettingsReport_Header + fileDateTime.ToString(Messages.SettingsReport_Header_DateFormat, CultureInfo.CurrentCulture)) + FILE_EXTENSION;

            settingsReportGeneratorService.GenerateSettingsReportAsync(new ServiceHandle(), settingsReportFileName);
        }

        /// <summary>
        /// Force users to change their password and implement CLIA rules
        /// </summary>
        public void ApplyPasswordRules()
        {
            // Every call expires the passwords of all activated users again. Users who are not
            // activated are left untouched.
            foreach (UserInfo user in userManagementService.AllUsers)
            {
                if (user.IsActivated)
                {
                    userManagementService.ForcePasswordExpiration(user.UserName);
                }
            }
        }

        /// <summary>
        /// Method to save the report image in app settings
        /// </summary>
        /// <param name="resizedImage">resized image</param>
        /// <param name="imageType">Resize image type</param>
        public void SaveImage(BitmapSource resizedImage, ReportConfigImageName imageType)
        {
            // The image is always stored as PNG, whatever format it was loaded from, and kept as a
            // Base64 string in the report settings.
            using (var ms = new MemoryStream())
            {
                var encoder = new PngBitmapEncoder();
                var frame = BitmapFrame.Create(resizedImage);
                encoder.Frames.Add(frame);
                encoder.Save(ms);
                ms.Flush();

                // ToArray copies all written bytes regardless of the stream position.
                byte[] pngImageBytes = ms.ToArray();
                // Any other image type is encoded but nothing is stored.
                if (imageType == ReportConfigImageName.ReportPageHeader)
                {
                    SystemSettings.ReportSystemSettings.ReportPageHeaderImage = Convert.ToBase64String(pngImageBytes);
                }
                else if (imageType == ReportConfigImageName.ReportConcluding)
                {
                    SystemSettings.ReportSystemSettings.ReportConcludingImage = Convert.ToBase64String(pngImageBytes);
                }
            }
        }

        /// <summary>
        /// Update the file message information for password rule changes
        /// </summary>
        public void UpdatePasswordRuleChangeInfoMessage()
        {
            // Keeps the shared info item in the list exactly while the stricter password rules are
            // on. Calling this repeatedly leaves at most one copy.
            if (SystemSettings.UserManagementSystemSettings.UseCLIACompliantPasswordRules)
            {
                if (!ErrorsAndWarnings.Contains(infoMessageItem))
                {
                    ErrorsAndWarnings.Add(infoMessageItem);
                }
            }
            else
            {
                if (ErrorsAndWarnings.Contains(infoMessageItem))
                {
                    ErrorsAndWarnings.Remove(infoMessageItem);
                }
            }
        }

        /// <summary>
        /// This method checks every experiment setting whether it has errors.
        /// </summary>
        public void CheckExperimentSettingsForErrors()
        {
            ValidationResults results = new ValidationResults();

            ValidateGeneratedExperimentName(results);
            ValidateUserDefinableStringLength(results);
            // Runs after both validators so their result count can gate it: while any validation
            // error exists, the over-35-characters warning is withheld. For example, a
            // 16-character user string adds one error, so a 40-character generated name raises no
            // warning until that error is gone.
            CheckGeneratedExperimentNameLength(results.Count > 0);

            // The results go to the settings object with this service as the source, so they are
            // reported as an external validation result for that object.
            ExperimentSystemSettings.SetExternalValidationResult(this, results);
        }

        /// <summary>
        /// This method checks every worklist setting whether it has errors.
        /// </summary>
        public void CheckWorklistSettingsForErrors()
        {
            ValidationResults results = new ValidationResults();

            ValidateUserDefinedWorklistName(results);
            ValidateWorklistUserDefinableStringLength(results);
            // FormatOfWorklistName is read here as stored, so GenerateWorklistName must run first
            // for the check to see the current pattern.
            CheckFormatOfWorklistNameLength(results.Count > 0);

            // The results go to the worklist settings with this service as the source. An empty
            // results set is passed as well, so earlier errors from this source are replaced.
            SystemSettings.WorklistSystemSettings.SetExternalValidationResult(this, results);
        }

        /// <summary>
        /// This method checks every local setting whether it has warnings.
        /// </summary>
        public void CheckLocalSettingsForWarnings()
        {
            // Each check adds or removes only its own message item, so their order does not change
            // the result.
            CheckExportSettingsForWarnings();
            CheckAutoImportSettingsForWarnings();
            CheckImportSettingsForWarnings();
            CheckWarningsForQIAsymphoney();
        }

        /// <summary>
        /// This method checks the import settings (e.g. path exists) of every AutoImport Folder whether it has warnings.
        /// </summary>
        private void CheckAutoImportSettingsForWarnings()
        {
            // The message is listed while the feature is on and its folder is missing. The
            // Contains guard keeps the item in the list at most once.
            if (localSettings.AutoImportQIAsymphonyWorklists
                && localSettings.PathForQIAsymphonyWorklistsForAutoImport != null && !Directory.Exists(localSettings.PathForQIAsymphonyWorklistsForAutoImport)
                  && !ErrorsAndWarnings.Contains(autoImportQIAsymphonyWorklistFolderMessage))
            {
                ErrorsAndWarnings.Add(autoImportQIAsymphonyWorklistFolderMessage);
            }
            else if (!localSettings.AutoImportQIAsymphonyWorklists
                || localSettings.PathForQIAsymphonyWorklistsForAutoImport == null || Directory.Exists(localSettings.PathForQIAsymphonyWorklistsForAutoImport))
            {
                ErrorsAndWarnings.Remove(autoImportQIAsymphonyWorklistFolderMessage);
            }
        }

        /// <summary>
        /// This method checks the export settings (e.g. path exists) of every worklist type whether it has warnings.
        /// </summary>
        private void CheckExportSettingsForWarnings()
        {
            if (LocalSettings.ExportWorklistToLIMS && localSettings.LimsFolder != null && !Directory.Exists(localSettings.LimsFolder)
                && !ErrorsAndWarnings.Contains(limsExportFolderMessage))
            {
                ErrorsAndWarnings.Add(limsExportFolderMessage);
            }
            else if (!LocalSettings.ExportWorklistToLIMS || localSettings.LimsFolder == null || Directory.Exists(localSettings.LimsFolder))
            {
                ErrorsAndWarnings.Remove(limsExportFolderMessage);
            }
        }

        /// <summary>
        /// This method checks the import settings (e.g. path exists) of every worklist type whether it has warnings.
        /// </summary>
        private void CheckImportSettingsForWarnings()
        {
            if (localSettings.ImportIdentWorklists
                && localSettings.PathForIdentWorklist != null && !Directory.Exists(localSettings.PathForIdentWorklist)
                && !ErrorsAndWarnings.Contains(identWorklistFolderMessage))
            {
                ErrorsAndWarnings.Add(identWorklistFolderMessage);
            }
            else if (!localSettings.ImportIdentWorklists
                || localSettings.PathForIdentWorklist == null || Directory.Exists(localSettings.PathForIdentWorklist))
            {
                ErrorsAndWarnings.Remove(identWorklistFolderMessage);
            }

            if (localSettings.ImportLimsWorklists
                && localSettings.PathForLimsWorklist != null && !Directory.Exists(localSettings.PathForLimsWorklist)
                 && !ErrorsAndWarnings.Contains(limsWorklistFolderMessage))
            {
                ErrorsAndWarnings.Add(limsWorklistFolderMessage);
            }
            else if (!localSettings.ImportLimsWorklists
                || localSettings.PathForLimsWorklist == null || Directory.Exists(localSettings.PathForLimsWorklist))
            {
                ErrorsAndWarnings.Remove(limsWorklistFolderMessage);
            }
        }

        /// <summary>
        /// This method checks the import settings (e.g. path exists) of every worklist type whether it has warnings.
        /// </summary>
        private void CheckWarningsForQIAsymphoney()
        {
            if (localSettings.ImportQIAsymphonyWorklists
                && localSettings.PathForQIAsymphonyWorklist != null && !Directory.Exists(localSettings.PathForQIAsymphonyWorklist)
                && !ErrorsAndWarnings.Contains(qiaSymphonyWorklistFolderMessage))
            {
                ErrorsAndWarnings.Add(qiaSymphonyWorklistFolderMessage);
            }
            else if (!localSettings.ImportQIAsymphonyWorklists
                || localSettings.PathForQIAsymphonyWorklist == null || Directory.Exists(localSettings.PathForQIAsymphonyWorklist))
            {
                ErrorsAndWarnings.Remove(qiaSymphonyWorklistFolderMessage);
            }

            if (localSettings.ImportQIAsymphonySP
                && localSettings.PathForQIAsymphonySP != null && !Directory.Exists(localSettings.PathForQIAsymphonySP)
                 && !ErrorsAndWarnings.Contains(qiaSymphonySpFolderMessage))
            {
                ErrorsAndWarnings.Add(qiaSymphonySpFolderMessage);
            }
            else if (!localSettings.ImportQIAsymphonySP
                || localSettings.PathForQIAsymphonySP == null || Directory.Exists(localSettings.PathForQIAsymphonySP))
            {
                ErrorsAndWarnings.Remove(qiaSymphonySpFolderMessage);
            }
        }

        /// <summary>
        /// Method to get the report log image from configuration
        /// </summary>
        /// <param name="imageDetails">image details</param>
        /// <returns>Bitmap image</returns>
        public BitmapImage GetImageFromString(string imageDetails)
        {
            // Throws FormatException for text that is not valid Base64 and ArgumentNullException
            // for null.
            byte[] bytes = Convert.FromBase64String(imageDetails);

            var bitmapImage = new BitmapImage();

            var stream = new MemoryStream(bytes);
            bitmapImage.BeginInit();
            bitmapImage.StreamSource = stream;
            // OnLoad makes EndInit decode the whole stream at once, so the bitmap no longer reads
            // from the stream afterwards.
            bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
            bitmapImage.EndInit();

            return bitmapImage;
        }

        /// <summary>
        /// Method to create the image file
        /// </summary>
        /// <param name="imagePath">file path</param>
        /// <returns></returns>
        public BitmapImage CreateImage(string imagePath)
        {
            var bitmapImage = new BitmapImage();
            bitmapImage.BeginInit();
            // The Uri constructor needs an absolute path. A relative path throws
            // UriFormatException.
            var imageUri = new Uri(imagePath);
            bitmapImage.UriSource = imageUri;
            // OnLoad reads the file completely during EndInit, so the bitmap does not keep the
            // file open afterwards.
            bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
            bitmapImage.EndInit();

            return bitmapImage;
        }

        /// <summary>
        /// Check the image size and prepare confirmation message to display user
        /// 1. if image type is report page header, then check the image size with MAX_IMAGE_SIZE_WIDTH_FOR_LOGO_IN_PIXEL
        /// and prepare confirmation message
        /// 2. if image type is report concluding, then check the image size with MAX_IMAGE_SIZE_WIDTH_FOR_SIGNATURE_IN_PIXEL
        /// and prepare confirmation message
        /// </summary>
        /// <param name="imageType"> image type</param>
        /// <param name="sourceImage">selected image</param>
        /// <returns>Result of the image size check</returns>
        public bool CheckImageSize(ReportConfigImageName imageType, BitmapImage sourceImage)
        {
            // The confirmation message is rebuilt on every call, so ImageResizeConfirmationMsg
            // always refers to the image type checked last.
            bool sizeValidation = false;

            // Any type other than the page header goes the concluding image way.
            if (imageType == ReportConfigImageName.ReportPageHeader)
            {
                sizeValidation = ReportLogoHelper.CheckImageSize(sourceImage, MAX_IMAGE_SIZE_HEIGHT_FOR_SIGNATURE_IN_PIXEL, MAX_IMAGE_SIZE_WIDTH_FOR_LOGO_IN_PIXEL);
                this.imageResizeConfirmationMsg = new RalsatraMessage(Messages.MessageKeys.ApplicationSettingsView_ReportImageConfirmation, Labels.ApplicationSettingsView_ReportPageHeaderImage_lbl, MAX_IMAGE_SIZE_WIDTH_FOR_LOGO_IN_PIXEL, MAX_IMAGE_SIZE_HEIGHT_FOR_SIGNATURE_IN_PIXEL);
            }
            else
            {
                sizeValidation = ReportLogoHelper.CheckImageSize(sourceImage, MAX_IMAGE_SIZE_WIDTH_FOR_SIGNATURE_IN_PIXEL, MAX_IMAGE_SIZE_WIDTH_FOR_LOGO_IN_PIXEL);
                this.imageResizeConfirmationMsg = new RalsatraMessage(Messages.MessageKeys.ApplicationSettingsView_ReportImageConfirmation, Labels.ApplicationSettingsView_ReportConcludingImage_lbl, MAX_IMAGE_SIZE_WIDTH_FOR_LOGO_IN_PIXEL, MAX_IMAGE_SIZE_WIDTH_FOR_SIGNATURE_IN_PIXEL);
            }

            return sizeValidation;
        }

        /// <summary>
        /// Method to resize the report image
        /// </summary>
        /// <param name="imageType"> image type</param>
        /// <param name="sourceImage">selected image</param>
        /// <returns>resized image</returns>
        public BitmapSource ResizeImage(ReportConfigImageName imageType, BitmapImage sourceImage)
        {
            // Any type other than the page header uses the concluding image limits.
            if (imageType == ReportConfigImageName.ReportPageHeader)
            {
                return ReportLogoHelper.ResizeImage(sourceImage, MAX_IMAGE_SIZE_HEIGHT_FOR_SIGNATURE_IN_PIXEL, MAX_IMAGE_SIZE_WIDTH_FOR_LOGO_IN_PIXEL);
            }
            else
            {
                return ReportLogoHelper.ResizeImage(sourceImage, MAX_IMAGE_SIZE_WIDTH_FOR_SIGNATURE_IN_PIXEL, MAX_IMAGE_SIZE_WIDTH_FOR_LOGO_IN_PIXEL);
            }
        }

        /// <summary>
        /// Creates a Default experiment name according to the format from the settings and
        /// stores the result in a property
        /// </summary>
        public void GenerateExperimentName()
        {
            // Sample name only: no worklist is given and the operator part is a localized
            // placeholder.
            NameGeneratorTO nameRequest = new NameGeneratorTO()
            {
                OperatorName = new RalsatraMessage(Messages.MessageKeys.ApplicationSettings_OperatorNameSample).ToStringUI(),
                UseDate = ExperimentSystemSettings.ShouldSelectDate,
                UseOperatorName = ExperimentSystemSettings.ShouldSelectOperator,
                UserDefinedString = ExperimentSystemSettings.UserDefinedString,
                UseShortAssayNames = ExperimentSystemSettings.ShouldSelectShortNameForAssay,
                UseTime = ExperimentSystemSettings.ShouldSelectTime,
                Worklist = null
            };

            // CheckGeneratedExperimentNameLength reads this value, so it must be regenerated
            // before the check runs.
            ExperimentSystemSettings.GeneratedExperimentName = DefaultNameGenerator.GenerateDefaultExperimentName(nameRequest);
        }

        /// <summary>
        /// Clears the settings of the experiment name if user select DEFAULT from combobox.
        /// </summary>
        public void ClearExperimentNameRelatedSetting()
        {
            // Strings are reset to empty, not null. The IsNullOrEmpty checks treat both alike, so
            // the missing-string error still applies if the pattern option is chosen again.
            ExperimentSystemSettings.GeneratedExperimentName = string.Empty;
            ExperimentSystemSettings.ShouldSelectDate = false;
            ExperimentSystemSettings.ShouldSelectOperator = false;
            ExperimentSystemSettings.ShouldSelectShortNameForAssay = false;
            ExperimentSystemSettings.ShouldSelectTime = false;
            ExperimentSystemSettings.UserDefinedString = string.Empty;
        }

        /// <summary>
        /// Gets the file open dialog caption.
        /// </summary>
        /// <param name="imageType">Report Image Name Type.</param>
        /// <returns>FIle open dialog caption</returns>
        public string GetFileOpenDialogCaption(ReportConfigImageName imageType)
        {
            var caption = String.Empty;
            // Any other image type gets an empty caption.
            if (imageType == ReportConfigImageName.ReportPageHeader)
            {
                caption = Labels.ApplicationSettingsView_ReportPageHeaderImageSelectOpenDialog_Header;
            }
            else if (imageType == ReportConfigImageName.ReportConcluding)
            {
                caption = Labels.ApplicationSettingsView_ReportConcludingImageSelectOpenDialog_Header;
            }

            return caption;
        }

        /// <summary>
        /// This method determines whether the Print button should be visible or not.
        /// </summary>
        /// <param name="messages">List of error and warning messages as collection</param>
        /// <returns>True if no error message is present, else false</returns>
        public bool CanPrintSettings(RalsatraObservableCollection<MessageItem> messages)
        {
            // Only messages with Error priority hide printing. An empty list allows it.
            if (messages.Count(m => m.Priority == MessagePriority.Error) > 0)
            {
                return false;
            }

            return true;
        }

        #region PRIVATE METHODS

        /// <summary>
        /// Validates whether the user defined string for the generated experiment name is not too long.
        /// </summary>
        private void ValidateUserDefinableStringLength(ValidationResults results)
        {
            // Applies whether or not the pattern option is selected. The limit is 15 characters: a
            // 16-character string gives one error, and exactly 15 passes.
            if (!string.IsNullOrEmpty(ExperimentSystemSettings.UserDefinedString) && ExperimentSystemSettings.UserDefinedString.Length > 15)
            {
                results.AddResult(CreateErrorValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_UserDefinableStringForExperimentName_MustNotExceed, 15), ExperimentSystemSettings, "UserDefinedString"));
            }
        }

        /// <summary>
        /// Validates and checks the generated experiment name whether it has warnings about the length.
        /// </summary>
        /// <param name="hasErrors">True if there are validation errors, otherwise false.</param>
        private void CheckGeneratedExperimentNameLength(bool hasErrors)
        {
            // update error box list for user defined string
            if (ExperimentSystemSettings.ShouldSelectPattern)
            {
                // A null name and an empty name are treated the same, as the missing-string case.
                bool generatedExperimentNameIsNullOrEmpty = string.IsNullOrEmpty(ExperimentSystemSettings.GeneratedExperimentName);

                if (generatedExperimentNameIsNullOrEmpty)
                {
                    // Each message item is a single shared instance that is added at most once, so
                    // repeated checks never duplicate it in the list.
                    if (!ErrorsAndWarnings.Contains(validationErrorMessageItemForMissingUserDefinableString))
                    {
                        ErrorsAndWarnings.Add(validationErrorMessageItemForMissingUserDefinableString);
                    }
                }
                else
                {
                    ErrorsAndWarnings.Remove(validationErrorMessageItemForMissingUserDefinableString);
                }

                // The warning starts at 36 characters. A name of exactly 35 raises nothing.
                if (!generatedExperimentNameIsNullOrEmpty && ExperimentSystemSettings.GeneratedExperimentName.Length > 35 && !hasErrors)
                {
                    if (!ErrorsAndWarnings.Contains(warningMessageForExceedingCharacterLimitItem))
                    {
                        ErrorsAndWarnings.Add(warningMessageForExceedingCharacterLimitItem);
                    }
                }
                else
                {
                    ErrorsAndWarnings.Remove(warningMessageForExceedingCharacterLimitItem);
                }
            }
            else
            {
                ErrorsAndWarnings.Remove(validationErrorMessageItemForMissingUserDefinableString);
                ErrorsAndWarnings.Remove(warningMessageForExceedingCharacterLimitItem);
            }
        }

        /// <summary>
        /// Creates a new error validation result, using the specified error
        /// message.
        /// </summary>
        /// <param name="errorMessage">The error message to be added to the validation
        /// result.</param>
        /// <param name="targetObject">The object the message refers to.</param>
        /// <param name="propertyName">The name of the property the message refers to.</param>
        /// <returns>Validation result using the specified error message.</returns>
        private ValidationResult CreateErrorValidationResult(RalsatraMessageBase errorMessage, object targetObject, string propertyName)
        {
            // The "ValidationError" tag marks these results as errors, not warnings.
            return CreateValidationResult(errorMessage, targetObject, propertyName, "ValidationError");
        }

        /// <summary>
        /// Creates a new validation result, using the specified message, target object,
        /// property name and tag.
        /// </summary>
        /// <param name="message">The message to be added to the validation result.</param>
        /// <param name="targetObject">The object the message refers to.</param>
        /// <param name="propertyName">The name of the property the message refers to.</param>
        /// <param name="tag">A tag identifying the kind of validation message to be added.</param>
        /// <returns>Validation result using the specified message, target object,
        /// property name and tag.</returns>
        private ValidationResult CreateValidationResult(RalsatraMessageBase message, object targetObject, string propertyName, string tag)
        {
            // The last argument is null because these results carry no nested results.
            return new ValidationResult(message, targetObject, propertyName, tag, null);
        }

        /// <summary>
        /// Validates whether the user defined string for the generated experiment name contains valid characters.
        /// </summary>
        private void ValidateGeneratedExperimentName(ValidationResults results)
        {
            // Only checked when the pattern option is selected and a string is entered. The first
            // rule that matches wins, so at most one error is added per call.
            if (ExperimentSystemSettings.ShouldSelectPattern && !string.IsNullOrEmpty(ExperimentSystemSettings.UserDefinedString))
            {
                RalsatraMessageBase messageBase = null;
                if (FileHandlingRegex.InvalidFileNameCharactersRegex.IsMatch(ExperimentSystemSettings.UserDefinedString))
                {
                    // The character list fills a placeholder in the message text. The same list is
                    // passed for all three rules.
                    messageBase = new RalsatraMessage(Ralsatra.ApplicationFramework.Presentation.Resources.ErrorMessages.MessageKeys.ObjectNameValidator_InvalidCharacters, "'*?|\":/\\<>");
                }
                else if (FileHandlingRegex.LeadingOrTrailingWhiteSpaces.IsMatch(ExperimentSystemSettings.UserDefinedString))
                {
                    messageBase = new RalsatraMessage(Ralsatra.ApplicationFramework.Presentation.Resources.ErrorMessages.MessageKeys.ObjectNameValidator_LeadingOrTrailingWhitespaces, "'*?|\":/\\<>");
                }
                else if (!ExperimentSystemSettings.ShouldSelectShortNameForAssay && !ExperimentSystemSettings.ShouldSelectDate && !ExperimentSystemSettings.ShouldSelectTime && !ExperimentSystemSettings.ShouldSelectOperator && FileHandlingRegex.InvalidFileNamesRegex.IsMatch(ExperimentSystemSettings.UserDefinedString))
                {
                    messageBase = new RalsatraMessage(Ralsatra.ApplicationFramework.Presentation.Resources.ErrorMessages.MessageKeys.ObjectNameValidator_ReservedNames, "'*?|\":/\\<>");
                }

                if (messageBase != null)
                {
                    results.AddResult(CreateErrorValidationResult(messageBase, ExperimentSystemSettings, "UserDefinedString"));
                }
            }
        }

        /// <summary>
        /// Validates whether the user defined string for the generated worklist name contains valid characters.
        /// </summary>
        private void ValidateUserDefinedWorklistName(ValidationResults results)
        {
            if (!string.IsNullOrEmpty(SystemSettings.WorklistSystemSettings.UserDefinedWorklistName))
            {
                RalsatraMessageBase messageBase = null;
                if (FileHandlingRegex.InvalidFileNameCharactersRegex.IsMatch(SystemSettings.WorklistSystemSettings.UserDefinedWorklistName))
                {
                    messageBase = new RalsatraMessage(Ralsatra.ApplicationFramework.Presentation.Resources.ErrorMessages.MessageKeys.ObjectNameValidator_InvalidCharacters, "'*?|\":/\\<>");
                }
                else if (FileHandlingRegex.LeadingOrTrailingWhiteSpaces.IsMatch(SystemSettings.WorklistSystemSettings.UserDefinedWorklistName))
                {
                    messageBase = new RalsatraMessage(Ralsatra.ApplicationFramework.Presentation.Resources.ErrorMessages.MessageKeys.ObjectNameValidator_LeadingOrTrailingWhitespaces, "'*?|\":/\\<>");
                }
                else if (!SystemSettings.WorklistSystemSettings.ShouldAllowDate && !SystemSettings.WorklistSystemSettings.ShouldAllowTime && !SystemSettings.WorklistSystemSettings.ShouldAllowOperator && FileHandlingRegex.InvalidFileNamesRegex.IsMatch(SystemSettings.WorklistSystemSettings.UserDefinedWorklistName))
                {
                    messageBase = new RalsatraMessage(Ralsatra.ApplicationFramework.Presentation.Resources.ErrorMessages.MessageKeys.ObjectNameValidator_ReservedNames, "'*?|\":/\\<>");
                }

                if (messageBase != null)
                {
                    results.AddResult(CreateErrorValidationResult(messageBase, SystemSettings.WorklistSystemSettings, "UserDefinedWorklistName"));
                }
            }
        }

        /// <summary>
        /// Validates whether the user defined string for the generated worklist name is not too long.
        /// </summary>
        private void ValidateWorklistUserDefinableStringLength(ValidationResults results)
        {
            // Same 15-character limit as for experiment names, keyed to the worklist property so
            // the error is shown on that field.
            if (!string.IsNullOrEmpty(SystemSettings.WorklistSystemSettings.UserDefinedWorklistName) && SystemSettings.WorklistSystemSettings.UserDefinedWorklistName.Length > 15)
            {
                results.AddResult(CreateErrorValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.Validation_UserDefinableStringForWorkListName_MustNotExceed, 15), SystemSettings.WorklistSystemSettings, "UserDefinedWorklistName"));
            }
        }

        /// <summary>
        /// Validates and checks the generated worklist name whether it has warnings about the length.
        /// </summary>
        /// <param name="hasErrors">True if there are validation errors, otherwise false.</param>
        private void CheckFormatOfWorklistNameLength(bool hasErrors)
        {
            // Unlike the experiment check, this has no pattern condition: an empty worklist format
            // always adds the missing-string error.
            bool formatOfWorklistNameIsNullOrEmpty = string.IsNullOrEmpty(SystemSettings.WorklistSystemSettings.FormatOfWorklistName);

            // update error box list for user defined string
            if (formatOfWorklistNameIsNullOrEmpty)
            {
                if (!ErrorsAndWarnings.Contains(validationErrorMessageItemForMissingWorkListUserDefinableString))
                {
                    ErrorsAndWarnings.Add(validationErrorMessageItemForMissingWorkListUserDefinableString);
                }
            }
            else
            {
                ErrorsAndWarnings.Remove(validationErrorMessageItemForMissingWorkListUserDefinableString);
            }

            // 36 characters or more warn, but only while the validators found no error.
            if (!formatOfWorklistNameIsNullOrEmpty && SystemSettings.WorklistSystemSettings.FormatOfWorklistName.Length > 35 && !hasErrors)
            {
                if (!ErrorsAndWarnings.Contains(warningMessageForExceedingWorkListCharacterLimitItem))
                {
                    ErrorsAndWarnings.Add(warningMessageForExceedingWorkListCharacterLimitItem);
                }
            }
            else
            {
                ErrorsAndWarnings.Remove(warningMessageForExceedingWorkListCharacterLimitItem);
            }
        }

        #endregion
    }
    #endregion
}
