/*
 * Three repositories over RepositoryBase for the settings tables, each storing one JSON row per
 * key through INSERT OR REPLACE. System settings occupy a single row, and every Get variant
 * returns that whole object. Local settings are read under the id from IApplicationIdService but
 * written under the entity's own ApplicationId, so the two must match for a saved row to be found
 * again. Archive databases are kept per friendly name.
 */
using System.Collections.Generic;
using Ident.Infrastructure.Interfaces;
using Ident.ObjectModel.ApplicationSettings;
using Ident.ObjectModel.Utility;
using Ralsatra.ApplicationFramework.Foundation.Data;

namespace Ident.Infrastructure.Data
{
    /// <summary>
    /// The system settings are one row. Before the first save, a query returns the defaults.
    /// </summary>
    public class SystemSettingsRepository : RepositoryBase<SystemSettings>, ISystemSettingsRepository
    {
        /// <summary>
        /// Every read and write uses this one key, so a save overwrites the single row instead of
        /// adding another.
        /// </summary>
        private const int SettingsId = 1;

        public SystemSettingsRepository(IUnitOfWorkFactory unitOfWorkFactory)
            : base(unitOfWorkFactory, "SystemSettings", "Id")
        {
        }

        public SystemSettings GetSystemSettingsPrefetched()
        {
            // Load yields null when the row is missing. The fresh SystemSettings returned in that
            // case is not stored until SaveOrUpdate runs.
            return Load(SettingsId) ?? new SystemSettings();
        }

        public SystemSettings GetSystemSettingsByCalibrationSettingsPrefetched()
        {
            // All seven By...Prefetched methods delegate here. Each call reads the row again
            // rather than caching it.
            return GetSystemSettingsPrefetched();
        }

        public SystemSettings GetSystemSettingsByWorklistSettingsPrefetched()
        {
            return GetSystemSettingsPrefetched();
        }

        public SystemSettings GetSystemSettingsByUserManagementSettingsPrefetched()
        {
            return GetSystemSettingsPrefetched();
        }

        public SystemSettings GetSystemSettingsByExperimentSettingsPrefetched()
        {
            return GetSystemSettingsPrefetched();
        }

        public SystemSettings GetSystemSettingsByReportSettingsPrefetched()
        {
            return GetSystemSettingsPrefetched();
        }

        public SystemSettings GetSystemSettingsByAnalysisSystemSettingsPrefetched()
        {
            return GetSystemSettingsPrefetched();
        }

        public SystemSettings GetSystemSettingsByFinishRunSettingsPrefetched()
        {
            return GetSystemSettingsPrefetched();
        }

        public void SaveOrUpdate(SystemSettings systemSettings)
        {
            Store(SettingsId, systemSettings);
        }
    }

    /// <summary>
    /// Local settings rows keyed by application id.
    /// </summary>
    public class LocalSettingsRepository : RepositoryBase<LocalSettings>, ILocalSettingsRepository
    {
        private readonly IApplicationIdService _applicationIdService;

        public LocalSettingsRepository(IUnitOfWorkFactory unitOfWorkFactory, IApplicationIdService applicationIdService)
            : base(unitOfWorkFactory, "LocalSettings", "ApplicationId")
        {
            _applicationIdService = applicationIdService;
        }

        public LocalSettings GetLocalSettingsForCurrentApplicationPrefetched()
        {
            // Unlike the system settings, no defaults are supplied: a missing row returns null.
            return Load(_applicationIdService.GetApplicationId());
        }

        public void SaveOrUpdate(LocalSettings localSettings)
        {
            // The key comes from the entity. A LocalSettings whose ApplicationId differs from the
            // current application id is stored where the Get method above will not read it.
            Store(localSettings.ApplicationId, localSettings);
        }
    }

    /// <summary>
    /// Archive databases keyed by friendly name.
    /// </summary>
    public class ArchiveDatabaseRepository : RepositoryBase<ArchiveDatabase>, IArchiveDatabaseRepository
    {
        public ArchiveDatabaseRepository(IUnitOfWorkFactory unitOfWorkFactory)
            : base(unitOfWorkFactory, "ArchiveDatabase", "FriendlyName")
        {
        }

        public IEnumerable<ArchiveDatabase> GetAll()
        {
            // The archive databases come back sorted by FriendlyName.
            return LoadAll();
        }

        public void Update(ArchiveDatabase archiveDatabase)
        {
            // The row is keyed by the current FriendlyName. After a rename, this inserts a new
            // row, and the row under the old name remains.
            Store(archiveDatabase.FriendlyName, archiveDatabase);
        }
    }
}
