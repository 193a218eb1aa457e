// Stand-in of android.os.Looper: the device's one UI thread, running a queue of messages in due order.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.OS
{
    public sealed class Looper
    {
        [ThreadStatic]
        static Looper _current;

        static readonly Stopwatch Clock = Stopwatch.StartNew();

        readonly object _lock = new object();
        readonly List<Message> _queue = new List<Message>();
        readonly Action<Exception> _onCrash;
        readonly Thread _thread;
        long _seq;
        bool _quit;
        bool _executing;

        /// <summary>
        /// Null until StartMain runs and again after Quit, while Android's main looper exists for
        /// the whole app process.
        /// </summary>
        public static Looper MainLooper { get; private set; }

        public bool IsCurrentThread => Thread.CurrentThread == _thread;

        internal static long Now => Clock.ElapsedMilliseconds;

        Looper(Action<Exception> onCrash)
        {
            _onCrash = onCrash;
            _thread = new Thread(Loop) { IsBackground = true, Name = "main" };
        }

        /// <summary>
        /// Starts a new main looper on its own thread; every exception a message throws goes to onCrash.
        /// </summary>
        internal static Looper StartMain(Action<Exception> onCrash)
        {
            MainLooper = new Looper(onCrash);
            MainLooper._thread.Start();
            return MainLooper;
        }

        internal sealed class Message
        {
            internal long Due;
            internal long Seq;
            internal Action Action;
            internal object Owner;
        }

        internal Message Post(Action action, long delayMillis = 0, object owner = null)
        {
            lock (_lock)
            {
                if (_quit)
                {
                    return null;
                }
                var message = new Message { Due = Now + Math.Max(0, delayMillis), Seq = _seq++, Action = action, Owner = owner };
                var index = _queue.FindIndex(m => m.Due > message.Due);
                _queue.Insert(index < 0 ? _queue.Count : index, message);
                Monitor.PulseAll(_lock);
                return message;
            }
        }

        internal void Remove(Message message)
        {
            lock (_lock)
            {
                _queue.Remove(message);
            }
        }

        /// <summary>
        /// True when nothing runs and no message is due within the next horizonMillis.
        /// </summary>
        internal bool IsIdle(long horizonMillis)
        {
            lock (_lock)
            {
                return !_executing && (_queue.Count == 0 || _queue[0].Due > Now + horizonMillis);
            }
        }

        internal void Quit()
        {
            lock (_lock)
            {
                _quit = true;
                _queue.Clear();
                Monitor.PulseAll(_lock);
            }
            if (!IsCurrentThread)
            {
                _thread.Join(TimeSpan.FromSeconds(10));
            }
            if (MainLooper == this)
            {
                MainLooper = null;
            }
        }

        void Loop()
        {
            _current = this;
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(this));
            while (true)
            {
                Message next;
                lock (_lock)
                {
                    while (true)
                    {
                        if (_quit)
                        {
                            return;
                        }
                        if (_queue.Count > 0 && _queue[0].Due <= Now)
                        {
                            next = _queue[0];
                            _queue.RemoveAt(0);
                            _executing = true;
                            break;
                        }
                        Monitor.Wait(_lock, _queue.Count == 0 ? Timeout.Infinite : (int)Math.Max(1, _queue[0].Due - Now));
                    }
                }
                try
                {
                    next.Action();
                }
                catch (Exception ex)
                {
                    // The exception goes to onCrash and the loop goes on with the next message,
                    // whereas on Android an uncaught exception on the main thread by default ends
                    // the process.
                    _onCrash?.Invoke(ex);
                }
                finally
                {
                    lock (_lock)
                    {
                        _executing = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sends await continuations and posted callbacks back to the looper's thread.
    /// </summary>
    sealed class LooperSynchronizationContext : SynchronizationContext
    {
        readonly Looper _looper;

        internal LooperSynchronizationContext(Looper looper) => _looper = looper;

        public override void Post(SendOrPostCallback d, object state) => _looper.Post(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (_looper.IsCurrentThread)
            {
                d(state);
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                Exception error = null;
                if (_looper.Post(() =>
                {
                    try { d(state); }
                    catch (Exception ex) { error = ex; }
                    finally { done.Set(); }
                }) != null)
                {
                    done.Wait();
                }
                if (error != null)
                {
                    throw error;
                }
            }
        }

        public override SynchronizationContext CreateCopy() => this;
    }
}
