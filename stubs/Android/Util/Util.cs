// Stand-ins of android.util's DisplayMetrics, IAttributeSet, Log and ComplexUnitType.
using System.Linq;
using System.Xml.Linq;

namespace Android.Util
{
    /// <summary>
    /// The stand-in device's screen: 720 x 1280 px at density 2 (1 dp = 2 px).
    /// </summary>
    public class DisplayMetrics : Java.Lang.Object
    {
        internal const float DeviceDensity = 2f;

        public float Density { get; set; } = DeviceDensity;

        public int WidthPixels { get; set; } = 720;

        public int HeightPixels { get; set; } = 1280;
    }

    public interface IAttributeSet : Android.Runtime.IJavaObject
    {
    }

    /// <summary>
    /// The attributes of one element of a layout XML file.
    /// </summary>
    sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        internal const string AndroidNs = "http://schemas.android.com/apk/res/android";

        readonly XAttribute[] _attributes;

        internal XmlAttributeSet(XElement element) => _attributes = element.Attributes().Where(a => !a.IsNamespaceDeclaration).ToArray();

        public string GetAttributeValue(string namespaceUri, string name) =>
            _attributes.FirstOrDefault(a => a.Name.LocalName == name && (namespaceUri == null || a.Name.NamespaceName == namespaceUri))?.Value;

        internal string this[string androidName] => GetAttributeValue(AndroidNs, androidName);
    }

    public static class Log
    {
        public static int Debug(string tag, string msg) => Write("D", tag, msg);

        public static int Info(string tag, string msg) => Write("I", tag, msg);

        public static int Info(string tag, string format, params object[] args) => Write("I", tag, string.Format(format, args));

        public static int Error(string tag, string msg) => Write("E", tag, msg);

        static int Write(string level, string tag, string msg)
        {
            // Debug.WriteLine is compiled out of builds without the DEBUG symbol, so those builds
            // print nothing, unlike logcat.
            System.Diagnostics.Debug.WriteLine($"{level}/{tag}: {msg}");
            // Always 0, where Android's Log returns the number of bytes written.
            return 0;
        }
    }

    public enum ComplexUnitType
    {
        Px = 0,
    }
}
