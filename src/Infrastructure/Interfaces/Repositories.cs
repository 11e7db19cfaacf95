using System.Collections.Generic;
using Ident.ObjectModel.ApplicationSettings;
using Ident.ObjectModel.Utility;

namespace Ident.Infrastructure.Interfaces
{
    /// <summary>
    /// The one stored system settings row. Each query returns the whole settings graph.
    /// </summary>
    public interface ISystemSettingsRepository
    {
        SystemSettings GetSystemSettingsPrefetched();

        SystemSettings GetSystemSettingsByCalibrationSettingsPrefetched();

        SystemSettings GetSystemSettingsByWorklistSettingsPrefetched();

        SystemSettings GetSystemSettingsByUserManagementSettingsPrefetched();

        SystemSettings GetSystemSettingsByExperimentSettingsPrefetched();

        SystemSettings GetSystemSettingsByReportSettingsPrefetched();

        SystemSettings GetSystemSettingsByAnalysisSystemSettingsPrefetched();

        SystemSettings GetSystemSettingsByFinishRunSettingsPrefetched();

        void SaveOrUpdate(SystemSettings systemSettings);
    }

    /// <summary>
    /// The local settings rows, one per application id.
    /// </summary>
    public interface ILocalSettingsRepository
    {
        /// <summary>
        /// Returns null when no row is stored for the current application id.
        /// </summary>
        LocalSettings GetLocalSettingsForCurrentApplicationPrefetched();

        void SaveOrUpdate(LocalSettings localSettings);
    }

    /// <summary>
    /// The archive databases, keyed by their friendly name.
    /// </summary>
    public interface IArchiveDatabaseRepository
    {
        IEnumerable<ArchiveDatabase> GetAll();

        void Update(ArchiveDatabase archiveDatabase);
    }

    /// <summary>
    /// Identifies this installation; local settings are stored under this id.
    /// </summary>
    public interface IApplicationIdService
    {
        string GetApplicationId();
    }
}
