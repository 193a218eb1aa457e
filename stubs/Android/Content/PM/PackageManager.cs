// Stand-in of Android's package manager: the package's facts come from the app's AndroidManifest.xml.
using System;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Content.PM
{
    public class PackageManager
    {
        internal static PackageManager Instance { get; } = new PackageManager();

        internal static (string Package, string VersionName, string Label) Manifest { get; set; } = ("", "", "");

        /// <summary>
        /// Reads package, versionName and the application's label from the manifest embedded in the app's assembly.
        /// </summary>
        internal static void Load(Assembly app)
        {
            using (var stream = app.GetManifestResourceStream("AndroidManifest.xml"))
            {
                if (stream == null)
                {
                    return;
                }
                XNamespace android = "http://schemas.android.com/apk/res/android";
                var root = XDocument.Load(stream).Root;
                Manifest = ((string)root.Attribute("package") ?? "",
                            (string)root.Attribute(android + "versionName") ?? "",
                            (string)root.Element("application")?.Attribute(android + "label") ?? "");
            }
        }

        public ApplicationInfo ApplicationInfo { get; } = new ApplicationInfo();

        /// <summary>
        /// Both arguments are ignored, so any package name gives this app's facts, whereas Android
        /// throws NameNotFoundException for a package that is not installed.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, int flags) => new PackageInfo
        {
            VersionName = Manifest.VersionName,
            FirstInstallTime = new DateTimeOffset(Directory.GetCreationTimeUtc(AppContext.BaseDirectory)).ToUnixTimeMilliseconds(),
        };
    }

    public class PackageInfo
    {
        public string VersionName { get; set; }

        public long FirstInstallTime { get; set; }
    }

    public class ApplicationInfo
    {
        public string LoadLabel(PackageManager pm) => PackageManager.Manifest.Label;
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
    }

    [System.Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400,
    }
}
