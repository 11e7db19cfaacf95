namespace Ident.Configuration.Resources {
    using Ralsatra.ApplicationFramework.Internationalization;
    
    
    /// <summary>
    ///  Defines a strongly typed view on all message keys in this assembly.
    /// </summary>
    public partial class Labels {
        /// <summary>
        ///   A strongly typed resource class, for looking up localized message keys.
        /// </summary>
        public partial class MessageKeys {
            
            private static MessageKey messageKey001;
            
            private static MessageKey messageKey002;
            
            private static MessageKey messageKey003;
            
            private static MessageKey messageKey004;
            
            private static MessageKey messageKey005;
            
            private static MessageKey messageKey006;
            
            private static MessageKey messageKey007;
            
            private static MessageKey messageKey008;
            
            private static MessageKey messageKey009;
            
            private static MessageKey messageKey010;
            
            private static MessageKey messageKey011;
            
            private static MessageKey messageKey012;
            
            private static MessageKey messageKey013;
            
            private static MessageKey messageKey014;
            
            private static MessageKey messageKey015;
            
            private static MessageKey messageKey016;
            
            private static MessageKey messageKey017;
            
            private static MessageKey messageKey018;
            
            private static MessageKey messageKey019;
            
            private static MessageKey messageKey020;
            
            private static MessageKey messageKey021;
            
            private static MessageKey messageKey022;
            
            private static MessageKey messageKey023;
            
            private static MessageKey messageKey024;
            
            private static MessageKey messageKey025;
            
            private static MessageKey messageKey026;
            
            private static MessageKey messageKey027;
            
            private static MessageKey messageKey028;
            
            private static MessageKey messageKey029;
            
            private static MessageKey messageKey030;
            
            private static MessageKey messageKey031;
            
            private static MessageKey messageKey032;
            
            private static MessageKey messageKey033;
            
            private static MessageKey messageKey034;
            
            private static MessageKey messageKey035;
            
            private static MessageKey messageKey036;
            
            private static MessageKey messageKey037;
            
            private static MessageKey messageKey038;
            
            private static MessageKey messageKey039;
            
            private static MessageKey messageKey040;
            
            private static MessageKey messageKey041;
            
            private static MessageKey messageKey042;
            
            private static MessageKey messageKey043;
            
            private static MessageKey messageKey044;
            
            private static MessageKey messageKey045;
            
            private static MessageKey messageKey046;
            
            private static MessageKey messageKey047;
            
            private static MessageKey messageKey048;
            
            private static MessageKey messageKey049;
            
            private static MessageKey messageKey050;
            
            private static MessageKey messageKey051;
            
            private static MessageKey messageKey052;
            
            private static MessageKey messageKey053;
            
            private static MessageKey messageKey054;
            
            private static MessageKey messageKey055;
            
            private static MessageKey messageKey056;
            
            private static MessageKey messageKey057;
            
            private static MessageKey messageKey058;
            
            private static MessageKey messageKey059;
            
            private static MessageKey messageKey060;
            
            private static MessageKey messageKey061;
            
            private static MessageKey messageKey062;
            
            private static MessageKey messageKey063;
            
            private static MessageKey messageKey064;
            
            private static MessageKey messageKey065;
            
            private static MessageKey messageKey066;
            
            private static MessageKey messageKey067;
            
            private static MessageKey messageKey068;
            
            private static MessageKey messageKey069;
            
            private static MessageKey messageKey070;
            
            private static MessageKey messageKey071;
            
            private static MessageKey messageKey072;
            
            private static MessageKey messageKey073;
            
            private static MessageKey messageKey074;
            
            private static MessageKey messageKey075;
            
            private static MessageKey messageKey076;
            
            private static MessageKey messageKey077;
            
            private static MessageKey messageKey078;
            
            private static MessageKey messageKey079;
            
            private static MessageKey messageKey080;
            
            private static MessageKey messageKey081;
            
            private static MessageKey messageKey082;
            
            private static MessageKey messageKey083;
            
            private static MessageKey messageKey084;
            
            private static MessageKey messageKey085;
            
            private static MessageKey messageKey086;
            
            private static MessageKey messageKey087;
            
            private static MessageKey messageKey088;
            
            private static MessageKey messageKey089;
            
            private static MessageKey messageKey090;
            
            private static MessageKey messageKey091;
            
            private static MessageKey messageKey092;
            
            private static MessageKey messageKey093;
            
            private static MessageKey messageKey094;
            
            private static MessageKey messageKey095;
            
            private static MessageKey messageKey096;
            
            private static MessageKey messageKey097;
            
            private static MessageKey messageKey098;
            
            private static MessageKey messageKey099;
            
            private static MessageKey messageKey100;
            
            private static MessageKey messageKey101;
            
            private static MessageKey messageKey102;
            
            private static MessageKey messageKey103;
            
            private static MessageKey messageKey104;
            
            private static MessageKey messageKey105;
            
            private static MessageKey messageKey106;
            
            private static MessageKey messageKey107;
            
            private static MessageKey messageKey108;
            
            private static MessageKey messageKey109;
            
            private static MessageKey messageKey110;
            
            private static MessageKey messageKey111;
            
            private static MessageKey messageKey112;
            
            private static MessageKey messageKey113;
            
            private static MessageKey messageKey114;
            
            private static MessageKey messageKey115;
            
            private static MessageKey messageKey116;
            
            private static MessageKey messageKey117;
            
            private static MessageKey messageKey118;
            
            private static MessageKey messageKey119;
            
            private static MessageKey messageKey120;
            
            private static MessageKey messageKey121;
            
            private static MessageKey messageKey122;
            
            private static MessageKey messageKey123;
            
            private static MessageKey messageKey124;
            
            private static MessageKey messageKey125;
            
            private static MessageKey messageKey126;
            
            private static MessageKey assayProfileTableHeaderLbl;
            
            private static MessageKey assayProfileVersionDgColumnHeaderCol;
            
            private static MessageKey assayProfileViewModelConfirmationLbl;
            
            private static MessageKey assayProfileViewModelErrorLbl;
            
            private static MessageKey configurationServiceImportSuccessFullLbl;
            
            private static MessageKey cyclerManagementButtonsCalibration;
            
            private static MessageKey cyclerManagementButtonsEdit;
            
            private static MessageKey cyclerManagementButtonsRemove;
            
            private static MessageKey cyclerManagementDialogHeader;
            
            private static MessageKey cyclerManagementDistributionChannelHeaderLbl;
            
            private static MessageKey cyclerManagementEditCyclerDaysUntilNextVerificationLbl;
            
            private static MessageKey cyclerManagementEditCyclerVerificationCommentLbl;
            
            private static MessageKey cyclerManagementEditCyclerHeaderLbl;
            
            private static MessageKey cyclerManagementHeader;
            
            private static MessageKey cyclerManagementRemovalConfirmationCancelButton;
            
            private static MessageKey cyclerManagementRemovalConfirmationConfirmButton;
            
            private static MessageKey cyclerManagementRemovalConfirmationHeader;
            
            private static MessageKey cyclerManagementRemovalConfirmationName;
            
            private static MessageKey cyclerManagementRemovalConfirmationPosition;
            
            private static MessageKey cyclerManagementRemovalConfirmationSerialNumber;
            
            private static MessageKey cyclerManagementTableHeader;
            
            private static MessageKey cyclerManagementVerificationCommentHeaderLbl;
            
            private static MessageKey cyclerManagementDataGridActionsColumnHeaderLbl;
            
            private static MessageKey cyclerManagementDataGridCalibrationStatusColumnHeaderLbl;
            
            private static MessageKey cyclerManagementDataGridCyclerNameColumnHeaderLbl;
            
            private static MessageKey cyclerManagementDataGridCyclerStatusColumnHeaderLbl;
            
            private static MessageKey cyclerManagementDataGridCyclerTypeColumnHeaderLbl;
            
            private static MessageKey cyclerManagementDataGridOpticalConfigurationColumnHeaderLbl;
            
            private static MessageKey cyclerManagementDataGridPosColumnHeaderLbl;
            
            private static MessageKey cyclerManagementDataGridSerialNumberColumnHeaderLbl;
            
            private static MessageKey cyclerManagementTabItemHeaderTi;
            
            private static MessageKey deactivateAssayProfileBtn;
            
            private static MessageKey editUserManagementActivateUserLbl;
            
            private static MessageKey editUserManagementAddUserLbl;
            
            private static MessageKey editUserManagementCancelBtn;
            
            private static MessageKey editUserManagementCommaLbl;
            
            private static MessageKey editUserManagementConfirmPassLbl;
            
            private static MessageKey editUserManagementEditUserLbl;
            
            private static MessageKey editUserManagementFirstNameLbl;
            
            private static MessageKey editUserManagementLastNameLbl;
            
            private static MessageKey editUserManagementOkBtn;
            
            private static MessageKey editUserManagementPasswordLbl;
            
            private static MessageKey editUserManagementRolesLbl;
            
            private static MessageKey editUserManagementUserIdLbl;
            
            private static MessageKey editUserProfileNoRolesAssignedLbl;
            
            private static MessageKey editUserViewCapsLockOnLbl;
            
            private static MessageKey exportAssayProfileLbl;
            
            private static MessageKey fileOrDirectoryChooserCancelBtn;
            
            private static MessageKey fileOrDirectoryChooserDateModifiedColumnHeaderLbl;
            
            private static MessageKey fileOrDirectoryChooserDefaultDialogTitle;
            
            private static MessageKey fileOrDirectoryChooserFileOrFolderColumnHeaderLbl;
            
            private static MessageKey fileOrDirectoryChooserImportFileButtonText;
            
            private static MessageKey fileOrDirectoryChooserItemTypeColumnHeaderLbl;
            
            private static MessageKey fileOrDirectoryChooserLookInLbl;
            
            private static MessageKey fileOrDirectoryChooserOkBtn;
            
            private static MessageKey fileOrDirectoryChooserOpenButtonTextBtn;
            
            private static MessageKey fileOrDirectoryChooserParentDirectoryCtl;
            
            private static MessageKey fileOrDirectoryChooserPathLbl;
            
            private static MessageKey iapFilterLbl;
            
            private static MessageKey importAssayProfileBtn;
            
            private static MessageKey importDialogCaptionLbl;
            
            private static MessageKey messageKey188;
            
            private static MessageKey messageKey189;
            
            private static MessageKey messageKey190;
            
            private static MessageKey messageKey191;
            
            private static MessageKey messageKey192;
            
            private static MessageKey messageKey193;
            
            private static MessageKey messageKey194;
            
            private static MessageKey messageKey195;
            
            private static MessageKey messageKey196;
            
            private static MessageKey messageKey197;
            
            private static MessageKey messageKey198;
            
            private static MessageKey messageKey199;
            
            private static MessageKey messageKey200;
            
            private static MessageKey messageKey201;
            
            private static MessageKey messageKey202;
            
            private static MessageKey messageKey203;
            
            private static MessageKey messageKey204;
            
            private static MessageKey messageKey205;
            
            private static MessageKey messageKey206;
            
            private static MessageKey messageKey207;
            
            private static MessageKey messageKey208;
            
            private static MessageKey messageKey209;
            
            private static MessageKey messageKey210;
        }
    }
}
