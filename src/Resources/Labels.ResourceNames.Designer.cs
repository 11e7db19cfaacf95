namespace Ident.Configuration.Resources {
    using System;
    using Ralsatra.ApplicationFramework.Internationalization;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Labels {
        
        public class ResourceNames {
            
            public const global::System.String ActivateAssayProfile_btn = @"ActivateAssayProfile_btn";
            
            public const global::System.String ApplicationSettings_ConcurrentAccess = @"ApplicationSettings_ConcurrentAccess";
            
            public const global::System.String ApplicationSettings_ConcurrentAccessHeader = @"ApplicationSettings_ConcurrentAccessHeader";
            
            public const global::System.String ApplicationSettings_ErrorHeader = @"ApplicationSettings_ErrorHeader";
            
            public const global::System.String ApplicationSettingsDialog_lbl = @"ApplicationSettingsDialog_lbl";
            
            public const global::System.String ApplicationSettingsTabItemHeader_ti = @"ApplicationSettingsTabItemHeader_ti";
            
            public const global::System.String ApplicationSettingsView_AllowIgnoreInvalidControls_chk = @"ApplicationSettingsView_AllowIgnoreInvalidControls_chk";
            
            public const global::System.String ApplicationSettingsView_AnalysisApprovalSettings_hdr = @"ApplicationSettingsView_AnalysisApprovalSettings_hdr";
            
            public const global::System.String ApplicationSettingsView_AssaProfilesForExport_lbl = @"ApplicationSettingsView_AssaProfilesForExport_lbl";
            
            public const global::System.String ApplicationSettingsView_AssaProfilesForImport_lbl = @"ApplicationSettingsView_AssaProfilesForImport_lbl";
            
            public const global::System.String ApplicationSettingsView_AssayProfilesforAssayDevelopment_lbl = @"ApplicationSettingsView_AssayProfilesforAssayDevelopment_lbl";
            
            public const global::System.String ApplicationSettingsView_AutoImportQIAsymphonyASResultFiles_lbl = @"ApplicationSettingsView_AutoImportQIAsymphonyASResultFiles_lbl";
            
            public const global::System.String ApplicationSettingsView_AutoLockTimer_lbl = @"ApplicationSettingsView_AutoLockTimer_lbl";
            
            public const global::System.String ApplicationSettingsView_Browse_btn = @"ApplicationSettingsView_Browse_btn";
            
            public const global::System.String ApplicationSettingsView_CalibrationSettings_hdr = @"ApplicationSettingsView_CalibrationSettings_hdr";
            
            public const global::System.String ApplicationSettingsView_CLIA_compliant_PWD_Rules_chk = @"ApplicationSettingsView_CLIA_compliant_PWD_Rules_chk";
            
            public const global::System.String ApplicationSettingsView_ClosedMode_lbl = @"ApplicationSettingsView_ClosedMode_lbl";
            
            public const global::System.String ApplicationSettingsView_CustomerEmailAdd_lbl = @"ApplicationSettingsView_CustomerEmailAdd_lbl";
            
            public const global::System.String ApplicationSettingsView_Date_chk = @"ApplicationSettingsView_Date_chk";
            
            public const global::System.String ApplicationSettingsView_days_lbl = @"ApplicationSettingsView_days_lbl";
            
            public const global::System.String ApplicationSettingsView_DisableUncalibratedCyclers_lbl = @"ApplicationSettingsView_DisableUncalibratedCyclers_lbl";
            
            public const global::System.String ApplicationSettingsView_EnableAllowInvalidRun_chk = @"ApplicationSettingsView_EnableAllowInvalidRun_chk";
            
            public const global::System.String ApplicationSettingsView_EnablechecksumforImport_lbl = @"ApplicationSettingsView_EnablechecksumforImport_lbl";
            
            public const global::System.String ApplicationSettingsView_EnableEmailNotification_lbl = @"ApplicationSettingsView_EnableEmailNotification_lbl";
            
            public const global::System.String ApplicationSettingsView_EnableImportForUnclearSamplesIDs_lbl = @"ApplicationSettingsView_EnableImportForUnclearSamplesIDs_lbl";
            
            public const global::System.String ApplicationSettingsView_EnableInvalidSamplesRun_chk = @"ApplicationSettingsView_EnableInvalidSamplesRun_chk";
            
            public const global::System.String ApplicationSettingsView_EnableUnclearSampleProcessing_chk = @"ApplicationSettingsView_EnableUnclearSampleProcessing_chk";
            
            public const global::System.String ApplicationSettingsView_Experiment_UserDefinableString_lbl = @"ApplicationSettingsView_Experiment_UserDefinableString_lbl";
            
            public const global::System.String ApplicationSettingsView_ExperimentFiles_lbl = @"ApplicationSettingsView_ExperimentFiles_lbl";
            
            public const global::System.String ApplicationSettingsView_ExperimentNameFormat_lbl = @"ApplicationSettingsView_ExperimentNameFormat_lbl";
            
            public const global::System.String ApplicationSettingsView_ExperimentSettings_lbl = @"ApplicationSettingsView_ExperimentSettings_lbl";
            
            public const global::System.String ApplicationSettingsView_ExportedExperiments_closedMode_lbl = @"ApplicationSettingsView_ExportedExperiments_closedMode_lbl";
            
            public const global::System.String ApplicationSettingsView_ExportedExperiments_UDTMode_lbl = @"ApplicationSettingsView_ExportedExperiments_UDTMode_lbl";
            
            public const global::System.String ApplicationSettingsView_ExportResulttoLIMS_lbl = @"ApplicationSettingsView_ExportResulttoLIMS_lbl";
            
            public const global::System.String ApplicationSettingsView_FinishRunSettings_lbl = @"ApplicationSettingsView_FinishRunSettings_lbl";
            
            public const global::System.String ApplicationSettingsView_FoldersForExporting_lbl = @"ApplicationSettingsView_FoldersForExporting_lbl";
            
            public const global::System.String ApplicationSettingsView_GeneralSettings_lbl = @"ApplicationSettingsView_GeneralSettings_lbl";
            
            public const global::System.String ApplicationSettingsView_GeneratedWorklistFormat_lbl = @"ApplicationSettingsView_GeneratedWorklistFormat_lbl";
            
            public const global::System.String ApplicationSettingsView_IgnoreErrorMessageForMissingAssayProfile_lbl = @"ApplicationSettingsView_IgnoreErrorMessageForMissingAssayProfile_lbl";
            
            public const global::System.String ApplicationSettingsView_ImportedExperimentsClosedMode_lbl = @"ApplicationSettingsView_ImportedExperimentsClosedMode_lbl";
            
            public const global::System.String ApplicationSettingsView_ImportedExperimentsUDTMode_lbl = @"ApplicationSettingsView_ImportedExperimentsUDTMode_lbl";
            
            public const global::System.String ApplicationSettingsView_ImportIdentWorklist_lbl = @"ApplicationSettingsView_ImportIdentWorklist_lbl";
            
            public const global::System.String ApplicationSettingsView_ImportLIMSWorkLists_lbl = @"ApplicationSettingsView_ImportLIMSWorkLists_lbl";
            
            public const global::System.String ApplicationSettingsView_ImportQIAsymphonySP_lbl = @"ApplicationSettingsView_ImportQIAsymphonySP_lbl";
            
            public const global::System.String ApplicationSettingsView_ImportQIASymphonyWorkLists_lbl = @"ApplicationSettingsView_ImportQIASymphonyWorkLists_lbl";
            
            public const global::System.String ApplicationSettingsView_LIMSOutputFolder_lbl = @"ApplicationSettingsView_LIMSOutputFolder_lbl";
            
            public const global::System.String ApplicationSettingsView_LocalSettings_BrowseFolder_lbl = @"ApplicationSettingsView_LocalSettings_BrowseFolder_lbl";
            
            public const global::System.String ApplicationSettingsView_LocalSettings_hdr = @"ApplicationSettingsView_LocalSettings_hdr";
            
            public const global::System.String ApplicationSettingsView_LogoImageConfirmation_Header = @"ApplicationSettingsView_LogoImageConfirmation_Header";
            
            public const global::System.String ApplicationSettingsView_LogoImageError_Header = @"ApplicationSettingsView_LogoImageError_Header";
            
            public const global::System.String ApplicationSettingsView_LogoImageInformation_Header = @"ApplicationSettingsView_LogoImageInformation_Header";
            
            public const global::System.String ApplicationSettingsView_MailServer_lbl = @"ApplicationSettingsView_MailServer_lbl";
            
            public const global::System.String ApplicationSettingsView_minutes_lbl = @"ApplicationSettingsView_minutes_lbl";
            
            public const global::System.String ApplicationSettingsView_NoReportImageConfiguredLabel_lbl = @"ApplicationSettingsView_NoReportImageConfiguredLabel_lbl";
            
            public const global::System.String ApplicationSettingsView_Operator_chk = @"ApplicationSettingsView_Operator_chk";
            
            public const global::System.String ApplicationSettingsView_PageConcludingInformationHeading_lbl = @"ApplicationSettingsView_PageConcludingInformationHeading_lbl";
            
            public const global::System.String ApplicationSettingsView_PageHeaderInformationHeading_lbl = @"ApplicationSettingsView_PageHeaderInformationHeading_lbl";
            
            public const global::System.String ApplicationSettingsView_Password_lbl = @"ApplicationSettingsView_Password_lbl";
            
            public const global::System.String ApplicationSettingsView_PasswordRenewalInterval_lbl = @"ApplicationSettingsView_PasswordRenewalInterval_lbl";
            
            public const global::System.String ApplicationSettingsView_QuantitaionFiles_lbl = @"ApplicationSettingsView_QuantitaionFiles_lbl";
            
            public const global::System.String ApplicationSettingsView_ReportConcludingImage_lbl = @"ApplicationSettingsView_ReportConcludingImage_lbl";
            
            public const global::System.String ApplicationSettingsView_ReportConcludingImageDeleteConfirmation_Header = @"ApplicationSettingsView_ReportConcludingImageDeleteConfirmation_Header";
            
            public const global::System.String ApplicationSettingsView_ReportConcludingImageSelectOpenDialog_Header = @"ApplicationSettingsView_ReportConcludingImageSelectOpenDialog_Header";
            
            public const global::System.String ApplicationSettingsView_ReportFolder_lbl = @"ApplicationSettingsView_ReportFolder_lbl";
            
            public const global::System.String ApplicationSettingsView_ReportImageSelectOpenDialog_Filter = @"ApplicationSettingsView_ReportImageSelectOpenDialog_Filter";
            
            public const global::System.String ApplicationSettingsView_ReportPageHeaderImage_lbl = @"ApplicationSettingsView_ReportPageHeaderImage_lbl";
            
            public const global::System.String ApplicationSettingsView_ReportPageHeaderImageDeleteConfirmation_Header = @"ApplicationSettingsView_ReportPageHeaderImageDeleteConfirmation_Header";
            
            public const global::System.String ApplicationSettingsView_ReportPageHeaderImageSelectOpenDialog_Header = @"ApplicationSettingsView_ReportPageHeaderImageSelectOpenDialog_Header";
            
            public const global::System.String ApplicationSettingsView_ReportProfiles_lbl = @"ApplicationSettingsView_ReportProfiles_lbl";
            
            public const global::System.String ApplicationSettingsView_ReprtingSettings_hdr = @"ApplicationSettingsView_ReprtingSettings_hdr";
            
            public const global::System.String ApplicationSettingsView_RequireExpirationDate_ClosedMode_chk = @"ApplicationSettingsView_RequireExpirationDate_ClosedMode_chk";
            
            public const global::System.String ApplicationSettingsView_RequireExpirationDate_UserDefinedTestMode_chk = @"ApplicationSettingsView_RequireExpirationDate_UserDefinedTestMode_chk";
            
            public const global::System.String ApplicationSettingsView_RequireLotNumber_ClosedMode_chk = @"ApplicationSettingsView_RequireLotNumber_ClosedMode_chk";
            
            public const global::System.String ApplicationSettingsView_RequireLotNumber_UserDefinedTestMode_chk = @"ApplicationSettingsView_RequireLotNumber_UserDefinedTestMode_chk";
            
            public const global::System.String ApplicationSettingsView_RequireMaterialNumber_ClosedMode_chk = @"ApplicationSettingsView_RequireMaterialNumber_ClosedMode_chk";
            
            public const global::System.String ApplicationSettingsView_RequireMaterialNumber_UserDefinedTestMode_chk = @"ApplicationSettingsView_RequireMaterialNumber_UserDefinedTestMode_chk";
            
            public const global::System.String ApplicationSettingsView_RexFilePathForAssayTesting_lbl = @"ApplicationSettingsView_RexFilePathForAssayTesting_lbl";
            
            public const global::System.String ApplicationSettingsView_SelectPattern = @"ApplicationSettingsView_SelectPattern";
            
            public const global::System.String ApplicationSettingsView_SendViaMail_lbl = @"ApplicationSettingsView_SendViaMail_lbl";
            
            public const global::System.String ApplicationSettingsView_ShortNames_chk = @"ApplicationSettingsView_ShortNames_chk";
            
            public const global::System.String ApplicationSettingsView_StartFoldersForNavigation_btn = @"ApplicationSettingsView_StartFoldersForNavigation_btn";
            
            public const global::System.String ApplicationSettingsView_StoreAsFile_lbl = @"ApplicationSettingsView_StoreAsFile_lbl";
            
            public const global::System.String ApplicationSettingsView_SupportPackage_lbl = @"ApplicationSettingsView_SupportPackage_lbl";
            
            public const global::System.String ApplicationSettingsView_SupportPackages_lbl = @"ApplicationSettingsView_SupportPackages_lbl";
            
            public const global::System.String ApplicationSettingsView_Time_chk = @"ApplicationSettingsView_Time_chk";
            
            public const global::System.String ApplicationSettingsView_UnsavedChanges_Title = @"ApplicationSettingsView_UnsavedChanges_Title";
            
            public const global::System.String ApplicationSettingsView_UserDefinableString_lbl = @"ApplicationSettingsView_UserDefinableString_lbl";
            
            public const global::System.String ApplicationSettingsView_UserDefinedTestMode_lbl = @"ApplicationSettingsView_UserDefinedTestMode_lbl";
            
            public const global::System.String ApplicationSettingsView_UserManagementSettings_hdr = @"ApplicationSettingsView_UserManagementSettings_hdr";
            
            public const global::System.String ApplicationSettingsView_UserMustReleaseRun_chk = @"ApplicationSettingsView_UserMustReleaseRun_chk";
            
            public const global::System.String ApplicationSettingsView_UserMustSignApprovalRelease_chk = @"ApplicationSettingsView_UserMustSignApprovalRelease_chk";
            
            public const global::System.String ApplicationSettingsView_UserMustSignReleaseOfRun_chk = @"ApplicationSettingsView_UserMustSignReleaseOfRun_chk";
            
            public const global::System.String ApplicationSettingsView_UseWorklistName = @"ApplicationSettingsView_UseWorklistName";
            
            public const global::System.String ApplicationSettingsView_WorklistSettings_lbl = @"ApplicationSettingsView_WorklistSettings_lbl";
            
            public const global::System.String ApplicationSettingsViewModel_AutoLockTimerChanged_lbl = @"ApplicationSettingsViewModel_AutoLockTimerChanged_lbl";
            
            public const global::System.String ApplicationSettingsViewModel_Confirmation_lbl = @"ApplicationSettingsViewModel_Confirmation_lbl";
            
            public const global::System.String ApplicationSettingsViewModel_CyclerSettingsChanged_lbl = @"ApplicationSettingsViewModel_CyclerSettingsChanged_lbl";
            
            public const global::System.String ApplicationSettingsViewModel_UnsavedChanges_lbl = @"ApplicationSettingsViewModel_UnsavedChanges_lbl";
            
            public const global::System.String ArchiveManagement_ConcurrentAccess = @"ArchiveManagement_ConcurrentAccess";
            
            public const global::System.String ArchiveManagement_ConcurrentAccessHeader = @"ArchiveManagement_ConcurrentAccessHeader";
            
            public const global::System.String ArchiveManagement_Refresh_btn = @"ArchiveManagement_Refresh_btn";
            
            public const global::System.String ArchiveManagement_Save_btn = @"ArchiveManagement_Save_btn";
            
            public const global::System.String ArchiveManagementGridColumn_ArchiveName = @"ArchiveManagementGridColumn_ArchiveName";
            
            public const global::System.String ArchiveManagementGridColumn_TimePeriod = @"ArchiveManagementGridColumn_TimePeriod";
            
            public const global::System.String ArchiveManagementHeader_grp = @"ArchiveManagementHeader_grp";
            
            public const global::System.String ArchiveManagementTabItemHeader_ti = @"ArchiveManagementTabItemHeader_ti";
            
            public const global::System.String ArchiveManagementView_UnsavedChanges_Title = @"ArchiveManagementView_UnsavedChanges_Title";
            
            public const global::System.String ArchiveManagementViewModel_ClosedTimePeriod = @"ArchiveManagementViewModel_ClosedTimePeriod";
            
            public const global::System.String ArchiveManagementViewModel_OpenTimePeriod = @"ArchiveManagementViewModel_OpenTimePeriod";
            
            public const global::System.String AssayProfile_Activated_lbl = @"AssayProfile_Activated_lbl";
            
            public const global::System.String AssayProfile_ActiveStatus_Tooltip = @"AssayProfile_ActiveStatus_Tooltip";
            
            public const global::System.String AssayProfile_CreatedDate_lbl = @"AssayProfile_CreatedDate_lbl";
            
            public const global::System.String AssayProfile_Deactivated_lbl = @"AssayProfile_Deactivated_lbl";
            
            public const global::System.String AssayProfile_DeactiveStatus_Tooltip = @"AssayProfile_DeactiveStatus_Tooltip";
            
            public const global::System.String AssayProfile_ExpiredStatus_Tooltip = @"AssayProfile_ExpiredStatus_Tooltip";
            
            public const global::System.String AssayProfileComment_lbl = @"AssayProfileComment_lbl";
            
            public const global::System.String AssayProfileExportSaveDialog_Headline_lbl = @"AssayProfileExportSaveDialog_Headline_lbl";
            
            public const global::System.String AssayProfileManagementHeader_grp = @"AssayProfileManagementHeader_grp";
            
            public const global::System.String AssayProfileManagementViewModel_Information_Caption = @"AssayProfileManagementViewModel_Information_Caption";
            
            public const global::System.String AssayProfileNameDGColumnHeader_col = @"AssayProfileNameDGColumnHeader_col";
            
            public const global::System.String AssayProfilePluginNameDGColumnHeader_col = @"AssayProfilePluginNameDGColumnHeader_col";
            
            public const global::System.String AssayProfiles_ConcurrentAccess = @"AssayProfiles_ConcurrentAccess";
            
            public const global::System.String AssayProfiles_ConcurrentAccessActivationStatus = @"AssayProfiles_ConcurrentAccessActivationStatus";
            
            public const global::System.String AssayProfiles_ConcurrentAccessHeader = @"AssayProfiles_ConcurrentAccessHeader";
            
            public const global::System.String AssayProfileShortNameDGColumnHeader_col = @"AssayProfileShortNameDGColumnHeader_col";
            
            public const global::System.String AssayProfilesTabItemHeader_ti = @"AssayProfilesTabItemHeader_ti";
            
            public const global::System.String AssayProfileTableHeader_lbl = @"AssayProfileTableHeader_lbl";
            
            public const global::System.String AssayProfileVersionDGColumnHeader_col = @"AssayProfileVersionDGColumnHeader_col";
            
            public const global::System.String AssayProfileViewModel_Confirmation_lbl = @"AssayProfileViewModel_Confirmation_lbl";
            
            public const global::System.String AssayProfileViewModel_Error_lbl = @"AssayProfileViewModel_Error_lbl";
            
            public const global::System.String ConfigurationService_ImportSuccessFull_lbl = @"ConfigurationService_ImportSuccessFull_lbl";
            
            public const global::System.String CyclerManagement_Buttons_Calibration = @"CyclerManagement_Buttons_Calibration";
            
            public const global::System.String CyclerManagement_Buttons_Edit = @"CyclerManagement_Buttons_Edit";
            
            public const global::System.String CyclerManagement_Buttons_Remove = @"CyclerManagement_Buttons_Remove";
            
            public const global::System.String CyclerManagement_DialogHeader = @"CyclerManagement_DialogHeader";
            
            public const global::System.String CyclerManagement_DistributionChannelHeader_lbl = @"CyclerManagement_DistributionChannelHeader_lbl";
            
            public const global::System.String CyclerManagement_EditCycler_DaysUntilNextVerification_lbl = @"CyclerManagement_EditCycler_DaysUntilNextVerification_lbl";
            
            public const global::System.String CyclerManagement_EditCycler_VerificationComment_lbl = @"CyclerManagement_EditCycler_VerificationComment_lbl";
            
            public const global::System.String CyclerManagement_EditCyclerHeader_lbl = @"CyclerManagement_EditCyclerHeader_lbl";
            
            public const global::System.String CyclerManagement_Header = @"CyclerManagement_Header";
            
            public const global::System.String CyclerManagement_RemovalConfirmation_CancelButton = @"CyclerManagement_RemovalConfirmation_CancelButton";
            
            public const global::System.String CyclerManagement_RemovalConfirmation_ConfirmButton = @"CyclerManagement_RemovalConfirmation_ConfirmButton";
            
            public const global::System.String CyclerManagement_RemovalConfirmation_Header = @"CyclerManagement_RemovalConfirmation_Header";
            
            public const global::System.String CyclerManagement_RemovalConfirmation_Name = @"CyclerManagement_RemovalConfirmation_Name";
            
            public const global::System.String CyclerManagement_RemovalConfirmation_Position = @"CyclerManagement_RemovalConfirmation_Position";
            
            public const global::System.String CyclerManagement_RemovalConfirmation_SerialNumber = @"CyclerManagement_RemovalConfirmation_SerialNumber";
            
            public const global::System.String CyclerManagement_TableHeader = @"CyclerManagement_TableHeader";
            
            public const global::System.String CyclerManagement_VerificationCommentHeader_lbl = @"CyclerManagement_VerificationCommentHeader_lbl";
            
            public const global::System.String CyclerManagementDataGridActionsColumnHeader_lbl = @"CyclerManagementDataGridActionsColumnHeader_lbl";
            
            public const global::System.String CyclerManagementDataGridCalibrationStatusColumnHeader_lbl = @"CyclerManagementDataGridCalibrationStatusColumnHeader_lbl";
            
            public const global::System.String CyclerManagementDataGridCyclerNameColumnHeader_lbl = @"CyclerManagementDataGridCyclerNameColumnHeader_lbl";
            
            public const global::System.String CyclerManagementDataGridCyclerStatusColumnHeader_lbl = @"CyclerManagementDataGridCyclerStatusColumnHeader_lbl";
            
            public const global::System.String CyclerManagementDataGridCyclerTypeColumnHeader_lbl = @"CyclerManagementDataGridCyclerTypeColumnHeader_lbl";
            
            public const global::System.String CyclerManagementDataGridOpticalConfigurationColumnHeader_lbl = @"CyclerManagementDataGridOpticalConfigurationColumnHeader_lbl";
            
            public const global::System.String CyclerManagementDataGridPosColumnHeader_lbl = @"CyclerManagementDataGridPosColumnHeader_lbl";
            
            public const global::System.String CyclerManagementDataGridSerialNumberColumnHeader_lbl = @"CyclerManagementDataGridSerialNumberColumnHeader_lbl";
            
            public const global::System.String CyclerManagementTabItemHeader_ti = @"CyclerManagementTabItemHeader_ti";
            
            public const global::System.String DeactivateAssayProfile_btn = @"DeactivateAssayProfile_btn";
            
            public const global::System.String EditUserManagement_ActivateUser_lbl = @"EditUserManagement_ActivateUser_lbl";
            
            public const global::System.String EditUserManagement_AddUser_lbl = @"EditUserManagement_AddUser_lbl";
            
            public const global::System.String EditUserManagement_Cancel_btn = @"EditUserManagement_Cancel_btn";
            
            public const global::System.String EditUserManagement_Comma_lbl = @"EditUserManagement_Comma_lbl";
            
            public const global::System.String EditUserManagement_ConfirmPass_lbl = @"EditUserManagement_ConfirmPass_lbl";
            
            public const global::System.String EditUserManagement_EditUser_lbl = @"EditUserManagement_EditUser_lbl";
            
            public const global::System.String EditUserManagement_FirstName_lbl = @"EditUserManagement_FirstName_lbl";
            
            public const global::System.String EditUserManagement_LastName_lbl = @"EditUserManagement_LastName_lbl";
            
            public const global::System.String EditUserManagement_Ok_btn = @"EditUserManagement_Ok_btn";
            
            public const global::System.String EditUserManagement_Password_lbl = @"EditUserManagement_Password_lbl";
            
            public const global::System.String EditUserManagement_Roles_lbl = @"EditUserManagement_Roles_lbl";
            
            public const global::System.String EditUserManagement_UserId_lbl = @"EditUserManagement_UserId_lbl";
            
            public const global::System.String EditUserProfile_NoRolesAssigned_lbl = @"EditUserProfile_NoRolesAssigned_lbl";
            
            public const global::System.String EditUserView_CapsLockOn_lbl = @"EditUserView_CapsLockOn_lbl";
            
            public const global::System.String ExportAssayProfile_lbl = @"ExportAssayProfile_lbl";
            
            public const global::System.String FileOrDirectoryChooser_Cancel_btn = @"FileOrDirectoryChooser_Cancel_btn";
            
            public const global::System.String FileOrDirectoryChooser_DateModifiedColumnHeader_lbl = @"FileOrDirectoryChooser_DateModifiedColumnHeader_lbl";
            
            public const global::System.String FileOrDirectoryChooser_DefaultDialogTitle = @"FileOrDirectoryChooser_DefaultDialogTitle";
            
            public const global::System.String FileOrDirectoryChooser_FileOrFolderColumnHeader_lbl = @"FileOrDirectoryChooser_FileOrFolderColumnHeader_lbl";
            
            public const global::System.String FileOrDirectoryChooser_ImportFileButtonText = @"FileOrDirectoryChooser_ImportFileButtonText";
            
            public const global::System.String FileOrDirectoryChooser_ItemTypeColumnHeader_lbl = @"FileOrDirectoryChooser_ItemTypeColumnHeader_lbl";
            
            public const global::System.String FileOrDirectoryChooser_LookIn_lbl = @"FileOrDirectoryChooser_LookIn_lbl";
            
            public const global::System.String FileOrDirectoryChooser_OK_btn = @"FileOrDirectoryChooser_OK_btn";
            
            public const global::System.String FileOrDirectoryChooser_OpenButtonText_btn = @"FileOrDirectoryChooser_OpenButtonText_btn";
            
            public const global::System.String FileOrDirectoryChooser_ParentDirectory_ctl = @"FileOrDirectoryChooser_ParentDirectory_ctl";
            
            public const global::System.String FileOrDirectoryChooser_Path_lbl = @"FileOrDirectoryChooser_Path_lbl";
            
            public const global::System.String IapFilter_lbl = @"IapFilter_lbl";
            
            public const global::System.String ImportAssayProfile_btn = @"ImportAssayProfile_btn";
            
            public const global::System.String ImportDialogCaption_lbl = @"ImportDialogCaption_lbl";
            
            public const global::System.String RalsatraVersion_VersionNumberSeparator = @"RalsatraVersion_VersionNumberSeparator";
            
            public const global::System.String RefreshList_lbl = @"RefreshList_lbl";
            
            public const global::System.String ReportProfilesTabItemHeader_ti = @"ReportProfilesTabItemHeader_ti";
            
            public const global::System.String SettingsView_Print = @"SettingsView_Print";
            
            public const global::System.String SettingsView_Save = @"SettingsView_Save";
            
            public const global::System.String SettingsView_ShowSavedSettings = @"SettingsView_ShowSavedSettings";
            
            public const global::System.String ShowOnlyActivatedUserProfile_chk = @"ShowOnlyActivatedUserProfile_chk";
            
            public const global::System.String ShowOnlyActiveProfileVersions_chk = @"ShowOnlyActiveProfileVersions_chk";
            
            public const global::System.String UserManagement_Activated_lbl = @"UserManagement_Activated_lbl";
            
            public const global::System.String UserManagement_ConcurrentAccess = @"UserManagement_ConcurrentAccess";
            
            public const global::System.String UserManagement_ConcurrentAccessHeader = @"UserManagement_ConcurrentAccessHeader";
            
            public const global::System.String UserManagement_Deactivated_lbl = @"UserManagement_Deactivated_lbl";
            
            public const global::System.String UserManagement_New_btn = @"UserManagement_New_btn";
            
            public const global::System.String UserManagement_NewUserAlreadyCreated = @"UserManagement_NewUserAlreadyCreated";
            
            public const global::System.String UserManagementGridColumn_EditUser_Tooltip = @"UserManagementGridColumn_EditUser_Tooltip";
            
            public const global::System.String UserManagementGridColumn_FirstName = @"UserManagementGridColumn_FirstName";
            
            public const global::System.String UserManagementGridColumn_LastName = @"UserManagementGridColumn_LastName";
            
            public const global::System.String UserManagementGridColumn_Modified = @"UserManagementGridColumn_Modified";
            
            public const global::System.String UserManagementGridColumn_Roles = @"UserManagementGridColumn_Roles";
            
            public const global::System.String UserManagementGridColumn_UserName = @"UserManagementGridColumn_UserName";
            
            public const global::System.String UserManagementHeader_grp = @"UserManagementHeader_grp";
            
            public const global::System.String UserManagementTabItemHeader_ti = @"UserManagementTabItemHeader_ti";
        }
    }
}
