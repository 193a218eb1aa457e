// The Rx scheduler of the UI thread (RxApp.MainThreadScheduler): work is posted to the main looper's queue.
using System;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using Android.OS;

namespace Android.Device
{
    sealed class LooperScheduler : LocalScheduler
    {
        readonly Looper _looper;

        internal LooperScheduler(Looper looper) => _looper = looper;

        public override IDisposable Schedule<TState>(TState state, TimeSpan dueTime, Func<IScheduler, TState, IDisposable> action)
        {
            var inner = new SingleAssignmentDisposable();
            var message = _looper.Post(() =>
            {
                if (!inner.IsDisposed)
                {
                    inner.Disposable = action(this, state);
                }
            }, (long)Math.Max(0, dueTime.TotalMilliseconds));
            return Disposable.Create(() =>
            {
                if (message != null)
                {
                    _looper.Remove(message);
                }
                inner.Dispose();
            });
        }
    }
}
