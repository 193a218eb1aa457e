/*
 * Shows an image-with-description control that opens a date popup when tapped and passes the
 * chosen date to a callback. EnabledDate switches the control between active and inactive looks.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Widget;
using Bss.Core.Extensions;
using Dradetix.Core.ViewModels;
using Rx.Extensions;
using Splat;

namespace HouseProject.Droid.Views.Estimate
{
    public class EstimateChooseDateView : ImageDescriptionView
    {
        ImageDescriptionView view;

        public EstimateChooseDateView(Context context) : base(context) { Initialize(); }
        public EstimateChooseDateView(Context context, IAttributeSet attrs) : base(context, attrs) { Initialize(); }
        public EstimateChooseDateView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Initialize(); }

        void Initialize()
        {
            view = new ImageDescriptionView(Context);
            // Each tap builds a new popup, so no popup state is kept between taps.
            this.WhenClick(OnClick_Date);
        }

        void OnClick_Date()
        {
            // ActionChooseDate is read when the popup is built, so it must be assigned before the
            // user taps.
            var popup = new DatePopupWindow((Android.App.Activity)Context, ActionChooseDate);
            // The earliest date offered is tomorrow, trimmed to day precision, so no date from
            // today or earlier can be picked.
            popup.SetMinDate(DateTime.Now.AddDays(1).TrimDate(DateTimePrecision.Day));
            popup.Show(this);
            popup.ShowTimerPicker = true;
        }


        /// <summary>
        /// Receives the date chosen in the popup. If nothing is assigned, the popup gets a null
        /// callback.
        /// </summary>
        public Action<DateTime> ActionChooseDate { get; set; }

        /// <summary>
        /// Always shows the calendar resource image. Only its tint changes: dark when enabled, gray
        /// when disabled. Clickable stops taps from opening the popup.
        /// </summary>
        public void EnabledDate(bool enabled)
        {
            Clickable = enabled;
            SetImage = new ImageViewModel
            {
                Storage = StorageType.Resource,
                Url = "calendar"
            };

            SetColorFilterImage = enabled ? HouseProject.Core.Colors.Dark.ToNative() : HouseProject.Core.Colors.GrayerDarker.ToNative();
        }
    }
}
