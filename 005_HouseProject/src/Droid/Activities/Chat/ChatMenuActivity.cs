/*
 * Lists chat users in a RecyclerView and opens ChatActivity for the tapped user.
 * SetupUserInterface builds the adapter and asks the view model to update. BindViewModel then
 * replaces the adapter's items with the model, so it relies on the adapter already existing. A
 * click hands a fresh ChatViewModel to ChatActivity through its static property before the
 * activity is started.
 */
using System;
using Android.Support.V7.Widget;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Bss.Droid.Widgets;
using Bss.Droid.Cheeseknife;
using Android.Widget;
using System.Reactive.Disposables;
using Rx.Extensions;
using HouseProject.Core.Screens;
using HouseProject.Core.ViewModels.ChatUsers;
using HouseProject.Core.ViewModels.Professionals;
using HouseProject.Droid.ViewHolders;

namespace HouseProject.Droid.Activities.Chat
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class ChatMenuActivity : BaseMenuActivity
    {
        RVBaseAdapter<ChatUsersViewModel.ChatUserViewModel, AbsViewHolder<ChatUsersViewModel.ChatUserViewModel>> _adapter;

        [InjectView(Resource.Id.RecyclerView)]
        private Android.Support.V7.Widget.RecyclerView RecyclerView { get; set; }

        private ChatUsersViewModel ViewModel { get; } = new ChatUsersViewModel(null);

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_chat_menu);
            RegisterViewModel(ViewModel);
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();
            Title = TChat.Title;
            MenuView.SetCurrentScreenSelected(Views.ScreenType.Chat);

            _adapter = RVAdapterFactory.CreateAdapter<ChatUsersViewModel.ChatUserViewModel>((inflater, parent) =>
                new ChatMenuViewHolder(inflater, parent));
            RecyclerView.SetLayoutManager(new LinearLayoutManager(this));
            RecyclerView.SetAdapter(_adapter);

            ViewModel.Update();
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();

            // ClearAndReplace drops the previous rows, so binding again does not duplicate users.
            _adapter.ClearAndReplace(ViewModel.Model);
        }

        protected override void SetupReactiveSubscriptions()
        {
            base.SetupReactiveSubscriptions();

            _adapter.WhenItemClick().Subscribe(e => 
            {
                // e.Item is the ChatUserViewModel of the clicked row; only its Id is passed on.
                GotoChat(e.Item.Id);
            }).DisposeWith(SubscriptionDisposables);
        }

        private void GotoChat(string id)
        {
            // This must be assigned before StartActivity, because ChatActivity finishes
            // immediately when it finds no view model.
            ChatActivity.ViewModel = new ChatViewModel(id);
            StartActivity(typeof(ChatActivity));
        }
    }
}
