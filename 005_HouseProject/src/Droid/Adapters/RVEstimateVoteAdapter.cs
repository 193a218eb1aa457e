/*
 * Feeds a RecyclerView from a RatingContainerViewModel, which supplies the row count, a view type
 * per position and the item at each position. View type 0 inflates a header text row and any other
 * type inflates a rating row. Both holders get view injection from BaseViewHolder and bind their
 * widgets through ReactiveUI to whatever ViewModel OnBindViewHolder assigns. Setting Data redraws
 * the whole list.
 */
using System.Linq.Expressions;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Extensions;
using HouseProject.Core.ViewModels.MyRequest;
using HouseProject.Droid.Views;
using ReactiveUI;
using ReactiveUI.Android.Support;

namespace HouseProject.Droid.Adapters
{
    public class RVEstimateVoteAdapter : RecyclerView.Adapter
    {
        RatingContainerViewModel _data;
        public RatingContainerViewModel Data
        {
            get { return _data; }
            set
            {
                _data = value;
                // Replacing the container invalidates every row, so a full refresh is requested
                // rather than per-item notifications.
                NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// A null container yields an empty list, so RecyclerView asks for no types or items before
        /// Data is set.
        /// </summary>
        public override int ItemCount => Data == null ? 0 : Data.Count;

        public override int GetItemViewType(int position) => Data.GetItemType(position);

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as BaseViewHolder;
            // Assigning ViewModel is the whole bind step, because the ReactiveUI bindings set up
            // in each holder's constructor track this property.
            vh.ViewModel = Data.GetItem(position);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var layout = LayoutInflater.From(parent.Context);
            View view;

            if (viewType == 0) // header
            {
                view = layout.Inflate(Resource.Layout.TextViewMedium, parent, false);
                return new HeaderViewHolder(view);
            }

            view = layout.Inflate(Resource.Layout.rating_item, parent, false);
            return new ItemViewHolder(view);
        }

        public class HeaderViewHolder : BaseViewHolder
        {
            TextView Header { get; set; }

            public HeaderViewHolder(View view) : base(view)
            {
                Header = view as TextView;

                var viewModel = ViewModel as RatingHeader;

                this.OneWayBind(viewModel, vm => vm.Title, v => v.Header.Text);
            }
        }

        public class ItemViewHolder : BaseViewHolder
        {
            [InjectView(Resource.Id.txt_text)] TextView TxtText { get; set; }
            [InjectView(Resource.Id.rating)] RatingBarView Rating { get; set; }

            public ItemViewHolder(View view) : base(view)
            {
                // rating
                Rating.IsIndicator = false;
                Rating.MinimumRating = 1;

                // binding
                var viewModel = ViewModel as RatingDetailsViewModel;

                this.OneWayBind(viewModel, vm => vm.Title, v => v.TxtText.Text);
                this.OneWayBind(viewModel, vm => vm.CanChange, v => v.Rating.RatingBarCostum.Enabled);
                // This is a two-way binding, so dragging the bar writes back to Percent, while
                // CanChange controls whether the bar can be dragged at all.
                this.Bind(viewModel, vm => vm.Percent, v => v.Rating.RatingBarCostum.Rating);
            }
        }

        public abstract class BaseViewHolder : ReactiveRecyclerViewViewHolder<IReactiveObject>
        {
            protected BaseViewHolder(View view) : base(view)
            {
                // This runs before any subclass constructor body, so the InjectView properties are
                // already filled when the subclasses bind them.
                Cheeseknife.Inject(this, view);
            }
        }
    }
}
