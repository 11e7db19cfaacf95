using System.Collections.Generic;
using Ident.Infrastructure.TransferObjects;
using Ident.ObjectModel.DataTypes;
using Ident.ObjectModel.Profiles.Assay;
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ident.Infrastructure.Interfaces
{
    /// <summary>
    /// Imports, activates and deactivates assay profiles and lists them.
    /// </summary>
    public interface IActivationStatusService
    {
        RalsatraMessage ImportAssayProfile(AssayProfile newAssayProfile);

        RalsatraMessage ActivateAssayProfile(string assayProfileName, RalsatraVersion assayProfileVersion, ApplicationMode applicationMode);

        RalsatraMessage DeactivateAssayProfile(string assayProfileName, RalsatraVersion assayProfileVersion, ApplicationMode applicationMode);

        AssayProfile GetAssayProfileByNameVersionAndMode(string assayProfileName, RalsatraVersion assayProfileVersion, ApplicationMode applicationMode);

        RalsatraVersion GetActiveAssayProfileVersion(string assayProfileName, ApplicationMode assayProfileMode);

        IList<AssayProfile> GetAllActiveAssayProfiles(ApplicationMode applicationMode);

        IList<AssayProfile> GetAllActiveAssayProfiles(ApplicationMode applicationMode, IEnumerable<string> assayParameterSetNames);

        IList<AssayProfile> GetAllAssayProfiles(ApplicationMode applicationMode);

        IList<string> GetAllAssayProfileNames(ApplicationMode applicationMode);
    }

    /// <summary>
    /// Reads assay profile files.
    /// </summary>
    public interface IAssayProfileXmlService
    {
        AssayProfileAdminSummaryTo ReadAdministrationInfo(string assayProfilePath);

        bool CheckSignature(string assayProfilePath);

        bool CheckIfProfileExists(string name, RalsatraVersion version, ApplicationMode applicationMode);
    }

    public interface IAssayProfileExportService
    {
        void ExportAssayProfileAsync(ServiceHandle handle, AssayProfile assayProfile, string targetPath);

        void CancelAsyncExport(ServiceHandle handle);
    }

    /// <summary>
    /// The stored assay profiles; queries run in the open unit of work.
    /// </summary>
    public interface IAssayProfileRepository
    {
        /// <summary>
        /// Null when no profile has the key.
        /// </summary>
        AssayProfile GetByNameVersionAndMode(AssayProfileKey key);

        /// <summary>
        /// Null when no version of the name is active in the mode.
        /// </summary>
        RalsatraVersion GetActiveAssayProfileVersion(string name, ApplicationMode applicationMode);

        IList<AssayProfile> GetAllActiveAssayProfiles(ApplicationMode applicationMode);

        /// <summary>
        /// The active profiles that use any of the assay parameter sets.
        /// </summary>
        IList<AssayProfile> GetAllActiveAssayProfiles(ApplicationMode applicationMode, IEnumerable<string> assayParameterSetNames);

        IList<AssayProfile> GetAllAssayProfiles(ApplicationMode applicationMode);

        IList<string> GetAllAssayProfileNames(ApplicationMode applicationMode);

        void SaveOrUpdate(AssayProfile assayProfile);
    }

    /// <summary>
    /// Writes and reads assay profile files.
    /// </summary>
    public interface IXmlSerializationService
    {
        T Deserialize<T>(string filePath);

        void Serialize(object objectToSerialize, string targetPath, bool sign);

        bool IsSignatureValid(string filePath);
    }

    /// <summary>
    /// Checks that a profile can be loaded; throws a RalsatraException when it cannot.
    /// </summary>
    public interface IAssayProfileCheckService
    {
        void CheckAssayProfileForLoad(AssayProfile assayProfile);
    }

    public interface IIdentEditionService
    {
        bool ISQiagenEditionInstalled();
    }

    /// <summary>
    /// The folders last used for assay profile files.
    /// </summary>
    public interface IMostRecentlyUsedService
    {
        string AssayProfileImportPath { get; set; }

        string AssayProfileExportPath { get; set; }
    }
}
