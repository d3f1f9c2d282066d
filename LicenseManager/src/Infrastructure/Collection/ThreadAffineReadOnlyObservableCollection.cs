/*
 * A read-only view of a ThreadAffineObservableCollection that passes on its changes, Populate
 * resets included, without allowing edits.
 */
using System.Collections.ObjectModel;

namespace GARRALIN.Licensing.Presentation.Infrastructure.Collection
{
    public class ThreadAffineReadOnlyObservableCollection<T> : ReadOnlyObservableCollection<T>
    {
        public ThreadAffineReadOnlyObservableCollection(ThreadAffineObservableCollection<T> list)
            : base(list)
        {
        }
    }
}
