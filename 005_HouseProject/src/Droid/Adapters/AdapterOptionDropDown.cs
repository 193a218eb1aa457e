/*
 * Shows a fixed list of strings in a drop-down, one TextView per row, with the row at the index
 * given at construction in bold and the others regular.
 */
using System.Collections.Generic;
using Android.Views;
using Android.Widget;

namespace HouseProject.Droid.Adapters
{
    /// <summary>
    /// Text rows of a drop-down list; the row at the selected position (-1 for none) is bold.
    /// GetItem returns the row's text.
    /// </summary>
    public class AdapterOptionDropDown : BaseAdapter<string>
    {
        private readonly IList<string> _items;
        private readonly int _selected;

        public AdapterOptionDropDown(List<string> items, int selected)
        {
            _items = items;
            _selected = selected;
        }

        public override string this[int position] => _items[position];

        public override int Count => _items.Count;

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var textView = convertView as TextView ??
                           (TextView)LayoutInflater.From(parent.Context).Inflate(Resource.Layout.dropdown_item_layout, parent, false);
            // The typeface is set on every call, not only for the bold row, because a recycled
            // view may still carry the bold face of the selected row. With selected at -1 no row
            // matches, since positions start at 0.
            textView.Typeface = position == _selected ? MyFont.Bold : MyFont.Regular;
            textView.Text = this[position];

            return textView;
        }
    }
}
