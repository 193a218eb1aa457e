// Stand-in of the support library's RecyclerView: asks its adapter for every item and keeps the bound item views as children.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Support.V7.Widget
{
    public class RecyclerView : ViewGroup
    {
        public const int NoPosition = -1;

        readonly List<OnScrollListener> _scrollListeners = new List<OnScrollListener>();
        readonly List<ItemDecoration> _decorations = new List<ItemDecoration>();
        readonly HashSet<int> _changed = new HashSet<int>();
        List<ViewHolder> _holders = new List<ViewHolder>();
        Adapter _adapter;
        LayoutManager _layout;
        bool _posted, _full;

        public RecyclerView(Context context) : base(context)
        {
        }

        public RecyclerView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public RecyclerView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public bool HasFixedSize { get; set; }

        public void SetAdapter(Adapter adapter)
        {
            _adapter?.Views.Remove(this);
            _adapter = adapter;
            adapter?.Views.Add(this);
            _holders.Clear();
            RemoveAllViews();
            RequestLayoutPass(-1);
        }

        public Adapter GetAdapter() => _adapter;

        public void SetLayoutManager(LayoutManager layout)
        {
            _layout = layout;
            if (layout != null)
            {
                // A manager already attached to another view is simply moved here; Android throws
                // IllegalArgumentException.
                layout.RecyclerView = this;
            }
            RequestLayoutPass(-1);
        }

        public LayoutManager GetLayoutManager() => _layout;

        /// <summary>
        /// Decorations are kept but never asked for offsets or drawing, unlike Android.
        /// </summary>
        public void AddItemDecoration(ItemDecoration decor) => _decorations.Add(decor);

        public void AddOnScrollListener(OnScrollListener listener) => _scrollListeners.Add(listener);

        /// <summary>
        /// Schedules a layout pass: position -1 rebinds every item, another position rebinds that item only.
        /// </summary>
        internal void RequestLayoutPass(int changedPosition)
        {
            if (changedPosition < 0)
            {
                _full = true;
            }
            else
            {
                _changed.Add(changedPosition);
            }
            if (_posted)
            {
                return;
            }
            _posted = true;
            if (Device.Phone.Post(LayoutPass, 0) == null)
            {
                LayoutPass();
            }
        }

        /// <summary>
        /// Without a layout manager nothing is laid out, as on Android. A full pass reuses the holders of the same
        /// view type, binds every position and then tells the scroll listeners, as if the list were scrolled to its end.
        /// </summary>
        void LayoutPass()
        {
            _posted = false;
            var full = _full;
            var changed = _changed.ToList();
            _full = false;
            _changed.Clear();
            if (_adapter == null || _layout == null)
            {
                return;
            }
            if (!full)
            {
                foreach (var position in changed.Where(p => p < _holders.Count && _holders[p].ItemViewType == _adapter.GetItemViewType(p)))
                {
                    _adapter.OnBindViewHolder(_holders[position], position);
                }
                if (changed.All(p => p < _holders.Count && _holders[p].ItemViewType == _adapter.GetItemViewType(p)))
                {
                    return;
                }
            }
            var scrap = _holders.GroupBy(h => h.ItemViewType).ToDictionary(g => g.Key, g => new Queue<ViewHolder>(g));
            foreach (var holder in _holders)
            {
                holder.Position = NoPosition;
            }
            RemoveAllViews();
            _holders = new List<ViewHolder>();
            var count = _adapter.ItemCount;
            for (var position = 0; position < count; position++)
            {
                var type = _adapter.GetItemViewType(position);
                var holder = scrap.TryGetValue(type, out var queue) && queue.Count > 0 ? queue.Dequeue() : _adapter.OnCreateViewHolder(this, type);
                holder.ItemViewType = type;
                holder.Position = position;
                _holders.Add(holder);
                _adapter.OnBindViewHolder(holder, position);
                AddView(holder.ItemView, holder.ItemView.LayoutParameters ?? GenerateDefaultLayoutParams());
            }
            if (count > 0)
            {
                foreach (var listener in _scrollListeners.ToList())
                {
                    // The dy here is 1, where Android reports a change of the visible range caused
                    // by layout with dx and dy both 0.
                    listener.OnScrolled(this, 0, 1);
                }
            }
        }

        /// <summary>
        /// The device's "item" command: a tap on the view of item N.
        /// </summary>
        internal View ItemViewAt(int position) => position >= 0 && position < _holders.Count ? _holders[position].ItemView : null;

        public abstract class Adapter : Java.Lang.Object
        {
            internal List<RecyclerView> Views { get; } = new List<RecyclerView>();

            public abstract int ItemCount { get; }

            public virtual int GetItemViewType(int position) => 0;

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public void NotifyDataSetChanged() => Notify(-1);

            public void NotifyItemChanged(int position) => Notify(position);

            /// <summary>
            /// Inserts and removals rebind every item, where Android updates and animates only the
            /// positions affected.
            /// </summary>
            public void NotifyItemInserted(int position) => Notify(-1);

            public void NotifyItemRangeInserted(int positionStart, int itemCount) => Notify(-1);

            public void NotifyItemRemoved(int position) => Notify(-1);

            void Notify(int position) => Views.ForEach(view => view.RequestLayoutPass(position));
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            public ViewHolder(View itemView) => ItemView = itemView ?? throw new ArgumentException("itemView may not be null");

            public View ItemView { get; }

            public int AdapterPosition => Position;

            public int ItemViewType { get; internal set; }

            internal int Position { get; set; } = NoPosition;
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
            internal RecyclerView RecyclerView { get; set; }

            public int ItemCount => RecyclerView?.GetAdapter()?.ItemCount ?? 0;

            public int ChildCount => RecyclerView?.ChildCount ?? 0;
        }

        public abstract class ItemDecoration : Java.Lang.Object
        {
        }

        public abstract class OnScrollListener : Java.Lang.Object
        {
            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy)
            {
            }
        }
    }
}
