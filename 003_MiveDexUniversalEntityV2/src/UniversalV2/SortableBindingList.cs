/*
 * A binding list that bound grids can sort by a column. The sort-core overrides report support and
 * the current state, and ApplySortCore reorders the items in place and then raises a reset so
 * every bound view redraws.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace MiveDex.UniversalV2
{
    /// <summary>
    /// 支持按列排序的可绑定列表（点击表头排序）
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool _isSorted;
        private ListSortDirection _sortDirection;
        private PropertyDescriptor _sortProperty;

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return _isSorted; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return _sortDirection; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return _sortProperty; }
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // Items is the list the base class wraps. When it is not a List<T>, the sort request
            // is ignored and the sort state stays unchanged.
            var items = Items as List<T>;
            if (items == null)
            {
                return;
            }
            // Property values are compared as objects. The default comparer needs them to
            // implement IComparable, and null sorts before any value.
            var comparer = Comparer<object>.Default;
            items.Sort((x, y) =>
            {
                int result = comparer.Compare(prop.GetValue(x), prop.GetValue(y));
                // Descending negates the result, so comparing 2 with 5 gives a negative result
                // ascending and a positive one descending.
                return direction == ListSortDirection.Ascending ? result : -result;
            });
            _sortProperty = prop;
            _sortDirection = direction;
            _isSorted = true;
            // A Reset tells bound controls to reread every row, since any row's position may have
            // changed.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            // The items keep their sorted order. Only the sort state is cleared.
            _isSorted = false;
            _sortProperty = null;
        }
    }
}
