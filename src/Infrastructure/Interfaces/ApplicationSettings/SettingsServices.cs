/*
 * Read-only views onto the settings groups, one interface per group. No member declares a setter,
 * so a consumer of these interfaces can only read values. Worklist, local settings and the other
 * groups are exposed separately, so a consumer depends only on the group it uses.
 */
using System;

namespace Ident.Infrastructure.Interfaces.ApplicationSettings
{
    /// <summary>
    /// Worklist settings; the three Require flags follow the current session's mode.
    /// </summary>
    public interface IWorklistSettingsService
    {
        bool RequireMaterialNumber { get; }

        bool RequireExpiryDate { get; }

        bool RequireLotNumber { get; }

        /// <summary>
        /// The worklist name format and the user-defined name are plain strings. The ShouldAllow
        /// flags below are separate booleans.
        /// </summary>
        string FormatOfWorklistName { get; }

        string UserDefinedWorklistName { get; }

        bool ShouldAllowDate { get; }

        bool ShouldAllowTime { get; }

        bool ShouldAllowOperator { get; }

        bool IsProcessingOfUnclearSampleAllowed { get; }

        bool EnableChecksumForLIMSImport { get; }
    }

    public interface IAnalysisSettingsService
    {
        bool ShouldAllowIgnoreInvalidControls { get; }

        bool UserMustSignApprovalRelease { get; }
    }

    public interface ICalibrationSettingsService
    {
        bool DisableUncalibratedCyclers { get; }
    }

    public interface IReportSettingsService
    {
        string ReportPageHeaderImage { get; }

        string ReportConcludingImage { get; }
    }

    public interface IUserManagementSettingsService
    {
        /// <summary>
        /// Both durations are TimeSpan values, so they compare directly with the difference of two
        /// DateTime values.
        /// </summary>
        TimeSpan PasswordRenewalTimeSpan { get; }

        TimeSpan AutoLockTimeInterval { get; }

        bool UseCLIACompliantPasswordRules { get; }
    }

    public interface IExperimentSettingsService
    {
        bool ShouldUseWorklistName { get; }

        bool ShouldSelectPattern { get; }

        /// <summary>
        /// GeneratedExperimentName and UserDefinedString are strings. The ShouldSelect flags are
        /// separate booleans that switch individual parts on or off.
        /// </summary>
        string GeneratedExperimentName { get; }

        string UserDefinedString { get; }

        bool ShouldSelectShortNameForAssay { get; }

        bool ShouldSelectDate { get; }

        bool ShouldSelectTime { get; }

        bool ShouldSelectOperator { get; }
    }

    /// <summary>
    /// The local settings of this workstation.
    /// </summary>
    public interface ILocalSettingsService
    {
        /// <summary>
        /// Every path member of this interface is a string, and every Import, Export and Ignore
        /// member is a bool.
        /// </summary>
        string DefaultPathForSupportPackages { get; }

        string ReportFolder { get; }

        string LimsFolder { get; }

        string PathForAssayProfileDevelopment { get; }

        string PathForAssayProfileImport { get; }

        string PathForAssayProfileExport { get; }

        string PathForRetTemplateFiles { get; }

        string PathForQutTemplateFiles { get; }

        string PathForIdentWorklist { get; }

        string PathForQIAsymphonyWorklist { get; }

        string PathForLimsWorklist { get; }

        string PathForQIAsymphonyWorklistsForAutoImport { get; }

        string PathForQIAsymphonySP { get; }

        string ExperimentImportPathForClosedMode { get; }

        string ExperimentImportPathForUDTMode { get; }

        string PathForExportedExperimentsForClosedMode { get; }

        string PathForExportedExperimentsForUDTMode { get; }

        string PathForReportProfiles { get; }

        string RexFilePathForAssayTesting { get; }

        bool ImportIdentWorklists { get; }

        bool ImportLimsWorklists { get; }

        bool ImportQIAsymphonyWorklists { get; }

        bool AutoImportQIAsymphonyWorklists { get; }

        bool IgnoreErrorForMissingAssayProfile { get; }

        bool ExportWorklistToLIMS { get; }
    }

    public interface IFinishRunSettingsService
    {
        /// <summary>
        /// Two independent flags for releasing a run and for signing that release.
        /// </summary>
        bool UserMustReleaseRun { get; }

        bool UserMustSignReleaseOfRun { get; }
    }
}
