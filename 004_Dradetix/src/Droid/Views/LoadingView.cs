/*
 * Shows and hides the shared AndHUD progress overlay for one context. A visibility flag makes a
 * repeated Show or Hide do nothing. Dispose dismisses the overlay without checking or resetting
 * that flag.
 */
using System;
using Android.Content;
using AndroidHUD;
using Rx.Core.Views;

namespace Dradetix.Droid.Views
{
    public class LoadingView : ILoadingView, IDisposable
    {
        private bool _isVisible;

        public readonly Context Context;

        public LoadingView(Context context)
        {
            Context = context;
        }

        public bool IsShowing => _isVisible;

        public void Hide()
        {
            if (!_isVisible)
            {
                return;
            }

            _isVisible = false;
            AndHUD.Shared.Dismiss(Context);
        }

        public void Show()
        {
            if (_isVisible)
            {
                return;
            }

            _isVisible = true;
            AndHUD.Shared.Show(Context);
        }

        public void Dispose()
        {
            AndHUD.Shared.Dismiss(Context);
        }
    }
}
