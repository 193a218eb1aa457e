// Stand-in of Akavache's object helpers over IBlobCache.
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;

namespace Akavache
{
    public static class BlobCacheExtensions
    {
        public static IObservable<Unit> InsertObject<T>(this IBlobCache cache, string key, T value, TimeSpan expiration) =>
            cache.InsertObject(key, value, DateTimeOffset.Now + expiration);

        /// <summary>
        /// The stored value, or, when there is none, the fetched one, which is then stored.
        /// </summary>
        public static IObservable<T> GetOrFetchObject<T>(this IBlobCache cache, string key, Func<IObservable<T>> fetchFunc,
            DateTimeOffset? absoluteExpiration = null)
        {
            return cache.GetObject<T>(key).Catch<T, KeyNotFoundException>(_ => Fetch(cache, key, fetchFunc, absoluteExpiration));
        }

        /// <summary>
        /// The stored value first, if any, then the fetched one, which replaces it.
        /// </summary>
        public static IObservable<T> GetAndFetchLatest<T>(this IBlobCache cache, string key, Func<IObservable<T>> fetchFunc,
            DateTimeOffset? absoluteExpiration = null)
        {
            return cache.GetObject<T>(key).Catch<T, KeyNotFoundException>(_ => Observable.Empty<T>())
                .Concat(Observable.Defer(() => Fetch(cache, key, fetchFunc, absoluteExpiration)));
        }

        static IObservable<T> Fetch<T>(IBlobCache cache, string key, Func<IObservable<T>> fetchFunc, DateTimeOffset? absoluteExpiration) =>
            fetchFunc().SelectMany(value => cache.InsertObject(key, value, absoluteExpiration).Select(_ => value));
    }
}
