/*
 * Labelled pick list: tapping the inflated Picklist area opens a DropDownPopUp anchored to the
 * text view, and choosing an entry shows it as the text and reports it through ItemSelected. The
 * popup is created once in Initialize, and Items and CurrentItemPosition read and write through
 * it. _oldSelected remembers the previous choice so each ItemSelected call gets both the old and
 * the new value.
 */
using System;
using System.Collections.Generic;
using Android.Animation;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Extensions;
using HouseProject.Core.Models;
using HouseProject.Droid.Fragments;
using HouseProject.Droid.Views.PopUp;
using Rx.Droid.RxViews;
using Rx.Extensions;
using TextView = Android.Widget.TextView;

namespace HouseProject.Droid.Views
{
    public class CustomPicklist : LinearLayout
    {
        private DropDownPopUp popup;

        string _oldSelected;

        public CustomPicklist(Context context) : base(context)
        {
            Initialize(context);
        }

        public CustomPicklist(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public CustomPicklist(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        public Func<string, bool> IsValidCallback { get; set; } = arg => true;

        [InjectView(Resource.Id.HintText)]
        public TextView HintText { get; set; }

        [InjectView(Resource.Id.TextView)]
        public TextView TextView { get; set; }

        [InjectView(Resource.Id.Picklist)]
        public RelativeLayout Picklist { get; set; }

        public string Hint
        {
            get { return HintText.Text; }
            set { SetText(HintText, value); }
        }

        public string Text
        {
            get { return TextView.Text; }
            set { TextView.Text = value; }
        }

        public string Error { get; set; }

        IList<string> _pkItems = new List<string>();

        public IList<string> Items
        {
            get
            {
                return _pkItems;
            }
            set
            {
                // A null assignment becomes an empty list, so Items never returns null and the
                // popup is always handed a list.
                _pkItems = value ?? new List<string>();
                popup.List = _pkItems;
            }
        }

        public int CurrentItemPosition
        {
            get
            {
                return popup.CurrentPosition;
            }
        }

        /// <summary>
        /// Called with (previous selection, new selection); the previous value is null on the first
        /// pick.
        /// </summary>
        public Action<string, string> ItemSelected;

        void SetText(TextView textView, string text)
        {
            textView.Text = text;
            textView.Visibility = string.IsNullOrEmpty(text) ? ViewStates.Gone : ViewStates.Visible;
        }

        void Initialize(Context context)
        {
            Inflate(Context, Resource.Layout.co_picklist, this);
            if (IsInEditMode) return;
            Cheeseknife.Inject(this, this);
            LayoutTransition = new LayoutTransition();

            // Built with the initial empty list; the Items setter later replaces the popup's list.
            popup = new DropDownPopUp(context, Items);
            popup.ItemClick += (obj) =>
            {
                Text = obj;
                // Order matters: the handler receives the old value before _oldSelected is updated
                // to the new one; picking the same entry twice passes equal arguments.
                ItemSelected?.Invoke(_oldSelected, obj);
                _oldSelected = obj;
            };

            Picklist.Click += (sender, e) =>
            {
                popup.Show(TextView);
            };
        }
    }
}
