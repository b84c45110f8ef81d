/*
 * Collection wrapper whose Add and Remove go to an inner ObservableCollection. The inner
 * collection's change events are raised again through this object's own CollectionChanged event,
 * with this object as sender.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections.ObjectModel;

namespace LocalisationEditor
{
    class SimpleNotifyObservableCollection<T> : ObservableCollection<T>
    {
        private ObservableCollection<T> m_collection;

        /// <summary>
        /// Has the same name as the base class event and hides it; only changes to the inner
        /// collection raise it.
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public SimpleNotifyObservableCollection()
        {
            m_collection = new ObservableCollection<T>();
            m_collection.CollectionChanged += M_collection_CollectionChanged;
        }

        private void M_collection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            CollectionChanged?.Invoke(this, e);
        }

        public virtual new void Add(T item)
        {
            m_collection.Add(item);
        }

        public virtual new void Clear()
        {
        }

        public virtual new void Remove(T item)
        {
            m_collection.Remove(item);
        }

    }
}
