using System;
using System.Collections.Generic;
using System.Globalization;

namespace Ident.Infrastructure.Utility
{
    /// <summary>
    /// The parts a default experiment or worklist name is made of.
    /// </summary>
    public class NameGeneratorTO
    {
        public string UserDefinedString { get; set; }

        public bool UseShortAssayNames { get; set; }

        public bool UseDate { get; set; }

        public bool UseTime { get; set; }

        public bool UseOperatorName { get; set; }

        public string OperatorName { get; set; }

        /// <summary>
        /// The short names of the worklist's assays; null for a sample name, which then has no
        /// assay part.
        /// </summary>
        public IEnumerable<string> Worklist { get; set; }
    }

    /// <summary>
    /// Builds default names from the chosen parts, in the order user-defined string, assay short
    /// names (experiments only), date, time, operator, joined by underscores. Nothing chosen
    /// gives an empty name.
    /// </summary>
    public static class DefaultNameGenerator
    {
        private const string PartSeparator = "_";

        public static string GenerateDefaultExperimentName(NameGeneratorTO nameRequest)
        {
            return GenerateName(nameRequest, nameRequest.UseShortAssayNames);
        }

        public static string GenerateDefaultWorklistName(NameGeneratorTO nameRequest)
        {
            return GenerateName(nameRequest, false);
        }

        private static string GenerateName(NameGeneratorTO nameRequest, bool useShortAssayNames)
        {
            DateTime now = DateTime.Now;
            var parts = new List<string>();
            if (!string.IsNullOrEmpty(nameRequest.UserDefinedString))
            {
                parts.Add(nameRequest.UserDefinedString);
            }

            if (useShortAssayNames && nameRequest.Worklist != null)
            {
                parts.Add(string.Join("-", nameRequest.Worklist));
            }

            if (nameRequest.UseDate)
            {
                parts.Add(now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (nameRequest.UseTime)
            {
                parts.Add(now.ToString("HHmm", CultureInfo.InvariantCulture));
            }

            if (nameRequest.UseOperatorName && !string.IsNullOrEmpty(nameRequest.OperatorName))
            {
                parts.Add(nameRequest.OperatorName);
            }

            return string.Join(PartSeparator, parts);
        }
    }
}
