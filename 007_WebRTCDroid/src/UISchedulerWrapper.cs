/*
 * Posts actions to the Android main looper and tracks which thread is the UI thread. The static
 * constructor queues a task on that looper to record the thread and register IsMainThread with
 * ThreadUtils. Until that task runs, IsMainThread returns false.
 */
using System;
using WebRTC.Abstraction;
using WebRTC.Abstraction.Utils;
using System.Threading;
using Android.OS;

namespace WebRTC.Droid
{
    public class UISchedulerWrapper : IUIScheduler
    {
        private readonly Handler _handler;

        static Thread UIThread;

        static UISchedulerWrapper()
        {
            var handler = new Handler(Looper.MainLooper);
            handler.Post(() =>
            {
                ThreadUtils.Register(IsMainThread);
                UIThread = Thread.CurrentThread;
            });
        }

        public UISchedulerWrapper()
        {
            _handler = new Handler(Looper.MainLooper);
        }

        /// <summary>
        /// Always queues the action, even when the caller is already on the main thread.
        /// </summary>
        public void Post(Action action)
        {
            _handler.Post(action);
        }

        private static bool IsMainThread() => UIThread == Thread.CurrentThread;
    }
}
