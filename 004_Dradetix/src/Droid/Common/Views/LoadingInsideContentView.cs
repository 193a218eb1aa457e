/*
 * Loading overlay for a ViewGroup: a white LinearLayout holding an indeterminate ProgressBar,
 * which Show adds to the root view and Hide removes. Whether it is showing is read from the
 * overlay's parent rather than kept in a field.
 */
using Android.App;
using Android.Graphics;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using Bss.Droid.Extensions;
using Rx.Core.Views;

namespace Dradetix.Droid.Common.Views
{
    public class LoadingInsideContentView : ILoadingView
    {
        private readonly ViewGroup _rootView;
        private readonly View _loadingView;
        private readonly ProgressBar _progressBar;

        /// <summary>
        /// Uses the view with id contentFrame in the activity as the root.
        /// </summary>
        public LoadingInsideContentView(Activity activity, int contentFrame)
            : this(activity.FindViewById<ViewGroup>(contentFrame))
        {
        }

        public LoadingInsideContentView(ViewGroup rootView)
        {
            _rootView = rootView;
            var linearLayout = new LinearLayout(rootView.Context);
            linearLayout.SetBackgroundColor(Color.White);
            _loadingView = linearLayout;

            _progressBar = new ProgressBar(rootView.Context);
            _progressBar.Indeterminate = true;
            // -1 and -2 are MATCH_PARENT and WRAP_CONTENT, so the bar spans the full width at its
            // natural height.
            linearLayout.AddView(_progressBar, -1, -2);
            SetTint(color: new Color(0xFF, 0xFA, 0xA2, 0x1B));
        }

        public void SetBackgroundColor(Color color)
        {
            _loadingView.SetBackgroundColor(color);
        }

        public void SetTint(Color color)
        {
        }

        public bool IsShowing => _loadingView.Parent != null;

        public void Hide()
        {
            if (IsShowing == false)
            {
                return;
            }

            _rootView.RemoveView(_loadingView);
        }

        public void Show()
        {
            if (IsShowing)
            {
                return;
            }

            // Added last at full size, so in a FrameLayout root it covers the content beneath it.
            _rootView.AddView(_loadingView, -1, -1);
        }
    }
}
