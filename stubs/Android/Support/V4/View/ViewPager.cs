// Stand-ins of the support library's ViewPager and PagerAdapter: every page is instantiated and kept as a child.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.View
{
    using View = Android.Views.View;

    public abstract class PagerAdapter : Java.Lang.Object
    {
        internal event Action DataSetChanged;

        public abstract int Count { get; }

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) =>
            throw new NotSupportedException("Required method instantiateItem was not overridden");

        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) =>
            throw new NotSupportedException("Required method destroyItem was not overridden");

        public virtual void StartUpdate(ViewGroup container)
        {
        }

        public virtual void FinishUpdate(ViewGroup container)
        {
        }
    }

    public class ViewPager : ViewGroup
    {
        readonly List<Java.Lang.Object> _items = new List<Java.Lang.Object>();
        PagerAdapter _adapter;
        IPageTransformer _transformer;
        int _currentItem;
        bool _posted;

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public PagerAdapter Adapter
        {
            get => _adapter;
            set
            {
                if (_adapter != null)
                {
                    _adapter.DataSetChanged -= RequestPopulate;
                    DestroyItems();
                }
                _adapter = value;
                CurrentItem = 0;
                if (value != null)
                {
                    value.DataSetChanged += RequestPopulate;
                    RequestPopulate();
                }
            }
        }

        public int CurrentItem
        {
            get => _currentItem;
            set
            {
                // Any value is stored as given, with no scrolling; Android clamps it to the
                // adapter's page range.
                _currentItem = value;
                TransformPages();
            }
        }

        /// <summary>
        /// The reverseDrawingOrder argument is ignored; Android uses it to choose the order in
        /// which pages are drawn.
        /// </summary>
        public void SetPageTransformer(bool reverseDrawingOrder, IPageTransformer transformer)
        {
            _transformer = transformer;
            TransformPages();
        }

        /// <summary>
        /// Hands each page to the transformer with its position: 0 for the current page, -1 and 1 for its neighbours.
        /// </summary>
        void TransformPages()
        {
            for (var index = 0; _transformer != null && index < ChildCount; index++)
            {
                _transformer.TransformPage(GetChildAt(index), index - _currentItem);
            }
        }

        void RequestPopulate()
        {
            if (_posted)
            {
                return;
            }
            _posted = true;
            if (Device.Phone.Post(Populate, 0) == null)
            {
                Populate();
            }
        }

        /// <summary>
        /// Asks the adapter for every page, after destroying the pages it made before.
        /// </summary>
        void Populate()
        {
            _posted = false;
            if (_adapter == null)
            {
                return;
            }
            DestroyItems();
            _adapter.StartUpdate(this);
            for (var position = 0; position < _adapter.Count; position++)
            {
                _items.Add(_adapter.InstantiateItem(this, position));
            }
            _adapter.FinishUpdate(this);
            TransformPages();
        }

        void DestroyItems()
        {
            for (var position = 0; position < _items.Count; position++)
            {
                _adapter.DestroyItem(this, position, _items[position]);
            }
            _items.Clear();
        }

        public interface IPageTransformer
        {
            void TransformPage(View page, float position);
        }
    }
}
