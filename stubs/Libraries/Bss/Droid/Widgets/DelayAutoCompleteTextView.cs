// Stand-in of the framework's auto-complete field that filters only after the user stops typing for a while.
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Android.Content;
using Android.Util;
using Android.Widget;
using ReactiveUI;

namespace Bss.Droid.Widgets
{
    public class DelayAutoCompleteTextView : AutoCompleteTextView
    {
        readonly SerialDisposable _pending = new SerialDisposable();

        public DelayAutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// Milliseconds without typing before the adapter is filtered.
        /// </summary>
        public int AutoCompleteDelay { get; set; } = 750;

        /// <summary>
        /// Raised with true when a filtering is scheduled and with false when its results are in.
        /// </summary>
        public event EventHandler<FilteringEventArgs> OnFiltering;

        /// <summary>
        /// Each keystroke cancels the filtering scheduled by the one before.
        /// </summary>
        protected override void PerformFiltering(Java.Lang.ICharSequence text, int keyCode)
        {
            OnFiltering?.Invoke(this, new FilteringEventArgs(true));
            _pending.Disposable = Observable.Timer(TimeSpan.FromMilliseconds(AutoCompleteDelay), RxApp.MainThreadScheduler)
                .Subscribe(_ => base.PerformFiltering(text, keyCode));
        }

        public override void OnFilterComplete(int count)
        {
            base.OnFilterComplete(count);
            OnFiltering?.Invoke(this, new FilteringEventArgs(false));
        }

        public class FilteringEventArgs : EventArgs
        {
            public FilteringEventArgs(bool isFiltering)
            {
                IsFiltering = isFiltering;
            }

            public bool IsFiltering { get; }
        }
    }
}
