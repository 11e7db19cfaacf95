using CryptoHelpers;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ident.Configuration.Resources {

    public partial class Labels {

        public partial class MessageKeys {

            /// <summary>
            /// Runs once per application domain, before the first read of any static member of
            /// MessageKeys, so every key below exists by the time a screen or dialog asks for one.
            /// If any call in this body throws, the runtime reports a TypeInitializationException.
            /// Every later access to MessageKeys then fails the same way for the rest of the
            /// process, so one failing line here takes out every label of this class, not just its
            /// own. Static field initializers written with the field declarations in another part
            /// of this partial class run before this body, so any value given there is overwritten
            /// by the assignment here.
            /// </summary>
            static MessageKeys() {
                // Every key is built from the same three kinds of input: the shared
                // Labels.ResourceManager, the string returned by CryptoHelper.GetString, and an
                // integer. The GetString argument rises on every line, from 6670 here to 24792 on
                // the last assignment. The third argument always lies between 130000 and 130230.
                // That integer does not follow line order: this line has 130006 and the next has
                // 130186. A field's position in this list therefore tells nothing about its
                // integer, and each field has to be read together with its own pair of arguments.
                // Assignments run strictly top to bottom, so a field read inside this body before
                // its own line is still null.
                messageKey001 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(6670), 130006);
                messageKey002 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(6722), 130186);
                messageKey003 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(6798), 130187);
                messageKey004 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(6886), 130107);
                messageKey005 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(6952), 130076);
                messageKey006 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(7014), 130051);
                messageKey007 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(7088), 130126);
                messageKey008 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(7200), 130175);
                messageKey009 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(7308), 130215);
                messageKey010 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(7410), 130079);
                messageKey011 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(7512), 130080);
                messageKey012 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(7636), 130229);
                messageKey013 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(7764), 130081);
                messageKey014 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(7850), 130082);
                messageKey015 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(7922), 130084);
                messageKey016 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(8020), 130209);
                messageKey017 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(8128), 130168);
                messageKey018 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(8208), 130085);
                messageKey019 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(8300), 130086);
                messageKey020 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(8368), 130087);
                messageKey021 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(8436), 130088);
                messageKey022 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(8548), 130078);
                messageKey023 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(8650), 130162);
                messageKey024 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(8756), 130089);
                messageKey025 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(8862), 130095);
                messageKey026 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(8986), 130077);
                messageKey027 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(9092), 130090);
                messageKey028 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(9210), 130094);
                messageKey029 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(9330), 130091);
                messageKey030 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(9420), 130092);
                messageKey031 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(9520), 130093);
                messageKey032 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(9616), 130225);
                messageKey033 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(9736), 130224);
                messageKey034 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(9850), 130174);
                messageKey035 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(9946), 130177);
                messageKey036 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(10040), 130096);
                messageKey037 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(10138), 130097);
                messageKey038 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(10228), 130098);
                messageKey039 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(10334), 130129);
                messageKey040 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(10474), 130226);
                messageKey041 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(10592), 130227);
                messageKey042 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(10704), 130099);
                messageKey043 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(10802), 130101);
                messageKey044 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(10900), 130083);
                messageKey045 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(10998), 130109);
                messageKey046 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(11110), 130100);
                messageKey047 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(11202), 130132);
                messageKey048 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(11314), 130102);
                messageKey049 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(11400), 130139);
                messageKey050 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(11508), 130140);
                messageKey051 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(11602), 130141);
                messageKey052 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(11708), 130103);
                messageKey053 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(11788), 130104);
                messageKey054 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(11862), 130157);
                messageKey055 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(11978), 130105);
                messageKey056 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(12054), 130151);
                messageKey057 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(12178), 130150);
                messageKey058 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(12294), 130108);
                messageKey059 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(12370), 130106);
                messageKey060 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(12476), 130110);
                messageKey061 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(12568), 130149);
                messageKey062 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(12670), 130147);
                messageKey063 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(12814), 130148);
                messageKey064 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(12954), 130111);
                messageKey065 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(13038), 130155);
                messageKey066 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(13158), 130158);
                messageKey067 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(13260), 130160);
                messageKey068 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(13404), 130159);
                messageKey069 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(13544), 130112);
                messageKey070 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(13632), 130113);
                messageKey071 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(13724), 130169);
                messageKey072 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(13848), 130170);
                messageKey073 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(13990), 130166);
                messageKey074 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(14104), 130167);
                messageKey075 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(14236), 130171);
                messageKey076 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(14360), 130172);
                messageKey077 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(14502), 130145);
                messageKey078 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(14614), 130114);
                messageKey079 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(14692), 130115);
                messageKey080 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(14774), 130116);
                messageKey081 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(14854), 130117);
                messageKey082 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(14964), 130118);
                messageKey083 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(15046), 130120);
                messageKey084 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(15134), 130119);
                messageKey085 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(15224), 130121);
                messageKey086 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(15292), 130210);
                messageKey087 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(15384), 130122);
                messageKey088 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(15482), 130173);
                messageKey089 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(15580), 130123);
                messageKey090 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(15684), 130180);
                messageKey091 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(15780), 130176);
                messageKey092 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(15894), 130181);
                messageKey093 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(16002), 130125);
                messageKey094 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(16084), 130127);
                messageKey095 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(16176), 130228);
                messageKey096 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(16286), 130075);
                messageKey097 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(16380), 130223);
                messageKey098 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(16492), 130230);
                messageKey099 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(16590), 130207);
                messageKey100 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(16662), 130208);
                messageKey101 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(16746), 130201);
                messageKey102 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(16808), 130202);
                messageKey103 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(16864), 130199);
                messageKey104 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(16946), 130200);
                messageKey105 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(17026), 130198);
                messageKey106 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(17084), 130203);
                messageKey107 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(17154), 130211);
                messageKey108 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(17242), 130205);
                messageKey109 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(17332), 130206);
                messageKey110 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(17418), 130023);
                messageKey111 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(17474), 130217);
                messageKey112 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(17544), 130037);
                messageKey113 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(17604), 130024);
                messageKey114 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(17664), 130218);
                messageKey115 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(17738), 130219);
                messageKey116 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(17810), 130036);
                messageKey117 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(17860), 130216);
                messageKey118 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(17946), 130009);
                messageKey119 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(18014), 130061);
                messageKey120 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(18120), 130001);
                messageKey121 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(18192), 130004);
                messageKey122 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(18276), 130188);
                messageKey123 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(18340), 130190);
                messageKey124 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(18436), 130189);
                messageKey125 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(18512), 130003);
                messageKey126 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(18594), 130011);
                // From here the fields carry descriptive names instead of a running number. The
                // numbering of the messageKeyNNN fields still counts these lines. The 126 numbered
                // keys above plus the 61 named keys from here through importDialogCaptionLbl make
                // 187, so the next numbered field is messageKey188. Inserting or removing a named
                // key in this block breaks that match between field number and assignment count
                // unless the later numbers shift with it.
                assayProfileTableHeaderLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(18656), 130000);
                assayProfileVersionDgColumnHeaderCol = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(18714), 130002);
                assayProfileViewModelConfirmationLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(18792), 130025);
                assayProfileViewModelErrorLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(18872), 130026);
                configurationServiceImportSuccessFullLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(18938), 130027);
                cyclerManagementButtonsCalibration = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(19026), 130045);
                cyclerManagementButtonsEdit = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(19102), 130046);
                cyclerManagementButtonsRemove = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(19164), 130047);
                cyclerManagementDialogHeader = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(19230), 130044);
                cyclerManagementDistributionChannelHeaderLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(19292), 130220);
                cyclerManagementEditCyclerDaysUntilNextVerificationLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(19388), 130137);
                cyclerManagementEditCyclerVerificationCommentLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(19506), 130138);
                cyclerManagementEditCyclerHeaderLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(19612), 130136);
                cyclerManagementHeader = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(19690), 130035);
                cyclerManagementRemovalConfirmationCancelButton = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(19740), 130038);
                cyclerManagementRemovalConfirmationConfirmButton = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(19842), 130039);
                cyclerManagementRemovalConfirmationHeader = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(19946), 130040);
                cyclerManagementRemovalConfirmationName = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(20036), 130041);
                cyclerManagementRemovalConfirmationPosition = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(20122), 130042);
                cyclerManagementRemovalConfirmationSerialNumber = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(20216), 130043);
                cyclerManagementTableHeader = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(20318), 130048);
                cyclerManagementVerificationCommentHeaderLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(20378), 130135);
                cyclerManagementDataGridActionsColumnHeaderLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(20474), 130134);
                cyclerManagementDataGridCalibrationStatusColumnHeaderLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(20572), 130029);
                cyclerManagementDataGridCyclerNameColumnHeaderLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(20690), 130030);
                cyclerManagementDataGridCyclerStatusColumnHeaderLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(20794), 130031);
                cyclerManagementDataGridCyclerTypeColumnHeaderLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(20902), 130124);
                cyclerManagementDataGridOpticalConfigurationColumnHeaderLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(21006), 130032);
                cyclerManagementDataGridPosColumnHeaderLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(21130), 130033);
                cyclerManagementDataGridSerialNumberColumnHeaderLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(21220), 130034);
                cyclerManagementTabItemHeaderTi = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(21328), 130028);
                deactivateAssayProfileBtn = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(21396), 130005);
                editUserManagementActivateUserLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(21452), 130066);
                editUserManagementAddUserLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(21526), 130064);
                editUserManagementCancelBtn = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(21590), 130067);
                editUserManagementCommaLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(21652), 130130);
                editUserManagementConfirmPassLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(21712), 130068);
                editUserManagementEditUserLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(21784), 130065);
                editUserManagementFirstNameLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(21850), 130069);
                editUserManagementLastNameLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(21918), 130070);
                editUserManagementOkBtn = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(21984), 130071);
                editUserManagementPasswordLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(22038), 130072);
                editUserManagementRolesLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(22104), 130073);
                editUserManagementUserIdLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(22164), 130074);
                editUserProfileNoRolesAssignedLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(22226), 130133);
                editUserViewCapsLockOnLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(22300), 130131);
                exportAssayProfileLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(22358), 130212);
                fileOrDirectoryChooserCancelBtn = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(22406), 130012);
                fileOrDirectoryChooserDateModifiedColumnHeaderLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(22476), 130013);
                fileOrDirectoryChooserDefaultDialogTitle = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(22582), 130014);
                fileOrDirectoryChooserFileOrFolderColumnHeaderLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(22668), 130015);
                fileOrDirectoryChooserImportFileButtonText = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(22774), 130016);
                fileOrDirectoryChooserItemTypeColumnHeaderLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(22864), 130017);
                fileOrDirectoryChooserLookInLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(22962), 130018);
                fileOrDirectoryChooserOkBtn = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(23032), 130019);
                fileOrDirectoryChooserOpenButtonTextBtn = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(23094), 130020);
                fileOrDirectoryChooserParentDirectoryCtl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(23180), 130021);
                fileOrDirectoryChooserPathLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(23268), 130022);
                iapFilterLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(23334), 130049);
                importAssayProfileBtn = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(23364), 130007);
                importDialogCaptionLbl = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(23412), 130050);
                // Numbering resumes at 188 and runs without gaps to messageKey209. That last field
                // is also the 209th assignment in this constructor.
                messageKey188 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(23462), 130128);
                messageKey189 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(23538), 130195);
                messageKey190 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(23572), 130010);
                messageKey191 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(23636), 130222);
                messageKey192 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(23676), 130197);
                messageKey193 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(23714), 130196);
                messageKey194 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(23778), 130053);
                messageKey195 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(23846), 130008);
                messageKey196 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(23916), 130060);
                messageKey197 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(23976), 130182);
                messageKey198 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(24042), 130183);
                messageKey199 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(24120), 130062);
                messageKey200 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(24184), 130063);
                messageKey201 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(24232), 130184);
                messageKey202 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(24308), 130185);
                messageKey203 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(24394), 130054);
                messageKey204 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(24466), 130055);
                messageKey205 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(24536), 130056);
                messageKey206 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(24606), 130057);
                messageKey207 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(24670), 130058);
                messageKey208 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(24740), 130059);
                messageKey210 = new MessageKey(Labels.ResourceManager, "EditUserManagement_UserNameEmpty", 130142);
                // Last assignment of the constructor. After it returns, every field assigned in
                // this body refers to a MessageKey instance, because new never yields null.
                messageKey209 = new MessageKey(Labels.ResourceManager, CryptoHelper.GetString(24792), 130052);
            }
        }
    }
}
