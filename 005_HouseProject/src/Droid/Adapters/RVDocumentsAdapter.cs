using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using Android.Support.V7.Widget;
using Android.Views;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Widgets;
using HouseProject.Core.Extensions;
using HouseProject.Core.Models;
using HouseProject.Core.ViewModels.Documents;
using HouseProject.Droid.Views;

namespace HouseProject.Droid.Adapters
{
    /// <summary>
    /// Document rows laid out like the list header (issue date, expiry date, reminder; then the
    /// description). Taps are reported through WhenClick.
    /// </summary>
    public class RVDocumentsAdapter : RVBaseAdapter<DocumentDetailViewModel, RVDocumentsAdapter.ViewHolder>
    {
        public IObservable<ItemClickEventArgs> WhenClick { get; private set; }

        public RVDocumentsAdapter(IList<DocumentDetailViewModel> dataSource) : base(dataSource.ToList())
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
                InfoItem.TypeModule = TypeModule.DocumentsList;
            }

            public void Bind(DocumentDetailViewModel item)
            {
                InfoItem.TextFirstTop = item.IssueDate.AppDateToString();
                InfoItem.TextSecondTop = item.ExpirationDate.AppDateToString();
                InfoItem.TextThirdTop = item.Reminder.GetTextFromBool();
                InfoItem.TextFirstBottom = "";
                InfoItem.TextSecondBottom = item.Description;
                InfoItem.TextThirdBottom = "";
            }
        }
    }
}
