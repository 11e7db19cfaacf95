using Ralsatra.ApplicationFramework.Foundation.AsyncServices;

namespace Ident.Configuration.Services.AssayProfiles.Events
{
    /// <summary>
    /// Event to publish 'export assay profile' progress updates.
    /// </summary>
    public class AssayProfileExportProgressEvent : AsyncServiceProgressEvent<AssayProfileExportProgressArgs> { }
}
