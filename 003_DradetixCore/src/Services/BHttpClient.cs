/*
 * Builds an HttpClient bound to one base address with a 90-second timeout, sending through a
 * handler that hands each response back unchanged.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using ReactiveUI;


namespace Dradetix.Core.Services
{
    public class BHttpClient : HttpClient
    {
        public BHttpClient(string url) : base(new BHttpClientHandler())
        {
            // The Uri(string) constructor throws for a relative or malformed url, so a bad address
            // fails at construction.
            BaseAddress = new Uri(url);
            Timeout = TimeSpan.FromSeconds(90);
        }
    }

    public class BHttpClientHandler : HttpClientHandler
    {
        protected async override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var response = await base.SendAsync(request, cancellationToken);
            return response;
        }
    }
}
