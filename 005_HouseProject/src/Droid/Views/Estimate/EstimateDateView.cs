/*
 * Shows a date and an hour row that come from one optional DateTime, built from the
 * view_estimate_date layout. SetDate shows both rows when a value is given and hides both when it
 * is null.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bss.Core.Extensions;
using HouseProject.Core;
using HouseProject.Core.Extensions;
using HouseProject.Core.Screens;
using Splat;
using View = Android.Views.View;

namespace HouseProject.Droid.Views.Estimate
{
    public class EstimateDateView : LinearLayout
    {
        public EstimateDateView(Context context) : base(context) { Initialize(); }
        public EstimateDateView(Context context, IAttributeSet attrs) : base(context, attrs) { Initialize(); }
        public EstimateDateView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Initialize(); }

        void Initialize()
        {
            // The layout must be inflated into this view before InjectViews, because FindViewById
            // looks only among children that already exist.
            View.Inflate(Context, Resource.Layout.view_estimate_date, this);
            InjectViews();

            ViewTime.TextColor = Colors.Orange.ToNative();
            ViewTime.Label = TEstimate.Hour;
            // The hour row starts hidden and appears only after SetDate gets a non-null date.
            ViewTime.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// A null date hides both rows but still assigns the formatted strings, so their text is
        /// whatever the formatters return for null.
        /// </summary>
        public void SetDate(DateTime? date)
        {
            var flag = !date.HasValue;
            TxtDate.Visibility = flag ? ViewStates.Gone : ViewStates.Visible;
            ViewTime.Visibility = flag ? ViewStates.Gone : ViewStates.Visible;
            ViewTime.Text = date.AppHourToString();
            TxtDate.Text = date.AppDateToString();
        }

        #region Injection

        public TextView TxtDate { get; set; }
        public TextsArrowView ViewTime { get; set; }

        void InjectViews()
        {
            TxtDate = FindViewById<TextView>(Resource.Id.estimate_confirm_txt_date);
            ViewTime = FindViewById<TextsArrowView>(Resource.Id.estimate_confirm_view_time);
        }

        #endregion
    }
}
