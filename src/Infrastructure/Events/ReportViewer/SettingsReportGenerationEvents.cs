using System;
using System.Collections.Generic;
using System.IO;
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;

namespace Ident.Infrastructure.Events.ReportViewer
{
    /// <summary>
    /// The events of the settings report generation.
    /// </summary>
    public static class SettingsReportGenerationEvents
    {
        /// <summary>
        /// The gathered report: its named data sources and the report definition.
        /// </summary>
        public class SettingsReportGenerationCompletedArgs : AsyncServiceCompletedArgs
        {
            public SettingsReportGenerationCompletedArgs(ServiceHandle handle, Exception error, IDictionary<string, object> dataSources, Stream reportStream)
                : base(handle, error)
            {
                DataSources = dataSources;
                ReportStream = reportStream;
            }

            public IDictionary<string, object> DataSources { get; private set; }

            public Stream ReportStream { get; private set; }
        }

        public class SettingsReportGenerationCompletedEvent : AsyncServiceCompletedEvent<SettingsReportGenerationCompletedArgs>
        {
        }
    }
}
