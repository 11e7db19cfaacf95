using System;

namespace Ident.ObjectModel.Utility
{
    /// <summary>
    /// An archive database: the time period it holds, whether it is closed, and whether searches
    /// include it.
    /// </summary>
    public class ArchiveDatabase
    {
        public string FriendlyName { get; set; }

        public bool IsSearchable { get; set; }

        public bool Closed { get; set; }

        public DateTime Begin { get; set; }

        public DateTime End { get; set; }
    }
}
