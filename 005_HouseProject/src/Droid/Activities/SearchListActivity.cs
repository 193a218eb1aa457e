/*
 * Provides the common frame for menu screens that show a searchable list with a two-date range.
 * OnCreate sets the shared layout, and SetupUserInterface looks up the views and sets the fixed
 * labels. SetupReactiveSubscriptions makes each date field open a date popup. The chosen date is
 * written into the tapped field and passed to ActionList together with the range end it belongs
 * to. A subclass fills RecyclerView and reacts to the dates through ActionList.
 */
using System;
using System.Reactive.Disposables;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using HouseProject.Core.Extensions;
using HouseProject.Core.Screens;
using HouseProject.Droid.Views;
using Rx.Extensions;

namespace HouseProject.Droid.Activities
{
    /// <summary>
    /// A menu screen with a searchable list filtered by a date range; the screen fills the list
    /// and hears of each picked date through ActionList.
    /// </summary>
    public abstract class SearchListActivity : BaseMenuActivity
    {
        /// <summary>
        /// These views are assigned in SetupUserInterface, so they are null before it runs and must
        /// not be used earlier, for example in OnCreate.
        /// </summary>
        protected EditText EditSearchText { get; private set; }
        protected ImageView ButAdd { get; private set; }
        protected TextView EditFirstDate { get; private set; }
        protected TextView EditSecondDate { get; private set; }
        protected ItemSearchView InfoItem { get; private set; }
        protected RecyclerView RecyclerView { get; private set; }

        /// <summary>
        /// Called with the end of the range that changed and its new date.
        /// </summary>
        protected Action<DateFilter, DateTime> ActionList { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_search_list);
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();
            EditSearchText = FindViewById<EditText>(Resource.Id.et_search_text);
            ButAdd = FindViewById<ImageView>(Resource.Id.but_add);
            EditFirstDate = FindViewById<TextView>(Resource.Id.et_first_date);
            EditSecondDate = FindViewById<TextView>(Resource.Id.et_second_date);
            InfoItem = FindViewById<ItemSearchView>(Resource.Id.item_search);
            RecyclerView = FindViewById<RecyclerView>(Resource.Id.rv_list);

            EditSearchText.Hint = TSearchList.Hint;
            FindViewById<TextView>(Resource.Id.tv_date).Text = TSearchList.Date;
            FindViewById<TextView>(Resource.Id.tv_first_date).Text = TSearchList.FirstDate;
            FindViewById<TextView>(Resource.Id.tv_second_date).Text = TSearchList.SecondDate;
        }

        /// <summary>
        /// SetupReactiveObservables runs first, so the screen's subscriptions can use what it
        /// prepares.
        /// </summary>
        protected override void SetupReactiveSubscriptions()
        {
            SetupReactiveObservables();
            base.SetupReactiveSubscriptions();

            // Each field passes its own DateFilter, which tells the screen through ActionList
            // which end of the range changed.
            EditFirstDate.WhenClick(() => PickDate(EditFirstDate, DateFilter.FirstDate))
                .DisposeWith(SubscriptionDisposables);
            EditSecondDate.WhenClick(() => PickDate(EditSecondDate, DateFilter.SecondDate))
                .DisposeWith(SubscriptionDisposables);
        }

        protected virtual void SetupReactiveObservables()
        {
        }

        private void PickDate(TextView view, DateFilter filter)
        {
            // The field text is updated before ActionList runs. When no screen has set ActionList,
            // only the text changes.
            var popup = new DatePopupWindow(this, date =>
            {
                view.Text = date.AppDateToString();
                ActionList?.Invoke(filter, date);
            });
            // The popup is anchored to the tapped field with no offset.
            popup.Show(view, 0, 0);
        }
    }

    /// <summary>
    /// Names the range end that a picked date belongs to: FirstDate for the start field and
    /// SecondDate for the end field.
    /// </summary>
    public enum DateFilter
    {
        FirstDate,
        SecondDate
    }
}
