// Stand-in of android.net.Uri: an immutable URI reference with its scheme, host, port and path.
namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string _value;

        Uri(string value)
        {
            _value = value;
            var colon = value.IndexOf(':');
            var firstSeparator = value.IndexOfAny(new[] { '/', '?', '#' });
            if (colon > 0 && (firstSeparator < 0 || colon < firstSeparator))
            {
                Scheme = value.Substring(0, colon);
            }
            var rest = Scheme == null ? value : value.Substring(colon + 1);
            var end = rest.IndexOfAny(new[] { '?', '#' });
            rest = end < 0 ? rest : rest.Substring(0, end);
            if (rest.StartsWith("//"))
            {
                var slash = rest.IndexOf('/', 2);
                var authority = slash < 0 ? rest.Substring(2) : rest.Substring(2, slash - 2);
                rest = slash < 0 ? "" : rest.Substring(slash);
                var hostPort = authority.Substring(authority.LastIndexOf('@') + 1);
                var portColon = hostPort.LastIndexOf(':');
                Host = portColon < 0 ? hostPort : hostPort.Substring(0, portColon);
                Port = portColon >= 0 && int.TryParse(hostPort.Substring(portColon + 1), out var port) ? port : -1;
            }
            // Unlike Android, the path stays percent-encoded, and for an opaque URI such as
            // "mailto:a@b" it is "a@b" here, where Android's getPath gives null.
            Path = rest;
        }

        public string Scheme { get; }

        public string Host { get; }

        /// <summary>
        /// -1 when the URI gives no port, as on Android.
        /// </summary>
        public int Port { get; } = -1;

        public string Path { get; }

        public static Uri Parse(string uriString) => new Uri(uriString ?? throw new System.ArgumentNullException(nameof(uriString)));

        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath);

        public static Uri FromParts(string scheme, string ssp, string fragment) =>
            new Uri(scheme + ":" + ssp + (fragment == null ? "" : "#" + fragment));

        public override string ToString() => _value;

        public override bool Equals(object obj) => obj is Uri other && other._value == _value;

        public override int GetHashCode() => _value.GetHashCode();
    }
}
