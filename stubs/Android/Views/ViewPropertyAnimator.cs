// Stand-in of android.view.ViewPropertyAnimator: sets the end values at once and runs the end action after the duration.
namespace Android.Views
{
    public class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View _view;
        float? _alpha, _scaleX, _scaleY, _rotation;
        long _duration = 300;
        Java.Lang.IRunnable _endAction;

        internal ViewPropertyAnimator(View view) => _view = view;

        public ViewPropertyAnimator Alpha(float value) => Set(() => _alpha = value);

        public ViewPropertyAnimator ScaleX(float value) => Set(() => _scaleX = value);

        public ViewPropertyAnimator ScaleY(float value) => Set(() => _scaleY = value);

        public ViewPropertyAnimator Rotation(float value) => Set(() => _rotation = value);

        public ViewPropertyAnimator SetDuration(long duration) => Set(() => _duration = duration);

        public ViewPropertyAnimator WithEndAction(Java.Lang.IRunnable runnable) => Set(() => _endAction = runnable);

        /// <summary>
        /// Nothing changes until Start is called, unlike Android, where the animation also starts
        /// on its own at the next frame.
        /// </summary>
        public void Start()
        {
            _view.Alpha = _alpha ?? _view.Alpha;
            _view.ScaleX = _scaleX ?? _view.ScaleX;
            _view.ScaleY = _scaleY ?? _view.ScaleY;
            _view.Rotation = _rotation ?? _view.Rotation;
            var endAction = _endAction;
            if (endAction != null)
            {
                _view.PostDelayed(endAction.Run, _duration);
            }
        }

        ViewPropertyAnimator Set(System.Action change)
        {
            change();
            return this;
        }
    }
}
