// Stand-ins of android.widget's AdapterView, ListView and Spinner: they ask their adapter for the item views.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public abstract class AdapterView : ViewGroup
    {
        bool _refreshPosted;

        protected AdapterView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public int SelectedItemPosition { get; private set; } = -1;

        public event EventHandler<ItemClickEventArgs> ItemClick;

        /// <summary>
        /// Nothing in this stub raises this event, while Android raises it when an item is
        /// long-pressed.
        /// </summary>
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        internal IAdapter RawAdapter { get; private set; }

        public virtual void SetSelection(int position)
        {
            if (position == SelectedItemPosition || RawAdapter == null || position < 0 || position >= RawAdapter.Count)
            {
                return;
            }
            SelectedItemPosition = position;
            Refresh();
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, GetChildAt(0), position, RawAdapter.GetItemId(position)));
        }

        public bool PerformItemClick(View view, int position, long id)
        {
            if (ItemClick == null)
            {
                return false;
            }
            ItemClick(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }

        /// <summary>
        /// Rebuilds the item views on the UI thread once, however often the adapter changes before.
        /// </summary>
        internal void RequestRefresh()
        {
            if (_refreshPosted)
            {
                return;
            }
            _refreshPosted = true;
            if (Device.Phone.Post(() => { _refreshPosted = false; Refresh(); }, 0) == null)
            {
                _refreshPosted = false;
                Refresh();
            }
        }

        internal void SetRawAdapter(IAdapter adapter)
        {
            // Only adapters derived from BaseAdapter are watched for changes, whereas Android
            // registers a data set observer on any adapter.
            BaseAdapter.Observe(RawAdapter, RequestRefresh, false);
            RawAdapter = adapter;
            BaseAdapter.Observe(adapter, RequestRefresh, true);
            SelectedItemPosition = -1;
            RequestRefresh();
        }

        /// <summary>
        /// Asks the adapter for the view of every position shown.
        /// </summary>
        internal virtual void Refresh()
        {
            var adapter = RawAdapter;
            RemoveAllViews();
            if (adapter == null)
            {
                return;
            }
            foreach (var position in ShownPositions(adapter.Count))
            {
                // Here convertView is always null and every position gets a view, unlike Android's
                // ListView, which builds only the rows on screen and hands recycled rows back as
                // convertView.
                var view = adapter.GetView(position, null, this);
                if (view != null)
                {
                    AddView(view, -1, view.LayoutParameters ?? GenerateDefaultLayoutParams());
                }
            }
        }

        internal virtual IEnumerable<int> ShownPositions(int count)
        {
            for (var i = 0; i < count; i++)
            {
                yield return i;
            }
        }

        /// <summary>
        /// The device's "item" command: a click on item N.
        /// </summary>
        internal virtual void UserPickItem(int position) => PerformItemClick(GetChildAt(position), position, RawAdapter?.GetItemId(position) ?? position);

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }

            public View View { get; }

            public int Position { get; }

            public long Id { get; }
        }

        public class ItemLongClickEventArgs : ItemClickEventArgs
        {
            public ItemLongClickEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id)
            {
            }
        }

        public class ItemSelectedEventArgs : ItemClickEventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id)
            {
            }
        }
    }

    public class ListView : AdapterView
    {
        public ListView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public IListAdapter Adapter
        {
            get => (IListAdapter)RawAdapter;
            set => SetRawAdapter(value);
        }
    }

    public class Spinner : AdapterView
    {
        public Spinner(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public Spinner(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public ISpinnerAdapter Adapter
        {
            get => (ISpinnerAdapter)RawAdapter;
            set => SetRawAdapter(value);
        }

        /// <summary>
        /// Shows the selected item; a spinner whose adapter has items selects the first one, as on Android.
        /// </summary>
        internal override void Refresh()
        {
            if (SelectedItemPosition < 0 && RawAdapter != null && RawAdapter.Count > 0)
            {
                SetSelection(0);
                return;
            }
            base.Refresh();
        }

        internal override IEnumerable<int> ShownPositions(int count)
        {
            if (SelectedItemPosition >= 0 && SelectedItemPosition < count)
            {
                yield return SelectedItemPosition;
            }
        }

        internal override void UserPickItem(int position) => SetSelection(position);
    }
}
