/*
 * Serves as the base for list adapters whose rows are one item_search_list layout holding an
 * ItemSearchView. A subclass only fills that view in Bind, while CreateHolder and OnBindViewHolder
 * handle inflating and picking the item at the given position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using Android.Support.V7.Widget;
using Android.Views;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Widgets;
using HouseProject.Droid.Views;

namespace HouseProject.Droid.Adapters
{
    /// <summary>
    /// Rows of item_search_list, one ItemSearchView laid out like the list header, filled by Bind.
    /// Taps are reported through WhenClick.
    /// </summary>
    public abstract class RVSearchListAdapter<T> : RVBaseAdapter<T, RVSearchListAdapter<T>.ViewHolder>
    {
        public IObservable<ItemClickEventArgs> WhenClick { get; private set; }

        protected RVSearchListAdapter(IList<T> dataSource) : base(dataSource.ToList())
        {
            // Wraps the base ItemClick event as an observable: each subscription adds its own
            // handler, and disposing the subscription removes it.
            WhenClick = Observable.FromEventPattern<ItemClickEventArgs>(e => ItemClick += e, e => ItemClick -= e)
                                  .Select(e => e.EventArgs);
        }

        /// <summary>
        /// Every cell the row uses should be set here, because rows are recycled and a cell left
        /// unset keeps the text of an earlier item.
        /// </summary>
        protected abstract void Bind(ItemSearchView view, T item);

        public override ViewHolder CreateHolder(ViewGroup parent, int viewType)
        {
            var v = LayoutInflater.FromContext(parent.Context).Inflate(Resource.Layout.item_search_list, parent, false);
            return new ViewHolder(v);
        }

        public override void OnBindViewHolder(ViewHolder holder, int position)
        {
            // The holder exposes only the injected ItemSearchView, so the subclass never handles
            // the holder itself.
            Bind(holder.InfoItem, DataSource[position]);
        }

        public class ViewHolder : RecyclerView.ViewHolder
        {
            [InjectView(Resource.Id.item_search_view)]
            internal ItemSearchView InfoItem { get; set; }

            public ViewHolder(View view) : base(view)
            {
                Cheeseknife.Inject(this, view);
            }
        }
    }
}
