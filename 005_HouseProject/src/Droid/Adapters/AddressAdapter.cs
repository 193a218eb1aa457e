/*
 * Suggests zones as the user types. RegionFilter receives the typed text away from the UI thread
 * and keeps the server's list in _found. PublishResults then swaps that list into the adapter's
 * _items on the UI thread and redraws. The rows shown change only there, so a lookup still running
 * leaves the current rows alone.
 */
using System.Collections.Generic;
using System.Reactive.Linq;
using Android.Views;
using Android.Widget;
using Dradetix.Core.Dto;
using HouseProject.Core.Services.Contracts;
using Splat;

namespace HouseProject.Droid.Adapters
{
    /// <summary>
    /// Zone suggestions for an auto-complete field: the typed text is looked up on the server
    /// (city or postal code) and each matching RegionDto becomes a row.
    /// </summary>
    public class AddressAdapter : BaseAdapter<RegionDto>, IFilterable
    {
        /// <summary>
        /// Empty until the first lookup, so Count is 0 and the drop-down shows nothing before
        /// anything is typed.
        /// </summary>
        private IList<RegionDto> _items = new List<RegionDto>();

        public AddressAdapter()
        {
            Filter = new RegionFilter(this);
        }

        public Filter Filter { get; }

        public override RegionDto this[int position] => _items[position];

        public override int Count => _items.Count;

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var textView = convertView as TextView ??
                           (TextView)LayoutInflater.From(parent.Context).Inflate(Resource.Layout.dropdown_item_layout, parent, false);
            textView.Text = this[position].ToString();

            return textView;
        }

        class RegionFilter : Filter
        {
            private readonly AddressAdapter _adapter;
            private IList<RegionDto> _found = new List<RegionDto>();

            public RegionFilter(AddressAdapter adapter)
            {
                _adapter = adapter;
            }

            /// <summary>
            /// Runs on the filter's worker thread, so it waits for the server's answer.
            /// </summary>
            protected override FilterResults PerformFiltering(Java.Lang.ICharSequence constraint)
            {
                // A null constraint (text cleared) gives an empty list, and so does a null answer
                // from the service. Wait blocks this thread until the service's observable yields
                // its value.
                _found = constraint == null
                    ? new List<RegionDto>()
                    : Locator.Current.GetService<IUserService>().GetRegionAsync(constraint.ToString()).Wait() ?? new List<RegionDto>();

                // Only Count is filled in. The list itself stays in _found for PublishResults,
                // which reads that field rather than the FilterResults.
                return new FilterResults { Count = _found.Count };
            }

            protected override void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results)
            {
                // The whole list is replaced, not merged. NotifyDataSetChanged makes the drop-down
                // read the new Count and rows.
                _adapter._items = _found;
                _adapter.NotifyDataSetChanged();
            }
        }
    }
}
