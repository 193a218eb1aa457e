/*
 * Builds the home screen, which fills its tiles from the server's homepage settings and opens a
 * screen for each tile. Labels first get local defaults in SetupUserInterface.
 * SetupReactiveSubscriptions then wires the four tiles and requests the homepage, and BindHomepage
 * overwrites texts and images when the answer arrives. The static Dialog and RoomName are filled
 * before this screen resumes, and OnResume consumes each of them once. The deadlines tile goes
 * through a login check first, and a video-call room goes through a permission check before the
 * call screen starts.
 */
using System;
using System.Reactive.Disposables;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using Dradetix.Core;
using Dradetix.Core.Extensions;
using Dradetix.Core.ViewModels;
using Dradetix.Droid.Views;
using HouseProject.Core;
using HouseProject.Core.Dto;
using HouseProject.Core.Screens;
using HouseProject.Core.Services.Contracts;
using HouseProject.Core.ViewModels;
using HouseProject.Droid.Activities.Chat;
using HouseProject.Droid.Activities.Documents;
using HouseProject.Droid.Activities.EmergencyRequest;
using HouseProject.Droid.Activities.Offers;
using HouseProject.Droid.Activities.ServiceRequest;
using HouseProject.Droid.Fragments;
using HouseProject.Droid.Views;
using Splat;

namespace HouseProject.Droid.Activities
{
    /// <summary>
    /// The launcher and the bottom of every rebuilt back stack: the server's home page settings
    /// give its texts, background and tiles.
    /// </summary>
    [Activity(MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class HomeActivity : BaseMenuActivity
    {
        /// <summary>
        /// Set by a video-call push: the room joined when this screen shows, then cleared.
        /// </summary>
        public static string RoomName { get; set; }

        /// <summary>
        /// Set by a push: shown once when this screen shows, then cleared.
        /// </summary>
        public static ImageDialogViewModel Dialog { get; set; }

        /// <summary>
        /// Each tile is a HomeButtonView for its image and clicks, paired with a TextView for its
        /// label; SetTile takes them in exactly these pairs.
        /// </summary>
        [InjectView(Resource.Id.img_background)] private CustomImageView BackgroundImage { get; set; }
        [InjectView(Resource.Id.title)] private TextView TitleText { get; set; }
        [InjectView(Resource.Id.txt_description)] private TextView DescriptionText { get; set; }
        [InjectView(Resource.Id.btn_emergency)] private HomeButtonView EmergencyBtn { get; set; }
        [InjectView(Resource.Id.txt_emergency)] private TextView EmergencyText { get; set; }
        [InjectView(Resource.Id.btn_quotation_request)] private HomeButtonView QuotationBtn { get; set; }
        [InjectView(Resource.Id.txt_quotation_request)] private TextView QuotationText { get; set; }
        [InjectView(Resource.Id.btn_promotions)] private HomeButtonView PromotionsBtn { get; set; }
        [InjectView(Resource.Id.txt_promotions)] private TextView PromotionsText { get; set; }
        [InjectView(Resource.Id.btn_deadlines)] private HomeButtonView DeadlinesBtn { get; set; }
        [InjectView(Resource.Id.txt_deadlines)] private TextView DeadlinesText { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_home);
            HouseProject.Core.AppBootstrapper.CheckNotificationSettings();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Clearing Dialog right after showing it means a later resume, such as returning from
            // another screen, does not show the same dialog again.
            if (Dialog != null)
            {
                new DefaultDialog(Dialog).Show(SupportFragmentManager, nameof(DefaultDialog));
                Dialog = null;
            }

            // StartVideoChat receives the name as an argument before its first await, so clearing
            // RoomName on the next line does not affect the call being started.
            if (!string.IsNullOrEmpty(RoomName))
            {
                StartVideoChat(RoomName);
                RoomName = null;
            }
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();
            MenuView.SetCurrentScreenSelected(ScreenType.Home);

            // These local texts are only defaults: SetTile replaces each one when the server sends
            // a non-empty title for that tile.
            EmergencyText.Text = THome.Emergency;
            QuotationText.Text = THome.Preventivi;
            PromotionsText.Text = THome.Promotion;
            DeadlinesText.Text = THome.Scandeze;
        }

        protected override void SetupReactiveSubscriptions()
        {
            base.SetupReactiveSubscriptions();

            EmergencyBtn.WhenClick.Subscribe(_ => StartActivity(typeof(EmergencyRequestActivity))).DisposeWith(SubscriptionDisposables);
            QuotationBtn.WhenClick.Subscribe(_ => StartActivity(typeof(ServiceRequestActivity))).DisposeWith(SubscriptionDisposables);
            PromotionsBtn.WhenClick.Subscribe(_ => StartActivity(typeof(OffersActivity))).DisposeWith(SubscriptionDisposables);
            DeadlinesBtn.WhenClick.Subscribe(_ => OpenDeadlines()).DisposeWith(SubscriptionDisposables);

            // The loading view is hidden on both the success path and the error path, so a failed
            // request does not leave it on screen.
            LoadingView.Show();
            Locator.Current.GetService<IAppService>()
                .GetHomepageAsync()
                .ParseResp()
                .Subscribe(home =>
                {
                    LoadingView.Hide();
                    BindHomepage(home);
                }, ex =>
                {
                    LoadingView.Hide();
                    OnError(new AppException(ex));
                })
                .DisposeWith(SubscriptionDisposables);
        }

        private void BindHomepage(HomepageDto home)
        {
            // Only the Italian fields of the homepage settings are read here.
            TitleText.Text = home.general_settings.title_it;
            DescriptionText.Text = home.general_settings.description_it;
            BackgroundImage.ViewModel = BaseViewModel.GetImage(home.general_settings.background_image);

            SetTile(EmergencyBtn, EmergencyText, home.emergency_request_settings);
            SetTile(QuotationBtn, QuotationText, home.standard_request_settings);
            SetTile(PromotionsBtn, PromotionsText, home.offer_settings);
            SetTile(DeadlinesBtn, DeadlinesText, home.deadline_settings);
        }

        /// <summary>
        /// A tile keeps its own text when the server gives none.
        /// </summary>
        private static void SetTile(HomeButtonView button, TextView text, HomeButtonSettings settings)
        {
            // The tile image is always replaced, even when the title is kept; for example, a tile
            // whose title_it is empty still gets its server image.
            button.ViewModel = BaseViewModel.GetImage(settings.image);
            if (!string.IsNullOrEmpty(settings.title_it))
            {
                text.Text = settings.title_it;
            }
        }

        /// <summary>
        /// The deadlines live in the user's documents, so a guest is asked to log in first.
        /// </summary>
        private void OpenDeadlines()
        {
            if (!IsUserLoggedIn)
            {
                // After a successful login the method calls itself, which checks IsUserLoggedIn
                // again before opening the documents. A refused login does nothing, and the user
                // stays on the home screen.
                LoginDialogAsync(isLogged =>
                {
                    if (isLogged)
                    {
                        OpenDeadlines();
                    }
                });
                return;
            }

            StartActivity(typeof(DocumentsActivity));
        }

        private async void StartVideoChat(string roomName)
        {
            // The screen starts only if permission is granted. Because the method is async void, a
            // refusal simply ends it without telling the caller.
            if (!await VideoChatActivity.CheckIfHavePermissionAsync(true))
            {
                return;
            }

            var intent = new Intent(this, typeof(VideoChatActivity));
            // The intent carries both the video-chat address as data and the room as an extra, and
            // VideoChatActivity reads the room through ExtraRoomId.
            intent.Data = Android.Net.Uri.Parse(Constants.VideoChatUrl);
            intent.PutExtra(VideoChatActivity.ExtraRoomId, roomName);
            StartActivity(intent);
        }
    }
}
