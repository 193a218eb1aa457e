/*
 * Forwards results to WhenUpdate subscribers only when they differ, by deep comparison, from the
 * last one emitted; the first result calls MainApp.StartFetching and later ones call StopFetching.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Dradetix.Core.Extensions;

namespace Dradetix.Core.Utils
{
    public class AkavacheMiddleware<T> : IDisposable
    {
        readonly Subject<T> _subject;
        readonly IDisposable _disposable;
        T _previewsResponse;
        bool _gotResponse;

        public IObservable<T> WhenUpdate => _subject.AsObservable();

        public void Dispose()
        {
            _disposable.Dispose();
        }

        void setResult(T e)
        {
            if (_gotResponse)
            {
                MainApp.StopFetching();
            }
            else
            {
                MainApp.StartFetching();
            }

            _gotResponse = true;

            // AreEqual is false when either side is null, so the first result and any null result
            // are always emitted.
            if (_previewsResponse.AreEqual(e))
            {
                return;
            }

            _previewsResponse = e;
            _subject.OnNext(e);
        }

        void setError(Exception ex)
        {
            _subject.OnError(ex);
        }
    }
}
