// Stand-in for BindingListView<T> of the Equin.ApplicationFramework library, which the NuGet
// registry does not serve. It has only the members the front end calls (constructor over an
// IList, ApplySort, ApplyFilter, RemoveFilter, DataSource, ListChanged) and what a DataGridView
// needs to bind to it (IBindingList, ITypedList).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Equin.ApplicationFramework
{
    /// <summary>
    /// A read-only view of a list, filtered and sorted without changing the list. Its items are
    /// ObjectView&lt;T&gt; wrappers, and it shows T's properties to data binding, so grid columns
    /// bound by property name show T's values. When the list is a BindingList, the view follows
    /// its changes.
    /// </summary>
    public class BindingListView<T> : IBindingList, ITypedList
    {
        private readonly IList _source;
        private List<ObjectView<T>> _view = new List<ObjectView<T>>();
        private Predicate<T> _filter;
        private Comparison<T> _comparison;
        private PropertyDescriptor _sortProperty;
        private ListSortDirection _sortDirection;

        public BindingListView(IList list)
        {
            if (list == null)
                throw new ArgumentNullException("list");
            _source = list;
            IBindingList bindingList = list as IBindingList;
            if (bindingList != null)
                bindingList.ListChanged += new ListChangedEventHandler(Source_ListChanged);
            _view = BuildView();
        }

        /// <summary>
        /// The list the view was made on, unfiltered and unsorted.
        /// </summary>
        public IList DataSource
        {
            get { return _source; }
        }

        public event ListChangedEventHandler ListChanged;

        public void ApplySort(Comparison<T> comparison)
        {
            _comparison = comparison;
            _sortProperty = null;
            Reset();
        }

        public void ApplyFilter(Predicate<T> filter)
        {
            _filter = filter;
            Reset();
        }

        public void RemoveFilter()
        {
            _filter = null;
            Reset();
        }

        private List<ObjectView<T>> BuildView()
        {
            IEnumerable<T> items = _source.Cast<T>();
            if (_filter != null)
                items = items.Where(item => _filter(item));
            // OrderBy keeps items that compare equal in the order of the list.
            if (_comparison != null)
                items = items.OrderBy(item => item, Comparer<T>.Create(_comparison));
            return items.Select(item => new ObjectView<T>(item)).ToList();
        }

        private void Reset()
        {
            _view = BuildView();
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        void Source_ListChanged(object sender, ListChangedEventArgs e)
        {
            List<ObjectView<T>> view = BuildView();
            // A changed item that neither enters, leaves nor moves in the view is reported as
            // changed alone, so a grid keeps its selection.
            if (e.ListChangedType == ListChangedType.ItemChanged
                && view.Select(v => (object)v.Object).SequenceEqual(_view.Select(v => (object)v.Object)))
            {
                object item = e.NewIndex >= 0 && e.NewIndex < _source.Count ? _source[e.NewIndex] : null;
                int index = _view.FindIndex(v => ReferenceEquals(v.Object, item));
                if (index >= 0)
                    OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
                return;
            }
            _view = view;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected virtual void OnListChanged(ListChangedEventArgs e)
        {
            if (ListChanged != null)
                ListChanged(this, e);
        }

        #region ITypedList

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return ObjectView<T>.ItemProperties;
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return typeof(T).Name;
        }

        #endregion

        #region IBindingList

        public bool AllowNew { get { return false; } }
        public bool AllowEdit { get { return false; } }
        public bool AllowRemove { get { return false; } }
        public bool SupportsChangeNotification { get { return true; } }
        public bool SupportsSearching { get { return false; } }
        public bool SupportsSorting { get { return true; } }
        public bool IsSorted { get { return _comparison != null; } }
        public PropertyDescriptor SortProperty { get { return _sortProperty; } }
        public ListSortDirection SortDirection { get { return _sortDirection; } }

        /// <summary>
        /// Sorts by one of T's properties, as a grid does when its column header is clicked.
        /// </summary>
        public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            int sign = direction == ListSortDirection.Ascending ? 1 : -1;
            _comparison = (a, b) => sign * Comparer.Default.Compare(property.GetValue(a), property.GetValue(b));
            _sortProperty = property;
            _sortDirection = direction;
            Reset();
        }

        public void RemoveSort()
        {
            _comparison = null;
            _sortProperty = null;
            Reset();
        }

        public object AddNew() { throw new NotSupportedException(); }
        public void AddIndex(PropertyDescriptor property) { }
        public void RemoveIndex(PropertyDescriptor property) { }
        public int Find(PropertyDescriptor property, object key) { throw new NotSupportedException(); }

        #endregion

        #region IList

        public object this[int index]
        {
            get { return _view[index]; }
            set { throw new NotSupportedException(); }
        }

        public int Count { get { return _view.Count; } }
        public bool IsReadOnly { get { return true; } }
        public bool IsFixedSize { get { return true; } }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return this; } }

        public bool Contains(object value) { return IndexOf(value) >= 0; }
        public int IndexOf(object value) { return _view.IndexOf(value as ObjectView<T>); }
        public void CopyTo(Array array, int index) { ((ICollection)_view).CopyTo(array, index); }
        public IEnumerator GetEnumerator() { return _view.GetEnumerator(); }

        public int Add(object value) { throw new NotSupportedException(); }
        public void Insert(int index, object value) { throw new NotSupportedException(); }
        public void Remove(object value) { throw new NotSupportedException(); }
        public void RemoveAt(int index) { throw new NotSupportedException(); }
        public void Clear() { throw new NotSupportedException(); }

        #endregion
    }
}
