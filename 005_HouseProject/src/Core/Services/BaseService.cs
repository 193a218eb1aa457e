/*
 * Provides the shared plumbing for the API services: one static RestSharp client set up once for
 * the API base address, a process-wide Token, the current user's id, and a multipart POST helper
 * built on HttpClient. Derived services send plain requests through their own clients or the
 * shared Client, and they use PostUsingHttpClient when files must be uploaded. The generic
 * overload runs the raw overload and deserializes the body. Both emit one value and complete, or
 * they fail with the error.
 */
using Bss.Core.Extensions;
using RestSharp;
using RestSharp.Serialization.Json;
using System;
using System.Threading;
using System.Collections.Generic;
using Refit;
using System.Net.Http;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using System.Text;
using System.Linq;
using System.IO;

namespace HouseProject.Core.Services
{
    /// <summary>
    /// Base service.
    /// </summary>
    public abstract class BaseService
    {
        /// <summary>
        /// The time out ms.
        /// </summary>
        private const int TimeoutMS = 30000;

        /// <summary>
        /// Gets the client.
        /// </summary>
        /// <value>The client.</value>
        protected static RestClient Client { get; } = new RestClient(Constants.ApiUrl);

        /// <summary>
        /// Gets or sets the token.
        /// </summary>
        /// <value>The token.</value>
        public static string Token { get; set; }

        /// <summary>
        /// Gets the user identifier.
        /// </summary>
        /// <value>The user identifier.</value>
        public int UserId => ViewModels.UserViewModel.User != null ? ViewModels.UserViewModel.User.user_id : -1;

        /// <summary>
        /// Initializes the static members of the <see cref="T:HouseProject.Core.Services.BaseService"/> class.
        /// </summary>
        static BaseService()
        {
            // The static constructor runs once before the class is first used, so every derived
            // service shares these handlers and this timeout. The handlers are cleared first, so
            // the JSON deserializer added below is the only registered handler.
            Client.ClearHandlers();
            Client.AddHandler("application/json", new JsonDeserializer());
            Client.Timeout = TimeoutMS; //30 secunde
        }

        /// <summary>
        /// Sends data and optional files as multipart/form-data to an absolute url on a new
        /// HttpClient, not on the shared RestSharp Client. Nothing is sent until something
        /// subscribes, and each subscription makes its own POST.
        /// </summary>
        protected IObservable<HttpResponseMessage> PostUsingHttpClient(string url, IDictionary<string, object> data, string[] files = null, Func<int, string> fileNameGenerator = null)
        {
            return Observable.Create<HttpResponseMessage>(async obser =>
            {
                // Disposing the subscription cancels and disposes this source, whose token is the
                // one given to PostAsync.
                var cts = new CancellationTokenSource();

                try
                {
                    using (var client = new HttpClient())
                    {
                        var multiContent = new MultipartFormDataContent();

                        // Each entry becomes a text part named by its key. Strings are passed
                        // through as they are, and any other value is JSON-serialized.
                        foreach (var item in data)
                        {
                            var itemValue = "";

                            if (item.Value is string s)
                            {
                                itemValue = s;
                            }
                            else
                            {
                                itemValue = item.Value.ToJSON();

                                // If a value's JSON is a quoted string, only the inner text is
                                // kept, so JSON "abc" (with its quotes) becomes abc and the form
                                // field carries no literal quote characters. Escape sequences
                                // inside are left unchanged.
                                if (!string.IsNullOrEmpty(itemValue)
                                && itemValue.First() == '\"'
                                && itemValue.Last() == '\"')
                                {
                                    var sb = new StringBuilder();

                                    foreach (var c in itemValue.Skip(1).SkipLast(1))
                                    {
                                        sb.Append(c);
                                    }

                                    itemValue = sb.ToString();
                                }
                            }

                            var content = new StringContent(itemValue);
                            multiContent.Add(content, item.Key);
                        }

                        //check for files
                        for (int i = 0; i < files?.Length; i++)
                        {
                            // This body runs only for a non-null files array. When files is null,
                            // the test i < files?.Length compares against a null int? and is false
                            // at once.
                            var f = files[i];

                            //attach file
                            var fileName = Path.GetFileName(f);
                            // The part name comes from fileNameGenerator for index i and falls
                            // back to the file's own name, while FileName is always the file name.
                            // For example, generator i => "quote_images[" + i + "]" with path
                            // photos/a.jpg gives Name quote_images[0] and FileName a.jpg.
                            var destinationName = fileNameGenerator?.Invoke(i) ?? fileName;
                            // The file is opened from the path as given, so a missing file throws
                            // here and the exception reaches OnError.
                            var stream = new FileStream(f, FileMode.Open);
                            var streamContent = new StreamContent(stream);
                            streamContent.Headers.ContentDisposition = new System.Net.Http.Headers.ContentDispositionHeaderValue("form-data")
                            {
                                Name = destinationName,
                                FileName = fileName
                            };

                            multiContent.Add(streamContent);
                        }

                        // The response is emitted whatever its status code, because PostAsync
                        // doesn't throw on non-success codes. Only transport failures, timeouts or
                        // cancellation reach OnError.
                        var resp = await client.PostAsync(url, multiContent, cts.Token);

                        obser.OnNext(resp);
                        obser.OnCompleted();
                    }
                }
                catch (Exception ex)
                {
                    obser.OnError(ex);
                }

                // The returned disposable ties the cancellation source's lifetime to the
                // subscription.
                return Disposable.Create(() =>
                {
                    cts.Cancel();
                    cts.Dispose();
                });
            });
        }

        /// <summary>
        /// Runs the raw POST, reads the whole body as a string, then deserializes it into T with
        /// FromJSON. The status code plays no part, so an error body is also parsed as T.
        /// </summary>
        protected IObservable<T> PostUsingHttpClient<T>(string url, IDictionary<string, object> data, string[] files = null, Func<int, string> fileNameGenerator = null)
        {
            return PostUsingHttpClient(url, data, files, fileNameGenerator)
                .SelectMany(async resp =>
                {
                    var aux = await resp.Content.ReadAsStringAsync();

                    return aux.FromJSON<T>();
                });
        }

    }
}
