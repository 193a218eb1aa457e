// Stand-in of ReactiveUI.AndroidSupport's RecyclerView holder that is the view of its row's view model.
using System;
using System.ComponentModel;
using System.Reactive.Linq;
using Android.Support.V7.Widget;
using Android.Views;

namespace ReactiveUI.Android.Support
{
    /// <summary>
    /// Lacks the library holder's long-click, view-model selection, Changing/Changed and activation
    /// members.
    /// </summary>
    public class ReactiveRecyclerViewViewHolder<TViewModel> : RecyclerView.ViewHolder, IViewFor<TViewModel>, IReactiveObject
        where TViewModel : class, IReactiveObject
    {
        TViewModel _viewModel;

        protected ReactiveRecyclerViewViewHolder(View view) : base(view)
        {
            Selected = Observable.FromEventPattern(h => view.Click += h, h => view.Click -= h).Select(_ => AdapterPosition);
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The row's position each time its view is clicked.
        /// </summary>
        public IObservable<int> Selected { get; }

        public TViewModel ViewModel
        {
            get => _viewModel;
            set => this.RaiseAndSetIfChanged(ref _viewModel, value);
        }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            set => ViewModel = (TViewModel)value;
        }

        void IReactiveObject.RaisePropertyChanging(PropertyChangingEventArgs args) => PropertyChanging?.Invoke(this, args);

        void IReactiveObject.RaisePropertyChanged(PropertyChangedEventArgs args) => PropertyChanged?.Invoke(this, args);
    }
}
