/*
 * Full-screen video call screen built on an RTCClientController, which calls back into this
 * activity through IRTCClientCallbacks. OnCreate wakes and unlocks the screen, hides the system
 * bars and starts a 60-second timer that ends the screen as a failed connection unless
 * CallConnected disposes it first. SetupUserInterface reads the URI from the intent data and the
 * room id from an extra, prepares the remote renderer behind a ProxyRender, shows a loading HUD
 * and starts the call. The result is Ok only when the client exists, ICE is connected and no error
 * is flagged; every other exit reports Canceled.
 */
using System;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using AndroidHUD;
using AppRTC;
using AppRTC.Droid;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using Dradetix.Core;
using Dradetix.Screens;
using Rx.Extensions;
using ReactiveUI;
using Rx.Droid.App;
using WebRTC.Abstraction;
using WebRTC.Droid;
using Xamarin.WebRTC.Droid;

namespace HouseProject.Droid.Activities.Chat
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class VideoChatActivity : RxAppCompatActivity, RTCClientController.IRTCClientCallbacks
    {
        #region Variables

        /// <summary>
        /// Intent extra key for the room id; a missing or empty value makes the screen finish as
        /// canceled.
        /// </summary>
        public const string ExtraRoomId = "com.bss.houseprojectclient.roomid";

        private const string Tag = nameof(VideoChatActivity);

        /// <summary>
        /// Kept separately so CallConnected can stop only the timeout, leaving the other
        /// subscriptions active.
        /// </summary>
        private IDisposable _timeoutTimer;

        #endregion

        #region Propierties

        /// <summary>
        /// Null before the call starts and after Disconnect; ToggleAudio, the camera button and
        /// Disconnect all check for that.
        /// </summary>
        private RTCClientController Client { get; set; }

        private EglBase RootEglBase { get; set; }

        /// <summary>
        /// The renderer handed to the client; Disconnect sets its Target to null before releasing
        /// RemoteView.
        /// </summary>
        private ProxyRender RemoteRendererProxy { get; set; }

        [InjectView(Resource.Id.remote_video_view)]
        private SurfaceViewRenderer RemoteView { get; set; }

        [InjectView(Resource.Id.audio_toggle_button)]
        private ImageButton AudioButton { get; set; }

        [InjectView(Resource.Id.video_toggle_button)]
        private ImageButton VideoButton { get; set; }

        [InjectView(Resource.Id.hangup_button)]
        private ImageButton HangupButton { get; set; }

        #endregion

        #region Static Functions

        /// <summary>
        /// Returns true only when the permission manager reports Success; showOptions is passed
        /// straight to it.
        /// </summary>
        public static async Task<bool> CheckIfHavePermissionAsync(bool showOptions)
        {
            var id = await PermisionManager.GetRequiredPermissionAsync(showOptions);
            return id == PermisionManager.PermissionStatusType.Success;
        }

        #endregion

        #region OnCreate and OnDestroy

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Must come before SetContentView, because Android requires window features to be
            // requested before content is added.
            RequestWindowFeature(WindowFeatures.NoTitle);
            // Keeps the screen on and lets the call appear over the lock screen and dismiss it.
            Window.AddFlags(WindowManagerFlags.KeepScreenOn
                            | WindowManagerFlags.ShowWhenLocked
                            | WindowManagerFlags.TurnScreenOn
                            | WindowManagerFlags.DismissKeyguard);

            // Fires once on the main thread after 60 seconds; CallConnected disposes it, and it is
            // also in SubscriptionDisposables so teardown cancels it.
            _timeoutTimer = Observable.Timer(TimeSpan.FromSeconds(60), RxApp.MainThreadScheduler)
                                      .Subscribe(_ => FinishWithFailConnection())
                                      .DisposeWith(SubscriptionDisposables);
            Window.DecorView.SystemUiVisibility = GetSystemUiVisibility();
            SetContentView(Resource.Layout.activity_rtc);
        }

        protected override void OnDestroy()
        {
            // Returns at once when Client is already null, for example after the hang-up button
            // has run it.
            Disconnect();
            // The EGL base is null when setup finished the screen before creating it.
            RootEglBase?.Release();
            base.OnDestroy();
        }

        #endregion

        #region Base Functions

        public override void SetupUserInterface()
        {
            base.SetupUserInterface();

            // The intent data URI, as a string, becomes the first argument of the client.
            var uri = Intent.Data;
            if (uri == null)
            {
                Logger.Error(Tag, "Didn't get any URL in intent!");
                SetResult(Result.Canceled);
                Finish();
                return;
            }

            string roomId = Intent.GetStringExtra(ExtraRoomId);
            Logger.Debug(Tag, $"Room ID: {roomId}");

            // A missing room id cancels the screen before any renderer or client exists, so Client
            // stays null and Disconnect does nothing.
            if (string.IsNullOrEmpty(roomId))
            {
                Logger.Error(Tag, $"Incorrect room ID in intent!");

                SetResult(Result.Canceled);
                Finish();
                return;
            }

            // The proxy wraps RemoteView so CreateRemoteVideoRenderer can give the client a
            // renderer whose target can later be detached.
            RemoteRendererProxy = new ProxyRender { Target = RemoteView };

            // Created before the client, so PostCreatePeerConnectionFactory can pass this context
            // to the factory that RemoteView also uses.
            RootEglBase = EglBase.Create();
            RemoteView.Init(RootEglBase.EglBaseContext, null);
            RemoteView.SetScalingType(RendererCommon.ScalingType.ScaleAspectFit);
            RemoteView.SetEnableHardwareScaler(true);

            // The HUD stays up until CallConnected dismisses it or the subscriptions are disposed.
            AndHUD.Shared.Show(this, TVideoChatCommon.LoadingText, -1, MaskType.Black);

            Client = new RTCClientController(uri.ToString(), roomId, this);
            Client.StartCall();
        }

        /// <summary>
        /// The disp argument goes to the base call, while these subscriptions are added to
        /// SubscriptionDisposables.
        /// </summary>
        public override void SetupReactiveSubscriptions(System.Reactive.Disposables.CompositeDisposable disp)
        {
            base.SetupReactiveSubscriptions(disp);

            AudioButton.WhenClick()
                       .SubscribeAction(ToggleAudio)
                       .DisposeWith(SubscriptionDisposables);

            // This button switches cameras; it does not turn video off.
            VideoButton.WhenClick()
                       .Subscribe(_ => Client?.SwitchCamera())
                       .DisposeWith(SubscriptionDisposables);

            HangupButton.WhenClick()
                        .SubscribeAction(Disconnect)
                        .DisposeWith(SubscriptionDisposables);

            // Registers the HUD dismissal as a disposable, so tearing down the subscriptions also
            // hides the loading overlay.
            System.Reactive.Disposables.Disposable.Create(() => AndHUD.Shared.Dismiss(this))
                .DisposeWith(SubscriptionDisposables);
        }

        #endregion

        #region IRTCClientCallbacks

        /// <summary>
        /// Each access creates a new DebugLogger.
        /// </summary>
        public ILogger Logger => new DebugLogger();

        /// <summary>
        /// Connection goes ahead only when this side is not the initiator. As initiator, the method
        /// shows the hang-up toast, finishes with the current result and returns false.
        /// </summary>
        public bool ShouldConnected(SignalingParameters signalingParameters)
        {
            if (!signalingParameters.IsInitiator)
            {
                return true;
            }

            Toast.MakeText(this, TVideoChatCommon.Hangup, ToastLength.Long).Show();
            FinishActivityWithResult();

            return false;

        }

        /// <summary>
        /// The call is kept only when both video and audio arrived; if either is missing, it ends
        /// as a failed connection.
        /// </summary>
        public void ReceivedMedia(bool haveVideo, bool haveAudio)
        {
            if (!haveVideo || !haveAudio)
            {
                FinishWithFailConnection();
            }
        }

        /// <summary>
        /// Prefers a front camera, falls back to the first device, and returns null when no device
        /// is found.
        /// </summary>
        public IRTCVideoCapturer CreateVideoCapturer(IRTCPeerConnectionFactory factory)
        {
            var enumeration = new RTCCameraEnumeration();

            var device = enumeration.Devices.FirstOrDefault(e => e.Position == CameraPosition.Front) ??
                         enumeration.Devices?.FirstOrDefault();

            if (device == null)
            {
                return null;
            }

            return enumeration.CreateCameraCapturer(device);
        }

        /// <summary>
        /// No local preview is rendered; only the remote video is shown.
        /// </summary>
        public IRTCVideoRender CreateLocalVideoRenderer()
        {
            return null;
        }

        public IRTCVideoRender CreateRemoteVideoRenderer()
        {
            return RemoteRendererProxy;
        }

        /// <summary>
        /// Finishes the screen without clearing Client; Disconnect then runs from OnDestroy.
        /// </summary>
        public void OnHangup()
        {
            FinishActivityWithResult();
        }

        /// <summary>
        /// Once connected, hides the loading HUD and cancels the 60-second timeout.
        /// </summary>
        public void CallConnected()
        {
            AndHUD.Shared.Dismiss(this);
            _timeoutTimer.Dispose();
        }

        public void OnError(string error)
        {
            FinishWithFailConnection();
        }

        public void PreCreatePeerConnectionFactory(PeerConnectionParameters peerConnectionParameters)
        {
            RTCPeerConnectionClientAndroid.PreCreatePeerConnectionFactory(peerConnectionParameters);
        }

        /// <summary>
        /// Passes RootEglBase's context, so the factory and RemoteView share one EGL context.
        /// </summary>
        public void PostCreatePeerConnectionFactory(IRTCPeerConnectionFactory factory)
        {
            RTCPeerConnectionClientAndroid.PostCreatePeerConnectionFactory(factory, RootEglBase.EglBaseContext);
        }

        public RTCSessionDescription CreateRemoteDescription(RTCSessionDescription sdp, PeerConnectionParameters peerConnectionParameters)
        {
            return RTCPeerConnectionClientAndroid.CreateRemoteDescription(sdp, peerConnectionParameters);
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Flips the client's audio flag and sets the microphone icon to match; does nothing when
        /// there is no client.
        /// </summary>
        private void ToggleAudio()
        {
            if (Client == null)
            {
                return;
            }

            Client.IsAudioEnabled = !Client.IsAudioEnabled;
            AudioButton.SetImageResource(Client.IsAudioEnabled ? Resource.Drawable.icon_video_call_microphone_on : Resource.Drawable.icon_video_call_microphone_off);
        }

        /// <summary>
        /// Tracing stops, the proxy is detached and the view released before the result is set. The
        /// result is set while Client still exists, so FinishActivityWithResult can read
        /// IceConnected. Client is then disconnected and cleared, so a second call returns early.
        /// </summary>
        private void Disconnect()
        {
            if (Client == null)
            {
                return;
            }

            PeerConnectionFactory.StopInternalTracingCapture();

            RemoteRendererProxy.Target = null;

            RemoteView.Release();

            FinishActivityWithResult();
            Client.Disconnect();
            Client = null;
        }

        /// <summary>
        /// Always reports Canceled, whatever the client state.
        /// </summary>
        private void FinishWithFailConnection()
        {
            Toast.MakeText(this, TVideoChatCommon.FailedConnection, ToastLength.Long).Show();
            SetResult(Result.Canceled);
            Finish();
        }

        /// <summary>
        /// Example: a call ended by hang-up while ICE is connected gives Ok; once Disconnect has
        /// cleared Client, this gives Canceled.
        /// </summary>
        private void FinishActivityWithResult()
        {
            if (Client != null && Client.IceConnected && !Client.IsError)
            {
                SetResult(Result.Ok);
            }
            else
            {
                SetResult(Result.Canceled);
            }

            Finish();
        }

        /// <summary>
        /// Hides the navigation and status bars; from KitKat on, ImmersiveSticky lets the bars
        /// reappear only briefly on a swipe. The flags are cast to StatusBarVisibility for
        /// DecorView.SystemUiVisibility.
        /// </summary>
        private static StatusBarVisibility GetSystemUiVisibility()
        {
            var flags = SystemUiFlags.HideNavigation|SystemUiFlags.Fullscreen;

            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Kitkat)
            {
                flags |= SystemUiFlags.ImmersiveSticky;
            }

            return (StatusBarVisibility)flags;
        }

        #endregion
    }
}
