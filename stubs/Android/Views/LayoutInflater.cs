// Stand-in of android.view.LayoutInflater: builds views from the app's embedded layout XML files.
using Android.Content;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        LayoutInflater(Context context) => Context = context;

        public Context Context { get; }

        /// <summary>
        /// A new inflater is made on each call; Android hands back the context's shared one.
        /// </summary>
        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public static LayoutInflater FromContext(Context context) => From(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot) => Device.Inflater.Inflate(Context, resource, root, attachToRoot);
    }
}
