/*
 * Groups the settings that apply to every workstation, one object per area. Only
 * WorklistSystemSettings and ExperimentSystemSettings derive from ObjectModelBase; the other parts
 * are plain classes.
 */
using System;
using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Ident.ObjectModel.ApplicationSettings
{
    /// <summary>
    /// The settings shared by every workstation, in seven parts. A new instance holds every part
    /// with its default values.
    /// </summary>
    public class SystemSettings
    {
        /// <summary>
        /// Because every part is created here, a nested value such as
        /// ReportSystemSettings.ReportPageHeaderImage can be read on a new instance without a null
        /// check. The public setters still let a caller replace a part, including with null.
        /// </summary>
        public SystemSettings()
        {
            WorklistSystemSettings = new WorklistSystemSettings();
            CalibrationSystemSettings = new CalibrationSystemSettings();
            UserManagementSystemSettings = new UserManagementSystemSettings();
            AnalysisSystemSettings = new AnalysisSystemSettings();
            ExperimentSystemSettings = new ExperimentSystemSettings();
            ReportSystemSettings = new ReportSystemSettings();
            FinishRunSystemSettings = new FinishRunSystemSettings();
        }

        public WorklistSystemSettings WorklistSystemSettings { get; set; }

        public CalibrationSystemSettings CalibrationSystemSettings { get; set; }

        public UserManagementSystemSettings UserManagementSystemSettings { get; set; }

        public AnalysisSystemSettings AnalysisSystemSettings { get; set; }

        public ExperimentSystemSettings ExperimentSystemSettings { get; set; }

        public ReportSystemSettings ReportSystemSettings { get; set; }

        public FinishRunSystemSettings FinishRunSystemSettings { get; set; }
    }

    /// <summary>
    /// Worklist naming and the sample data a worklist must carry in each mode.
    /// </summary>
    public class WorklistSystemSettings : ObjectModelBase
    {
        /// <summary>
        /// Material number, expiry date and lot number can each be required separately, with one
        /// flag in user-defined test mode and one in closed mode. That gives six independent flags,
        /// all false by default.
        /// </summary>
        public bool RequireMaterialNumberInUserDefinedTestMode { get; set; }

        public bool RequireExpiryDateInUserDefinedTestMode { get; set; }

        public bool RequireLotNumberInUserDefinedTestMode { get; set; }

        public bool RequireMaterialNumberInClosedMode { get; set; }

        public bool RequireExpiryDateInClosedMode { get; set; }

        public bool RequireLotNumberInClosedMode { get; set; }

        /// <summary>
        /// The naming fields below default to null strings and false flags.
        /// </summary>
        public string FormatOfWorklistName { get; set; }

        public string UserDefinedWorklistName { get; set; }

        public bool ShouldAllowDate { get; set; }

        public bool ShouldAllowTime { get; set; }

        public bool ShouldAllowOperator { get; set; }

        public bool IsProcessingOfUnclearSampleAllowed { get; set; }

        public bool EnableChecksumForLIMSImport { get; set; }
    }

    /// <summary>
    /// A single switch, false on a new instance.
    /// </summary>
    public class CalibrationSystemSettings
    {
        public bool DisableUncalibratedCyclers { get; set; }
    }

    public class UserManagementSystemSettings
    {
        /// <summary>
        /// Both intervals are zero on a new instance until they are set.
        /// </summary>
        public TimeSpan PasswordRenewalTimeSpan { get; set; }

        public TimeSpan AutoLockTimeInterval { get; set; }

        /// <summary>
        /// CLIA-compliant password rules are off by default.
        /// </summary>
        public bool UseCLIACompliantPasswordRules { get; set; }
    }

    public class AnalysisSystemSettings
    {
        /// <summary>
        /// Both analysis flags default to false.
        /// </summary>
        public bool ShouldAllowIgnoreInvalidControls { get; set; }

        public bool UserMustSignApprovalRelease { get; set; }
    }

    /// <summary>
    /// Experiment naming: the worklist name, or a pattern of the chosen parts.
    /// </summary>
    public class ExperimentSystemSettings : ObjectModelBase
    {
        /// <summary>
        /// ShouldUseWorklistName and ShouldSelectPattern choose between the two naming ways. The
        /// ShouldSelect flags below are the parts a pattern can use, and GeneratedExperimentName
        /// holds text.
        /// </summary>
        public bool ShouldUseWorklistName { get; set; }

        public bool ShouldSelectPattern { get; set; }

        public string GeneratedExperimentName { get; set; }

        public string UserDefinedString { get; set; }

        public bool ShouldSelectShortNameForAssay { get; set; }

        public bool ShouldSelectDate { get; set; }

        public bool ShouldSelectTime { get; set; }

        public bool ShouldSelectOperator { get; set; }
    }

    /// <summary>
    /// The report images, each a Base64 PNG or empty.
    /// </summary>
    public class ReportSystemSettings
    {
        /// <summary>
        /// A new instance holds null rather than an empty string until an image or empty text is
        /// set.
        /// </summary>
        public string ReportPageHeaderImage { get; set; }

        public string ReportConcludingImage { get; set; }
    }

    public class FinishRunSystemSettings
    {
        /// <summary>
        /// UserMustSignReleaseOfRun is separate from UserMustReleaseRun; nothing here makes one
        /// depend on the other.
        /// </summary>
        public bool UserMustReleaseRun { get; set; }

        public bool UserMustSignReleaseOfRun { get; set; }
    }
}
