/*
 * Shows a read-only list of voters. Each item_vote row shows a name and the voter's rating as
 * stars, and nothing on the row can change the rating.
 */
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Widgets;
using HouseProject.Core.ViewModels.Professionals;
using HouseProject.Droid.Views;

namespace HouseProject.Droid.Adapters
{
    /// <summary>
    /// Read-only list of voters: name and the stars of their total score.
    /// </summary>
    public class RVVoteAdapter : RVBaseAdapter<VoteViewModel.VoteModel, RVVoteAdapter.ViewHolder>
    {
        /// <summary>
        /// Unlike the other adapters here, the list is passed on as given rather than copied with
        /// ToList.
        /// </summary>
        public RVVoteAdapter(IList<VoteViewModel.VoteModel> dataSource) : base(dataSource)
        {
        }

        public override ViewHolder CreateHolder(ViewGroup parent, int viewType)
        {
            var v = LayoutInflater.FromContext(parent.Context).Inflate(Resource.Layout.item_vote, parent, false);
            return new ViewHolder(v);
        }

        public override void OnBindViewHolder(ViewHolder holder, int position)
        {
            holder.Bind(DataSource[position]);
        }

        public class ViewHolder : RecyclerView.ViewHolder
        {
            [InjectView(Resource.Id.txtName)]
            TextView TextName { get; set; }

            [InjectView(Resource.Id.ratingBarView)]
            RatingBarView RatingBarView { get; set; }

            public ViewHolder(View view) : base(view)
            {
                Cheeseknife.Inject(this, view);
                // Read-only mode is the same for every row, so it is set once per holder rather
                // than in Bind.
                RatingBarView.IsIndicator = true;
            }

            public void Bind(VoteViewModel.VoteModel item)
            {
                TextName.Text = item.Name;
                // Bind sets the rating again on every reuse, so a recycled holder shows the
                // current voter's stars.
                RatingBarView.Rating = item.Rating;
            }
        }
    }
}
