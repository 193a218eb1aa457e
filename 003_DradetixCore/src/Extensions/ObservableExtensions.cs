/*
 * Rx operators used around API calls and commands. SetForApi moves results onto the ReactiveUI
 * main thread scheduler and adds exponential back-off retries, with ShouldRetryException deciding
 * which failures are transient. ParseResp turns ResponseDto envelopes into their data or into an
 * error from CreateException, while RedirectException, CommandWrapper and OnResultWrapper route
 * errors and results to callbacks. The private BackOffAndRetry overload carries the attempt count
 * through recursion, re-creating the delayed subscription for each attempt.
 */
using System;
using System.Net;
using System.Reactive.Disposables;
using System.Reactive.Subjects;
using Akavache;
using ReactiveUI;
using Refit;
using System.Reactive.Linq;
using Dradetix.Core.Dto;
using Dradetix.Core.Models;
using Dradetix.Core.Utils;

namespace Dradetix.Core.Extensions
{
    public static class ObservableExtensions
    {
        /// <summary>
        /// Defer evaluates the delay at each subscription: attempt 0 subscribes at once, attempt n
        /// waits strategy(n). On failure, retryOnError sees the attempt that just failed and, if it
        /// agrees, the original source is resubscribed as attempt n + 1; otherwise the error passes
        /// through.
        /// </summary>
        static IObservable<T> BackOffAndRetry<T>(this IObservable<T> source, Func<int, TimeSpan> strategy,
                                                 Func<int, Exception, bool> retryOnError, int attempt)
        {
            return Observable.Defer(() =>
            {
                var delay = attempt == 0 ? TimeSpan.Zero : strategy(attempt);
                return (delay == TimeSpan.Zero ? source : source.DelaySubscription(delay))
                    .Catch((Exception e) => retryOnError(attempt, e)
                                               ? source.BackOffAndRetry(strategy, retryOnError, attempt + 1)
                                               : Observable.Throw<T>(e));
            });
        }

        /// <summary>
        /// Returns the source unchanged; the key is not used.
        /// </summary>
        public static IObservable<T> GetAkavacheMiddleware<T>(this IObservable<T> This, string key)
        {
            return This;
        }

        /// <summary>
        /// On any error, onError runs and the sequence emits defaultValue once and completes
        /// instead of failing.
        /// </summary>
        public static IObservable<T> RedirectException<T>(this IObservable<T> This, Action<Exception> onError,
                                                          T defaultValue = default(T))
        {
            return This.Catch<T, Exception>(ex => {
                onError?.Invoke(ex);
                return Observable.Return(defaultValue);
            });
        }

        public static IObservable<T> BackOffAndRetry<T>(this IObservable<T> source, Func<int, TimeSpan> strategy,
                                                        Func<int, Exception, bool> retryOnError)
        {
            return source.BackOffAndRetry(strategy, retryOnError, 0);
        }

        /// <summary>
        /// With 2^n seconds and a stop at tryCount 4, a call failing with a retryable error is
        /// tried up to five times, waiting 2, 4, 8 and 16 seconds before the retries.
        /// </summary>
        public static IObservable<T> SetForApi<T>(this IObservable<T> source)
        {
            return source.ObserveOn(RxApp.MainThreadScheduler)
                         .BackOffAndRetry(tryCount => TimeSpan.FromSeconds(Math.Pow(2, tryCount)),
                                          ShouldRetryException);
        }

        static bool ShouldRetryException(int tryCount, Exception ex)
        {
            // A tryCount of 4 is the last failed attempt allowed, which caps retries at four.
            if (ex == null || tryCount == 4)
            {
                return false;
            }

            System.Diagnostics.Debugger.Log(0, "ERROR", $"API CALL FAILED:{ex}");
            switch (ex)
            {
                case WebException wex:
                    return IsRetryable(wex);
                // Only connection errors and responses that ended early are retried; other
                // HttpRequestError values propagate.
                case System.Net.Http.HttpRequestException hex:
                    return hex.HttpRequestError == System.Net.Http.HttpRequestError.ConnectionError || hex.HttpRequestError == System.Net.Http.HttpRequestError.ResponseEnded;
                // A Refit ApiException is judged by its inner exception with the same count; with
                // no inner exception it is not retried.
                case ApiException aex:
                    System.Diagnostics.Debugger.Log(0, "ERROR", $"ApiException:{aex.Content}");
                    return ShouldRetryException(tryCount, aex.InnerException);
            }

            return false;
        }

        static bool IsRetryable(WebException ex)
        {
            return ex.Status == WebExceptionStatus.ReceiveFailure ||
                   ex.Status == WebExceptionStatus.ConnectFailure ||
                   ex.Status == WebExceptionStatus.KeepAliveFailure;
        }

        public static IObservable<T> CommandWrapper<T>(this IObservable<T> This,
                                                       Action<Exception> onError,
                                                       Action<bool> isExecuting,
                                                       IObservable<bool> canExecute = null)
        {
            // Each subscription builds a fresh ReactiveCommand and executes it once. Exceptions
            // reach only onError through ThrownExceptions; the execution's own error handler is
            // empty, so on failure the returned sequence signals neither OnError nor OnCompleted
            // to its subscriber.
            return Observable.Create<T>(obser => {
                                    var command = ReactiveCommand
                                       .CreateFromObservable(() => This, canExecute);

                                    command.IsExecuting.Subscribe(e => isExecuting?.Invoke(e));
                                    command.ThrownExceptions.Subscribe(error => onError?.Invoke(error));

                                    var comm = command
                                              .Execute()
                                              .Subscribe(obser.OnNext,
                                                         ex => {
                                                         },
                                                         obser.OnCompleted);

                                    return comm;
                                });
        }

        public static IObservable<T> OnResultWrapper<T>(this IObservable<T> This, Action<T> onFinish)
        {
            return Observable.Create<T>(obser => {
                                    // onFinish runs before each value is passed on, so it sees
                                    // each result ahead of subscribers.
                                    return This.Subscribe(result => {
                                                              onFinish?.Invoke(result);
                                                              obser.OnNext(result);
                                                          },
                                                          obser.OnError,
                                                          obser.OnCompleted
                                                         );
                                });
        }

        public static IObservable<TOut> ParseResp<TIn, TOut>(this IObservable<ResponseDto<TIn>> This,
                                                             Func<TIn, TOut> convertor)
        {
            return This.ParseResp().Select(convertor);
        }

        public static IObservable<T> ParseResp<T>(this IObservable<ResponseDto<T>> This)
        {
            // Each ResponseDto becomes its data when IsValid passes; otherwise the stream fails
            // with the exception CreateException builds, ending further values.
            return This.SelectMany(resp => {
                                       return resp.IsValid()
                                                  ? Observable.Return(resp.data)
                                                  : Observable.Throw<T>(
                                                      resp.CreateException<T>());
                                   });
        }

        public static IObservable<bool> ParseResp(this IObservable<ResponseDto> This)
        {
            return This.SelectMany(resp => {
                                       // The untyped envelope carries no data, so a valid response
                                       // emits true.
                                       return resp.IsValid() ? Observable.Return(true) : Observable.Throw<bool>(
                                           resp.CreateException());
                                   });
        }
    }
}
