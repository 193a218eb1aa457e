/*
 * Binds a list of offer view models into a RecyclerView, one inflated offers_item row per offer
 * showing title, discount badge and round logo. The constructor hands the base adapter a copy of
 * the given list and keeps the original in Items. OnBindViewHolder reads from the base DataSource,
 * and ClearAndReplace swaps that DataSource's contents and redraws every row. Row taps reach
 * callers through WhenClick, which wraps the base ItemClick event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using Android.Views;
using Android.Widget;
using Bss.Droid.Widgets;
using HouseProject.Core.Screens;
using HouseProject.Core.ViewModels.Offers;
using HouseProject.Droid.Views;
using Android.Support.V7.Widget;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Extensions;
using Dradetix.Droid.Views;
using Bss.Graphics.Drawables;
using Android.Graphics.Drawables;
using FFImageLoading;
using Splat;

namespace HouseProject.Droid.Adapters
{
    public class RVOffersAdapter : RVBaseAdapter<OfferDetailsViewModel, RVOffersAdapter.ViewHolder>
    {
        public IList<OfferDetailsViewModel> Items { get; }
        public IObservable<ItemClickEventArgs> WhenClick { get; private set; }
        public RVOffersAdapter(IList<OfferDetailsViewModel> dataSource) : base(dataSource.ToList())
        {
            Items = dataSource;
            // Each subscriber to WhenClick attaches its own ItemClick handler, and disposing the
            // subscription detaches it; only the event args are passed on.
            WhenClick = Observable.FromEventPattern<ItemClickEventArgs>(e => ItemClick += e, e => ItemClick -= e)
                                  .Select(e => e.EventArgs);
        }
        private IList<OfferDetailsViewModel> Convert(IEnumerable<OfferDetailsViewModel> dataSource)
        {
            return dataSource.ToList();
        }
        public override ViewHolder CreateHolder(ViewGroup parent, int viewType)
        {
            var v = LayoutInflater.FromContext(parent.Context).Inflate(Resource.Layout.offers_item, parent, false);
            return new ViewHolder(v);
        }

        public override void OnBindViewHolder(ViewHolder holder, int position)
        {
            holder.Bind(DataSource[position]);
        }
        /// <summary>
        /// Replaces the DataSource contents in place and redraws all rows; Items still holds the
        /// list given to the constructor.
        /// </summary>
        public void ClearAndReplace(IEnumerable<OfferDetailsViewModel> items)
        {
            DataSource.Clear();
            DataSource.AddRange(Convert(items));
            NotifyDataSetChanged();
        }
        public class ViewHolder : RecyclerView.ViewHolder
        {
            BorderDrawable _background;
            [InjectView(Resource.Id.textName)]
            TextView TextName { get; set; }

            [InjectView(Resource.Id.percentView)]
            TextView PercentView { get; set; } 

            [InjectView(Resource.Id.textButDetails)]
            private TextView TextButDetails { get; set; }

            [InjectView(Resource.Id.imgLogo)]
            private CustomImageView ImgLogo { get; set; }
            public ViewHolder(View view ) : base(view)
            {
                Cheeseknife.Inject(this, view);
                TextButDetails.Text = TOffers.ButDetails;
                // One drawable per holder, kept in a field so Bind can recolor it when the holder
                // is reused for another offer.
                _background = new BorderDrawable
                {
                    Radius = ((int)15).DpToPixel(),
                    LineColor = Android.Graphics.Color.Transparent,
                    FillColor = HouseProject.Core.Colors.Orange.ToNative()
                };
                PercentView.Background = (Drawable)_background;
            }
            public void Bind(OfferDetailsViewModel item)
            {
                TextName.Text = item.Title;
                PercentView.Text = item.Discount;
                var discountColor = item.DiscountColor.ToColor();
                // Set on every bind so a recycled row never keeps the previous offer's color: a
                // white DiscountColor gives an orange badge, and any other color is used as it is.
                _background.FillColor = discountColor == Android.Graphics.Color.White ? HouseProject.Core.Colors.Orange.ToNative() : discountColor;
                // Writes the 200 by 200 downsample size onto the item's own logo view model before
                // handing it to the image view.
                item.Logo.DownsampleWidth = 200;
                item.Logo.DownsampleHeight = 200;
                ImgLogo.ViewModelCircle = item.Logo;
            }
        }
    }
}
