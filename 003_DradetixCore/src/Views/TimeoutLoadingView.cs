/*
 * Wraps another ILoadingView, passing Show, Hide and IsShowing straight through, and stores a
 * timeout that is 15 seconds when none is given.
 */
using System;
using Rx.Core.Views;

namespace Dradetix.Core.Views
{
    public class TimeoutLoadingView : ILoadingView
    {
        private readonly ILoadingView _loadingView;
        private readonly TimeSpan _timeout;

        public TimeoutLoadingView(ILoadingView loadinView) : this(loadinView, TimeSpan.FromSeconds(15))
        {
        }

        public TimeoutLoadingView(ILoadingView loadinView, TimeSpan timeout)
        {
            _loadingView = loadinView;
            _timeout = timeout;
        }

        public bool IsShowing => _loadingView.IsShowing;

        public void Hide()
        {
            _loadingView.Hide();
        }

        public void Show()
        {
            _loadingView.Show();
        }
    }
}
