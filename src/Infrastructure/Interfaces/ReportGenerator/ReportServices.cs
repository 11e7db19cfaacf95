using System.Collections.Generic;
using System.IO;
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;

namespace Ident.Infrastructure.Interfaces.ReportGenerator
{
    /// <summary>
    /// Gathers the data of the settings report; completion is published as a
    /// SettingsReportGenerationCompletedEvent.
    /// </summary>
    public interface ISettingsReportGenerationService
    {
        void GenerateSettingsReportAsync(ServiceHandle handle, string fileName);
    }

    /// <summary>
    /// Renders a report definition with its named data sources to PDF bytes.
    /// </summary>
    public interface IReportRenderer
    {
        byte[] RefreshReport(IDictionary<string, object> dataSources, Stream reportStream);
    }

    /// <summary>
    /// Stores and shows rendered reports.
    /// </summary>
    public interface IReportHelperService
    {
        void SavePdf(byte[] pdf, string fileName, string userPassword, string ownerPassword);

        void PreviewReport(string fileName);
    }
}
