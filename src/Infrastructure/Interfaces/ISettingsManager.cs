/*
 * Single entry point for reading and saving settings. There is one Get method for each system
 * settings group and one for the whole graph, matching the eight queries of
 * ISystemSettingsRepository, each of which loads the full row. Local settings belong to this
 * workstation. Archive settings are handled as a whole list.
 */
using System.Collections.Generic;
using Ident.ObjectModel.ApplicationSettings;
using Ident.ObjectModel.Utility;

namespace Ident.Infrastructure.Interfaces
{
    /// <summary>
    /// Reads and saves the system, local and archive settings; every save is audited.
    /// </summary>
    public interface ISettingsManager
    {
        SystemSettings GetSystemSettings();

        CalibrationSystemSettings GetCalibrationSystemSettings();

        WorklistSystemSettings GetWorklistSystemSettings();

        UserManagementSystemSettings GetUserManagementSystemSettings();

        ExperimentSystemSettings GetExperimentSystemSettings();

        ReportSystemSettings GetReportSystemSettings();

        AnalysisSystemSettings GetAnalysisSystemSettings();

        FinishRunSystemSettings GetFinishRunSystemSettings();

        LocalSettings GetLocalSettings();

        IList<ArchiveDatabase> GetArchiveSettings();

        void SaveSystemSettings(SystemSettings systemSettings);

        /// <summary>
        /// Beyond the settings, this overload takes the file names of the report header image and
        /// the concluding image.
        /// </summary>
        void SaveSystemSettings(SystemSettings systemSettings, string reportHeaderFileName, string reportConcludingImageFileName);

        void SaveLocalSettings(LocalSettings localSettings);

        /// <summary>
        /// Takes the complete list rather than one entry at a time.
        /// </summary>
        void SaveArchiveSettings(IList<ArchiveDatabase> archiveSettings);
    }
}
