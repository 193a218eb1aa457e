/*
 * RestSharp helpers for status checks, request building, and turning the callback-based
 * ExecuteAsync into an IObservable that emits once. AsObservable maps each ResponseStatus to one
 * outcome: it emits the body, or an empty string, and then completes, or it fails. The generic
 * overload deserializes the emitted body with FromJSON. Failed transfers surface as
 * RestSharpNetworkException, which keeps the whole IRestResponse.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Bss.Core.Extensions;
using RestSharp;
using Dradetix.Core.Utils;

namespace Dradetix.Core.Extensions
{
    /// <summary>
    /// Exception triggered when the network request went 
    /// but something went wrong (timeout, side unreachable...)
    /// The Context field holds the details of the failed request
    /// </summary>
    public class RestSharpNetworkException : Exception
    {
        /// <summary>
        /// The message is fixed and the inner exception is context.ErrorException; context is
        /// dereferenced, so it must not be null.
        /// </summary>
        public RestSharpNetworkException(IRestResponse context) : base("Failed to execute network request",                                                                                  context.ErrorException)
        {
            Context = context;
        }

        public IRestResponse Context { get; }
    }

    public static class RestSharpExtensions
    {
        /// <summary>
        /// Needs both a 2xx code and a Completed transfer, so a 404 with status Completed gives
        /// false.
        /// </summary>
        public static bool IsSuccessful(this IRestResponse response)
            => response.StatusCode.IsSuccessStatusCode() && response.ResponseStatus == ResponseStatus.Completed;


        public static bool IsSuccessStatusCode(this HttpStatusCode responseCode)
        {
            // Checks the raw number, so any code from 200 to 299 passes: 204 is true and 302 is
            // false.
            var statusCode = (int)responseCode;
            return statusCode >= 200 && statusCode <= 299;
        }

        /// <summary>
        /// Adds each dictionary entry through AddParameter and returns the same request for
        /// chaining; a null dictionary throws in the foreach.
        /// </summary>
        public static IRestRequest AddParameters(this IRestRequest self, IDictionary<string, object> data)
        {
            foreach (var param in data)
            {
                self.AddParameter(param.Key, param.Value);
            }

            return self;
        }
        /// <summary>
        /// Marks the request as JSON, uses NewtonsoftJsonSerializer.Default as its serializer, and
        /// attaches obj as the body; returns the same request for chaining.
        /// </summary>
        public static IRestRequest SetJsonContent(this IRestRequest self, object obj)
        {
            self.RequestFormat = DataFormat.Json;
            self.JsonSerializer = NewtonsoftJsonSerializer.Default;
            self.AddJsonBody(obj);
            return self;
        }

        public static IObservable<string> AsObservable(this RestClient This, IRestRequest request)
        {
            return Observable.Create<string>(obser =>
            {
                // Each subscription starts its own execution, and the callback settles the
                // observable exactly once per handled status.
                var handler = This.ExecuteAsync(request, (resp, _handle) =>
                {
                    switch (resp.ResponseStatus)
                    {
                        // An aborted request completes with an empty string instead of failing.
                        case ResponseStatus.Aborted:
                            obser.OnNext(string.Empty);
                            obser.OnCompleted();
                            break;
                        case ResponseStatus.Completed:
                            // Completed means the transfer finished whatever the HTTP status, so
                            // bodies of error responses are emitted too.
                            obser.OnNext(resp.Content);
                            obser.OnCompleted();
                            break;
                        case ResponseStatus.Error:
                            obser.OnError(new RestSharpNetworkException(resp));
                            break;
                        case ResponseStatus.TimedOut:
                            // A TimeoutException is set first, so the wrapping exception carries
                            // it as its inner exception.
                            resp.ErrorException = new TimeoutException();
                            obser.OnError(new RestSharpNetworkException(resp));
                            break;
                    }
                });

                // Disposing the subscription aborts the request through the handle that
                // ExecuteAsync returned.
                return Disposable.Create(() => handler.Abort());
            });
        }

        public static IObservable<T> AsObservable<T>(this RestClient This, IRestRequest request, T defaultValue = default(T))
        {
            // Passes defaultValue to FromJSON along with the body; errors from the untyped stream
            // pass through unchanged.
            return This.AsObservable(request)
                .Select(content => content.FromJSON<T>(defaultValue));
        }
    }
}
