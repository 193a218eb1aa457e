// Stand-ins of the architecture components' Lifecycle and ProcessLifecycleOwner: the app process comes to the
// foreground when its first activity starts and goes to the background when its last one stops.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Arch.Lifecycle
{
    public interface ILifecycleObserver
    {
    }

    public interface ILifecycleOwner
    {
        Lifecycle Lifecycle { get; }
    }

    public abstract class Lifecycle : Java.Lang.Object
    {
        public abstract void AddObserver(ILifecycleObserver observer);

        public abstract void RemoveObserver(ILifecycleObserver observer);

        /// <summary>
        /// Only OnStart and OnStop exist here, while Android's Lifecycle.Event also has create,
        /// resume, pause, destroy and any.
        /// </summary>
        public sealed class Event : Java.Lang.Object
        {
            Event()
            {
            }

            [AttributeUsage(AttributeTargets.Method)]
            public sealed class OnStartAttribute : Attribute
            {
            }

            [AttributeUsage(AttributeTargets.Method)]
            public sealed class OnStopAttribute : Attribute
            {
            }
        }
    }

    public sealed class ProcessLifecycleOwner : Java.Lang.Object, ILifecycleOwner
    {
        static readonly ProcessLifecycleOwner Instance = new ProcessLifecycleOwner();

        readonly ProcessLifecycle _lifecycle = new ProcessLifecycle();

        public static ILifecycleOwner Get() => Instance;

        public Lifecycle Lifecycle => _lifecycle;

        internal static void Started() => Instance._lifecycle.Move(true);

        /// <summary>
        /// Moves to stopped at once, whereas Android's ProcessLifecycleOwner waits a short delay
        /// after the last activity stops before dispatching stop.
        /// </summary>
        internal static void Stopped() => Instance._lifecycle.Move(false);

        internal static void Reset() => Instance._lifecycle.Reset();

        /// <summary>
        /// Calls the observers' methods marked with the event's attribute; a new observer of a started process gets OnStart.
        /// </summary>
        sealed class ProcessLifecycle : Lifecycle
        {
            readonly List<ILifecycleObserver> _observers = new List<ILifecycleObserver>();
            bool _started;

            public override void AddObserver(ILifecycleObserver observer)
            {
                if (_observers.Contains(observer))
                {
                    return;
                }
                _observers.Add(observer);
                if (_started)
                {
                    Dispatch(observer, typeof(Event.OnStartAttribute));
                }
            }

            public override void RemoveObserver(ILifecycleObserver observer) => _observers.Remove(observer);

            internal void Move(bool started)
            {
                if (_started == started)
                {
                    return;
                }
                _started = started;
                foreach (var observer in _observers.ToList())
                {
                    Dispatch(observer, started ? typeof(Event.OnStartAttribute) : typeof(Event.OnStopAttribute));
                }
            }

            internal void Reset()
            {
                _observers.Clear();
                _started = false;
            }

            static void Dispatch(ILifecycleObserver observer, Type attribute)
            {
                foreach (var method in observer.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(m => m.IsDefined(attribute) && m.GetParameters().Length == 0))
                {
                    Device.Phone.Safely(() => method.Invoke(observer, null));
                }
            }
        }
    }
}
