/*
 * Shows professional services as fixed-size cells in a RecyclerView, each with a title and a logo.
 * CreateHolder sizes every inflated cell from the parent's measured width, and Bind fills it from
 * the Service at that position. WhenClick exposes the base ItemClick event as an observable of its
 * args.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reactive.Linq;
using Android.Views;
using Bss.Droid.Widgets;
using HouseProject.Core;

using HouseProject.Core.ViewModels.Professionals;

using Android.Support.V7.Widget;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Extensions;
using Android.Widget;
using Dradetix.Droid.Views;
using HouseProject.Core.Models;
using Splat;
namespace HouseProject.Droid.Adapters
{
    public class RVProfessionalSerivces : RVBaseAdapter<Service, RVProfessionalSerivces.ViewHolder>
    {
        /// <summary>
        /// Fixed row height of 80 dp in pixels, computed once per adapter.
        /// </summary>
        public int RowHeight { get; } = 80.DpToPixel();
        public RVProfessionalSerivces(IList<Service> itemList) : base(itemList)
        {
            WhenClick = Observable.FromEventPattern<ItemClickEventArgs>(e => ItemClick += e, e => ItemClick -= e)
                                  .Select(e => e.EventArgs);
        }

        public IObservable<ItemClickEventArgs> WhenClick { get; private set; }

        public override ViewHolder CreateHolder(ViewGroup parent, int viewType)
        {
            var v = LayoutInflater.FromContext(parent.Context).Inflate(Resource.Layout.professional_service_item, parent, false);

            // A third of the parent's measured width, so three cells fit across; a 1080 px parent
            // gives 360 px cells. The parent must already be measured when holders are created.
            v.LayoutParameters.Width = (int)(parent.MeasuredWidth / 3f);
            v.LayoutParameters.Height = RowHeight;
            return new ViewHolder(v);
        }

        public override void OnBindViewHolder(ViewHolder holder, int position)
        {
            holder.Bind(DataSource[position]);
        }
        public class ViewHolder : RecyclerView.ViewHolder
        {
            [InjectView(Resource.Id.textName)]
            TextView Name { get; set; }

            [InjectView(Resource.Id.image)]
            CustomImageView Image { get; set; }

            public ViewHolder(View view) : base(view)
            {
                Cheeseknife.Inject(this, view);
            }

            public void Bind(Service item)
            {
                Name.Text = item.Title;
                // Normal services use the dark theme color; any other TypeWarning shows in red.
                Name.SetTextColor(item.Type == TypeWarning.Normal ? Colors.Dark.ToNative() : Color.Red.ToNative());
                Image.ViewModel = item.Logo;
            }
        }
    }
}
