/*
 * Semi-transparent overlay holding a centred spinning progress wheel, implementing ILoadingView.
 * Show and Hide are queued onto the view's UI thread with Post. Each checks the current visibility
 * there and changes it only when needed. It then raises OnStateChange and starts or stops the
 * wheel to match.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidHUD;
using Rx.Core.Views;

namespace HouseProject.Droid.Views
{
    public class LoadingInsideView : FrameLayout, ILoadingView
    {
        /// <summary>
        /// Raised only on an actual visibility change, after Visibility is updated, so handlers
        /// reading IsShowing see the new state.
        /// </summary>
        public event EventHandler OnStateChange;

        private ProgressWheel _progressWheel;

        public LoadingInsideView(Context context) : base(context)
        {
            Initialize();
        }

        public LoadingInsideView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public LoadingInsideView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        public bool IsShowing => Visibility == ViewStates.Visible;

        public void Hide()
        {
            Post(() =>
            {
                // Quick return checks the visibility on the UI thread, after earlier posted changes ran.
                if (!IsShowing)
                    return;

                Visibility = ViewStates.Gone;

                OnStateChange?.Invoke(this, EventArgs.Empty);

                Update();
            });
        }

        public void Show()
        {
            Post(() =>
            {
                // If already visible, a repeated Show neither raises the event nor restarts the
                // wheel.
                if (IsShowing)
                    return;

                Visibility = ViewStates.Visible;

                OnStateChange?.Invoke(this, EventArgs.Empty);

                Update();
            });
        }

        private void Update()
        {
            if (IsShowing)
            {
                // Progress is reset to zero before spinning each time the view appears.
                _progressWheel.SetProgress(0);

                _progressWheel.Spin();
            }
            else
                _progressWheel.StopSpinning();
        }

        private void Initialize()
        {
            // The wheel is created with 100 dp centred layout parameters and added as a
            // child here.
            _progressWheel = new ProgressWheel(Context)
            {
                LayoutParameters = new LayoutParams(100.DpToPixel(), 100.DpToPixel()) { Gravity = GravityFlags.Center }
            };

            _progressWheel.SetProgress(0);

            AddView(_progressWheel);

            // The alpha applies to the whole view, wheel included. Starting Gone makes IsShowing
            // false until Show runs.
            Alpha = 0.4f;
            Visibility = ViewStates.Gone;
        }
    }
}
