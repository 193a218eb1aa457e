/*
 * Shows a list of strings in a popup under an anchor view and reports the chosen string through
 * ItemClick. Show rebuilds the list view and window on each call after dismissing the old one, and
 * Dismiss detaches the list handlers. Clicks, long clicks and selections all go through
 * OnItemClick, which records the position, raises the event and closes the popup.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using HouseProject.Droid.Adapters;

namespace HouseProject.Droid.Views.PopUp
{
    public class DropDownPopUp
    {
        ListView listView;
        System.Collections.Generic.IList<string> _list;

        readonly Context _context;
        PopupWindow window;

        public event Action<string> ItemClick;

        public System.Collections.Generic.IList<string> List { get => _list; set => _list = value; }

        /// <summary>
        /// False until Show has created a window.
        /// </summary>
        public bool IsShowing => window == null ? false : window.IsShowing;

        /// <summary>
        /// The last position reported by the list, including negative ones, which do not raise
        /// ItemClick.
        /// </summary>
        public int CurrentPosition { get; private set; }

        public DropDownPopUp(Context context, System.Collections.Generic.IList<string> list)
        {
            _context = context;
            _list = list;
        }

        public void Show(View anchor)
        {
            // Dismissing first detaches the handlers from the previous list view before a new one
            // replaces it.
            Dismiss();

            LayoutInflater inflater = (LayoutInflater)_context.GetSystemService(Context.LayoutInflaterService);
            View popupView = inflater.Inflate(Resource.Layout.listview_dropdown, null);
            listView = popupView.FindViewById<ListView>(Resource.Id.listDropDown);

            var adapter = new DropDownAdapter(_context, _list);
            listView.Adapter = adapter;
            listView.ItemClick += ListView_ItemClick;
            listView.ItemLongClick += ListView_ItemLongClick;
            listView.ItemSelected += ListView_ItemSelected;

            // The popup is as wide as the anchor. Its height comes from the list height set below.
            window = new PopupWindow(popupView, width: anchor.Width, height: ViewGroup.LayoutParams.WrapContent);
            window.Touchable = true;
            window.Focusable = true;
            window.OutsideTouchable = true;
            window.SetBackgroundDrawable(new BitmapDrawable());

            // Row height is twice the default padding plus 4dp. For example, with 16px padding and
            // density 2, that is 32 + 8 = 40px. With 7 items the count is capped at 5, so the list
            // is 200px and the rest scrolls. An empty list gives height 0.
            float size = (2 * _context.Resources.GetDimensionPixelSize(Resource.Dimension.default_padding)) +
                                    (4 * _context.Resources.DisplayMetrics.Density);
            float adpterHeight = size * ((_list.Count < 5) ? _list.Count : 5);
            listView.LayoutParameters.Height = (int) adpterHeight;
            // The negative vertical offset of the anchor's height places the popup over the anchor
            // instead of below it.
            window.ShowAsDropDown(anchor, 0, -anchor.MeasuredHeight);
        }

        public void Dismiss()
        {
            if (listView != null)
            {
                listView.ItemClick -= ListView_ItemClick;
                listView.ItemLongClick -= ListView_ItemLongClick;
                listView.ItemSelected -= ListView_ItemSelected;
            }
            if (window != null && window.IsShowing)
                window.Dismiss();
        }

        private void ListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            OnItemClick(e.Position);
        }

        private void ListView_ItemLongClick(object sender, AdapterView.ItemLongClickEventArgs e)
        {
            OnItemClick(e.Position);
        }

        private void ListView_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            OnItemClick(e.Position);
        }

        /// <summary>
        /// Negative positions are stored but end here without raising ItemClick or closing. A valid
        /// position passes the string at that index and then closes the popup.
        /// </summary>
        private void OnItemClick(int position)
        {
            CurrentPosition = position;

            if (position < 0)
                return;

            ItemClick?.Invoke(_list[position]);
            Dismiss();
        }
    }
}
