// Stand-in for the framework's persistence check: before it closes, the host asks every screen
// whether it holds unsaved changes.
using System.Collections.Generic;
using Microsoft.Practices.Composite.Presentation.Events;

namespace Ralsatra.ApplicationFramework.Presentation.Events
{
    /// <summary>
    /// Collects the titles of the screens that would lose changes.
    /// </summary>
    public class PersistenceCheckEventArgs
    {
        private readonly List<string> _dialogs = new List<string>();

        public IList<string> Dialogs
        {
            get { return _dialogs; }
        }

        public void AddDialog(string title)
        {
            _dialogs.Add(title);
        }
    }

    public class PersistenceCheckEvent : CompositePresentationEvent<PersistenceCheckEventArgs>
    {
    }
}
