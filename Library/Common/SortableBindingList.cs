/*
 * Lets a bound grid sort the list by a column: ApplySortCore reorders the items in place by the
 * values of the given property and reports a Reset so bound controls reload every row, while the
 * Core properties report the last sort to the binding machinery.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace MPlayer.Library.Common.ComponentModel
{
    /// <summary>
    /// A BindingList that a grid can sort by a column: the items are ordered by the property the
    /// column shows.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool _isSorted;
        private ListSortDirection _sortDirection;
        private PropertyDescriptor _sortProperty;

        protected override bool SupportsSortingCore => true;
        protected override bool IsSortedCore => _isSorted;
        protected override ListSortDirection SortDirectionCore => _sortDirection;
        protected override PropertyDescriptor SortPropertyCore => _sortProperty;

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // Values are compared through their IComparable; OrderBy keeps equal values in their
            // prior order.
            var comparer = Comparer<object>.Default;
            var sorted = direction == ListSortDirection.Ascending
                ? Items.OrderBy(i => prop.GetValue(i), comparer).ToList()
                : Items.OrderByDescending(i => prop.GetValue(i), comparer).ToList();

            Items.Clear();
            sorted.ForEach(Items.Add);

            _sortProperty = prop;
            _sortDirection = direction;
            _isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            // Only forgets the sort; the items stay in sorted order.
            _isSorted = false;
            _sortProperty = null;
        }
    }
}
