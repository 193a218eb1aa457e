/*
 * Shows service request logos as bare image cells in a RecyclerView, with no layout inflation.
 * CreateHolder builds each CustomImageView in code, and the ViewHolder wraps it directly. Cell
 * size is worked out from the first parent seen and cached in IsSizeSet, Width and Height for
 * every later holder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Bss.Droid.Widgets;
using Android.Widget;
using HouseProject.Core.ViewModels.ServiceRequest;
using Android.Support.V7.Widget;
using Bss.Graphics;
using System.Reactive.Linq;
using Bss.Droid.Extensions;
using Dradetix.Droid.Views;
using HouseProject.Core.Models;
namespace HouseProject.Droid.Adapters
{
    public class RVServiceRequestAdapter : RVBaseAdapter<ServiceRequestItemViewModel, RVServiceRequestAdapter.ViewHolder>
    {
        bool IsSizeSet { get; set; }
        int Width { get; set; }
        int Height { get; set; }
        public IObservable<ItemClickEventArgs> WhenClick { get; private set; }
        public RVServiceRequestAdapter(IList<ServiceRequestItemViewModel> dataSource) : base(dataSource.ToList())
        {
            WhenClick = Observable.FromEventPattern<ItemClickEventArgs>(e => ItemClick += e, e => ItemClick -= e)
                                  .Select(e => e.EventArgs);
        }
        private IList<ServiceRequestItemViewModel> Convert(IEnumerable<ServiceRequestItemViewModel> dataSource)
        {
            return dataSource.ToList();
        }
        public override ViewHolder CreateHolder(ViewGroup parent, int viewType)
        {
            // Computed only on the first call, so later width changes of the parent do not resize
            // new cells.
            if(!IsSizeSet)
            {
                // Width is 31.5% of the parent and height is twice that; for example, a 1080 px
                // parent gives 340 by 680 px.
                Width = (int)(parent.MeasuredWidth * 0.315);
                Height = (int)(Width * 2f);
                IsSizeSet = true;
            }
           
            var image = new CustomImageView(parent.Context);
            image.SetScaleType(ImageView.ScaleType.FitXy);
            image.LayoutParameters = new ViewGroup.LayoutParams(Width, Height);
            // 5 dp of padding at top and bottom separates the stacked images.
            image.SetPadding(0, 5.DpToPixel(), 0, 5.DpToPixel());
            var holder = new ViewHolder(image);
            return holder;
        }
        public override void OnBindViewHolder(ViewHolder holder, int position)
        {
            holder.Bind(DataSource[position]);
        }
        public class ViewHolder : RecyclerView.ViewHolder
        {
            CustomImageView Image { get; set; }
            public ViewHolder(View view) : base(view)
            {
                // The view is the CustomImageView built in CreateHolder, so the cast yields it.
                Image = view as CustomImageView;
                Image.ForceClean = true;
            }

            public void Bind(ServiceRequestItemViewModel item)
            {
                Image.ViewModel = item.Logo;
            }
        }
    }
}
