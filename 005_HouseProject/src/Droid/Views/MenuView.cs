/*
 * Builds the side menu: a logo, two buttons and a set of menu items. Taps on them become
 * MenuActionType values pushed through one subject that callers observe through WhenItemMenuClick.
 * IsLogged drives which items are active, the user row's Login/Logout title, and whether Profile,
 * Agenda and MyRequest taps are forwarded at all. SetCurrentScreenSelected highlights the item
 * that matches the current screen.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using Bss.Core.Extensions;
using HouseProject.Core.ViewModels;
using Rx.Extensions;
using CollectionExtensions = Bss.Core.Extensions.CollectionExtensions;
using HouseProject.Core.Screens;
using HouseProject.Droid.Adapters;
using HouseProject.Droid.Extensions;
using ViewExtensions = Rx.Extensions.ViewExtensions;
using View = Android.Views.View;

namespace HouseProject.Droid.Views
{
    public class MenuView : LinearLayout
    {
        bool _isLogged;
        /// <summary>
        /// The item highlighted right now. It is changed only through the CurrentSelected setter.
        /// </summary>
        MenuItemView _currentSelected;

        /// <summary>
        /// Setter-only. It clears the old item's highlight and then highlights the new one, so one
        /// plain item is highlighted at a time. The value must not be null, because it is
        /// dereferenced.
        /// </summary>
        MenuItemView CurrentSelected
        {
            set
            {
                if (_currentSelected != null)
                    _currentSelected.IsSelected = false;
                _currentSelected = value;
                _currentSelected.IsSelected = true;
            }
        }

        /// <summary>
        /// Single source of menu actions. All click subscriptions push into it and consumers see it
        /// only as an observable.
        /// </summary>
        readonly Subject<MenuActionType> _subjectActionType = new Subject<MenuActionType>();

        public MenuView(Context context) : base(context) { Initialize(); }
        public MenuView(Context context, IAttributeSet attrs) : base(context, attrs) { Initialize(); }
        public MenuView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Initialize(); }

        /// <summary>
        /// Setting this always reruns HandleState, even when the value does not change, so titles
        /// and active flags are refreshed.
        /// </summary>
        public bool IsLogged
        {
            get => _isLogged;
            set
            {
                _isLogged = value;
                HandleState(value);
            }
        }

        public IObservable<MenuActionType> WhenItemMenuClick => _subjectActionType.AsObservable();

        /// <summary>
        /// Profile sub-screens expand the Profile item and select a sub-item by index instead of
        /// changing CurrentSelected. These indices match the order used when mapping profile clicks
        /// back to actions. Screen types not listed change nothing.
        /// </summary>
        public void SetCurrentScreenSelected(ScreenType screenType)
        {
            switch (screenType)
            {
                case ScreenType.Home:
                    CurrentSelected = HomeView;
                    break;
                case ScreenType.PersonalData:
                    ProfileView.Checked = true;
                    ProfileView.SetSelected(0);
                    break;
                case ScreenType.Documents:
                    ProfileView.Checked = true;
                    ProfileView.SetSelected(1);
                    break;
                case ScreenType.Professionals:
                    ProfileView.Checked = true;
                    ProfileView.SetSelected(2);
                    break;
                case ScreenType.Chat:
                    ProfileView.Checked = true;
                    ProfileView.SetSelected(3);
                    break;
                case ScreenType.Notifications:
                    ProfileView.Checked = true;
                    ProfileView.SetSelected(4);
                    break;
                case ScreenType.Login:
                    CurrentSelected = UserView;
                    break;
                case ScreenType.Offers:
                    CurrentSelected = OffersView;
                    break;
                case ScreenType.Agenda:
                    CurrentSelected = AgendaView;
                    break;
                case ScreenType.MyRequest:
                    CurrentSelected = MyRequestView;
                    break;
            }
        }

        #region Helpers

        /// <summary>
        /// Profile, MyRequest and Agenda are active only when logged in. The Home subtitle shows
        /// the current user's name, or null when there is no user.
        /// </summary>
        void HandleState(bool value)
        {
            ProfileView.IsActive = value;
            MyRequestView.IsActive = value;
            AgendaView.IsActive = value;

            HomeView.SubTitle = UserViewModel.User?.user_name;
            UserView.Title = value ? TMenu.Logout : TMenu.Login;
        }

        #endregion

        #region RX

        void SetupReactiveObservables()
        {
            EmergencyBtn.WhenClick.Subscribe(e => _subjectActionType.OnNext(MenuActionType.Emergency));
            RequestBtn.WhenClick.Subscribe(e => _subjectActionType.OnNext(MenuActionType.Estimates));

            HomeView.WhenClick(() => _subjectActionType.OnNext(MenuActionType.Home));

            // Profile taps are dropped when logged out. The tapped sub-item's text is looked up in
            // TMenu.ProfileSubItems, and its position picks the action. Text not found gives -1,
            // which matches no case, so nothing is emitted.
            ProfileView.WhenClick
                       .Where(_ => IsLogged)
                       .Subscribe(e =>
                       {
                           var index = TMenu.ProfileSubItems.IndexOf(e.Item.Value);
                           switch (index)
                           {
                               case 0:
                                   _subjectActionType.OnNext(MenuActionType.PersonalData);
                                   break;
                               case 1:
                                   _subjectActionType.OnNext(MenuActionType.Documents);
                                   break;
                               case 2:
                                   _subjectActionType.OnNext(MenuActionType.Professionals);
                                   break;
                               case 3:
                                   _subjectActionType.OnNext(MenuActionType.Chat);
                                   break;
                               case 4:
                                   _subjectActionType.OnNext(MenuActionType.Notifications);
                                   break;
                           }
                       });

            // Agenda and MyRequest, like Profile, emit only while logged in. Otherwise the tap is
            // ignored.
            AgendaView.WhenClick()
                      .Where(_ => IsLogged)
                      .Subscribe(() => _subjectActionType.OnNext(MenuActionType.Agenda));

            OffersView.WhenClick(() => _subjectActionType.OnNext(MenuActionType.Offers));
            ViewExtensions.WhenClick(RequestBtn, () => _subjectActionType.OnNext(MenuActionType.Request));

            MyRequestView.WhenClick()
                         .Where(_ => IsLogged)
                         .Subscribe(() => _subjectActionType.OnNext(MenuActionType.MyRequest));

            // IsLogged is read at click time, so the same row emits Logout or Login depending on
            // the current state.
            UserView.WhenClick(() => _subjectActionType.OnNext(IsLogged ? MenuActionType.Logout : MenuActionType.Login));
        }

        #endregion

        /// <summary>
        /// Inflating and injecting happen before anything else. In the layout designer the method
        /// stops right after the background is set, so the texts, resources and subscriptions are
        /// skipped there.
        /// </summary>
        void Initialize()
        {
            var view = View.Inflate(Context, Resource.Layout.view_menu, this);
            InjectViews();

            SetBackgroundColor(Color.White);

            if (IsInEditMode)
                return;

            EmergencyBtn.SetData(Resource.Drawable.ico_phone, THome.Emergency);
            EmergencyBtn.HaveBorder = false;

            RequestBtn.SetData(Resource.Drawable.ico_add, TMenu.QuotationRequest);
            RequestBtn.HaveBorder = false;

            LogoImage.SetLogoImage();

            HomeView.Title = TMenu.Home;
            HomeView.IsActive = true;

            ProfileView.Title = TMenu.Profile;
            ProfileView.SetItems(TMenu.ProfileSubItems);

            MyRequestView.Title = TMenu.MyRequest;

            AgendaView.Title = TMenu.Agenda;

            OffersView.Title = TMenu.Offers;
            OffersView.IsActive = true;

            UserView.IsActive = true;

            // This runs after the titles are set and the views are injected, because the IsLogged
            // setter calls HandleState, which touches those views.
            IsLogged = false;

            // Subscriptions are wired last, once every injected view exists and is configured.
            SetupReactiveObservables();
        }

        #region Injection

        Dradetix.Droid.Views.CustomImageView LogoImage { get; set; }
        HomeButtonView EmergencyBtn { get; set; }
        HomeButtonView RequestBtn { get; set; }
        MenuItemView HomeView { get; set; }
        MenuItemExpendableView ProfileView { get; set; }
        MenuItemView MyRequestView { get; set; }
        MenuItemView AgendaView { get; set; }
        MenuItemView OffersView { get; set; }
        MenuItemView UserView { get; set; }

        void InjectViews()
        {
            LogoImage = FindViewById<Dradetix.Droid.Views.CustomImageView>(Resource.Id.imgLogo);
            EmergencyBtn = FindViewById<HomeButtonView>(Resource.Id.homeEmergency);
            RequestBtn = FindViewById<HomeButtonView>(Resource.Id.requestBtn);
            HomeView = FindViewById<MenuItemView>(Resource.Id.homeView);
            ProfileView = FindViewById<MenuItemExpendableView>(Resource.Id.profileView);
            MyRequestView = FindViewById<MenuItemView>(Resource.Id.myRequestView);
            AgendaView = FindViewById<MenuItemView>(Resource.Id.agendaView);
            OffersView = FindViewById<MenuItemView>(Resource.Id.offersView);
            UserView = FindViewById<MenuItemView>(Resource.Id.userView);
        }

        #endregion
    }
}
