namespace Ident.Configuration.Resources {
    public partial class Labels {
        public static string AssayProfile_CreatedDate_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((17544)), _resourceCulture);
            }
        }
        public static string AssayProfile_Deactivated_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((17604)), _resourceCulture);
            }
        }
        public static string AssayProfile_DeactiveStatus_Tooltip {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((17664)), _resourceCulture);
            }
        }
        public static string AssayProfile_ExpiredStatus_Tooltip {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((17738)), _resourceCulture);
            }
        }
        public static string AssayProfileComment_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((17810)), _resourceCulture);
            }
        }
        public static string AssayProfileExportSaveDialog_Headline_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((17860)), _resourceCulture);
            }
        }
        public static string AssayProfileManagementHeader_grp {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((17946)), _resourceCulture);
            }
        }
        public static string AssayProfileManagementViewModel_Information_Caption {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((18014)), _resourceCulture);
            }
        }
        public static string AssayProfileNameDGColumnHeader_col {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((18120)), _resourceCulture);
            }
        }
        public static string AssayProfilePluginNameDGColumnHeader_col {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((18192)), _resourceCulture);
            }
        }
        public static string AssayProfiles_ConcurrentAccess {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((18276)), _resourceCulture);
            }
        }
        public static string AssayProfiles_ConcurrentAccessActivationStatus {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((18340)), _resourceCulture);
            }
        }
        public static string AssayProfiles_ConcurrentAccessHeader {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((18436)), _resourceCulture);
            }
        }
        public static string AssayProfileShortNameDGColumnHeader_col {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((18512)), _resourceCulture);
            }
        }
        public static string AssayProfilesTabItemHeader_ti {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((18594)), _resourceCulture);
            }
        }
        public static string AssayProfileTableHeader_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((18656)), _resourceCulture);
            }
        }
        public static string AssayProfileVersionDGColumnHeader_col {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((18714)), _resourceCulture);
            }
        }
        public static string AssayProfileViewModel_Confirmation_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((18792)), _resourceCulture);
            }
        }
        public static string AssayProfileViewModel_Error_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((18872)), _resourceCulture);
            }
        }
        public static string ConfigurationService_ImportSuccessFull_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((18938)), _resourceCulture);
            }
        }
        public static string CyclerManagement_Buttons_Calibration {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((19026)), _resourceCulture);
            }
        }
        public static string CyclerManagement_Buttons_Edit {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((19102)), _resourceCulture);
            }
        }
        public static string CyclerManagement_Buttons_Remove {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((19164)), _resourceCulture);
            }
        }
        public static string CyclerManagement_DialogHeader {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((19230)), _resourceCulture);
            }
        }
        public static string CyclerManagement_DistributionChannelHeader_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((19292)), _resourceCulture);
            }
        }
        public static string CyclerManagement_EditCycler_DaysUntilNextVerification_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((19388)), _resourceCulture);
            }
        }
        public static string CyclerManagement_EditCycler_VerificationComment_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((19506)), _resourceCulture);
            }
        }
        public static string CyclerManagement_EditCyclerHeader_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((19612)), _resourceCulture);
            }
        }
        public static string CyclerManagement_Header {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((19690)), _resourceCulture);
            }
        }
        public static string CyclerManagement_RemovalConfirmation_CancelButton {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((19740)), _resourceCulture);
            }
        }
        public static string CyclerManagement_RemovalConfirmation_ConfirmButton {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((19842)), _resourceCulture);
            }
        }
        public static string CyclerManagement_RemovalConfirmation_Header {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((19946)), _resourceCulture);
            }
        }
        public static string CyclerManagement_RemovalConfirmation_Name {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((20036)), _resourceCulture);
            }
        }
        public static string CyclerManagement_RemovalConfirmation_Position {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((20122)), _resourceCulture);
            }
        }
        public static string CyclerManagement_RemovalConfirmation_SerialNumber {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((20216)), _resourceCulture);
            }
        }
        public static string CyclerManagement_TableHeader {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((20318)), _resourceCulture);
            }
        }
        public static string CyclerManagement_VerificationCommentHeader_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((20378)), _resourceCulture);
            }
        }
        public static string CyclerManagementDataGridActionsColumnHeader_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((20474)), _resourceCulture);
            }
        }
        public static string CyclerManagementDataGridCalibrationStatusColumnHeader_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((20572)), _resourceCulture);
            }
        }
        public static string CyclerManagementDataGridCyclerNameColumnHeader_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((20690)), _resourceCulture);
            }
        }
        public static string CyclerManagementDataGridCyclerStatusColumnHeader_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((20794)), _resourceCulture);
            }
        }
        public static string CyclerManagementDataGridCyclerTypeColumnHeader_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((20902)), _resourceCulture);
            }
        }
        public static string CyclerManagementDataGridOpticalConfigurationColumnHeader_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((21006)), _resourceCulture);
            }
        }
        public static string CyclerManagementDataGridPosColumnHeader_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((21130)), _resourceCulture);
            }
        }
        public static string CyclerManagementDataGridSerialNumberColumnHeader_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((21220)), _resourceCulture);
            }
        }
        public static string CyclerManagementTabItemHeader_ti {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((21328)), _resourceCulture);
            }
        }
        public static string DeactivateAssayProfile_btn {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((21396)), _resourceCulture);
            }
        }
        public static string EditUserManagement_ActivateUser_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((21452)), _resourceCulture);
            }
        }
        public static string EditUserManagement_AddUser_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((21526)), _resourceCulture);
            }
        }
        public static string EditUserManagement_Cancel_btn {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((21590)), _resourceCulture);
            }
        }
        public static string EditUserManagement_Comma_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((21652)), _resourceCulture);
            }
        }
        public static string EditUserManagement_ConfirmPass_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((21712)), _resourceCulture);
            }
        }
        public static string EditUserManagement_EditUser_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((21784)), _resourceCulture);
            }
        }
        public static string EditUserManagement_FirstName_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((21850)), _resourceCulture);
            }
        }
        public static string EditUserManagement_LastName_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((21918)), _resourceCulture);
            }
        }
        public static string EditUserManagement_Ok_btn {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((21984)), _resourceCulture);
            }
        }
        public static string EditUserManagement_Password_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((22038)), _resourceCulture);
            }
        }
        public static string EditUserManagement_Roles_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((22104)), _resourceCulture);
            }
        }
        public static string EditUserManagement_UserId_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((22164)), _resourceCulture);
            }
        }
        public static string EditUserProfile_NoRolesAssigned_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((22226)), _resourceCulture);
            }
        }
        public static string EditUserView_CapsLockOn_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((22300)), _resourceCulture);
            }
        }
        public static string ExportAssayProfile_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((22358)), _resourceCulture);
            }
        }
        public static string FileOrDirectoryChooser_Cancel_btn {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((22406)), _resourceCulture);
            }
        }
        public static string FileOrDirectoryChooser_DateModifiedColumnHeader_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((22476)), _resourceCulture);
            }
        }
        public static string FileOrDirectoryChooser_DefaultDialogTitle {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((22582)), _resourceCulture);
            }
        }
        public static string FileOrDirectoryChooser_FileOrFolderColumnHeader_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((22668)), _resourceCulture);
            }
        }
        public static string FileOrDirectoryChooser_ImportFileButtonText {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((22774)), _resourceCulture);
            }
        }
        public static string FileOrDirectoryChooser_ItemTypeColumnHeader_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((22864)), _resourceCulture);
            }
        }
        public static string FileOrDirectoryChooser_LookIn_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((22962)), _resourceCulture);
            }
        }
        public static string FileOrDirectoryChooser_OK_btn {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((23032)), _resourceCulture);
            }
        }
        public static string FileOrDirectoryChooser_OpenButtonText_btn {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((23094)), _resourceCulture);
            }
        }
        public static string FileOrDirectoryChooser_ParentDirectory_ctl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((23180)), _resourceCulture);
            }
        }
        public static string FileOrDirectoryChooser_Path_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((23268)), _resourceCulture);
            }
        }
        public static string IapFilter_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((23334)), _resourceCulture);
            }
        }
        public static string ImportAssayProfile_btn {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((23364)), _resourceCulture);
            }
        }
        public static string ImportDialogCaption_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((23412)), _resourceCulture);
            }
        }
        public static string RalsatraVersion_VersionNumberSeparator {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((23462)), _resourceCulture);
            }
        }
        public static string RefreshList_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((23538)), _resourceCulture);
            }
        }
        public static string ReportProfilesTabItemHeader_ti {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((23572)), _resourceCulture);
            }
        }
        public static string SettingsView_Print {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((23636)), _resourceCulture);
            }
        }
        public static string SettingsView_Save {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((23676)), _resourceCulture);
            }
        }
        public static string SettingsView_ShowSavedSettings {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((23714)), _resourceCulture);
            }
        }
        public static string ShowOnlyActivatedUserProfile_chk {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((23778)), _resourceCulture);
            }
        }
        public static string ShowOnlyActiveProfileVersions_chk {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((23846)), _resourceCulture);
            }
        }
        public static string UserManagement_Activated_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((23916)), _resourceCulture);
            }
        }
        public static string UserManagement_ConcurrentAccess {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((23976)), _resourceCulture);
            }
        }
        public static string UserManagement_ConcurrentAccessHeader {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((24042)), _resourceCulture);
            }
        }
        public static string UserManagement_Deactivated_lbl {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((24120)), _resourceCulture);
            }
        }
        public static string UserManagement_New_btn {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((24184)), _resourceCulture);
            }
        }
        public static string UserManagement_NewUserAlreadyCreated {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((24232)), _resourceCulture);
            }
        }
        public static string UserManagementGridColumn_EditUser_Tooltip {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((24308)), _resourceCulture);
            }
        }
        public static string UserManagementGridColumn_FirstName {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((24394)), _resourceCulture);
            }
        }
        public static string UserManagementGridColumn_LastName {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((24466)), _resourceCulture);
            }
        }
        public static string UserManagementGridColumn_Modified {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((24536)), _resourceCulture);
            }
        }
        public static string UserManagementGridColumn_Roles {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((24606)), _resourceCulture);
            }
        }
        public static string UserManagementGridColumn_UserName {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((24670)), _resourceCulture);
            }
        }
        public static string UserManagementHeader_grp {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((24740)), _resourceCulture);
            }
        }
        public static string UserManagementTabItemHeader_ti {
            get {
                return ResourceManager.GetString(CryptoHelpers.CryptoHelper.DecryptString((24792)), _resourceCulture);
            }
        }
    }
}
