// Stand-ins of android.widget's adapter interfaces and BaseAdapter: items a list asks for by position.
using System;
using Android.Views;

namespace Android.Widget
{
    public interface IAdapter
    {
        int Count { get; }

        Java.Lang.Object GetItem(int position);

        long GetItemId(int position);

        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter
    {
    }

    public interface ISpinnerAdapter : IAdapter
    {
    }

    public interface IFilterable
    {
        Filter Filter { get; }
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        /// <summary>
        /// Raised by NotifyDataSetChanged; the lists showing this adapter listen to it.
        /// </summary>
        internal event Action DataSetChanged;

        public abstract int Count { get; }

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);

        public void NotifyDataSetChanged() => DataSetChanged?.Invoke();

        internal static void Observe(IAdapter adapter, Action onChange, bool subscribe)
        {
            if (adapter is BaseAdapter baseAdapter)
            {
                if (subscribe)
                {
                    baseAdapter.DataSetChanged += onChange;
                }
                else
                {
                    baseAdapter.DataSetChanged -= onChange;
                }
            }
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position)
        {
            object item = this[position];
            return item as Java.Lang.Object ?? (item == null ? null : new Java.Lang.String(item.ToString()));
        }
    }

    /// <summary>
    /// Filters an adapter's data: PerformFiltering runs on a worker thread, PublishResults on the UI thread.
    /// </summary>
    public abstract class Filter : Java.Lang.Object
    {
        protected abstract FilterResults PerformFiltering(Java.Lang.ICharSequence constraint);

        protected abstract void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results);

        public virtual Java.Lang.ICharSequence ConvertResultToStringFormatted(Java.Lang.Object resultValue) =>
            resultValue == null ? new Java.Lang.String("") : new Java.Lang.String(resultValue.ToString());

        internal void InvokeFilter(Java.Lang.ICharSequence constraint, Action<int> onComplete)
        {
            // Each call starts its own task, so results can be published out of order; Android's
            // Filter runs requests one at a time on a single worker thread and drops those still
            // waiting when a newer one arrives.
            System.Threading.Tasks.Task.Run(() =>
            {
                FilterResults results;
                try
                {
                    results = PerformFiltering(constraint);
                }
                catch (Exception)
                {
                    results = new FilterResults();
                }
                Device.Phone.Post(() =>
                {
                    PublishResults(constraint, results);
                    onComplete?.Invoke(results?.Count ?? 0);
                }, 0);
            });
        }

        public class FilterResults : Java.Lang.Object
        {
            /// <summary>
            /// Only Count is kept here, while Android's FilterResults also carries the filtered
            /// Values.
            /// </summary>
            public int Count { get; set; }
        }
    }
}
