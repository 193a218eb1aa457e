/*
 * Shows a list of strings as menu rows, at most one of which is highlighted. The constructor wraps
 * each string in an ItemAdapter that carries a selection flag. The Selected setter moves that flag
 * and reloads only the two affected rows, and Bind colours each row from the flag. Clicks raised
 * by the base adapter's ItemClick event are exposed as an observable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Extensions;
using Bss.Droid.Widgets;
using HouseProject.Core;
using Splat;

namespace HouseProject.Droid.Adapters
{
    public class RVMenuChildAdapter : RVBaseAdapter<RVMenuChildAdapter.ItemAdapter, RVMenuChildAdapter.ViewHolder>
    {
        /// <summary>
        /// This holds the list passed to the constructor. ClearAndReplace replaces DataSource but
        /// leaves this list unchanged.
        /// </summary>
        public IList<string> Items { get; }

        private int _selected;
        public int Selected
        {
            get { return _selected; }
            set
            {
                ItemAdapter previousSelected = null;
                ItemAdapter currentSelected = null;

                // The old index is range-checked because the list may have shrunk since it was
                // set. A value of -1 or an out-of-range index means there is no previous row to
                // clear.
                if (_selected >= 0 && _selected < ItemCount)
                {
                    previousSelected = DataSource[_selected];
                }

                // For example, moving from 2 to 5 clears row 2's flag and reloads that row, then
                // flags and reloads row 5. Setting -1 only clears the old row.
                _selected = value;

                if (_selected >= 0)
                    currentSelected = DataSource[_selected];

                if (previousSelected != null)
                {
                    previousSelected.IsSelected = false;
                    Reload(previousSelected);
                }

                if (currentSelected != null)
                {
                    currentSelected.IsSelected = true;
                    Reload(currentSelected);
                }
            }
        }

        public IObservable<ItemClickEventArgs> WhenClick { get; private set; }

        public RVMenuChildAdapter(IList<string> dataSource)
            : base(dataSource.Select(e => new ItemAdapter { Value = e }).ToList())
        {
            Items = dataSource;

            // FromEventPattern attaches a handler to ItemClick for each subscription, detaches it
            // on disposal, and yields just the event args.
            WhenClick = Observable.FromEventPattern<ItemClickEventArgs>(
                       e => ItemClick += e, e => ItemClick -= e)
                       .Select(e => e.EventArgs);
        }

        public override ViewHolder CreateHolder(ViewGroup parent, int viewType)
        {
            var context = parent.Context;
            var layout = LayoutInflater.From(context);

            var view = layout.Inflate(Resource.Layout.menu_child_item, parent, false);

            return new ViewHolder(view);
        }

        public void ClearAndReplace(IEnumerable<string> items)
        {
            DataSource.Clear();

            // The fresh wrappers start unselected, while _selected keeps its old index.
            DataSource.AddRange(Convert(items));

            NotifyDataSetChanged();
        }

        public override void OnBindViewHolder(ViewHolder holder, int position)
        {
            holder.Bind(DataSource[position]);
        }


        IList<ItemAdapter> Convert(IEnumerable<string> dataSource)
        {
            return dataSource.Select(e => new ItemAdapter { Value = e }).ToList();
        }

        public class ItemAdapter
        {
            public string Value { get; set; }
            public bool IsSelected { get; set; }
        }

        public class ViewHolder : RecyclerView.ViewHolder
        {
            [InjectView(Resource.Id.iv_container)]
            TextView TitleText { get; set; }

            public ViewHolder(View view) : base(view)
            {
                Cheeseknife.Inject(this, view);
            }

            public void Bind(ItemAdapter item)
            {
                TitleText.Text = item.Value;
                // The text is orange for the selected row and dark for all others.
                TitleText.SetTextColor(item.IsSelected ? Colors.Orange.ToNative() : Colors.Dark.ToNative());
            }
        }
    }
}
