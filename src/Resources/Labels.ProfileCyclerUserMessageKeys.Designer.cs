#pragma warning disable 1591

namespace Ident.Configuration.Resources {
    
    
    /// <summary>
    ///    Access properties and message keys that are localizable.
    /// </summary>
    public partial class Labels {
        
        /// <summary>
        ///    Retrieves message keys that are localizable.
        /// </summary>
        public partial class MessageKeys {
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileTableHeader_lbl {
                get {
                    return assayProfileTableHeaderLbl;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileVersionDGColumnHeader_col {
                get {
                    return assayProfileVersionDgColumnHeaderCol;
                }
            }
            
            /// <summary>
            ///    [%(AssayProfileViewModel_Confirmation_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileViewModel_Confirmation_lbl {
                get {
                    return assayProfileViewModelConfirmationLbl;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileViewModel_Error_lbl {
                get {
                    return assayProfileViewModelErrorLbl;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ConfigurationService_ImportSuccessFull_lbl {
                get {
                    return configurationServiceImportSuccessFullLbl;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagement_Buttons_Calibration {
                get {
                    return cyclerManagementButtonsCalibration;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagement_Buttons_Edit {
                get {
                    return cyclerManagementButtonsEdit;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagement_Buttons_Remove {
                get {
                    return cyclerManagementButtonsRemove;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagement_DialogHeader {
                get {
                    return cyclerManagementDialogHeader;
                }
            }
            
            /// <summary>
            ///    [%(CyclerManagement_DistributionChannelHeader_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagement_DistributionChannelHeader_lbl {
                get {
                    return cyclerManagementDistributionChannelHeaderLbl;
                }
            }
            
            /// <summary>
            ///    [%(CyclerManagement_EditCycler_DaysUntilNextVerification_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagement_EditCycler_DaysUntilNextVerification_lbl {
                get {
                    return cyclerManagementEditCyclerDaysUntilNextVerificationLbl;
                }
            }
            
            /// <summary>
            ///    [%(CyclerManagement_EditCycler_VerificationComment_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagement_EditCycler_VerificationComment_lbl {
                get {
                    return cyclerManagementEditCyclerVerificationCommentLbl;
                }
            }
            
            /// <summary>
            ///    [%(CyclerManagement_EditCyclerHeader_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagement_EditCyclerHeader_lbl {
                get {
                    return cyclerManagementEditCyclerHeaderLbl;
                }
            }
            
            /// <summary>
            ///    [%(CyclerManagement_Header)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagement_Header {
                get {
                    return cyclerManagementHeader;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagement_RemovalConfirmation_CancelButton {
                get {
                    return cyclerManagementRemovalConfirmationCancelButton;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagement_RemovalConfirmation_ConfirmButton {
                get {
                    return cyclerManagementRemovalConfirmationConfirmButton;
                }
            }
            
            /// <summary>
            ///    [%(CyclerManagement_RemovalConfirmation_Header)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagement_RemovalConfirmation_Header {
                get {
                    return cyclerManagementRemovalConfirmationHeader;
                }
            }
            
            /// <summary>
            ///    [%(CyclerManagement_RemovalConfirmation_Name)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagement_RemovalConfirmation_Name {
                get {
                    return cyclerManagementRemovalConfirmationName;
                }
            }
            
            /// <summary>
            ///    [%(CyclerManagement_RemovalConfirmation_Position)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagement_RemovalConfirmation_Position {
                get {
                    return cyclerManagementRemovalConfirmationPosition;
                }
            }
            
            /// <summary>
            ///    [%(CyclerManagement_RemovalConfirmation_SerialNumber)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagement_RemovalConfirmation_SerialNumber {
                get {
                    return cyclerManagementRemovalConfirmationSerialNumber;
                }
            }
            
            /// <summary>
            ///    [%(CyclerManagement_TableHeader)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagement_TableHeader {
                get {
                    return cyclerManagementTableHeader;
                }
            }
            
            /// <summary>
            ///    [%(CyclerManagement_VerificationCommentHeader_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagement_VerificationCommentHeader_lbl {
                get {
                    return cyclerManagementVerificationCommentHeaderLbl;
                }
            }
            
            /// <summary>
            ///    [%(CyclerManagementDataGridActionsColumnHeader_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagementDataGridActionsColumnHeader_lbl {
                get {
                    return cyclerManagementDataGridActionsColumnHeaderLbl;
                }
            }
            
            /// <summary>
            ///    [%(CyclerManagementDataGridCalibrationStatusColumnHeader_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagementDataGridCalibrationStatusColumnHeader_lbl {
                get {
                    return cyclerManagementDataGridCalibrationStatusColumnHeaderLbl;
                }
            }
            
            /// <summary>
            ///    [%(CyclerManagementDataGridCyclerNameColumnHeader_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagementDataGridCyclerNameColumnHeader_lbl {
                get {
                    return cyclerManagementDataGridCyclerNameColumnHeaderLbl;
                }
            }
            
            /// <summary>
            ///    [%(CyclerManagementDataGridCyclerStatusColumnHeader_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagementDataGridCyclerStatusColumnHeader_lbl {
                get {
                    return cyclerManagementDataGridCyclerStatusColumnHeaderLbl;
                }
            }
            
            /// <summary>
            ///    [%(CyclerManagementDataGridCyclerTypeColumnHeader_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagementDataGridCyclerTypeColumnHeader_lbl {
                get {
                    return cyclerManagementDataGridCyclerTypeColumnHeaderLbl;
                }
            }
            
            /// <summary>
            ///    [%(CyclerManagementDataGridOpticalConfigurationColumnHeader_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagementDataGridOpticalConfigurationColumnHeader_lbl {
                get {
                    return cyclerManagementDataGridOpticalConfigurationColumnHeaderLbl;
                }
            }
            
            /// <summary>
            ///    [%(CyclerManagementDataGridPosColumnHeader_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagementDataGridPosColumnHeader_lbl {
                get {
                    return cyclerManagementDataGridPosColumnHeaderLbl;
                }
            }
            
            /// <summary>
            ///    [%(CyclerManagementDataGridSerialNumberColumnHeader_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagementDataGridSerialNumberColumnHeader_lbl {
                get {
                    return cyclerManagementDataGridSerialNumberColumnHeaderLbl;
                }
            }
            
            /// <summary>
            ///    [%(CyclerManagementTabItemHeader_ti)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CyclerManagementTabItemHeader_ti {
                get {
                    return cyclerManagementTabItemHeaderTi;
                }
            }
            
            /// <summary>
            ///    [%(DeactivateAssayProfile_btn)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey DeactivateAssayProfile_btn {
                get {
                    return deactivateAssayProfileBtn;
                }
            }
            
            /// <summary>
            ///    [%(EditUserManagement_ActivateUser_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUserManagement_ActivateUser_lbl {
                get {
                    return editUserManagementActivateUserLbl;
                }
            }
            
            /// <summary>
            ///    [%(EditUserManagement_AddUser_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUserManagement_AddUser_lbl {
                get {
                    return editUserManagementAddUserLbl;
                }
            }
            
            /// <summary>
            ///    [%(EditUserManagement_Cancel_btn)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUserManagement_Cancel_btn {
                get {
                    return editUserManagementCancelBtn;
                }
            }
            
            /// <summary>
            ///    [%(EditUserManagement_Comma_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUserManagement_Comma_lbl {
                get {
                    return editUserManagementCommaLbl;
                }
            }
            
            /// <summary>
            ///    [%(EditUserManagement_ConfirmPass_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUserManagement_ConfirmPass_lbl {
                get {
                    return editUserManagementConfirmPassLbl;
                }
            }
            
            /// <summary>
            ///    [%(EditUserManagement_EditUser_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUserManagement_EditUser_lbl {
                get {
                    return editUserManagementEditUserLbl;
                }
            }
            
            /// <summary>
            ///    [%(EditUserManagement_FirstName_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUserManagement_FirstName_lbl {
                get {
                    return editUserManagementFirstNameLbl;
                }
            }
            
            /// <summary>
            ///    [%(EditUserManagement_LastName_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUserManagement_LastName_lbl {
                get {
                    return editUserManagementLastNameLbl;
                }
            }
            
            /// <summary>
            ///    [%(EditUserManagement_Ok_btn)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUserManagement_Ok_btn {
                get {
                    return editUserManagementOkBtn;
                }
            }
            
            /// <summary>
            ///    [%(EditUserManagement_Password_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUserManagement_Password_lbl {
                get {
                    return editUserManagementPasswordLbl;
                }
            }
            
            /// <summary>
            ///    [%(EditUserManagement_Roles_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUserManagement_Roles_lbl {
                get {
                    return editUserManagementRolesLbl;
                }
            }
            
            /// <summary>
            ///    [%(EditUserManagement_UserId_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUserManagement_UserId_lbl {
                get {
                    return editUserManagementUserIdLbl;
                }
            }
            
            /// <summary>
            ///    [%(EditUserProfile_NoRolesAssigned_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUserProfile_NoRolesAssigned_lbl {
                get {
                    return editUserProfileNoRolesAssignedLbl;
                }
            }
            
            /// <summary>
            ///    [%(EditUserView_CapsLockOn_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUserView_CapsLockOn_lbl {
                get {
                    return editUserViewCapsLockOnLbl;
                }
            }
            
            /// <summary>
            ///    [%(ExportAssayProfile_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ExportAssayProfile_lbl {
                get {
                    return exportAssayProfileLbl;
                }
            }
            
            /// <summary>
            ///    [%(FileOrDirectoryChooser_Cancel_btn)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey FileOrDirectoryChooser_Cancel_btn {
                get {
                    return fileOrDirectoryChooserCancelBtn;
                }
            }
            
            /// <summary>
            ///    [%(FileOrDirectoryChooser_DateModifiedColumnHeader_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey FileOrDirectoryChooser_DateModifiedColumnHeader_lbl {
                get {
                    return fileOrDirectoryChooserDateModifiedColumnHeaderLbl;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey FileOrDirectoryChooser_DefaultDialogTitle {
                get {
                    return fileOrDirectoryChooserDefaultDialogTitle;
                }
            }
            
            /// <summary>
            ///    [%(FileOrDirectoryChooser_FileOrFolderColumnHeader_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey FileOrDirectoryChooser_FileOrFolderColumnHeader_lbl {
                get {
                    return fileOrDirectoryChooserFileOrFolderColumnHeaderLbl;
                }
            }
            
            /// <summary>
            ///    [%(FileOrDirectoryChooser_ImportFileButtonText)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey FileOrDirectoryChooser_ImportFileButtonText {
                get {
                    return fileOrDirectoryChooserImportFileButtonText;
                }
            }
            
            /// <summary>
            ///    [%(FileOrDirectoryChooser_ItemTypeColumnHeader_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey FileOrDirectoryChooser_ItemTypeColumnHeader_lbl {
                get {
                    return fileOrDirectoryChooserItemTypeColumnHeaderLbl;
                }
            }
            
            /// <summary>
            ///    [%(FileOrDirectoryChooser_LookIn_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey FileOrDirectoryChooser_LookIn_lbl {
                get {
                    return fileOrDirectoryChooserLookInLbl;
                }
            }
            
            /// <summary>
            ///    [%(FileOrDirectoryChooser_OK_btn)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey FileOrDirectoryChooser_OK_btn {
                get {
                    return fileOrDirectoryChooserOkBtn;
                }
            }
            
            /// <summary>
            ///    [%(FileOrDirectoryChooser_OpenButtonText_btn)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey FileOrDirectoryChooser_OpenButtonText_btn {
                get {
                    return fileOrDirectoryChooserOpenButtonTextBtn;
                }
            }
            
            /// <summary>
            ///    [%(FileOrDirectoryChooser_ParentDirectory_ctl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey FileOrDirectoryChooser_ParentDirectory_ctl {
                get {
                    return fileOrDirectoryChooserParentDirectoryCtl;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey FileOrDirectoryChooser_Path_lbl {
                get {
                    return fileOrDirectoryChooserPathLbl;
                }
            }
            
            /// <summary>
            ///    [%(IapFilter_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey IapFilter_lbl {
                get {
                    return iapFilterLbl;
                }
            }
            
            /// <summary>
            ///    [%(ImportAssayProfile_btn)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ImportAssayProfile_btn {
                get {
                    return importAssayProfileBtn;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ImportDialogCaption_lbl {
                get {
                    return importDialogCaptionLbl;
                }
            }
            
            /// <summary>
            ///    [%(QiagenVersion_VersionNumberSeparator)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey QiagenVersion_VersionNumberSeparator {
                get {
                    return messageKey188;
                }
            }
            
            /// <summary>
            ///    [%(RefreshList_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RefreshList_lbl {
                get {
                    return messageKey189;
                }
            }
            
            /// <summary>
            ///    [%(ReportProfilesTabItemHeader_ti)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ReportProfilesTabItemHeader_ti {
                get {
                    return messageKey190;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey SettingsView_Print {
                get {
                    return messageKey191;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey SettingsView_Save {
                get {
                    return messageKey192;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey SettingsView_ShowSavedSettings {
                get {
                    return messageKey193;
                }
            }
            
            /// <summary>
            ///    [%(ShowOnlyActivatedUserProfile_chk)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ShowOnlyActivatedUserProfile_chk {
                get {
                    return messageKey194;
                }
            }
            
            /// <summary>
            ///    [%(ShowOnlyActiveProfileVersions_chk)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ShowOnlyActiveProfileVersions_chk {
                get {
                    return messageKey195;
                }
            }
            
            /// <summary>
            ///    [%(UserManagement_Activated_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey UserManagement_Activated_lbl {
                get {
                    return messageKey196;
                }
            }
            
            /// <summary>
            ///    [%(UserManagement_ConcurrentAccess)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey UserManagement_ConcurrentAccess {
                get {
                    return messageKey197;
                }
            }
            
            /// <summary>
            ///    [%(UserManagement_ConcurrentAccessHeader)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey UserManagement_ConcurrentAccessHeader {
                get {
                    return messageKey198;
                }
            }
            
            /// <summary>
            ///    [%(UserManagement_Deactivated_lbl)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey UserManagement_Deactivated_lbl {
                get {
                    return messageKey199;
                }
            }
            
            /// <summary>
            ///    [%(UserManagement_New_btn)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey UserManagement_New_btn {
                get {
                    return messageKey200;
                }
            }
            
            /// <summary>
            ///    [%(UserManagement_NewUserAlreadyCreated)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey UserManagement_NewUserAlreadyCreated {
                get {
                    return messageKey201;
                }
            }
            
            /// <summary>
            ///    [%(UserManagementGridColumn_EditUser_Tooltip)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey UserManagementGridColumn_EditUser_Tooltip {
                get {
                    return messageKey202;
                }
            }
            
            /// <summary>
            ///    [%(UserManagementGridColumn_FirstName)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey UserManagementGridColumn_FirstName {
                get {
                    return messageKey203;
                }
            }
            
            /// <summary>
            ///    [%(UserManagementGridColumn_LastName)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey UserManagementGridColumn_LastName {
                get {
                    return messageKey204;
                }
            }
            
            /// <summary>
            ///    [%(UserManagementGridColumn_Modified)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey UserManagementGridColumn_Modified {
                get {
                    return messageKey205;
                }
            }
            
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey EditUserManagement_UserNameEmpty {
                get {
                    return messageKey210;
                }
            }
            
            /// <summary>
            ///    [%(UserManagementGridColumn_Roles)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey UserManagementGridColumn_Roles {
                get {
                    return messageKey206;
                }
            }
            
            /// <summary>
            ///    [%(UserManagementGridColumn_UserName)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey UserManagementGridColumn_UserName {
                get {
                    return messageKey207;
                }
            }
            
            /// <summary>
            ///    [%(UserManagementHeader_grp)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey UserManagementHeader_grp {
                get {
                    return messageKey208;
                }
            }
            
            /// <summary>
            ///    [%(UserManagementTabItemHeader_ti)]
            /// </summary>
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey UserManagementTabItemHeader_ti {
                get {
                    return messageKey209;
                }
            }
        }
    }
}
#pragma warning restore 1591
