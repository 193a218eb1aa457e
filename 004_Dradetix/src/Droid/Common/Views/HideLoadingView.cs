/*
 * Shows loading by swapping two groups of views: visibleViews appear only while loading, and
 * hideViews only while not loading. Show and Hide return early when the state already matches, so
 * visibility is touched only on a change.
 */
using Rx.Core.Views;
using Android.Views;

namespace Dradetix.Droid.Common.Views
{
    public class HideLoadingView : ILoadingView
    {
        private readonly View[] _visibleViews;
        private readonly View[] _hideViews;
        private bool _isShowing;

        public HideLoadingView(View[] visibleViews, View[] hideViews, bool setState = false)
        {
            _visibleViews = visibleViews;
            _hideViews = hideViews;

            // With setState true, the not-loading layout is applied right away: visibleViews Gone,
            // hideViews Visible.
            if (setState)
            {
                HandleState();
            }
        }

        public bool IsShowing => _isShowing;

        public void Hide()
        {
            if (!_isShowing)
            {
                return;
            }

            _isShowing = false;
            HandleState();
        }

        public void Show()
        {
            if (_isShowing)
            {
                return;
            }

            _isShowing = true;
            HandleState();
        }

        private void HandleState()
        {
            // Both groups are set each time, so a view listed in both ends up with the second
            // state.
            SetState(_visibleViews, IsShowing ? ViewStates.Visible : ViewStates.Gone);
            SetState(_hideViews, IsShowing ? ViewStates.Gone : ViewStates.Visible);
        }

        private static void SetState(View[] views, ViewStates viewStates)
        {
            foreach (var view in views)
            {
                view.Visibility = viewStates;
            }
        }
    }
}
