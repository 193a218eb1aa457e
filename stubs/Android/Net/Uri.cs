// Stand-in of android.net.Uri: an immutable URI reference split into its parts.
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
            var hash = rest.IndexOf('#');
            if (hash >= 0)
            {
                Fragment = rest.Substring(hash + 1);
                rest = rest.Substring(0, hash);
            }
            SchemeSpecificPart = rest;
            if (rest.StartsWith("//"))
            {
                var end = rest.IndexOfAny(new[] { '/', '?' }, 2);
                var authority = end < 0 ? rest.Substring(2) : rest.Substring(2, end - 2);
                rest = end < 0 ? "" : rest.Substring(end);
                var at = authority.LastIndexOf('@');
                var hostPort = at < 0 ? authority : authority.Substring(at + 1);
                var portColon = hostPort.LastIndexOf(':');
                Host = portColon < 0 ? hostPort : hostPort.Substring(0, portColon);
                Port = portColon >= 0 && int.TryParse(hostPort.Substring(portColon + 1), out var port) ? port : -1;
            }
            var question = rest.IndexOf('?');
            Path = question < 0 ? rest : rest.Substring(0, question);
            Query = question < 0 ? null : rest.Substring(question + 1);
        }

        public string Scheme { get; }

        public string SchemeSpecificPart { get; }

        public string Host { get; }

        public int Port { get; } = -1;

        public string Path { get; }

        public string Query { get; }

        public string Fragment { get; }

        public static Uri Parse(string uriString) => new Uri(uriString ?? throw new System.ArgumentNullException(nameof(uriString)));

        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath);

        public static Uri FromParts(string scheme, string ssp, string fragment) =>
            new Uri(scheme + ":" + ssp + (fragment == null ? "" : "#" + fragment));

        public override string ToString() => _value;

        public override bool Equals(object obj) => obj is Uri other && other._value == _value;

        public override int GetHashCode() => _value.GetHashCode();
    }
}
