/*
 * Holds one archive row for the archive management grid: a display name, a preformatted time
 * period text and a searchable flag. Each setter stores a new value and raises a property change
 * only when the value differs, so listeners see only real edits. The typed clone methods return
 * copies already cast to this class.
 */
namespace Ident.Configuration.Dialogs.ArchiveManagement
{
    using System;
    using Ralsatra.ApplicationFramework.Foundation.Model;

    [Serializable]
    public class ArchiveManagementTO : TransferObjectBase
    {
        /// <summary>
        /// Backing field for IsSearchable, the only row value the view model watches for edits and
        /// writes back on save.
        /// </summary>
        private bool verifySearchable;

        private string friendlyName;

        private string timePeriod;

        public bool IsSearchable
        {
            get
            {
                return this.verifySearchable;
            }

            set
            {
                if (this.verifySearchable != value)
                {
                    this.verifySearchable = value;
                    this.OnPropertyChanged(nameof(this.IsSearchable));
                }
            }
        }

        public string FriendlyName
        {
            get
            {
                return this.friendlyName;
            }

            set
            {
                if (this.friendlyName != value)
                {
                    this.friendlyName = value;
                    this.OnPropertyChanged(nameof(this.FriendlyName));
                }
            }
        }

        public string TimePeriod
        {
            get
            {
                return this.timePeriod;
            }

            set
            {
                if (this.timePeriod != value)
                {
                    this.timePeriod = value;
                    this.OnPropertyChanged(nameof(this.TimePeriod));
                }
            }
        }

        /// <summary>
        /// Hides the base deep clone with a version typed to this class. The copy comes from Clone
        /// and is cast, so a Clone that returned another type would throw InvalidCastException.
        /// </summary>
        public new ArchiveManagementTO DeepClone()
        {
            return (ArchiveManagementTO)this.Clone();
        }

        public new ArchiveManagementTO DeepCloneWithoutPersistenceInformation()
        {
            return (ArchiveManagementTO)this.CloneWithoutPersistenceInformation();
        }
    }
}
