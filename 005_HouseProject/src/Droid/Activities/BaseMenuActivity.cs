/*
 * Gives menu screens a toolbar button that toggles the side menu, and turns each menu action into
 * a change of screen. SetupUserInterface shows the button and sets the menu's login state;
 * SetupReactiveSubscriptions then wires the button and the menu's item clicks, so it depends on
 * MenuButton already being found. ShowMenu swaps the menu and the content frame, and both Back and
 * every menu action hide the menu first. OnLogin keeps the menu's login state current after a
 * login or logout.
 */
using System;
using System.Reactive.Disposables;
using Android.Content;
using Android.Views;
using Android.Widget;
using Dradetix.Core.Dialogs;
using HouseProject.Core.Screens;
using HouseProject.Core.Utils;
using HouseProject.Droid.Activities.Agenda;
using HouseProject.Droid.Activities.Chat;
using HouseProject.Droid.Activities.Documents;
using HouseProject.Droid.Activities.EmergencyRequest;
using HouseProject.Droid.Activities.MyRequest;
using HouseProject.Droid.Activities.Notifications;
using HouseProject.Droid.Activities.Offers;
using HouseProject.Droid.Activities.Professionals;
using HouseProject.Droid.Activities.ServiceRequest;
using HouseProject.Droid.Activities.User;
using HouseProject.Droid.Views;
using ReactiveUI;
using Rx.Extensions;

namespace HouseProject.Droid.Activities
{
    /// <summary>
    /// A screen with the side menu: the menu button shows the menu in place of the content, and
    /// every menu entry opens its screen.
    /// </summary>
    public abstract class BaseMenuActivity : BaseActivity
    {
        private ImageButton MenuButton { get; set; }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();
            MenuButton = FindViewById<ImageButton>(Resource.Id.menuBtn);
            MenuButton.Visibility = ViewStates.Visible;
            // This sets only the starting state; later changes arrive through OnLogin.
            MenuView.IsLogged = IsUserLoggedIn;
        }

        protected override void SetupReactiveSubscriptions()
        {
            base.SetupReactiveSubscriptions();

            // Visible hides the menu; Gone or Invisible shows it.
            MenuButton.WhenClick(() => ShowMenu(MenuView.Visibility != ViewStates.Visible))
                .DisposeWith(SubscriptionDisposables);

            MenuView.WhenItemMenuClick
                .Subscribe(OnMenuAction)
                .DisposeWith(SubscriptionDisposables);
        }

        protected override void OnLogin(bool isLogged)
        {
            base.OnLogin(isLogged);
            MenuView.IsLogged = isLogged;
        }

        /// <summary>
        /// Back closes an open menu before it leaves the screen.
        /// </summary>
        public override void OnBackPressed()
        {
            // MenuView is set only in SetContentView, so a screen without it falls through to the
            // default Back.
            if (MenuView?.Visibility == ViewStates.Visible)
            {
                ShowMenu(false);
                return;
            }

            base.OnBackPressed();
        }

        private void ShowMenu(bool show)
        {
            // After this call the menu and the content never show at the same time.
            MenuView.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
            ContentView.Visibility = show ? ViewStates.Gone : ViewStates.Visible;
        }

        /// <summary>
        /// The request button emits Estimates and then Request for one tap: only Request opens the
        /// screen.
        /// </summary>
        private void OnMenuAction(MenuActionType action)
        {
            // The menu is hidden before leaving, so on return this screen shows its content; an
            // action with no case below only closes the menu.
            ShowMenu(false);
            switch (action)
            {
                case MenuActionType.Home:
                    OpenScreen(typeof(HomeActivity));
                    break;
                case MenuActionType.Emergency:
                    OpenScreen(typeof(EmergencyRequestActivity));
                    break;
                case MenuActionType.Request:
                case MenuActionType.QuotationRequest:
                    OpenScreen(typeof(ServiceRequestActivity));
                    break;
                case MenuActionType.PersonalData:
                    OpenScreen(typeof(UserActivity));
                    break;
                case MenuActionType.Documents:
                    OpenScreen(typeof(DocumentsActivity));
                    break;
                case MenuActionType.Professionals:
                    OpenScreen(typeof(ProfessionalsActivity));
                    break;
                case MenuActionType.Chat:
                    OpenScreen(typeof(ChatMenuActivity));
                    break;
                case MenuActionType.Notifications:
                    OpenScreen(typeof(NotificationsActivity));
                    break;
                case MenuActionType.Agenda:
                    OpenScreen(typeof(AgendaActivity));
                    break;
                case MenuActionType.Offers:
                    OpenScreen(typeof(OffersActivity));
                    break;
                case MenuActionType.MyRequest:
                    OpenScreen(typeof(MyRequestActivity));
                    break;
                case MenuActionType.Login:
                    // The login screen does not open itself again; its result reaches
                    // OnActivityResult under LoginRequestCode, and no task waits for it here.
                    if (!(this is LoginActivity))
                        StartActivityForResult(typeof(LoginActivity), LoginRequestCode);
                    break;
                case MenuActionType.Logout:
                    var yesButton = DialogButton.YesButton;
                    yesButton.Action = UserManager.Instance.Logout;
                    // No goes on the left and Yes on the right, and only Yes calls Logout; No only
                    // closes the dialog.
                    ShowDialog(TLogout.Subtitle, TLogout.Message, DialogButton.NoButton, yesButton);
                    break;
            }
        }

        /// <summary>
        /// The screen already shown stays as it is; home is brought back from below rather than
        /// stacked again.
        /// </summary>
        private void OpenScreen(Type screen)
        {
            // The check compares exact types, so a screen that subclasses the target still counts
            // as different and opens it.
            if (screen == GetType())
            {
                return;
            }

            var intent = new Intent(this, screen);
            if (screen == typeof(HomeActivity))
            {
                // ClearTop closes the screens stacked above an existing HomeActivity.
                intent.SetFlags(ActivityFlags.ClearTop);
            }

            StartActivity(intent);
        }
    }

    public abstract class BaseMenuActivity<T> : BaseMenuActivity, IViewFor<T>
        where T : class
    {
        public T ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            // A value of any other type makes the cast throw InvalidCastException.
            set => ViewModel = (T)value;
        }
    }
}
