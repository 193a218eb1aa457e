// Stand-in of the framework's reactive view events: clicks, touches, text and check changes.
using System;
using System.Reactive.Linq;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace Rx.Extensions
{
    public static class ViewExtensions
    {
        /// <summary>
        /// One value a click, for each subscriber as long as it is subscribed.
        /// </summary>
        public static IObservable<EventArgs> WhenClick(this View view) =>
            Observable.FromEventPattern(h => view.Click += h, h => view.Click -= h).Select(e => (EventArgs)e.EventArgs);

        /// <summary>
        /// Runs the action on every click until the result is disposed.
        /// </summary>
        public static IDisposable WhenClick(this View view, Action action) => view.WhenClick().Subscribe(_ => action());

        /// <summary>
        /// Runs the action when a touch on the view ends (the finger is lifted), until the result is disposed.
        /// </summary>
        public static IDisposable WhenTouch(this View view, Action action) =>
            Observable.FromEventPattern<View.TouchEventArgs>(h => view.Touch += h, h => view.Touch -= h)
                .Where(e => e.EventArgs.Event.ActionMasked == MotionEventActions.Up)
                .Subscribe(_ => action());

        public static IObservable<TextChangedEventArgs> WhenTextChanged(this TextView textView) =>
            Observable.FromEventPattern<TextChangedEventArgs>(h => textView.TextChanged += h, h => textView.TextChanged -= h)
                .Select(e => e.EventArgs);

        /// <summary>
        /// Runs the action with the new text on every change, until the result is disposed.
        /// </summary>
        public static IDisposable WhenTextChanged(this TextView textView, Action<string> action) =>
            textView.WhenTextChanged().Subscribe(_ => action(textView.Text));

        public static IObservable<RadioGroup.CheckedChangeEventArgs> WhenCheckedChange(this RadioGroup radioGroup) =>
            Observable.FromEventPattern<RadioGroup.CheckedChangeEventArgs>(h => radioGroup.CheckedChange += h, h => radioGroup.CheckedChange -= h)
                .Select(e => e.EventArgs);
    }
}
