// Stand-ins of android.widget's ProgressBar and RatingBar: progress and rating values.
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context)
        {
        }

        public ProgressBar(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ProgressBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public bool Indeterminate { get; set; }

        /// <summary>
        /// Any value is stored as given, whereas Android's ProgressBar clamps the progress to the
        /// range from its minimum to its maximum.
        /// </summary>
        public virtual int Progress { get; set; }
    }

    public class RatingBar : ProgressBar
    {
        float _rating;

        public RatingBar(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public RatingBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            if (attrs is XmlAttributeSet a)
            {
                NumStars = int.TryParse(a["numStars"], out var stars) ? stars : NumStars;
                StepSize = float.TryParse(a["stepSize"], NumberStyles.Float, CultureInfo.InvariantCulture, out var step) ? step : StepSize;
                _rating = float.TryParse(a["rating"], NumberStyles.Float, CultureInfo.InvariantCulture, out var rating) ? rating : 0;
                IsIndicator = a["isIndicator"] == "true";
            }
        }

        public int NumStars { get; set; } = 5;

        public float StepSize { get; set; } = 0.5f;

        public bool IsIndicator { get; set; }

        public float Rating
        {
            get => _rating;
            set => SetRating(value, false);
        }

        public event EventHandler<RatingBarChangeEventArgs> RatingBarChange;

        /// <summary>
        /// Rounds to the step size (half up, as Math.round) within 0..NumStars and raises RatingBarChange when the value changes.
        /// </summary>
        internal void SetRating(float rating, bool fromUser)
        {
            var value = Math.Clamp((float)Math.Round(rating / StepSize, MidpointRounding.AwayFromZero) * StepSize, 0, NumStars);
            if (value == _rating)
            {
                return;
            }
            _rating = value;
            RatingBarChange?.Invoke(this, new RatingBarChangeEventArgs(fromUser, value, this));
        }

        internal override void Describe(List<string> parts) => parts.Add("[rating " + _rating.ToString(CultureInfo.InvariantCulture) + "]");

        public class RatingBarChangeEventArgs : EventArgs
        {
            public RatingBarChangeEventArgs(bool fromUser, float rating, RatingBar ratingBar)
            {
                FromUser = fromUser;
                Rating = rating;
                RatingBar = ratingBar;
            }

            public bool FromUser { get; }

            public float Rating { get; }

            public RatingBar RatingBar { get; }
        }
    }
}
