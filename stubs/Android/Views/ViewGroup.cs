// Stand-in of android.view.ViewGroup: a view holding child views with their layout parameters.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public class ViewGroup : View, IViewParent
    {
        readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public int ChildCount => _children.Count;

        /// <summary>
        /// This is only stored, and no child change is animated, unlike Android, where a set
        /// LayoutTransition animates added and removed children.
        /// </summary>
        public Android.Animation.LayoutTransition LayoutTransition { get; set; }

        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;

        public virtual void AddView(View child) => AddView(child, -1);

        public virtual void AddView(View child, int index) => AddView(child, index, child.LayoutParameters ?? GenerateDefaultLayoutParams());

        public virtual void AddView(View child, int width, int height)
        {
            var lp = GenerateDefaultLayoutParams();
            lp.Width = width;
            lp.Height = height;
            AddView(child, -1, lp);
        }

        public virtual void AddView(View child, LayoutParams @params) => AddView(child, -1, @params);

        public virtual void AddView(View child, int index, LayoutParams @params)
        {
            if (child.Parent != null)
            {
                throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            }
            child.LayoutParameters = @params;
            child.Parent = this;
            // An index past the end appends the child here, while Android throws
            // IndexOutOfBoundsException for any index greater than the child count.
            _children.Insert(index < 0 || index > _children.Count ? _children.Count : index, child);
            OnChildAdded(child);
        }

        public virtual void RemoveView(View view)
        {
            if (_children.Remove(view))
            {
                view.Parent = null;
            }
        }

        public virtual void RemoveAllViews()
        {
            foreach (var child in _children)
            {
                child.Parent = null;
            }
            _children.Clear();
        }

        protected virtual LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);

        /// <summary>
        /// The layout parameters of a child inflated from XML (android:layout_* attributes).
        /// </summary>
        internal virtual LayoutParams GenerateLayoutParams(XmlAttributeSet attrs)
        {
            // A missing layout_width or layout_height falls back to wrap content here, and the
            // result is a MarginLayoutParams; Android's ViewGroup throws when either attribute is
            // absent and gives a plain LayoutParams.
            var lp = new MarginLayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            ReadLayoutParams(lp, attrs);
            return lp;
        }

        internal static void ReadLayoutParams(LayoutParams lp, XmlAttributeSet attrs)
        {
            lp.Width = Device.ResourceTables.LayoutSize(attrs["layout_width"]) ?? lp.Width;
            lp.Height = Device.ResourceTables.LayoutSize(attrs["layout_height"]) ?? lp.Height;
        }

        internal virtual void OnChildAdded(View child)
        {
        }

        internal override View FindViewTraversal(int id)
        {
            if (Id == id)
            {
                return this;
            }
            foreach (var child in ScreenChildren)
            {
                var found = child.FindViewTraversal(id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        internal override IEnumerable<View> ScreenChildren => _children.ToArray();

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent)
        {
        }
    }
}
