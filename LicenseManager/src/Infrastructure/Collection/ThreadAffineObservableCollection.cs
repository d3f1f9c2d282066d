using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace GARRALIN.Licensing.Presentation.Infrastructure.Collection
{
    public class ThreadAffineObservableCollection<T> : ObservableCollection<T>
    {
        /// <summary>
        /// Replaces the whole contents and tells the view once. The items are read before anything
        /// is removed, so a failing source leaves the contents as they were.
        /// </summary>
        public void Populate(IEnumerable<T> items)
        {
            var newItems = items.ToList();
            Items.Clear();
            foreach (var item in newItems)
                Items.Add(item);

            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
