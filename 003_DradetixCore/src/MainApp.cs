/*
 * Holds process-wide app state: one shared instance, a delegate that runs actions on the UI
 * thread, an image size constant and a fetch-in-progress flag. StartFetching and StopFetching push
 * true or false into a plain subject and then set IsFetching. WhenFetchingUpdate delivers those
 * values on the main thread scheduler; the subject keeps no history, so a late subscriber sees
 * only later changes.
 */
using System;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using ReactiveUI;

namespace Dradetix.Core
{
    public class MainApp
    {
        /// <summary>
        /// Passed as the last argument of MediaHelper.GetPhotoAsync when the gallery picks a photo.
        /// </summary>
        public const int ImageUploadMaxSize = 1500;
        private static readonly Subject<bool> _subjectFetch = new Subject<bool>();

        private MainApp()
        {
        }

        public static MainApp Instance { get; } = new MainApp();

        /// <summary>
        /// Queues the action on ReactiveUI's main thread scheduler and returns without waiting for
        /// it to run.
        /// </summary>
        public static RunOnUIThread MainThreadHandler { get; } = act =>
        {
            RxApp.MainThreadScheduler.Schedule(act);
        };

        /// <summary>
        ///     Observa el estado de la petición de datos
        ///     True -> Fetching , False -> Fetched
        /// </summary>
        public static IObservable<bool> WhenFetchingUpdate => _subjectFetch.AsObservable()
            .ObserveOn(RxApp.MainThreadScheduler);

        public static bool IsFetching { get; private set; }

        public static bool IgnoreUpdates { get; set; }

        public static void StartFetching()
        {
            _subjectFetch.OnNext(true);
            IsFetching = true;
        }

        public static void StopFetching()
        {
            _subjectFetch.OnNext(false);
            IsFetching = false;
        }

        public delegate void RunOnUIThread(Action action);
    }
}
