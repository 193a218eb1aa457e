using System.Collections.Generic;
using Bss.Droid.Extensions;
using HouseProject.Core.Extensions;
using HouseProject.Core.Models;
using HouseProject.Core.ViewModels.MyRequest;
using HouseProject.Droid.Views;

namespace HouseProject.Droid.Adapters
{
    /// <summary>
    /// Request rows: created, appointment, state; then service, center, price. The state takes the
    /// server's colour; emergencies are drawn red.
    /// </summary>
    public class RVServiceRequestEndAdapter : RVSearchListAdapter<ServiceRequestEndModel>
    {
        public RVServiceRequestEndAdapter(IList<ServiceRequestEndModel> dataSource) : base(dataSource)
        {
        }

        protected override void Bind(ItemSearchView view, ServiceRequestEndModel item)
        {
            // TypeModule sets the module colours, SetColorText then overrides them by warning
            // type, so the order matters.
            view.TypeModule = item.Type == TypeWarning.Emergency ? TypeModule.EmergencyList : TypeModule.ServiceList;
            view.SetColorText(item.Type, item.Color.ToColor());
            view.TextFirstTop = item.DateCreatedValue;
            view.TextSecondTop = item.DateAppointmentValue ?? item.ClientDateAppointmentValue;
            view.TextThirdTop = item.State.ToStringState();
            view.TextFirstBottom = item.ServiceName;
            view.TextSecondBottom = item.CenterName;
            view.TextThirdBottom = item.Price;
        }
    }
}
