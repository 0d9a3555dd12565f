/*
 * Extends ObservableCollection with a bulk add and a manual refresh, both of which raise a Reset
 * notification so that bound views re-read the whole list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Pyramid2KsefXml.WPF.ViewModels
{
    public class ObservableCollectionPlus<T> : ObservableCollection<T>
    {
        public ObservableCollectionPlus() : base() { }
        public ObservableCollectionPlus(List<T> list) : base(list) { }

        /// <summary>
        /// Each Add still raises its own event, and the final Reset follows after all of them.
        /// </summary>
        public void AddRange(ICollection<T> list)
        {
            foreach (T tItem in list)
            {
                this.Add(tItem);
            }
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Lets callers force bound views to refresh after items have changed in place.
        /// </summary>
        public void NotifyChanged()
        {
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

    }
}
