/*
 * Lists technicians as rows that expand in place. A tap flips the Extending flag on that row's
 * TechnicianViewModel and asks for only that row to be redrawn. Bind then shows or hides the phone
 * and description block from the flag. Because the state is kept in the model rather than in the
 * view, an expanded row stays expanded when it scrolls away and back.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Extensions;
using Bss.Droid.Widgets;
using Dradetix.Droid.Views;
using HouseProject.Core.Screens;
using HouseProject.Core.ViewModels.Professionals;
using HouseProject.Droid.Views;

namespace HouseProject.Droid.Adapters
{
    /// <summary>
    /// Technician rows with photo and name; a tap expands or collapses the phone and description
    /// of that row (TechnicianViewModel.Extending).
    /// </summary>
    public class RVTechniciansAdapter : RVBaseAdapter<TechnicianViewModel, RVTechniciansAdapter.ViewHolder>
    {
        public RVTechniciansAdapter(IList<TechnicianViewModel> dataSource) : base(dataSource.ToList())
        {
            ItemClick += (sender, e) =>
            {
                // The flag is flipped on the item, not on the view, because holders are reused for
                // other positions and would otherwise carry the expansion to the wrong technician.
                e.Item.Extending = !e.Item.Extending;
                // Only the tapped row is rebound, and its Bind reads the new Extending value to
                // set the visibility of LyInfo.
                NotifyItemChanged(e.Position);
            };
        }

        public override ViewHolder CreateHolder(ViewGroup parent, int viewType)
        {
            var v = LayoutInflater.FromContext(parent.Context).Inflate(Resource.Layout.item_technicians, parent, false);
            return new ViewHolder(v);
        }

        public override void OnBindViewHolder(ViewHolder holder, int position)
        {
            holder.Bind(DataSource[position]);
        }

        public class ViewHolder : RecyclerView.ViewHolder
        {
            [InjectView(Resource.Id.imgTechnician)]
            CustomImageView Image { get; set; }

            [InjectView(Resource.Id.txtName)]
            TextView TextName { get; set; }

            [InjectView(Resource.Id.lyInfo)]
            View LyInfo { get; set; }

            [InjectView(Resource.Id.viewPhone)]
            InfoTextsView ViewPhone { get; set; }

            [InjectView(Resource.Id.viewDescription)]
            InfoTextsView ViewDescription { get; set; }

            public ViewHolder(View view) : base(view)
            {
                Cheeseknife.Inject(this, view);
                // The labels are the same for every row, so they are set once when the holder is
                // created instead of on every bind.
                ViewPhone.Label = TProfessionals.TechMobile;
                ViewDescription.Label = TProfessionals.TechDescription;
            }

            public void Bind(TechnicianViewModel item)
            {
                // The photo goes through ViewModelCircle, so it is drawn as a circle.
                Image.ViewModelCircle = item.Image;
                TextName.Text = item.Name;
                ViewPhone.Text = item.Phone;
                ViewDescription.Text = item.Description;
                // Phone and description are filled even when collapsed, so expanding a row only
                // changes visibility.
                LyInfo.Visibility = item.Extending.ToViewState(true);
            }
        }
    }
}
