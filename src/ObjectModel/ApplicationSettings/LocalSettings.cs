/*
 * Holds one workstation's folder paths and its import and export switches. All members are plain
 * settable properties with no set defaults, so on a new instance every path is null and every
 * switch is false. Code that reads a path must therefore expect null.
 */
namespace Ident.ObjectModel.ApplicationSettings
{
    /// <summary>
    /// The folders and import options of one workstation, stored per application id.
    /// </summary>
    public class LocalSettings
    {
        /// <summary>
        /// The key the record is stored under; one LocalSettings record exists per workstation.
        /// </summary>
        public string ApplicationId { get; set; }

        public string ReportFolder { get; set; }

        public string LimsFolder { get; set; }

        public string DefaultPathForSupportPackages { get; set; }

        public string PathForAssayProfileDevelopment { get; set; }

        public string PathForAssayProfileImport { get; set; }

        public string PathForAssayProfileExport { get; set; }

        /// <summary>
        /// Closed mode and UDT mode each keep their own experiment import and export folders.
        /// </summary>
        public string ExperimentImportPathForClosedMode { get; set; }

        public string ExperimentImportPathForUDTMode { get; set; }

        public string PathForExportedExperimentsForClosedMode { get; set; }

        public string PathForExportedExperimentsForUDTMode { get; set; }

        public string PathForIdentWorklist { get; set; }

        public string PathForQIAsymphonyWorklist { get; set; }

        public string PathForLimsWorklist { get; set; }

        public string PathForQIAsymphonyWorklistsForAutoImport { get; set; }

        public string PathForQutTemplateFiles { get; set; }

        public string PathForReportProfiles { get; set; }

        public string PathForRetTemplateFiles { get; set; }

        public string RexFilePathForAssayTesting { get; set; }

        public string PathForQIAsymphonySP { get; set; }

        /// <summary>
        /// These switches turn individual import and export features on and off, and they are all
        /// false until set.
        /// </summary>
        public bool ExportWorklistToLIMS { get; set; }

        public bool ImportQIAsymphonySP { get; set; }

        public bool AutoImportQIAsymphonyWorklists { get; set; }

        public bool IgnoreErrorForMissingAssayProfile { get; set; }

        public bool EnableImportForUnclearSamplesIds { get; set; }

        public bool ImportIdentWorklists { get; set; }

        public bool ImportLimsWorklists { get; set; }

        public bool ImportQIAsymphonyWorklists { get; set; }
    }
}
