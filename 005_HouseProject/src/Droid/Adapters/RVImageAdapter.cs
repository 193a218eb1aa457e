/*
 * Shows image view models in cells sized from the RecyclerView's measured height. Each cell has a
 * delete button that passes its item to the base adapter's Remove, and binding only loads the
 * image into the cell.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Widgets;
using Dradetix.Droid.Extensions;
using Bss.Droid;
using Dradetix.Core.ViewModels;
using Dradetix.Droid.Views;
using System.Linq.Expressions;

namespace HouseProject.Droid.Adapters
{
    public class RVImageAdapter : RVBaseAdapter<ImageViewModel, RVImageAdapter.ViewHolder>
    {
        public override ViewHolder CreateHolder(ViewGroup parent, int viewType)
        {
            var layout = LayoutInflater.From(parent.Context);
            var view = layout.Inflate(Resource.Layout.rv_img, parent, false);

            // set layout params
            view.LayoutParameters = new ViewGroup.LayoutParams((int)(0.8 * parent.MeasuredHeight), parent.MeasuredHeight);

            var vh = new ViewHolder(view);
            vh.DeleteButton.Click += delegate
            {
                // The position is read at click time rather than captured, because holders are
                // recycled. NoPosition appears while a row is pending layout or already removed,
                // and indexing with it would fail.
                var pos = vh.AdapterPosition;
                if (pos == RecyclerView.NoPosition)
                    return;
                Remove(DataSource[pos]);
            };

            return vh;
        }

        public override void OnBindViewHolder(
            ViewHolder holder,
            int position)
        {
            holder.OnBind(DataSource[position]);
        }

        public class ViewHolder : RecyclerView.ViewHolder
        {
            [InjectView(Resource.Id.img)]
            public CustomImageView ImageView { get; set; }
            [InjectView(Resource.Id.btn_delete)]
            public ImageButton DeleteButton { get; set; }

            public ViewHolder(View view) : base(view)
            {
                Cheeseknife.Inject(this, view);
                ImageView.SetScaleType(Android.Widget.ImageView.ScaleType.CenterInside);
            }

            public void OnBind(
                ImageViewModel viewModel)
            {
                ImageView.LoadImage(viewModel);
            }
        }
    }
}
