using Ralsatra.ApplicationFramework.Foundation.AsyncServices;

namespace Ident.Configuration.Services.AssayProfiles.Events
{
    /// <summary>
    /// Event containing args to publish 'export assay profile' progress updates.
    /// </summary>
    public class AssayProfileExportProgressArgs : AsyncServiceProgressArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="progressPercentage"></param>
        public AssayProfileExportProgressArgs(int progressPercentage, ServiceHandle handle) : base(progressPercentage, handle) { }
    }
}
