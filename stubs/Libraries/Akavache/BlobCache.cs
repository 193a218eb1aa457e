// Stand-in of Akavache's BlobCache: each cache is a folder of JSON files, one a key, with an optional expiry.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive;
using System.Reactive.Linq;
using Android.App;
using Newtonsoft.Json;

namespace Akavache
{
    public static class BlobCache
    {
        internal static readonly object Gate = new object();

        public static string ApplicationName { get; set; } = "Akavache";

        public static IBlobCache LocalMachine { get; } = new FileBlobCache("LocalMachine");

        public static IBlobCache UserAccount { get; } = new FileBlobCache("UserAccount");

        /// <summary>
        /// Secure is a plain FileBlobCache that writes readable JSON like the other two caches,
        /// whereas Akavache's Secure cache encrypts what it stores.
        /// </summary>
        public static ISecureBlobCache Secure { get; } = new FileBlobCache("Secure");

        /// <summary>
        /// The device's files folder, or without a device the user's application data folder named
        /// after ApplicationName; read on every access.
        /// </summary>
        internal static string Folder => Application.Context?.FilesDir?.AbsolutePath ??
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ApplicationName);

        public static void EnsureInitialized()
        {
            Directory.CreateDirectory(Folder);
        }
    }

    public interface IBlobCache
    {
        IObservable<Unit> InsertObject<T>(string key, T value, DateTimeOffset? absoluteExpiration = null);

        IObservable<T> GetObject<T>(string key);

        IObservable<Unit> Invalidate(string key);

        IObservable<Unit> InvalidateAll();
    }

    public interface ISecureBlobCache : IBlobCache
    {
    }

    /// <summary>
    /// Writes and removals happen at the call, subscribed or not; reads happen on subscription. A
    /// missing or expired key fails with KeyNotFoundException.
    /// </summary>
    class FileBlobCache : ISecureBlobCache
    {
        readonly string _name;

        internal FileBlobCache(string name)
        {
            _name = name;
        }

        string Folder => Path.Combine(BlobCache.Folder, _name);

        string FileOf(string key) => Path.Combine(Folder, Uri.EscapeDataString(key) + ".json");

        public IObservable<Unit> InsertObject<T>(string key, T value, DateTimeOffset? absoluteExpiration = null)
        {
            return Run(() =>
            {
                Directory.CreateDirectory(Folder);
                var entry = new Entry { Expires = absoluteExpiration?.UtcDateTime, Value = JsonConvert.SerializeObject(value) };
                File.WriteAllText(FileOf(key), JsonConvert.SerializeObject(entry));
            });
        }

        public IObservable<T> GetObject<T>(string key)
        {
            return Observable.Defer(() =>
            {
                lock (BlobCache.Gate)
                {
                    var file = FileOf(key);
                    var entry = File.Exists(file) ? JsonConvert.DeserializeObject<Entry>(File.ReadAllText(file)) : null;
                    if (entry?.Expires < DateTime.UtcNow)
                    {
                        File.Delete(file);
                        entry = null;
                    }
                    return entry == null
                        ? Observable.Throw<T>(new KeyNotFoundException($"The given key '{key}' was not present in the cache."))
                        : Observable.Return(JsonConvert.DeserializeObject<T>(entry.Value));
                }
            });
        }

        public IObservable<Unit> Invalidate(string key) => Run(() =>
        {
            if (File.Exists(FileOf(key)))
                File.Delete(FileOf(key));
        });

        public IObservable<Unit> InvalidateAll() => Run(() =>
        {
            if (Directory.Exists(Folder))
                Directory.Delete(Folder, true);
        });

        static IObservable<Unit> Run(Action action)
        {
            try
            {
                lock (BlobCache.Gate)
                    action();
                return Observable.Return(Unit.Default);
            }
            catch (Exception ex)
            {
                return Observable.Throw<Unit>(ex);
            }
        }

        class Entry
        {
            public DateTime? Expires { get; set; }

            public string Value { get; set; }
        }
    }
}
