/*
 * Checks the shared reply helpers. GetResponse turns an HTTP body into a reply that is valid only
 * when its error text is empty, and CreateException picks the message shown to the user. SetForApi
 * retries a connection failure but passes an HTTP error status on at once.
 */
using System.Net;
using System.Net.Http;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Dradetix.Core.Extensions;
using Dradetix.Core.Screens;
using Refit;
using Xunit;

namespace HouseProject.Tests
{
    /// <summary>
    /// Server replies: what counts as success, which message the user sees, and which failures are retried.
    /// </summary>
    public class ResponseTests
    {
        [Theory]
        [InlineData("{\"error\":\"\",\"message\":\"\",\"data\":{}}", true, "")]
        [InlineData("{\"error\":\"Password errata\",\"message\":\"\"}", false, "Password errata")]
        [InlineData("not json", false, null)]
        public async Task ReplyIsValidOnlyWithoutErrorText(string body, bool valid, string shown)
        {
            var reply = await Observable.Return(new HttpResponseMessage { Content = new StringContent(body) }).GetResponse();

            Assert.Equal(valid, reply.IsValid());
            if (!valid)
                Assert.Equal(shown ?? TDradetixGeneral.GeneralError, reply.CreateException().Exception.Message);
        }

        [Fact]
        public async Task ConnectionFailureIsRetriedAndHttpErrorIsNot()
        {
            var attempts = 0;
            var flaky = Observable.FromAsync(async () =>
            {
                // The first attempt goes to a closed port, the second succeeds.
                if (attempts++ == 0)
                    await new HttpClient().GetStringAsync("http://127.0.0.1:1/");
                return "ok";
            });
            // SetForApi subscribes again after the refused connection; FromAsync runs the lambda
            // anew, so the second attempt returns ok.
            Assert.Equal("ok", await flaky.SetForApi());
            Assert.Equal(2, attempts);

            var calls = 0;
            // Defer runs once per subscription, so calls counts how often SetForApi subscribed.
            var failing = Observable.Defer(() =>
            {
                calls++;
                return Observable.FromAsync(() => ApiException.Create(new HttpRequestMessage(HttpMethod.Get, "http://127.0.0.1/"),
                        HttpMethod.Get, new HttpResponseMessage(HttpStatusCode.InternalServerError), new RefitSettings()))
                    .SelectMany(ex => Observable.Throw<string>(ex));
            });
            await Assert.ThrowsAsync<ApiException>(async () => await failing.SetForApi());
            // A 500 reply is not retried: one subscription only.
            Assert.Equal(1, calls);
        }
    }
}
