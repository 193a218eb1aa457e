/*
 * Shows the user's home appliances in a vertical list. Tapping a row opens
 * HomeApplianceDetailActivity with that row's Dto, and the add button opens it with no data.
 * OnCreate registers the view model and SetupUserInterface builds the adapter and sets up the
 * RecyclerView. SetupReactiveSubscriptions then uses _adapter, so SetupUserInterface must have run
 * first. Each Refresh loads data and then calls BindViewModel, which replaces every row or, when
 * nothing comes back, leaves the earlier rows on screen.
 */
using System;
using System.Reactive.Disposables;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using Bss.Core.Extensions;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Extensions;
using Bss.Droid.Widgets;
using HouseProject.Core.ViewModels.Documents;
using HouseProject.Droid.Activities;
using HouseProject.Droid.Activities.Documents;
using HouseProject.Droid.ViewHolders;
using Rx.Extensions;

namespace HouseProject.Droid.Fragments.Documents
{
    /// <summary>
    /// Home appliance tab of DocumentsActivity: the user's appliances, each opening its detail,
    /// and an add button for a new one.
    /// </summary>
    public class HomeApplianceFragment : BaseSupportFragment, IRefreshableFragment
    {
        [InjectView(Resource.Id.btn_add)] ImageView ButAdd { get; set; }
        [InjectView(Resource.Id.recycler_view)] RecyclerView RecyclerView { get; set; }

        private RVBaseAdapter<HomeApplianceDetailViewModel, AbsViewHolder<HomeApplianceDetailViewModel>> _adapter;

        /// <summary>
        /// One instance lasts for the fragment's whole life, and each Refresh reloads its Items,
        /// which BindViewModel then reads.
        /// </summary>
        HomeApplianceViewModel ViewModel { get; } = new HomeApplianceViewModel(null);

        public override int LayoutId => Resource.Layout.fragment_home_appliance;

        /// <summary>
        /// Raised on every load that comes back empty, not only the first, so a handler may see it
        /// more than once.
        /// </summary>
        public event EventHandler OnShowNoInfoDialog;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            this.RegisterViewModel(ViewModel);
        }

        public override void SetupUserInterface()
        {
            base.SetupUserInterface();

            // Rows are inflated with attachToRoot false because RecyclerView adds each holder's
            // view to the list itself.
            _adapter = RVAdapterFactory.CreateAdapter<HomeApplianceDetailViewModel>((inflater, parent) =>
                new HomeApplianceViewHolder(inflater.Inflate(Resource.Layout.item_home_appliance, parent, false)));
            RecyclerView.SetLayoutManager(new LinearLayoutManager(this.Context));
            RecyclerView.SetAdapter(_adapter);
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();

            // As in the documents tab, an empty result only raises OnShowNoInfoDialog.
            if (ViewModel.Items.IsNullOrEmpty())
            {
                OnShowNoInfoDialog?.Invoke(this, EventArgs.Empty);
                return;
            }

            // Clears before adding, so a refresh shows only the latest items and does not append
            // them to the earlier ones.
            _adapter.ClearAndReplace(ViewModel.Items);
        }

        public override void SetupReactiveSubscriptions(CompositeDisposable disp)
        {
            base.SetupReactiveSubscriptions(disp);

            ButAdd.WhenClick(OnClickAdd)
                .DisposeWith(SubscriptionDisposables);

            _adapter.WhenItemClick()
                .Subscribe(e => OnListClick(e.Item))
                .DisposeWith(SubscriptionDisposables);

            // The first load starts only after both click subscriptions are in place.
            Refresh();
        }

        void OnListClick(HomeApplianceDetailViewModel item)
        {
            var intent = new Intent(this.Context, typeof(HomeApplianceDetailActivity));
            intent.SetData(HomeApplianceDetailActivity.DtoKey, item.Dto);
            StartActivity(intent);
        }

        void OnClickAdd()
        {
            StartActivity(typeof(HomeApplianceDetailActivity));
        }

        public void Refresh()
        {
            // Public through IRefreshableFragment, and each call adds one more subscription to
            // SubscriptionDisposables.
            ViewModel.GetDataAsync()
                .SubscribeAction(BindViewModel)
                .DisposeWith(SubscriptionDisposables);
        }
    }
}
