// Stand-in of the framework's RecyclerView adapter over a reactive list: rows follow the list, holders get their item as view model.
using System;
using System.Collections.Specialized;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Android.Support.V7.Widget;
using ReactiveUI;

namespace Rx.Droid.RxViews
{
    public abstract class ReactiveRecyclerViewAdapterFixed<TViewModel> : RecyclerView.Adapter where TViewModel : class
    {
        readonly IReadOnlyReactiveList<TViewModel> _list;
        readonly Subject<ElementSelectedEventArgs> _elementSelected = new Subject<ElementSelectedEventArgs>();

        protected ReactiveRecyclerViewAdapterFixed(IReadOnlyReactiveList<TViewModel> list)
        {
            _list = list;
            list.CollectionChanged += OnCollectionChanged;
        }

        public override int ItemCount => _list.Count;

        /// <summary>
        /// The item of each row a holder reports as selected.
        /// </summary>
        public IObservable<ElementSelectedEventArgs> ElementSelected => _elementSelected.AsObservable();

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position) => ((IViewFor)holder).ViewModel = _list[position];

        /// <summary>
        /// Positions outside the list are ignored.
        /// </summary>
        protected void OnElementSelected(int position)
        {
            if (position >= 0 && position < _list.Count)
            {
                _elementSelected.OnNext(new ElementSelectedEventArgs(_list[position], position));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _list.CollectionChanged -= OnCollectionChanged;
            }
            base.Dispose(disposing);
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => NotifyDataSetChanged();

        public class ElementSelectedEventArgs : EventArgs
        {
            public ElementSelectedEventArgs(object item, int position)
            {
                Item = item;
                Position = position;
            }

            public object Item { get; }

            public int Position { get; }
        }
    }
}
