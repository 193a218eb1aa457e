using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using Android.Support.V7.Widget;
using Android.Views;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Extensions;
using Bss.Droid.Widgets;
using HouseProject.Core.Extensions;
using HouseProject.Core.Models;
using HouseProject.Core.ViewModels.MyRequest;
using HouseProject.Droid.Views;

namespace HouseProject.Droid.Adapters
{
    /// <summary>
    /// Request rows laid out like the list header (created, appointment, state; then service,
    /// center, price). The state takes the server's colour; emergencies are drawn red. Taps are
    /// reported through WhenClick.
    /// </summary>
    public class RVServiceRequestEndAdapter : RVBaseAdapter<ServiceRequestEndModel, RVServiceRequestEndAdapter.ViewHolder>
    {
        public IObservable<ItemClickEventArgs> WhenClick { get; private set; }

        public RVServiceRequestEndAdapter(IList<ServiceRequestEndModel> dataSource) : base(dataSource.ToList())
        {
            WhenClick = Observable.FromEventPattern<ItemClickEventArgs>(e => ItemClick += e, e => ItemClick -= e)
                                  .Select(e => e.EventArgs);
        }

        public override ViewHolder CreateHolder(ViewGroup parent, int viewType)
        {
            var v = LayoutInflater.FromContext(parent.Context).Inflate(Resource.Layout.item_search_list, parent, false);
            return new ViewHolder(v);
        }

        public override void OnBindViewHolder(ViewHolder holder, int position)
        {
            holder.Bind(DataSource[position]);
        }

        public class ViewHolder : RecyclerView.ViewHolder
        {
            [InjectView(Resource.Id.item_search_view)]
            ItemSearchView InfoItem { get; set; }

            public ViewHolder(View view) : base(view)
            {
                Cheeseknife.Inject(this, view);
            }

            public void Bind(ServiceRequestEndModel item)
            {
                // TypeModule sets the module colours, SetColorText then overrides them by warning
                // type, so the order matters.
                InfoItem.TypeModule = item.Type == TypeWarning.Emergency ? TypeModule.EmergencyList : TypeModule.ServiceList;
                InfoItem.SetColorText(item.Type, item.Color.ToColor());
                InfoItem.TextFirstTop = item.DateCreatedValue;
                InfoItem.TextSecondTop = item.DateAppointmentValue ?? item.ClientDateAppointmentValue;
                InfoItem.TextThirdTop = item.State.ToStringState();
                InfoItem.TextFirstBottom = item.ServiceName;
                InfoItem.TextSecondBottom = item.CenterName;
                InfoItem.TextThirdBottom = item.Price;
            }
        }
    }
}
