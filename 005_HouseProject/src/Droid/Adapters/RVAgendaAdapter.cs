/*
 * Lists agenda entries in a RecyclerView. Each row comes from item_agenda, and its ViewHolder
 * fills the date, name, hour and technician from one AgendaModel. Hour and technician show or hide
 * together, according to whether the entry's type is Estimates.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Extensions;
using Bss.Droid.Widgets;
using HouseProject.Core.Extensions;
using HouseProject.Core.Screens;
using HouseProject.Core.ViewModels.Agenda;

namespace HouseProject.Droid.Adapters
{
    /// <summary>
    /// Agenda rows: date, name and, for appointments, the hour and the technician. Taps are
    /// reported through the base class's WhenItemClick.
    /// </summary>
    public class RVAgendaAdapter : RVBaseAdapter<AgendaModel, RVAgendaAdapter.ViewHolder>
    {
        /// <summary>
        /// ToList gives the adapter its own copy, so later changes to the caller's list do not
        /// reach the rows.
        /// </summary>
        public RVAgendaAdapter(IList<AgendaModel> dataSource) : base(dataSource.ToList())
        {
        }

        public override ViewHolder CreateHolder(ViewGroup parent, int viewType)
        {
            // The row is inflated without attaching it to the parent, because the RecyclerView
            // attaches it when the row is laid out.
            var v = LayoutInflater.FromContext(parent.Context).Inflate(Resource.Layout.item_agenda, parent, false);
            return new ViewHolder(v);
        }

        public override void OnBindViewHolder(ViewHolder holder, int position)
        {
            holder.Bind(DataSource[position]);
        }

        public class ViewHolder : RecyclerView.ViewHolder
        {
            [InjectView(Resource.Id.text_date)]
            TextView TextDate { get; set; }

            [InjectView(Resource.Id.text_hour)]
            TextView TextHour { get; set; }

            [InjectView(Resource.Id.text_title)]
            TextView TextTitle { get; set; }

            [InjectView(Resource.Id.text_user)]
            TextView TextUser { get; set; }

            public ViewHolder(View view) : base(view)
            {
                Cheeseknife.Inject(this, view);
            }

            public void Bind(AgendaModel item)
            {
                // Documents have an expiry day only; hour and technician belong to appointments.
                var isEstimate = item.Type == TypeAgenda.Estimates;
                // The hour text is set on every bind even when the row hides it. A recycled row
                // then never shows an old hour once it becomes visible again.
                TextDate.Text = item.Date.AppDateToString();
                TextHour.Text = $"{TAgenda.Hour} {item.Date.AppHourToString()}";
                // Hour and technician use the same flag, so they are always shown or hidden as a
                // pair.
                TextHour.Visibility = isEstimate.ToViewState(true);
                TextTitle.Text = item.Name;
                TextUser.Text = item.TechnicianName;
                TextUser.Visibility = isEstimate.ToViewState(true);
            }
        }
    }
}
