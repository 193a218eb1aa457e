/*
 * Shows a date picker with an optional 24-hour time picker inside a popup and hands the chosen
 * moment to a callback. The constructor inflates the layout, injects the pickers and OK button,
 * and seeds the hour and minute fields from the time picker. OnTimeChanged keeps those fields
 * current. Pressing OK builds a DateTime from the date picker and the stored time, calls the
 * callback, then dismisses the popup.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using Bss.Core.Extensions;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Utils;
using HouseProject.Core.Screens;
using Rx.Extensions;

namespace HouseProject.Droid.Views
{
    public class DatePopupWindow : PopupWindow, TimePicker.IOnTimeChangedListener
    {
        /// <summary>
        /// Last hour and minute known from the time picker. They are read when OK is pressed, so
        /// they still carry the picker's starting time if it is hidden.
        /// </summary>
        private int _hour;
        private int _minutes;
        private readonly Context context;
        private readonly Action<DateTime> action;
        public DatePopupWindow(Context _context, Action<DateTime> _action, int _height = ViewGroup.LayoutParams.WrapContent, int _width = ViewGroup.LayoutParams.MatchParent)
        {
            context = _context;
            Height = _height;
            Width = _width;
            action = _action;
            OutsideTouchable = true;
            // Must run before anything touches DatePicker, TimePicker or ButOk, because the
            // injection inside it is what assigns them.
            ContentView = ContentViewApp();
            Touchable = true;
            Focusable = true;
            SetBackgroundDrawable(new Android.Graphics.Drawables.BitmapDrawable());
        }

        [InjectView(Resource.Id.datePicker)]
        public DatePicker DatePicker { get; set; }

        [InjectView(Resource.Id.txtPickerTime)]
        public TimePicker TimePicker { get; set; }

        [InjectView(Resource.Id.btnOk)]
        public Button ButOk { get; set; }

        public void SetMaxDate(DateTime date)
        {
            DatePicker.MaxDate = date.ToMilliseconds();
        }

        public void SetMinDate(DateTime date)
        {
            // Drops the time of day and counts whole milliseconds since 1970-01-01; for 2 Jan 1970
            // at 10:00 that gives 86,400,000.
            DatePicker.MinDate = (long)(date.Date - new DateTime(1970, 1, 1)).TotalMilliseconds;
        }

        public void Show(View view)
        {
            if (!IsShowing)
                ShowAtLocation(view, GravityFlags.Center, 0, 0);
        }

        public bool ShowTimerPicker
        {
            set
            {
                TimePicker.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
                // 24-hour mode is set on every assignment, whether the picker ends up shown or
                // hidden.
                TimePicker.SetIs24HourView(Java.Lang.Boolean.True);
            }
        }

        public void Show(View view, int x, int y)
        {
            if (!IsShowing)
                ShowAsDropDown(view, x, y);
        }

        private View ContentViewApp()
        {
            var nView = LayoutInflater.FromContext(context).Inflate(Resource.Layout.DatePopupWindowLayout, null);
            Cheeseknife.Inject(this, nView);
            TimePicker.SetOnTimeChangedListener(this);

            // Hour and Minute exist only from API 23, so older devices read CurrentHour and
            // CurrentMinute instead. Those return boxed values, hence the int casts.
            if (DeviceUtils.DeviceApi < 23)
            {
                _hour = (int)TimePicker.CurrentHour;
                _minutes = (int)TimePicker.CurrentMinute;
            }
            else
            {
                _hour = TimePicker.Hour;
                _minutes = TimePicker.Minute;
            }

            ButOk.Text = TGeneral.Ok;
            // Se le asigna el evento click.
            ButOk.WhenClick(() =>
            {
                // Android months are zero-based, hence the +1: January reads as 0 and becomes
                // month 1. Seconds are always zero.
                var s = new DateTime(DatePicker.Year, DatePicker.Month + 1, DatePicker.DayOfMonth, _hour, _minutes, 0);
                action(s);
                Dismiss();
            });
            return nView;
        }

        public void OnTimeChanged(TimePicker view, int hourOfDay, int minute)
        {
            _hour = hourOfDay;
            _minutes = minute;
        }
    }
}
