using Ident.ObjectModel.Profiles.Assay;

namespace Ident.Configuration.Services.AssayProfiles.AssayProfileExport
{
    /// <summary>
    /// Single instance of the data required to export an assay
    /// </summary>
    public class AssayProfileExportPayload
    {
        /// <summary>
        /// The path the assay profile is exporting to
        /// </summary>
        public string TargetPath { get; set; }

        /// <summary>
        /// The assay profile to export
        /// </summary>
        public AssayProfile AssayProfileToExport { get; set; }
    }
}
