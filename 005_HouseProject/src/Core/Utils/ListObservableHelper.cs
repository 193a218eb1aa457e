/*
 * Runs a list load on demand. RefreshAsync calls the source factory, turns each response into
 * Items through the create function, and signals through a new subject. The loading view is shown
 * only on the first refresh and hidden when a load errors or completes. Errors and completion go
 * both to the returned stream and to the optional callbacks.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using Bss.Core.Extensions;
using ReactiveUI;
using Rx.Core.Views;
using Rx.Extensions;
using System.Reactive.Subjects;
using System.Reactive.Linq;

namespace HouseProject.Core.Utils
{
    /// <summary>
    /// Loads a list from a source, turns it into items and signals each refresh through its own
    /// stream.
    /// </summary>
    public class ListObservableHelper<TSource, TValue>
    {
        readonly ILoadingView _loadingView;
        readonly Func<IObservable<TSource>> _sourceFunc;
        readonly Action<Exception> _onError;
        readonly Action _onCompletion;
        readonly Func<TSource, IList<TValue>> _createFunc;
        Subject<Unit> _subjectUpdate = new Subject<Unit>();

        public ListObservableHelper(Func<IObservable<TSource>> sourceFunc,
                                    Func<TSource, IList<TValue>> createFunc,
                                    ILoadingView  loadingView,
                                    Action<Exception> onError = null,
                                    Action onCompletion = null)
        {
            _sourceFunc = sourceFunc;
            _loadingView = loadingView;
            _onError = onError;
            _onCompletion = onCompletion;
            _createFunc = createFunc;
        }

        public IList<TValue> Items { get; private set; } = new List<TValue>();

        bool _isFirstTime = true;


        public IObservable<Unit> RefreshAsync()
        {
            if (_isFirstTime)
            {
                // Only the first refresh shows the loading view, so later refreshes run without
                // it. The flag is cleared even when no view was given.
                _loadingView?.Show();
            }

            _isFirstTime = false;
            _subjectUpdate = new Subject<Unit>();
            // The source is subscribed before the stream is returned, and a Subject does not
            // replay. A response that arrives synchronously therefore updates Items but is not
            // seen by subscribers of the returned stream.
            _sourceFunc
                .Invoke()
                .Subscribe(resp =>
                    {
                        // Items is swapped for a fresh empty list when the created list fails the
                        // IsNullOrEmpty check, so readers after a refresh get a list object.
                        Items = _createFunc(resp);
                        if (Items.IsNullOrEmpty())
                        {
                            Items = new List<TValue>();
                        }

                        _subjectUpdate.OnNext(Unit.Default);
                    }, OnError,
                    OnCompleted);

            // Each refresh gets a fresh subject, which ends on that refresh's error or completion.
            return _subjectUpdate.AsObservable();
        }

        /// <summary>
        /// The stream errors first, then the view hides, and the caller's handler runs last;
        /// OnCompleted keeps the same order.
        /// </summary>
        void OnError(Exception ex)
        {
            _subjectUpdate.OnError(ex);
            _loadingView?.Hide();
            _onError?.Invoke(ex);
        }

        void OnCompleted()
        {
            _subjectUpdate.OnCompleted();
            _loadingView?.Hide();
            _onCompletion?.Invoke();
        }
    }
}
