/*
 * Shows and hides the shared AndHUD overlay and keeps a flag so a repeated Show or Hide does
 * nothing. The context is held in a BWeakReference. Whenever its Target is null, as with the
 * parameterless constructor, the application context is used instead.
 */
using Android.App;
using Android.Content;
using AndroidHUD;
using Bss.Core.Utils;
using Rx.Core.Views;

namespace Dradetix.Droid.Views
{
    public class RxLoadingView : ILoadingView
    {
        private readonly BWeakReference<Context> _weakContext;

        private bool _isShowing;

        private Context Context => _weakContext.Target ?? Application.Context;

        public RxLoadingView() : this(null)
        {
        }

        public RxLoadingView(Context context)
        {
            _weakContext = new BWeakReference<Context>(context);
        }

        public bool IsShowing => _isShowing;

        public void Hide()
        {
            if (!_isShowing)
            {
                return;
            }

            _isShowing = false;
            AndHUD.Shared.Dismiss(Context);
        }

        public void Show()
        {
            if (_isShowing)
            {
                return;
            }

            _isShowing = true;
            AndHUD.Shared.Show(Context);
        }
    }
}
