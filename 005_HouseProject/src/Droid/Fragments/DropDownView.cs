/*
 * Popup list that shows the Text of each PickListModel and hands the tapped model to a callback
 * before closing. The constructor builds the content view once, inflating the list layout and
 * filling an adapter with the texts. A tap is mapped back to a model by matching its text.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using HouseProject.Core.Models;
using HouseProject.Droid.Adapters;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using System.Security.Cryptography;
using System;
using Android.Telecom;
using static Android.Widget.AdapterView;
using Android.Support.V4.App;
using Android.Content.Res;

namespace HouseProject.Droid.Fragments
{
    public class DropDownView : PopupWindow
    {
        Context context;
        private readonly IList<PickListModel> list;
        private readonly Action<PickListModel> action;
        /// <summary>
        /// Height defaults to wrapping content and width to matching the parent. The popup is
        /// focusable and touchable so the list receives taps, and outside touches close it.
        /// </summary>
        public DropDownView(Context _context, Action<PickListModel> _action, IList<PickListModel> _list, int _height = WindowManagerLayoutParams.WrapContent, int _width = WindowManagerLayoutParams.MatchParent)
        {
            context = _context;
            this.Height = _height;
            this.Width = _width;
            action = _action;
            list = _list;
            OutsideTouchable = true;
            ContentView = ContentViewApp();
            Touchable = true;
            Focusable = true;
            SetBackgroundDrawable(new BitmapDrawable());
        }

        public void Show(View view)
        {
            // Show calls made while the popup is already open are ignored.
            if (IsShowing)
                return;
          
            ShowAtLocation(view, GravityFlags.Center, 0, 0);
        }

        public void Show(View view, float x, float y, GravityFlags gravity = GravityFlags.Bottom)
        {
            if (IsShowing)
                return;

            // Offsets are truncated to whole pixels before anchoring the popup to the view with
            // the given gravity.
            ShowAsDropDown(view, (int)x, (int)y, gravity);
        }

        View ContentViewApp()
        {
            LayoutInflater lf = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            View view = lf.Inflate(Resource.Layout.drop_down_list, null);
            // InitResource must run before the adapter is assigned, since it finds the list view
            // inside the inflated layout.
            InitResource(view);

            listview.Adapter = new AdapterOptionDropDown(List(), -1);
            listview.ItemClick += ItemClick;

            return view;
        }

        List<string> List()
        {
            List<string> returnList = new List<string>();
            foreach (PickListModel item in list)
            {
                returnList.Add(item.Text);
            }
            return returnList;
        }

        private void ItemClick(object sender, global::Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            var text = ((ListView)sender).Adapter.GetItem(e.Position);
            // Matches by text, so when several models share a text, the first one in the list is
            // returned.
            var ret = list.First(x => x.Text == text.ToString());
            action(ret);
            Dismiss();
        }

        ListView listview;
        public void InitResource(View view)
        {
            listview = view.FindViewById<ListView>(Resource.Id.listview);
        }
    }
}
