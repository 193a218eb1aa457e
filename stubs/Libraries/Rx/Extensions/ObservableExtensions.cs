// Stand-in of the framework's observable helpers.
using System;

namespace Rx.Extensions
{
    public static class ObservableExtensions
    {
        /// <summary>
        /// Runs the action for every value, ignoring the value.
        /// </summary>
        public static IDisposable SubscribeAction<T>(this IObservable<T> source, Action action) => source.Subscribe(_ => action());

        /// <summary>
        /// Runs the action for every value, ignoring the value.
        /// </summary>
        public static IDisposable Subscribe<T>(this IObservable<T> source, Action action) => source.Subscribe(_ => action());
    }
}
