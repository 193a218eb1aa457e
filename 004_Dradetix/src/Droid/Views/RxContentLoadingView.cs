/*
 * Swaps a content view for a progress bar in place instead of showing an overlay. Show hides the
 * content and shows the bar, and Hide does the reverse. The bar's own visibility is the only
 * state, so IsShowing follows changes made to the bar elsewhere, and repeated calls do nothing.
 */
using Android.App;
using Android.Content;
using Android.Widget;
using AndroidHUD;
using Rx.Core.Views;

namespace Dradetix.Droid.Views
{
    public class RxContentLoadingView : ILoadingView
    {
        private readonly Android.Views.View _contentView;

        private readonly ProgressBar _progressBar;

        public RxContentLoadingView(Android.Views.View contentView, ProgressBar progressBar)
        {
            _contentView = contentView;
            _progressBar = progressBar;
        }
        public bool IsShowing => _progressBar.Visibility == Android.Views.ViewStates.Visible;
        public void Hide()
        {
            if (!IsShowing)
            {
                return;
            }
            _contentView.Visibility = Android.Views.ViewStates.Visible;
            _progressBar.Visibility = Android.Views.ViewStates.Gone;
        }

        public void Show()
        {
            if (IsShowing)
            {
                return;
            }
            // Gone, rather than Invisible, also removes the content from layout while loading.
            _contentView.Visibility = Android.Views.ViewStates.Gone;
            _progressBar.Visibility = Android.Views.ViewStates.Visible;
        }
    }
}
