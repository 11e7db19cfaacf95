/*
 * Stores assay profiles in one SQLite table. Each row holds key columns (name, version, mode), an
 * activation-state string and the profile serialized as JSON. Every read starts from
 * SelectProfiles, which returns only the Data column filtered by mode. Every read also binds the
 * same four parameters; a query simply ignores any parameter it does not reference. Writes use
 * INSERT OR REPLACE, so a row that conflicts on a unique constraint is replaced rather than
 * duplicated.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Ident.Infrastructure.Interfaces;
using Ident.ObjectModel.DataTypes;
using Ident.ObjectModel.Profiles.Assay;
using Microsoft.Data.Sqlite;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Security;

namespace Ident.Infrastructure.Data
{
    /// <summary>
    /// Assay profiles keyed by name, version and mode, with their activation state beside the
    /// serialized profile.
    /// </summary>
    public class AssayProfileRepository : RepositoryBase<AssayProfile>, IAssayProfileRepository
    {
        private const string SelectProfiles = "SELECT Data FROM AssayProfile WHERE Mode = $mode";

        public AssayProfileRepository(IUnitOfWorkFactory unitOfWorkFactory)
            : base(unitOfWorkFactory, "AssayProfile", "Name")
        {
        }

        public AssayProfile GetByNameVersionAndMode(AssayProfileKey key)
        {
            // $state is bound but not referenced here, so the profile matches whatever its
            // activation state.
            return Query(SelectProfiles + " AND Name = $name AND Version = $version", key.ApplicationMode, key.AssayProfileName, key.AssayProfileVersion).FirstOrDefault();
        }

        public RalsatraVersion GetActiveAssayProfileVersion(string name, ApplicationMode applicationMode)
        {
            // Version is passed as null, which Query binds as an empty $version that this SQL
            // never uses. The result is the Version of the first active row, or null when the name
            // has no active version.
            var active = Query(SelectProfiles + " AND Name = $name AND State = $state", applicationMode, name, null).FirstOrDefault();
            return active == null ? null : active.Version;
        }

        public IList<AssayProfile> GetAllActiveAssayProfiles(ApplicationMode applicationMode)
        {
            return Query(SelectProfiles + " AND State = $state", applicationMode, null, null);
        }

        public IList<AssayProfile> GetAllActiveAssayProfiles(ApplicationMode applicationMode, IEnumerable<string> assayParameterSetNames)
        {
            // Filters in memory after loading all active profiles. A profile is kept when any of
            // its parameter sets is named in the input; an empty input list yields an empty
            // result.
            var names = new HashSet<string>(assayParameterSetNames);
            return GetAllActiveAssayProfiles(applicationMode).Where(profile => profile.AssayParameterSetNames.Any(set => names.Contains(set.Name))).ToList();
        }

        public IList<AssayProfile> GetAllAssayProfiles(ApplicationMode applicationMode)
        {
            return Query(SelectProfiles + " ORDER BY Name, Version", applicationMode, null, null);
        }

        public IList<string> GetAllAssayProfileNames(ApplicationMode applicationMode)
        {
            // Distinct keeps first occurrences in order, so names stay in the ORDER BY Name
            // sequence, each listed once.
            return GetAllAssayProfiles(applicationMode).Select(profile => profile.Name).Distinct().ToList();
        }

        public void SaveOrUpdate(AssayProfile assayProfile)
        {
            Execute("INSERT OR REPLACE INTO AssayProfile (Name, Version, Mode, State, Data) VALUES ($name, $version, $mode, $state, $data)", command =>
            {
                AddKey(command, assayProfile.ApplicationMode, assayProfile.Name, assayProfile.Version);
                // The state is stored as the enum name, which must match the
                // ActivationState.Active.ToString() bound by Query for the active-only filters to
                // find it.
                command.Parameters.AddWithValue("$state", assayProfile.ActivationState.ToString());
                command.Parameters.AddWithValue("$data", JsonSerializer.Serialize(assayProfile));
            });
        }

        private IList<AssayProfile> Query(string sql, ApplicationMode applicationMode, string name, RalsatraVersion version)
        {
            return Query(sql, command =>
            {
                AddKey(command, applicationMode, name, version);
                // Every read binds $state to Active, so the state filter can only ever select
                // active profiles.
                command.Parameters.AddWithValue("$state", ActivationState.Active.ToString());
            });
        }

        private static void AddKey(SqliteCommand command, ApplicationMode applicationMode, string name, RalsatraVersion version)
        {
            command.Parameters.AddWithValue("$mode", applicationMode.Name);
            // A null name or version is bound as an empty string so every parameter has a value.
            command.Parameters.AddWithValue("$name", (object)name ?? string.Empty);
            command.Parameters.AddWithValue("$version", version == null ? string.Empty : version.ToString());
        }
    }
}
