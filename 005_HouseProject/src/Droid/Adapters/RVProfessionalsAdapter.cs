/*
 * Binds professional view models into a RecyclerView, each professional_item row showing name,
 * rating, contact fields and a round logo. The base adapter receives a copy of the given list
 * while Items keeps the original. Rows are always bound from the base DataSource, and
 * ClearAndReplace refills that DataSource and redraws every row. The ViewHolder sets the field
 * labels once when it is created, since they do not change between rows, so Bind only updates
 * values. WhenClick turns the base ItemClick event into an observable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using Android.Views;
using Android.Widget;
using Bss.Droid.Widgets;
using HouseProject.Core.Screens;
using HouseProject.Core.ViewModels.Professionals;
using HouseProject.Droid.Views;


using Android.Support.V7.Widget;
using Bss.Droid.Cheeseknife;
using Dradetix.Droid.Views;
using Splat;

namespace HouseProject.Droid.Adapters
{
    public class RVProfessionalsAdapter : RVBaseAdapter<ProfessionalViewModel, RVProfessionalsAdapter.ViewHolder>
    {
        public IList<ProfessionalViewModel> Items { get; }

        public IObservable<ItemClickEventArgs> WhenClick { get; private set; }
        public RVProfessionalsAdapter(IList<ProfessionalViewModel> dataSource) : base(dataSource.ToList())
        {
            Items = dataSource;
            // Each WhenClick subscription adds its own ItemClick handler and removes it on
            // dispose.
            WhenClick = Observable.FromEventPattern<ItemClickEventArgs>(e => ItemClick += e, e => ItemClick -= e)
                                  .Select(e => e.EventArgs);
        }
        private IList<ProfessionalViewModel> Convert(IEnumerable<ProfessionalViewModel> dataSource)
        {
            return dataSource.ToList();
        }
        public override ViewHolder CreateHolder(ViewGroup parent, int viewType)
        {
            var v = LayoutInflater.FromContext(parent.Context).Inflate(Resource.Layout.professional_item, parent, false);
            return new ViewHolder(v);
        }

        public override void OnBindViewHolder(ViewHolder holder, int position)
        {
            holder.Bind(DataSource[position]);
        }
        /// <summary>
        /// Clears and refills DataSource in place, then redraws all rows; Items is left as the
        /// constructor's list.
        /// </summary>
        public void ClearAndReplace(IEnumerable<ProfessionalViewModel> items)
        {
            DataSource.Clear();
            DataSource.AddRange(Convert(items));
            NotifyDataSetChanged();
        }
        public class ViewHolder : RecyclerView.ViewHolder
        {
            [InjectView(Resource.Id.textName)]
            TextView TextName { get; set; }

            [InjectView(Resource.Id.ratingBarView)]
            RatingBarView RatingBarView { get; set; } 
            
            [InjectView(Resource.Id.viewAddress)] 
            InfoTextsView ViewAddress { get; set; }
            
            [InjectView(Resource.Id.viewPhone)] 
            InfoTextsView ViewPhone { get; set; } 
            
            [InjectView(Resource.Id.viewCell)] 
            InfoTextsView ViewCell { get; set; } 
            
            [InjectView(Resource.Id.viewPostalCode)] 
            InfoTextsView ViewPostalCode { get; set; }

            [InjectView(Resource.Id.viewCity)]
            InfoTextsView ViewCity { get; set; }

            [InjectView(Resource.Id.logo)]
            CustomImageView Logo { get; set; }
            
            public ViewHolder(View view ) : base(view)
            {
                Cheeseknife.Inject(this, view);
                // Set once per holder, along with the labels below, because these stay the same
                // across rows.
                RatingBarView.IsIndicator = true;
                ViewAddress.Label = TProfessionals.Address;
                ViewPhone.Label = TProfessionals.Phone;
                ViewCell.Label = TProfessionals.Cell;
                ViewPostalCode.Label = TProfessionals.PostalCode;
                ViewCity.Label = TProfessionals.City;
            }
            public void Bind(ProfessionalViewModel item)
            {
                TextName.Text = item.Name;
                RatingBarView.Rating = item.Rating;
                ViewAddress.Text = item.Address;
                ViewPhone.Text = item.Phone;
                ViewCell.Text = item.Mobile;
                // Cap is shown in the postal code field.
                ViewPostalCode.Text = item.Cap;
                ViewCity.Text = item.City;
                // The logo view model itself is given a 200 by 200 downsample size on each bind
                // before it is set as the circular image.
                item.Logo.DownsampleWidth = 200;
                item.Logo.DownsampleHeight = 200;
                Logo.ViewModelCircle = item.Logo;
            }
        }
    }
}
