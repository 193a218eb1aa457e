// Stand-ins of java.net's URI (an address string) and Socket (a type bindings name).
namespace Java.Net
{
    public sealed class URI : Java.Lang.Object
    {
        readonly string _value;

        URI(string value) => _value = value;

        public static URI Create(string uri) => new URI(uri);

        public override string ToString() => _value;
    }

    public class Socket : Java.Lang.Object
    {
    }
}
