/*
 * Shows a paged list of comments in a vertical RecyclerView, backed by a CommentsViewModel the
 * activity creates itself with a null argument. During UI setup the adapter starts empty, and a
 * scroll listener gets the same layout manager, adapter and view model so scrolling can ask for
 * more items. The first page is requested once the listener is attached. Every load notification
 * rewrites the title with the running total. When the view model reports it has no information, a
 * snackbar is shown.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using HouseProject.Core.Models;
using HouseProject.Core.ViewModels;
using HouseProject.Core.ViewModels.Professionals;
using HouseProject.Droid.Adapters;
using Java.Security;
using Rx.Extensions;
using HouseProject.Core.Screens;
using static Android.Support.V7.Widget.SearchView;

namespace HouseProject.Droid.Activities.Professionals
{
    /// <summary>
    /// Comentários de um determinado professional
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class CommentsActivity : HouseProject.Droid.Common.Activties.BaseBackActivity
    {
        [InjectView(Resource.Id.RecyclerView)]
        RecyclerView RecyclerView { get; set; }

        /// <summary>
        /// Owned by this activity and built with a null argument, unlike the other screens, which
        /// receive their view model through a static property.
        /// </summary>
        CommentsViewModel ViewModel { get; } = new CommentsViewModel(null);

        RVLoadMoreAdapter _adapter;
        LinearLayoutManager layoutManager;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.CommentsList);

            RegisterViewModel(ViewModel);
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();

            // Starts with an empty list; items arrive only through view model loads.
            _adapter = new RVLoadMoreAdapter(new List<CommentViewModel>());

            layoutManager = new LinearLayoutManager(this, LinearLayoutManager.Vertical, false);
            RecyclerView.SetLayoutManager(layoutManager);
            RecyclerView.SetAdapter(_adapter);

            // The listener gets the layout manager and adapter assigned just above, plus the view
            // model, so later loads go through the same objects the list displays.
            RecyclerView.AddOnScrollListener(new EndlessScrollListener(RecyclerView.GetLayoutManager(), RecyclerView.GetAdapter() as RVLoadMoreAdapter, ViewModel));

            ViewModel.OnShowNoInfoDialog += (sender, e) =>
            {
                ShowSnackbar(TGeneral.NoInfo);
            };

            // Requested after the scroll listener and the no-info handler are attached, so an
            // empty first page can already raise the snackbar.
            ViewModel.LoadMore();
        }

        protected override void SetupReactiveSubscriptions()
        {
            base.SetupReactiveSubscriptions();

            ViewModel.WhenItemLoad.Subscribe(_ =>
            {
                // For example, a CommentTitle of "Comments" and a TotalItem of 12 give
                // "Comments(12)", with no space before the bracket.
                Title = $"{TProfessionals.CommentTitle}({ViewModel.TotalItem})";
            }).DisposeWith(SubscriptionDisposables);
        }
    }
}
