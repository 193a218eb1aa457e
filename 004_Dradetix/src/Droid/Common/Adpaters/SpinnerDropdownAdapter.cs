/*
 * Supplies string items to an Android spinner, inflating one TextView layout for the closed
 * spinner and another for each dropdown row, both set in the light font. Each dropdown row gets a
 * background chosen by its position, so the rows read as one block: a top shape, middle shapes, a
 * bottom shape, or a single-item shape. Assigning a different list to Items refreshes the attached
 * spinner through NotifyDataSetChanged.
 */
using System.Collections.Generic;
using Android.Graphics.Drawables;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using Bss.Droid.Extensions;
using Dradetix.Core;

namespace Dradetix.Droid.Common.Adpaters
{
    public class SpinnerDropdownAdapter : BaseAdapter<string>
    {
        private Drawable _arrowDrawable;
        private IList<string> _items;

        /// <summary>
        /// Loads the arrow drawable on the first call and reuses it for this adapter afterward.
        /// </summary>
        private Drawable GetArrowDrawable(Android.Content.Context context)
        {
            if (_arrowDrawable == null)
            {
                _arrowDrawable = ContextCompat.GetDrawable(context, Resource.Drawable.ic_arrow_up);
            }

            return _arrowDrawable;
        }

        public IList<string> Items
        {
            get => _items;
            set
            {
                // The lists are compared by reference, so assigning the same list instance after
                // editing it does not trigger a refresh.
                if (_items == value)
                {
                    return;
                }

                _items = value;
                NotifyDataSetChanged();
            }
        }

        public override string this[int position] => Items[position];

        /// <summary>
        /// A null list counts as zero items.
        /// </summary>
        public override int Count => Items?.Count ?? 0;

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var textView = convertView as TextView ?? CreateItemView(parent, Resource.Layout.item_spinner_view);
            textView.Text = this[position];

            return textView;
        }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            var textView = convertView as TextView ??
                           CreateItemView(parent, Resource.Layout.item_spinner_dropdown_view);

            PrepareView(textView, position);
            textView.Text = this[position];

            return textView;
        }

        private void PrepareView(TextView textView, int position)
        {
            // Rows are recycled through convertView, so compound drawables are cleared before the
            // row is reused.
            textView.SetCompoundDrawables(null, null, null, null);

            // With Count 3, positions 0, 1 and 2 get top, between and bottom; with Count 2 they
            // get top and bottom; with Count 1 the single-item shape.
            if (position == 0)
            {
                var resource = Count == 1 ? Resource.Drawable.bg_spinner_only_1_item : Resource.Drawable.bg_spinner_top;
                textView.SetBackgroundResource(resource);
            }
            else if (position == Count - 1)
            {
                textView.SetBackgroundResource(Resource.Drawable.bg_spinner_bottom);
            }
            else
            {
                textView.SetBackgroundResource(Resource.Drawable.bg_spinner_between);
            }
        }

        private TextView CreateItemView(ViewGroup parent, int layoutId)
        {
            // attachToRoot is false because the spinner attaches the returned view itself.
            var textView = LayoutInflater.FromContext(parent.Context).Inflate(layoutId, parent, false) as TextView;
            textView.SetFont(FontType.Light);
            return textView;
        }
    }
}
