// Stand-in of the framework's RecyclerView adapter base: a list of items, typed holders and item clicks.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using Android.Support.V7.Widget;
using Android.Views;

namespace Bss.Droid.Widgets
{
    public abstract class RVBaseAdapter<TItem, TVH> : RecyclerView.Adapter where TVH : RecyclerView.ViewHolder
    {
        TVH _selected;

        protected RVBaseAdapter() : this(new List<TItem>())
        {
        }

        /// <summary>
        /// A List is kept as the data source itself; another list is copied.
        /// </summary>
        protected RVBaseAdapter(IList<TItem> dataSource)
        {
            DataSource = dataSource as List<TItem> ?? dataSource.ToList();
        }

        public List<TItem> DataSource { get; }

        public ReadOnlyCollection<TItem> Items => DataSource.AsReadOnly();

        /// <summary>
        /// When true the last touched row's view is marked selected.
        /// </summary>
        public bool DefaultSelector { get; set; } = true;

        public override int ItemCount => DataSource.Count;

        public event EventHandler<ItemClickEventArgs> ItemClick;

        /// <summary>
        /// Raised after Add, AddRange, Remove and ClearAndReplace.
        /// </summary>
        public event EventHandler CollectionChange;

        public IObservable<ItemClickEventArgs> WhenItemClick() =>
            Observable.FromEventPattern<ItemClickEventArgs>(h => ItemClick += h, h => ItemClick -= h).Select(e => e.EventArgs);

        public abstract TVH CreateHolder(ViewGroup parent, int viewType);

        public abstract void OnBindViewHolder(TVH holder, int position);

        /// <summary>
        /// A touch on a row raises ItemClick with the item the row shows at that moment (rows past the data, such as
        /// a loading row, raise nothing).
        /// </summary>
        public sealed override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var holder = CreateHolder(parent, viewType);
            holder.ItemView.Click += (sender, e) =>
            {
                var position = holder.AdapterPosition;
                if (position < 0 || position >= DataSource.Count)
                {
                    return;
                }
                if (DefaultSelector)
                {
                    if (_selected != null)
                    {
                        _selected.ItemView.Selected = false;
                    }
                    _selected = holder;
                    holder.ItemView.Selected = true;
                }
                ItemClick?.Invoke(this, new ItemClickEventArgs(DataSource[position], position));
            };
            return holder;
        }

        public sealed override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position) => OnBindViewHolder((TVH)holder, position);

        public void Add(TItem item)
        {
            DataSource.Add(item);
            NotifyItemInserted(DataSource.Count - 1);
            CollectionChange?.Invoke(this, EventArgs.Empty);
        }

        public void AddRange(IEnumerable<TItem> items)
        {
            var start = DataSource.Count;
            DataSource.AddRange(items);
            NotifyItemRangeInserted(start, DataSource.Count - start);
            CollectionChange?.Invoke(this, EventArgs.Empty);
        }

        public void Remove(TItem item)
        {
            var position = DataSource.IndexOf(item);
            if (position < 0)
            {
                return;
            }
            DataSource.RemoveAt(position);
            NotifyItemRemoved(position);
            CollectionChange?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Null items just clear the list.
        /// </summary>
        public void ClearAndReplace(IEnumerable<TItem> items)
        {
            DataSource.Clear();
            if (items != null)
            {
                DataSource.AddRange(items);
            }
            NotifyDataSetChanged();
            CollectionChange?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Binds the item's row again.
        /// </summary>
        public void Reload(TItem item)
        {
            var position = DataSource.IndexOf(item);
            if (position >= 0)
            {
                NotifyItemChanged(position);
            }
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(TItem item, int position)
            {
                Item = item;
                Position = position;
            }

            public TItem Item { get; }

            public int Position { get; }
        }
    }
}
