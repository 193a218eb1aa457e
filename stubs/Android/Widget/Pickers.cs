// Stand-ins of android.widget's DatePicker and TimePicker: the picked date and time.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public class DatePicker : FrameLayout
    {
        DateTime _date = DateTime.Today;
        /// <summary>
        /// With no limits, any date is accepted, whereas Android's DatePicker starts with a range
        /// of January 1, 1900 to December 31, 2100.
        /// </summary>
        long _minDate = long.MinValue, _maxDate = long.MaxValue;

        public DatePicker(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public DatePicker(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public int Year => _date.Year;

        /// <summary>
        /// Zero-based, as on Android.
        /// </summary>
        public int Month => _date.Month - 1;

        public int DayOfMonth => _date.Day;

        public DateTime DateTime
        {
            get => _date;
            set => _date = Clamp(value.Date);
        }

        public long MinDate
        {
            get => _minDate;
            set
            {
                _minDate = value;
                _date = Clamp(_date);
            }
        }

        public long MaxDate
        {
            get => _maxDate;
            set
            {
                _maxDate = value;
                _date = Clamp(_date);
            }
        }

        DateTime Clamp(DateTime date)
        {
            var millis = (long)(date - DateTime.UnixEpoch).TotalMilliseconds;
            millis = Math.Min(Math.Max(millis, _minDate), _maxDate);
            return DateTime.UnixEpoch.AddMilliseconds(millis).Date;
        }

        internal override void Describe(List<string> parts) => parts.Add("[" + _date.ToString("yyyy-MM-dd") + "]");

        internal override IEnumerable<Android.Views.View> ScreenChildren => Array.Empty<Android.Views.View>();
    }

    public class TimePicker : FrameLayout
    {
        int _hour = DateTime.Now.Hour, _minute = DateTime.Now.Minute;
        IOnTimeChangedListener _listener;

        public TimePicker(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public TimePicker(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public int Hour
        {
            get => _hour;
            set => SetTime(value, _minute);
        }

        public int Minute
        {
            get => _minute;
            set => SetTime(_hour, value);
        }

        public Java.Lang.Integer CurrentHour
        {
            get => new Java.Lang.Integer(_hour);
            set => Hour = (int)value;
        }

        public Java.Lang.Integer CurrentMinute
        {
            get => new Java.Lang.Integer(_minute);
            set => Minute = (int)value;
        }

        /// <summary>
        /// Starts as false whatever the device's setting, whereas Android's TimePicker starts in
        /// 24-hour mode when the system's time format is 24-hour.
        /// </summary>
        public bool Is24HourView { get; private set; }

        public void SetIs24HourView(Java.Lang.Boolean is24HourView) => Is24HourView = (bool)is24HourView;

        public void SetOnTimeChangedListener(IOnTimeChangedListener onTimeChangedListener) => _listener = onTimeChangedListener;

        internal void SetTime(int hour, int minute)
        {
            if (hour == _hour && minute == _minute)
            {
                return;
            }
            _hour = hour;
            _minute = minute;
            _listener?.OnTimeChanged(this, hour, minute);
        }

        internal override void Describe(List<string> parts) => parts.Add($"[{_hour:00}:{_minute:00}]");

        internal override IEnumerable<Android.Views.View> ScreenChildren => Array.Empty<Android.Views.View>();

        public interface IOnTimeChangedListener
        {
            void OnTimeChanged(TimePicker view, int hourOfDay, int minute);
        }
    }
}
