using System;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Dradetix.Core;
using Dradetix.Core.Dialogs;
using Dradetix.Core.Dto;
using Dradetix.Core.Models;
using Dradetix.Core.Screens;
using Dradetix.Core.ViewModels;
using Dradetix.Droid.Common.Activties;
using Dradetix.Droid.Common.Views;
using HouseProject.Core.Screens;
using HouseProject.Core.ViewModels;
using HouseProject.Droid.Activities.EmergencyRequest;
using HouseProject.Droid.Activities.MyRequest;
using HouseProject.Droid.Activities.User;
using HouseProject.Droid.Fragments;
using HouseProject.Droid.Views;
using ReactiveUI;
using Refit;
using Rx.Droid.App;

namespace HouseProject.Droid.Activities
{
    /// <summary>
    /// Every screen of the app: its layout goes into the content frame of activity_base, under the
    /// toolbar and beside the (hidden) side menu. When OnCreate is over, SetupUserInterface and then
    /// SetupReactiveSubscriptions run once.
    /// </summary>
    public abstract class BaseActivity : DradetixBaseActivity
    {
        protected const int LoginRequestCode = 13133;

        private bool _isSetup;

        public bool IsUserLoggedIn => UserViewModel.UserIsLogged;

        /// <summary>
        /// Shown in the menu screens; the others keep it hidden.
        /// </summary>
        protected MenuView MenuView { get; private set; }

        /// <summary>
        /// The frame that holds the screen's own layout.
        /// </summary>
        protected ViewGroup ContentView { get; private set; }

        protected Rx.Core.Views.ILoadingView LoadingView { get; set; }

        public override void SetContentView(int layoutResID)
        {
            var root = LayoutInflater.Inflate(Resource.Layout.activity_base, null);
            ContentView = root.FindViewById<ViewGroup>(Resource.Id.content_frame);
            MenuView = root.FindViewById<MenuView>(Resource.Id.left_drawer);
            LayoutInflater.Inflate(layoutResID, ContentView, true);
            base.SetContentView(root);
            LoadingView = new LoadingInsideContentView(ContentView);
        }

        /// <summary>
        /// The setup waits for OnCreate to end, so a screen may set its layout and its view model
        /// there in either order.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
            if (_isSetup)
            {
                return;
            }

            _isSetup = true;
            SetupUserInterface();
            SetupReactiveSubscriptions();
            UserViewModel.WhenUserLogged
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(OnLogin)
                .DisposeWith(SubscriptionDisposables);
        }

        protected new virtual void SetupUserInterface()
        {
        }

        protected virtual void SetupReactiveSubscriptions()
        {
        }

        /// <summary>
        /// Runs on the UI thread each time a registered view model reports a successful update.
        /// </summary>
        protected virtual void BindViewModel()
        {
        }

        /// <summary>
        /// Called whenever the user logs in or out.
        /// </summary>
        protected virtual void OnLogin(bool isLogged)
        {
        }

        /// <summary>
        /// Lets the screen in front take a push notification itself; true means nothing else opens.
        /// </summary>
        public virtual bool ReceivedNotification(BaseNotification notification) => false;

        /// <summary>
        /// Ties the view model's updates to BindViewModel, its loading state to LoadingView and its
        /// errors and messages to toasts, then initialises it.
        /// </summary>
        protected void RegisterViewModel(BaseViewModel viewModel)
        {
            viewModel.WhenUpdate
                .Where(state => state == UpdateState.Successfull)
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(_ => BindViewModel())
                .DisposeWith(SubscriptionDisposables);

            viewModel.WhenLoading
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(isLoading =>
                {
                    if (isLoading)
                        LoadingView?.Show();
                    else
                        LoadingView?.Hide();
                })
                .DisposeWith(SubscriptionDisposables);

            viewModel.WhenError
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(ex => OnError(new AppException(ex)))
                .DisposeWith(SubscriptionDisposables);

            viewModel.WhenMessage
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(message => ShowToast(message))
                .DisposeWith(SubscriptionDisposables);

            InitializeViewModel(viewModel);
        }

        /// <summary>
        /// A handled error shows nothing; an API error shows the server's message, any other error
        /// the no-internet or the general message.
        /// </summary>
        protected virtual void OnError(AppException ex)
        {
            if (ex.HasHandle)
            {
                return;
            }

            if (ex.Exception is ApiException apiEx)
            {
                try
                {
                    ShowToast(apiEx.GetContentAs<ResponseDto>().message);
                }
                catch (Exception)
                {
                    ShowToast(TDradetixGeneral.GeneralError);
                }

                return;
            }

            ShowToast(ConnectivityManager.Current.IsConnected ? TDradetixGeneral.GeneralError : TDradetixGeneral.NoInternetError);
        }

        public void ShowToast(string message, ToastLength length = ToastLength.Short)
        {
            Toast.MakeText(this, message, length).Show();
        }

        /// <summary>
        /// This device has no snackbar: the message is a toast.
        /// </summary>
        public void ShowSnackbar(string message)
        {
            ShowToast(message);
        }

        public override RxSupportDialogFragment ShowDialog(string title, string message, DialogButton[] buttons, bool isHtml)
        {
            return CreateDialog(title, message, null, isHtml, buttons);
        }

        public DefaultDialog ShowDialog(string title, string message, params DialogButton[] buttons)
        {
            return CreateDialog(title, message, null, false, buttons);
        }

        public DefaultDialog ShowDialog(string title, View content, params DialogButton[] buttons)
        {
            return CreateDialog(title, null, content, false, buttons);
        }

        public Task<bool> LoginDialogAsync()
        {
            return LoginDialogAsync(null);
        }

        public Task<bool> LoginDialogAsync(Action<bool> callback)
        {
            return LoginDialogAsync(TGeneral.NotLogged, TGeneral.YouNeedToLogin, callback);
        }

        /// <summary>
        /// Asks the user to log in; the login screen's outcome goes to the callback and the task.
        /// On the emergency form the other choice is the fast registration of a guest instead of
        /// cancel.
        /// </summary>
        public Task<bool> LoginDialogAsync(string title, string message, Action<bool> callback)
        {
            var outcome = new TaskCompletionSource<bool>();
            void Done(bool isLogged)
            {
                callback?.Invoke(isLogged);
                outcome.TrySetResult(isLogged);
            }

            var loginButton = new DialogButton
            {
                Text = TLogin.Login,
                Action = async () =>
                {
                    var result = await StartActivityForResultAsync(new Intent(this, typeof(LoginActivity)), LoginRequestCode);
                    Done(result.Item1 == Result.Ok);
                }
            };

            var otherButton = DialogButton.CancelButton;
            otherButton.Action = () => Done(false);
            if (this is EmergencyRequestPicklistActivity)
            {
                otherButton = new DialogButton
                {
                    Text = TServiceRequest.Emergency.FastRegister,
                    Action = () =>
                    {
                        EmergencyRequestRegistrationActivity.ViewModel = EmergencyRequestPicklistActivity.ViewModel;
                        StartActivity(typeof(EmergencyRequestRegistrationActivity));
                    }
                };
            }

            ShowDialog(title, message, otherButton, loginButton);
            return outcome.Task;
        }

        /// <summary>
        /// The emergency request went out; closing goes back to the home screen.
        /// </summary>
        protected void ShowEmergencyResultDialog()
        {
            var closeButton = DialogButton.CloseButton;
            closeButton.Action = () => StartActivity(new Intent(this, typeof(HomeActivity)).SetFlags(ActivityFlags.ClearTop));
            ShowDialog(TServiceRequest.Emergency.Result.Title, TServiceRequest.Emergency.Result.Message, closeButton);
        }

        protected void GotoMyRequests()
        {
            StartActivity(typeof(MyRequestActivity));
        }

        /// <summary>
        /// Each button's Tag is the dialog, so its action can reach it.
        /// </summary>
        private DefaultDialog CreateDialog(string title, string message, View content, bool isHtml, DialogButton[] buttons)
        {
            var dialog = new DefaultDialog.Builder()
                .SetTitle(title)
                .SetMessage(message)
                .SetHtml(isHtml)
                .SetCustomView(content)
                .SetLeftButton(buttons.ElementAtOrDefault(0))
                .SetRightButton(buttons.ElementAtOrDefault(1))
                .Create();
            foreach (var button in buttons)
            {
                button.Tag = dialog;
            }

            dialog.Show(SupportFragmentManager, nameof(DefaultDialog));
            return dialog;
        }

        private async void InitializeViewModel(BaseViewModel viewModel)
        {
            try
            {
                await viewModel.InitialiazeAsync();
            }
            catch (Exception ex)
            {
                OnError(new AppException(ex));
            }
        }
    }
}
