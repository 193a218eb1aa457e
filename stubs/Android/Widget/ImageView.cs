// Stand-ins of android.widget's ImageView and ImageButton: which image is shown (resource name, URI or bitmap).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class ImageView : View
    {
        ScaleType _scaleType = ScaleType.FitCenter;

        public ImageView(Context context) : base(context)
        {
        }

        public ImageView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            if (attrs is XmlAttributeSet a)
            {
                Image = Device.ResourceTables.ReferenceName(a["src"]);
            }
        }

        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// What is shown: a drawable's name, a URI, "bitmap", or null for nothing.
        /// </summary>
        internal string Image { get; private set; }

        internal Color? ColorFilter { get; private set; }

        public void SetImageResource(int resId) => Image = resId == 0 ? null : Device.ResourceTables.Name("Drawable", resId) ?? Device.ResourceTables.Name("Mipmap", resId) ?? "#" + resId;

        public virtual void SetImageURI(Android.Net.Uri uri) => Image = uri?.ToString();

        public virtual void SetImageDrawable(Drawable drawable) => Image = drawable == null ? null : drawable.Source ?? "drawable";

        public void SetColorFilter(Color color) => ColorFilter = color;

        /// <summary>
        /// Null is stored as given, whereas Android's setScaleType throws a NullPointerException
        /// for a null scale type.
        /// </summary>
        public void SetScaleType(ScaleType scaleType) => _scaleType = scaleType;

        public ScaleType GetScaleType() => _scaleType;

        internal override void Describe(List<string> parts)
        {
            if (Image != null)
            {
                parts.Add("[image " + Image + "]");
            }
        }

        public sealed class ScaleType : Java.Lang.Object
        {
            readonly string _name;

            ScaleType(string name) => _name = name;

            public static ScaleType Center { get; } = new ScaleType("CENTER");

            public static ScaleType CenterCrop { get; } = new ScaleType("CENTER_CROP");

            public static ScaleType CenterInside { get; } = new ScaleType("CENTER_INSIDE");

            public static ScaleType FitCenter { get; } = new ScaleType("FIT_CENTER");

            public static ScaleType FitEnd { get; } = new ScaleType("FIT_END");

            public static ScaleType FitStart { get; } = new ScaleType("FIT_START");

            public static ScaleType FitXy { get; } = new ScaleType("FIT_XY");

            public override string ToString() => _name;
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ImageButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) =>
            Clickable = !(attrs is XmlAttributeSet a) || a["clickable"] != "false";
    }
}
