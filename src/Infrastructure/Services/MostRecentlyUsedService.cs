using Ident.Infrastructure.Interfaces;

namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Remembers the folders last used for assay profile files while the program runs.
    /// </summary>
    public class MostRecentlyUsedService : IMostRecentlyUsedService
    {
        public string AssayProfileImportPath { get; set; }

        public string AssayProfileExportPath { get; set; }
    }
}
