// Stand-in of java.net.URL: opening a stream fetches the address over HTTP.
using System.IO;
using System.Net.Http;

namespace Java.Net
{
    public class URL : Java.Lang.Object
    {
        static readonly HttpClient Client = new HttpClient();

        readonly string _spec;

        public URL(string spec) => _spec = spec;

        public Stream OpenStream() => new MemoryStream(Client.GetByteArrayAsync(_spec).GetAwaiter().GetResult());

        public override string ToString() => _spec;
    }
}
