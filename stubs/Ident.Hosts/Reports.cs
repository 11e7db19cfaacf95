// Stand-ins for the report host: the settings report generation gathers the stored settings as
// the report's data sources, the renderer writes the data sources as indented JSON text instead
// of a PDF, and the PDF helper writes the bytes to the file and remembers what it was asked to
// preview.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Interfaces.ReportGenerator;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
using static Ident.Infrastructure.Events.ReportViewer.SettingsReportGenerationEvents;

namespace Ident.Hosts
{
    /// <summary>
    /// Publishes the completion at once, on the calling thread.
    /// </summary>
    public class SettingsReportGenerationService : ISettingsReportGenerationService
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly ISettingsManager _settingsManager;

        public SettingsReportGenerationService(IEventAggregator eventAggregator, ISettingsManager settingsManager)
        {
            _eventAggregator = eventAggregator;
            _settingsManager = settingsManager;
        }

        public void GenerateSettingsReportAsync(ServiceHandle handle, string fileName)
        {
            IDictionary<string, object> dataSources = null;
            Exception error = null;
            try
            {
                dataSources = new Dictionary<string, object>
                {
                    { "SystemSettings", _settingsManager.GetSystemSettings() },
                    { "LocalSettings", _settingsManager.GetLocalSettings() }
                };
            }
            catch (Exception exception)
            {
                error = exception;
            }

            _eventAggregator.GetEvent<SettingsReportGenerationCompletedEvent>().Publish(
                new SettingsReportGenerationCompletedArgs(handle, error, dataSources, null));
        }
    }

    public class ReportRenderer : IReportRenderer
    {
        public byte[] RefreshReport(IDictionary<string, object> dataSources, Stream reportStream)
        {
            return JsonSerializer.SerializeToUtf8Bytes(dataSources, new JsonSerializerOptions { WriteIndented = true });
        }
    }

    public class ReportHelperService : IReportHelperService
    {
        public string LastPreviewedFile { get; private set; }

        public void SavePdf(byte[] pdf, string fileName, string userPassword, string ownerPassword)
        {
            File.WriteAllBytes(fileName, pdf);
        }

        public void PreviewReport(string fileName)
        {
            LastPreviewedFile = fileName;
        }
    }
}
