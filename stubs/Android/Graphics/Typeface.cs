// Stand-in of android.graphics.Typeface: a font known by its asset name.
namespace Android.Graphics
{
    public class Typeface : Java.Lang.Object
    {
        Typeface(string name) => Name = name;

        internal string Name { get; }

        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path) => new Typeface(path);
    }
}
