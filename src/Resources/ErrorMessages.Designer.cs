using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.ComponentModel;


namespace Ident.Configuration.Resources
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class ErrorMessages
    {
        private static global::System.Resources.ResourceManager _resourceManager;
        private static object _internalSyncObject;
        private static global::System.Globalization.CultureInfo _resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public ErrorMessages()
        {
        }

		    public static object InternalSyncObject
		    {
			    get
			    {
				    if (ErrorMessages._internalSyncObject == null)
				    {
					    Interlocked.CompareExchange(ref ErrorMessages._internalSyncObject, new object(), null);
				    }
				    return ErrorMessages._internalSyncObject;
			    }
		    }

		    [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(ErrorMessages._resourceManager, null))
                {
					Monitor.Enter(ErrorMessages.InternalSyncObject);
					try
					{
						if (object.ReferenceEquals(ErrorMessages._resourceManager, null))
						{
	                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ident.Configuration.Resources.ErrorMessages", typeof(ErrorMessages).Assembly);
						Interlocked.Exchange(ref ErrorMessages._resourceManager, temp);
						}
					}
					finally
					{
						Monitor.Exit(ErrorMessages.InternalSyncObject);
					}
                }
                return ErrorMessages._resourceManager;
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return ErrorMessages._resourceCulture;
            }
            set
            {
                ErrorMessages._resourceCulture = value;
            }
        }

        public static string ApplicationSettings_ErrorMessage
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.ApplicationSettings_ErrorMessage, ErrorMessages._resourceCulture);
            }
        }

        public static string ApplicationSettingsView_ReportImageError
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.ApplicationSettingsView_ReportImageError, ErrorMessages._resourceCulture);
            }
        }

        public static string AssayProfile_CouldNotActivatedBecauseOfApsNames_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.AssayProfile_CouldNotActivatedBecauseOfApsNames_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string AssayProfile_CouldNotImportedBecauseOfApsNames_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.AssayProfile_CouldNotImportedBecauseOfApsNames_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string AssayProfileExportError_Msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.AssayProfileExportError_Msg, ErrorMessages._resourceCulture);
            }
        }

        public static string AssayProfileService_FileNotExistAtPath_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.AssayProfileService_FileNotExistAtPath_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string AssayProfileService_InvalidAssayProfilePath_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.AssayProfileService_InvalidAssayProfilePath_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string AssayProfileService_MalFormedXml_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.AssayProfileService_MalFormedXml_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string AssayProfileService_ReadAdminDataFailed_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.AssayProfileService_ReadAdminDataFailed_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string AssayProfileViewModel_AsasyProfileAlreadyExists_Closed_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.AssayProfileViewModel_AsasyProfileAlreadyExists_Closed_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string AssayProfileViewModel_AsasyProfileAlreadyExists_Locked_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.AssayProfileViewModel_AsasyProfileAlreadyExists_Locked_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string AssayProfileViewModel_AsasyProfileAlreadyExists_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.AssayProfileViewModel_AsasyProfileAlreadyExists_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string AssayProfileViewModel_AssayProfileNotFinalized
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.AssayProfileViewModel_AssayProfileNotFinalized, ErrorMessages._resourceCulture);
            }
        }

        public static string AssayProfileViewModel_CompatiblePluginNotInstalled_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.AssayProfileViewModel_CompatiblePluginNotInstalled_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string AssayProfileViewModel_ImportFailed_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.AssayProfileViewModel_ImportFailed_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string AssayProfileViewModel_InvalidAssayProfile_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.AssayProfileViewModel_InvalidAssayProfile_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string AssayProfileViewModel_InvalidSignature_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.AssayProfileViewModel_InvalidSignature_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string AssayProfileViewModel_SchemaValidationFailed_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.AssayProfileViewModel_SchemaValidationFailed_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string ConfigurationService_InvalidSignature_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.ConfigurationService_InvalidSignature_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string ConfigurationService_NullString_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.ConfigurationService_NullString_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string CyclerManager_CyclerNameDuplicated
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.CyclerManager_CyclerNameDuplicated, ErrorMessages._resourceCulture);
            }
        }

        public static string CyclerManager_CyclerNameLength
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.CyclerManager_CyclerNameLength, ErrorMessages._resourceCulture);
            }
        }

        public static string CyclerManager_CyclerNotFound
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.CyclerManager_CyclerNotFound, ErrorMessages._resourceCulture);
            }
        }

        public static string CyclerManager_FirmwareVersionNotSupported
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.CyclerManager_FirmwareVersionNotSupported, ErrorMessages._resourceCulture);
            }
        }

        public static string CyclerManager_OpticalConfigurationNotSupported
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.CyclerManager_OpticalConfigurationNotSupported, ErrorMessages._resourceCulture);
            }
        }

        public static string CyclerManager_SerialnumberDuplicated
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.CyclerManager_SerialnumberDuplicated, ErrorMessages._resourceCulture);
            }
        }

        public static string CyclerManager_SerialnumberEmpty
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.CyclerManager_SerialnumberEmpty, ErrorMessages._resourceCulture);
            }
        }

        public static string CyclerManager_VerificationCommentTooLong
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.CyclerManager_VerificationCommentTooLong, ErrorMessages._resourceCulture);
            }
        }

        public static string CyclerManager_VerificationDatePast
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.CyclerManager_VerificationDatePast, ErrorMessages._resourceCulture);
            }
        }

        public static string FailedToGenerateReport
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.FailedToGenerateReport, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_ConfirmPass_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_ConfirmPass_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_EditUser_Softer_Password_Criteria_Msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_EditUser_Softer_Password_Criteria_Msg, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_ExperimentSetting_DefineExperimentNamePattern
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_ExperimentSetting_DefineExperimentNamePattern, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_FirstName_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_FirstName_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_FirstNameAndLastNameError_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_FirstNameAndLastNameError_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_InitialPass_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_InitialPass_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_LastName_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_LastName_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_PassExistAsUserId_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_PassExistAsUserId_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_UserDefinableStringForExperimentName_MustNotExceed
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_UserDefinableStringForExperimentName_MustNotExceed, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_UserDefinableStringForWorkListName_MustNotExceed
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_UserDefinableStringForWorkListName_MustNotExceed, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_UserId_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_UserId_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_UserId_MustNotContainComma_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_UserId_MustNotContainComma_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_UserId_MustNotContainWhitespaces_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_UserId_MustNotContainWhitespaces_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_UserIdError_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_UserIdError_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_UserIdExist_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_UserIdExist_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_UserIdOnlyDigits_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_UserIdOnlyDigits_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_UserManagementSettings_AutoLockTimerEmptyValue
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_UserManagementSettings_AutoLockTimerEmptyValue, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_UserManagementSettings_AutoLocktimerRange
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_UserManagementSettings_AutoLocktimerRange, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_UserManagementSettings_PasswordRenewalInterval
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_UserManagementSettings_PasswordRenewalInterval, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_UserManagementSettings_PasswordRenewalIntervalEmptyValue
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_UserManagementSettings_PasswordRenewalIntervalEmptyValue, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_UserManagementSettings_PasswordRenewalIntervalRange
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_UserManagementSettings_PasswordRenewalIntervalRange, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_EditUser_Password_MustNotContainWhitespaces_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_EditUser_Password_MustNotContainWhitespaces_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_EditUser_Password_Criteria_Msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_EditUser_Password_Criteria_Msg, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_UserId_MustNotBeEmailAddress_msg
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_UserId_MustNotBeEmailAddress_msg, ErrorMessages._resourceCulture);
            }
        }

        public static string Validation_WorklistSettings_DefineWorklistNamePattern
        {
            get
            {
                return ErrorMessages.ResourceManager.GetString(ResourceNames.Validation_WorklistSettings_DefineWorklistNamePattern, ErrorMessages._resourceCulture);
            }
        }
        
        // Resource name definitions
        public class ResourceNames
        {
            public const string ApplicationSettings_ErrorMessage = "ApplicationSettings_ErrorMessage";

            public const string ApplicationSettingsView_ReportImageError = "ApplicationSettingsView_ReportImageError";

            public const string AssayProfile_CouldNotActivatedBecauseOfApsNames_msg = "AssayProfile_CouldNotActivatedBecauseOfApsNames_msg";

            public const string AssayProfile_CouldNotImportedBecauseOfApsNames_msg = "AssayProfile_CouldNotImportedBecauseOfApsNames_msg";

            public const string AssayProfileExportError_Msg = "AssayProfileExportError_Msg";

            public const string AssayProfileService_FileNotExistAtPath_msg = "AssayProfileService_FileNotExistAtPath_msg";

            public const string AssayProfileService_InvalidAssayProfilePath_msg = "AssayProfileService_InvalidAssayProfilePath_msg";

            public const string AssayProfileService_MalFormedXml_msg = "AssayProfileService_MalFormedXml_msg";

            public const string AssayProfileService_ReadAdminDataFailed_msg = "AssayProfileService_ReadAdminDataFailed_msg";

            public const string AssayProfileViewModel_AsasyProfileAlreadyExists_Closed_msg = "AssayProfileViewModel_AsasyProfileAlreadyExists_Closed_msg";

            public const string AssayProfileViewModel_AsasyProfileAlreadyExists_Locked_msg = "AssayProfileViewModel_AsasyProfileAlreadyExists_Locked_msg";

            public const string AssayProfileViewModel_AsasyProfileAlreadyExists_msg = "AssayProfileViewModel_AsasyProfileAlreadyExists_msg";

            public const string AssayProfileViewModel_AssayProfileNotFinalized = "AssayProfileViewModel_AssayProfileNotFinalized";

            public const string AssayProfileViewModel_CompatiblePluginNotInstalled_msg = "AssayProfileViewModel_CompatiblePluginNotInstalled_msg";

            public const string AssayProfileViewModel_ImportFailed_msg = "AssayProfileViewModel_ImportFailed_msg";

            public const string AssayProfileViewModel_InvalidAssayProfile_msg = "AssayProfileViewModel_InvalidAssayProfile_msg";

            public const string AssayProfileViewModel_InvalidSignature_msg = "AssayProfileViewModel_InvalidSignature_msg";

            public const string AssayProfileViewModel_SchemaValidationFailed_msg = "AssayProfileViewModel_SchemaValidationFailed_msg";

            public const string ConfigurationService_InvalidSignature_msg = "ConfigurationService_InvalidSignature_msg";

            public const string ConfigurationService_NullString_msg = "ConfigurationService_NullString_msg";

            public const string CyclerManager_CyclerNameDuplicated = "CyclerManager_CyclerNameDuplicated";

            public const string CyclerManager_CyclerNameLength = "CyclerManager_CyclerNameLength";

            public const string CyclerManager_CyclerNotFound = "CyclerManager_CyclerNotFound";

            public const string CyclerManager_FirmwareVersionNotSupported = "CyclerManager_FirmwareVersionNotSupported";

            public const string CyclerManager_OpticalConfigurationNotSupported = "CyclerManager_OpticalConfigurationNotSupported";

            public const string CyclerManager_SerialnumberDuplicated = "CyclerManager_SerialnumberDuplicated";

            public const string CyclerManager_SerialnumberEmpty = "CyclerManager_SerialnumberEmpty";

            public const string CyclerManager_VerificationCommentTooLong = "CyclerManager_VerificationCommentTooLong";

            public const string CyclerManager_VerificationDatePast = "CyclerManager_VerificationDatePast";

            public const string FailedToGenerateReport = "FailedToGenerateReport";

            public const string Validation_ConfirmPass_msg = "Validation_ConfirmPass_msg";

            public const string Validation_EditUser_Softer_Password_Criteria_Msg = "Validation_EditUser_Softer_Password_Criteria_Msg";

            public const string Validation_ExperimentSetting_DefineExperimentNamePattern = "Validation_ExperimentSetting_DefineExperimentNamePattern";

            public const string Validation_FirstName_msg = "Validation_FirstName_msg";

            public const string Validation_FirstNameAndLastNameError_msg = "Validation_FirstNameAndLastNameError_msg";

            public const string Validation_InitialPass_msg = "Validation_InitialPass_msg";

            public const string Validation_LastName_msg = "Validation_LastName_msg";

            public const string Validation_PassExistAsUserId_msg = "Validation_PassExistAsUserId_msg";

            public const string Validation_UserDefinableStringForExperimentName_MustNotExceed = "Validation_UserDefinableStringForExperimentName_MustNotExceed";

            public const string Validation_UserDefinableStringForWorkListName_MustNotExceed = "Validation_UserDefinableStringForWorkListName_MustNotExceed";

            public const string Validation_UserId_msg = "Validation_UserId_msg";

            public const string Validation_UserId_MustNotContainComma_msg = "Validation_UserId_MustNotContainComma_msg";

            public const string Validation_UserId_MustNotContainWhitespaces_msg = "Validation_UserId_MustNotContainWhitespaces_msg";

            public const string Validation_UserIdError_msg = "Validation_UserIdError_msg";

            public const string Validation_UserIdExist_msg = "Validation_UserIdExist_msg";

            public const string Validation_UserIdOnlyDigits_msg = "Validation_UserIdOnlyDigits_msg";

            public const string Validation_UserManagementSettings_AutoLockTimerEmptyValue = "Validation_UserManagementSettings_AutoLockTimerEmptyValue";

            public const string Validation_UserManagementSettings_AutoLocktimerRange = "Validation_UserManagementSettings_AutoLocktimerRange";

            public const string Validation_UserManagementSettings_PasswordRenewalInterval = "Validation_UserManagementSettings_PasswordRenewalInterval";

            public const string Validation_UserManagementSettings_PasswordRenewalIntervalEmptyValue = "Validation_UserManagementSettings_PasswordRenewalIntervalEmptyValue";

            public const string Validation_UserManagementSettings_PasswordRenewalIntervalRange = "Validation_UserManagementSettings_PasswordRenewalIntervalRange";

            public const string Validation_EditUser_Password_MustNotContainWhitespaces_msg = "Validation_EditUser_Password_MustNotContainWhitespaces_msg";
            public const string Validation_EditUser_Password_Criteria_Msg = "Validation_EditUser_Password_Criteria_Msg";
            public const string Validation_UserId_MustNotBeEmailAddress_msg = "Validation_UserId_MustNotBeEmailAddress_msg";
            public const string Validation_WorklistSettings_DefineWorklistNamePattern = "Validation_WorklistSettings_DefineWorklistNamePattern";

        }

        public class MessageKeys
        {
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ApplicationSettings_ErrorMessageKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ApplicationSettings_ErrorMessage
            {
                get
                {
                    return ApplicationSettings_ErrorMessageKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ApplicationSettingsView_ReportImageErrorKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ApplicationSettingsView_ReportImageError
            {
                get
                {
                    return ApplicationSettingsView_ReportImageErrorKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfile_CouldNotActivatedBecauseOfApsNames_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfile_CouldNotActivatedBecauseOfApsNames_msg
            {
                get
                {
                    return AssayProfile_CouldNotActivatedBecauseOfApsNames_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfile_CouldNotImportedBecauseOfApsNames_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfile_CouldNotImportedBecauseOfApsNames_msg
            {
                get
                {
                    return AssayProfile_CouldNotImportedBecauseOfApsNames_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileExportError_MsgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileExportError_Msg
            {
                get
                {
                    return AssayProfileExportError_MsgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileService_FileNotExistAtPath_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileService_FileNotExistAtPath_msg
            {
                get
                {
                    return AssayProfileService_FileNotExistAtPath_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileService_InvalidAssayProfilePath_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileService_InvalidAssayProfilePath_msg
            {
                get
                {
                    return AssayProfileService_InvalidAssayProfilePath_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileService_MalFormedXml_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileService_MalFormedXml_msg
            {
                get
                {
                    return AssayProfileService_MalFormedXml_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileService_ReadAdminDataFailed_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileService_ReadAdminDataFailed_msg
            {
                get
                {
                    return AssayProfileService_ReadAdminDataFailed_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileViewModel_AsasyProfileAlreadyExists_Closed_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileViewModel_AsasyProfileAlreadyExists_Closed_msg
            {
                get
                {
                    return AssayProfileViewModel_AsasyProfileAlreadyExists_Closed_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileViewModel_AsasyProfileAlreadyExists_Locked_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileViewModel_AsasyProfileAlreadyExists_Locked_msg
            {
                get
                {
                    return AssayProfileViewModel_AsasyProfileAlreadyExists_Locked_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileViewModel_AsasyProfileAlreadyExists_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileViewModel_AsasyProfileAlreadyExists_msg
            {
                get
                {
                    return AssayProfileViewModel_AsasyProfileAlreadyExists_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileViewModel_AssayProfileNotFinalizedKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileViewModel_AssayProfileNotFinalized
            {
                get
                {
                    return AssayProfileViewModel_AssayProfileNotFinalizedKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileViewModel_CompatiblePluginNotInstalled_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileViewModel_CompatiblePluginNotInstalled_msg
            {
                get
                {
                    return AssayProfileViewModel_CompatiblePluginNotInstalled_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileViewModel_ImportFailed_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileViewModel_ImportFailed_msg
            {
                get
                {
                    return AssayProfileViewModel_ImportFailed_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileViewModel_InvalidAssayProfile_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileViewModel_InvalidAssayProfile_msg
            {
                get
                {
                    return AssayProfileViewModel_InvalidAssayProfile_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileViewModel_InvalidSignature_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileViewModel_InvalidSignature_msg
            {
                get
                {
                    return AssayProfileViewModel_InvalidSignature_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileViewModel_SchemaValidationFailed_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileViewModel_SchemaValidationFailed_msg
            {
                get
                {
                    return AssayProfileViewModel_SchemaValidationFailed_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ConfigurationService_InvalidSignature_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ConfigurationService_InvalidSignature_msg
            {
                get
                {
                    return ConfigurationService_InvalidSignature_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ConfigurationService_NullString_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ConfigurationService_NullString_msg
            {
                get
                {
                    return ConfigurationService_NullString_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_CyclerNameDuplicatedKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_CyclerNameDuplicated
            {
                get
                {
                    return CyclerManager_CyclerNameDuplicatedKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_CyclerNameLengthKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_CyclerNameLength
            {
                get
                {
                    return CyclerManager_CyclerNameLengthKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_CyclerNotFoundKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_CyclerNotFound
            {
                get
                {
                    return CyclerManager_CyclerNotFoundKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_FirmwareVersionNotSupportedKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_FirmwareVersionNotSupported
            {
                get
                {
                    return CyclerManager_FirmwareVersionNotSupportedKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_OpticalConfigurationNotSupportedKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_OpticalConfigurationNotSupported
            {
                get
                {
                    return CyclerManager_OpticalConfigurationNotSupportedKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_SerialnumberDuplicatedKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_SerialnumberDuplicated
            {
                get
                {
                    return CyclerManager_SerialnumberDuplicatedKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_SerialnumberEmptyKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_SerialnumberEmpty
            {
                get
                {
                    return CyclerManager_SerialnumberEmptyKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_VerificationCommentTooLongKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_VerificationCommentTooLong
            {
                get
                {
                    return CyclerManager_VerificationCommentTooLongKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_VerificationDatePastKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManager_VerificationDatePast
            {
                get
                {
                    return CyclerManager_VerificationDatePastKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey FailedToGenerateReportKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey FailedToGenerateReport
            {
                get
                {
                    return FailedToGenerateReportKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_ConfirmPass_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_ConfirmPass_msg
            {
                get
                {
                    return Validation_ConfirmPass_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_EditUser_Softer_Password_Criteria_MsgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_EditUser_Softer_Password_Criteria_Msg
            {
                get
                {
                    return Validation_EditUser_Softer_Password_Criteria_MsgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_ExperimentSetting_DefineExperimentNamePatternKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_ExperimentSetting_DefineExperimentNamePattern
            {
                get
                {
                    return Validation_ExperimentSetting_DefineExperimentNamePatternKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_FirstName_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_FirstName_msg
            {
                get
                {
                    return Validation_FirstName_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_FirstNameAndLastNameError_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_FirstNameAndLastNameError_msg
            {
                get
                {
                    return Validation_FirstNameAndLastNameError_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_InitialPass_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_InitialPass_msg
            {
                get
                {
                    return Validation_InitialPass_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_LastName_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_LastName_msg
            {
                get
                {
                    return Validation_LastName_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_PassExistAsUserId_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_PassExistAsUserId_msg
            {
                get
                {
                    return Validation_PassExistAsUserId_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserDefinableStringForExperimentName_MustNotExceedKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserDefinableStringForExperimentName_MustNotExceed
            {
                get
                {
                    return Validation_UserDefinableStringForExperimentName_MustNotExceedKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserDefinableStringForWorkListName_MustNotExceedKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserDefinableStringForWorkListName_MustNotExceed
            {
                get
                {
                    return Validation_UserDefinableStringForWorkListName_MustNotExceedKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserId_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserId_msg
            {
                get
                {
                    return Validation_UserId_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserId_MustNotContainComma_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserId_MustNotContainComma_msg
            {
                get
                {
                    return Validation_UserId_MustNotContainComma_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserId_MustNotContainWhitespaces_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserId_MustNotContainWhitespaces_msg
            {
                get
                {
                    return Validation_UserId_MustNotContainWhitespaces_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserIdError_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserIdError_msg
            {
                get
                {
                    return Validation_UserIdError_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserIdExist_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserIdExist_msg
            {
                get
                {
                    return Validation_UserIdExist_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserIdOnlyDigits_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserIdOnlyDigits_msg
            {
                get
                {
                    return Validation_UserIdOnlyDigits_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserManagementSettings_AutoLockTimerEmptyValueKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserManagementSettings_AutoLockTimerEmptyValue
            {
                get
                {
                    return Validation_UserManagementSettings_AutoLockTimerEmptyValueKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserManagementSettings_AutoLocktimerRangeKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserManagementSettings_AutoLocktimerRange
            {
                get
                {
                    return Validation_UserManagementSettings_AutoLocktimerRangeKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserManagementSettings_PasswordRenewalIntervalKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserManagementSettings_PasswordRenewalInterval
            {
                get
                {
                    return Validation_UserManagementSettings_PasswordRenewalIntervalKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserManagementSettings_PasswordRenewalIntervalEmptyValueKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserManagementSettings_PasswordRenewalIntervalEmptyValue
            {
                get
                {
                    return Validation_UserManagementSettings_PasswordRenewalIntervalEmptyValueKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserManagementSettings_PasswordRenewalIntervalRangeKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserManagementSettings_PasswordRenewalIntervalRange
            {
                get
                {
                    return Validation_UserManagementSettings_PasswordRenewalIntervalRangeKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey UserManagement_RoleIsNotDefinedError_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey UserManagement_RoleIsNotDefinedError_msg
            {
                get
                {
                    return UserManagement_RoleIsNotDefinedError_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_EditUser_Password_MustNotContainWhitespaces_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_EditUser_Password_MustNotContainWhitespaces_msg
            {
                get
                {
                    return Validation_EditUser_Password_MustNotContainWhitespaces_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_EditUser_Password_Criteria_MsgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_EditUser_Password_Criteria_Msg
            {
                get
                {
                    return Validation_EditUser_Password_Criteria_MsgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserId_MustNotBeEmailAddress_msgKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_UserId_MustNotBeEmailAddress_msg
            {
                get
                {
                    return Validation_UserId_MustNotBeEmailAddress_msgKey;
                }
            }
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_WorklistSettings_DefineWorklistNamePatternKey;
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_WorklistSettings_DefineWorklistNamePattern
            {
                get
                {
                    return Validation_WorklistSettings_DefineWorklistNamePatternKey;
                }
            }

            static MessageKeys()
            {
                ApplicationSettings_ErrorMessageKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.ApplicationSettings_ErrorMessage, 150000);
                ApplicationSettingsView_ReportImageErrorKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.ApplicationSettingsView_ReportImageError, 150113);
                AssayProfile_CouldNotActivatedBecauseOfApsNames_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.AssayProfile_CouldNotActivatedBecauseOfApsNames_msg, 150114);
                AssayProfile_CouldNotImportedBecauseOfApsNames_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.AssayProfile_CouldNotImportedBecauseOfApsNames_msg, 150115);
                AssayProfileExportError_MsgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.AssayProfileExportError_Msg, 150138);
                AssayProfileService_FileNotExistAtPath_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.AssayProfileService_FileNotExistAtPath_msg, 150006);
                AssayProfileService_InvalidAssayProfilePath_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.AssayProfileService_InvalidAssayProfilePath_msg, 150030);
                AssayProfileService_MalFormedXml_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.AssayProfileService_MalFormedXml_msg, 150008);
                AssayProfileService_ReadAdminDataFailed_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.AssayProfileService_ReadAdminDataFailed_msg, 150141);
                AssayProfileViewModel_AsasyProfileAlreadyExists_Closed_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.AssayProfileViewModel_AsasyProfileAlreadyExists_Closed_msg, 150035);
                AssayProfileViewModel_AsasyProfileAlreadyExists_Locked_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.AssayProfileViewModel_AsasyProfileAlreadyExists_Locked_msg, 150036);
                AssayProfileViewModel_AsasyProfileAlreadyExists_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.AssayProfileViewModel_AsasyProfileAlreadyExists_msg, 150001);
                AssayProfileViewModel_AssayProfileNotFinalizedKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.AssayProfileViewModel_AssayProfileNotFinalized, 150120);
                AssayProfileViewModel_CompatiblePluginNotInstalled_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.AssayProfileViewModel_CompatiblePluginNotInstalled_msg, 150002);
                AssayProfileViewModel_ImportFailed_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.AssayProfileViewModel_ImportFailed_msg, 150043);
                AssayProfileViewModel_InvalidAssayProfile_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.AssayProfileViewModel_InvalidAssayProfile_msg, 150029);
                AssayProfileViewModel_InvalidSignature_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.AssayProfileViewModel_InvalidSignature_msg, 150033);
                AssayProfileViewModel_SchemaValidationFailed_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.AssayProfileViewModel_SchemaValidationFailed_msg, 150032);
                ConfigurationService_InvalidSignature_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.ConfigurationService_InvalidSignature_msg, 150007);
                ConfigurationService_NullString_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.ConfigurationService_NullString_msg, 150009);
                CyclerManager_CyclerNameDuplicatedKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.CyclerManager_CyclerNameDuplicated, 150022);
                CyclerManager_CyclerNameLengthKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.CyclerManager_CyclerNameLength, 150092);
                CyclerManager_CyclerNotFoundKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.CyclerManager_CyclerNotFound, 150023);
                CyclerManager_FirmwareVersionNotSupportedKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.CyclerManager_FirmwareVersionNotSupported, 150048);
                CyclerManager_OpticalConfigurationNotSupportedKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.CyclerManager_OpticalConfigurationNotSupported, 150088);
                CyclerManager_SerialnumberDuplicatedKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.CyclerManager_SerialnumberDuplicated, 150024);
                CyclerManager_SerialnumberEmptyKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.CyclerManager_SerialnumberEmpty, 150028);
                CyclerManager_VerificationCommentTooLongKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.CyclerManager_VerificationCommentTooLong, 150095);
                CyclerManager_VerificationDatePastKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.CyclerManager_VerificationDatePast, 150093);
                FailedToGenerateReportKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.FailedToGenerateReport, 150148);
                Validation_ConfirmPass_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_ConfirmPass_msg, 150047);
                Validation_EditUser_Softer_Password_Criteria_MsgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_EditUser_Softer_Password_Criteria_Msg, 150127);
                Validation_ExperimentSetting_DefineExperimentNamePatternKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_ExperimentSetting_DefineExperimentNamePattern, 150077);
                Validation_FirstName_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_FirstName_msg, 150040);
                Validation_FirstNameAndLastNameError_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_FirstNameAndLastNameError_msg, 150118);
                Validation_InitialPass_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_InitialPass_msg, 150049);
                Validation_LastName_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_LastName_msg, 150041);
                Validation_PassExistAsUserId_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_PassExistAsUserId_msg, 150050);
                Validation_UserDefinableStringForExperimentName_MustNotExceedKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_UserDefinableStringForExperimentName_MustNotExceed, 150131);
                Validation_UserDefinableStringForWorkListName_MustNotExceedKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_UserDefinableStringForWorkListName_MustNotExceed, 150132);
                Validation_UserId_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_UserId_msg, 150042);
                Validation_UserId_MustNotContainComma_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_UserId_MustNotContainComma_msg, 150003);
                Validation_UserId_MustNotContainWhitespaces_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_UserId_MustNotContainWhitespaces_msg, 150140);
                Validation_UserIdError_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_UserIdError_msg, 150119);
                Validation_UserIdExist_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_UserIdExist_msg, 150045);
                Validation_UserIdOnlyDigits_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_UserIdOnlyDigits_msg, 150142);
                Validation_UserManagementSettings_AutoLockTimerEmptyValueKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_UserManagementSettings_AutoLockTimerEmptyValue, 150084);
                Validation_UserManagementSettings_AutoLocktimerRangeKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_UserManagementSettings_AutoLocktimerRange, 150069);
                Validation_UserManagementSettings_PasswordRenewalIntervalKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_UserManagementSettings_PasswordRenewalInterval, 150078);
                Validation_UserManagementSettings_PasswordRenewalIntervalEmptyValueKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_UserManagementSettings_PasswordRenewalIntervalEmptyValue, 150087);
                Validation_UserManagementSettings_PasswordRenewalIntervalRangeKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_UserManagementSettings_PasswordRenewalIntervalRange, 150070);
                UserManagement_RoleIsNotDefinedError_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Ident.Configuration.Resources.Messages.ResourceManager, global::Ident.Configuration.Resources.Messages.ResourceNames.Validation_NoRole_msg, 150149);
                Validation_EditUser_Password_MustNotContainWhitespaces_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_EditUser_Password_MustNotContainWhitespaces_msg, 150150);
                Validation_EditUser_Password_Criteria_MsgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_EditUser_Password_Criteria_Msg, 150151);
                Validation_UserId_MustNotBeEmailAddress_msgKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_UserId_MustNotBeEmailAddress_msg, 150152);
                Validation_WorklistSettings_DefineWorklistNamePatternKey = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(ErrorMessages.ResourceManager, ResourceNames.Validation_WorklistSettings_DefineWorklistNamePattern, 150076);
            }
        }
    }
}
