// Stand-in for the framework's observable collection.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Ralsatra.ApplicationFramework.Foundation.Utility.Collections
{
    /// <summary>
    /// An observable collection that can be filled from a sequence.
    /// </summary>
    public interface IRalsatraObservableCollection<T> : IList<T>
    {
        void AddRange(IEnumerable<T> items);
    }

    /// <summary>
    /// An observable collection that can be filled from a sequence.
    /// </summary>
    public class RalsatraObservableCollection<T> : ObservableCollection<T>, IRalsatraObservableCollection<T>
    {
        public RalsatraObservableCollection()
        {
        }

        public RalsatraObservableCollection(IEnumerable<T> items) : base(items)
        {
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }
    }
}

namespace Ralsatra.ApplicationFramework.Foundation.Utility.Collections
{
    using System.Collections.Generic;
    using System.Collections.Specialized;

    /// <summary>
    /// An observable list that can be filled from a sequence.
    /// </summary>
    public interface IRalsatraObservableList<T> : IList<T>, INotifyCollectionChanged
    {
        void AddRange(IEnumerable<T> items);
    }

    public class RalsatraObservableList<T> : RalsatraObservableCollection<T>, IRalsatraObservableList<T>
    {
    }
}
