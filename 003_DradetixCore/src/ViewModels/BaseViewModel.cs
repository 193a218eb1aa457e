/*
 * Base for view models that exposes errors, loading state, update state and messages as
 * observables, each fed by a subject scheduled on ReactiveUI's main thread scheduler. The
 * LoadingHelper shares the loading subject, so Loading.Show and Hide drive WhenLoading.
 * AddViewModel forwards a child's error, update and optionally loading streams into this one's
 * subjects until RemoveViewModel disposes those links. WireCommand and StartWorkFlow tie commands
 * and observables to the loading and error streams.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Dradetix.Core.Dto;
using Dradetix.Core.Screens;
using Dradetix.Core.Services;
using Plugin.Messaging;
using ReactiveUI;
using Rx.Core.Views;
using Splat;

namespace Dradetix.Core.ViewModels
{
    public abstract class BaseViewModel : ReactiveObject
    {
        private readonly ScheduledSubject<bool> _subjectLoading =
            new ScheduledSubject<bool>(RxApp.MainThreadScheduler);

        private readonly ScheduledSubject<string> _subjectMessage =
            new ScheduledSubject<string>(RxApp.MainThreadScheduler);

        /// <summary>
        /// Maps each attached child to the subscriptions forwarding its streams here.
        /// </summary>
        private readonly IDictionary<BaseViewModel, IDisposable> _container =
            new Dictionary<BaseViewModel, IDisposable>();

        private readonly ScheduledSubject<Exception> _subjectError =
            new ScheduledSubject<Exception>(RxApp.MainThreadScheduler);

        private readonly ScheduledSubject<UpdateState> _subjectUpdate =
            new ScheduledSubject<UpdateState>(RxApp.MainThreadScheduler);

        /// <summary>
        /// Both are resolved from the Splat locator at construction and are null when nothing is
        /// registered.
        /// </summary>
        public INavigationService Navigation { get; } = Locator.Current.GetService<INavigationService>();
        public IToast ToastService { get; } = Locator.Current.GetService<IToast>();

        protected BaseViewModel()
        {
            Loading = new LoadingHelper(_subjectLoading);
        }

        /// <summary>
        /// Static, so one value is shared by every view model.
        /// </summary>
        public static int UserId { get; set; }

        public virtual Task InitialiazeAsync()
        {
            return Task.FromResult(1);
        }

        public IObservable<Exception> WhenError => _subjectError.AsObservable();
        public IObservable<UpdateState> WhenUpdate => _subjectUpdate.AsObservable();

        public IObservable<bool> WhenLoading => _subjectLoading.AsObservable();
        public IObservable<string> WhenMessage => _subjectMessage.AsObservable();
        public bool IsLoading => Loading.IsShowing;

        protected string NotificationToken { get; private set; }

        protected bool HaveNotificationToken => !string.IsNullOrEmpty(NotificationToken);
        protected static ILogger Logger { get; } = new DebugLogger();
        protected LoadingHelper Loading { get; }

        public void AddViewModel(BaseViewModel viewModel, bool handleLoading = true)
        {
            var disposables = new CompositeDisposable();
            disposables.Add(viewModel.WhenError.Subscribe(_subjectError));
            disposables.Add(viewModel.WhenUpdate.Subscribe(_subjectUpdate));
            if (handleLoading)
                disposables.Add(viewModel.WhenLoading.Subscribe(_subjectLoading));

            // Dictionary.Add throws ArgumentException if this child is already attached.
            _container.Add(viewModel, disposables);
        }

        public void RemoveViewModel(BaseViewModel viewModel)
        {
            // Detaching a child that was never attached does nothing.
            if (!_container.ContainsKey(viewModel)) return;

            _container[viewModel].Dispose();
            _container.Remove(viewModel);
        }

        public virtual void Update()
        {
        }

        protected void OnError(Exception ex)
        {
            // Loading is hidden before the error is emitted, so subscribers see it stop first.
            Loading.Hide();
            _subjectError.OnNext(ex);
        }

        protected async Task OnErrorAndGoBack(Exception ex = null, int delayMS = 500)
        {
            // Without an exception a generic one built from TDradetixGeneral.GeneralError is
            // reported; going back waits delayMS, 500 ms by default.
            OnError(ex ?? new Exception(TDradetixGeneral.GeneralError));
            await Task.Delay(delayMS);
            Navigation?.GoBack();
        }

        protected void OnUpdate(UpdateState state = UpdateState.Begin)
        {
            // Begin shows loading, Successfull and Error hide it, and other states such as Ended
            // leave it unchanged; every state is then emitted to WhenUpdate.
            switch (state)
            {
                case UpdateState.Begin:
                    Loading.Show();
                    break;
                case UpdateState.Successfull:
                case UpdateState.Error:
                    Loading.Hide();
                    break;
            }

            _subjectUpdate.OnNext(state);
        }

        public static IList<ImageViewModel> GetImages(IList<SliderImageDto> dto)
        {
            var viewModels = new List<ImageViewModel>();

            // An empty list gives an empty result; a null list throws on Count.
            if (dto.Count == 0) return viewModels;

            foreach (var image in dto)
            {
                viewModels.Add(new ImageViewModel
                {
                    Url = image.image_name,
                    Storage = StorageType.Web
                });
            }

            return viewModels;
        }

        public static ImageViewModel GetImage(string dto)
        {
            var url = new ImageViewModel();

            // Null or empty input gives an ImageViewModel with no Url.
            if (string.IsNullOrEmpty(dto)) return url;

            url = new ImageViewModel { Url = dto, Storage = StorageType.Web };

            return url;
        }

        protected void ShowToast(string format, params object[] args)
        {
            // Goes to WhenMessage, not ToastService; ShowToast("{0} items", 3) emits "3 items".
            _subjectMessage.OnNext(string.Format(format, args));
        }

        protected void SetLoading(bool isLoading)
        {
            if (isLoading)
                Loading.Show();
            else
                Loading.Hide();
        }

        /// <summary>
        /// IsExecuting drives Loading and ThrownExceptions go to OnError; the caller owns the
        /// returned disposable, and disposing it stops both.
        /// </summary>
        protected IDisposable WireCommand(IReactiveCommand command,
            bool handleError = true,
            bool handleIsBusy = true)
        {
            var disposables = new CompositeDisposable();

            if (handleIsBusy)
                command.IsExecuting.Subscribe(SetLoading).DisposeWith(disposables);

            if (handleError)
                command.ThrownExceptions.Subscribe(OnError).DisposeWith(disposables);

            return disposables;
        }

        protected static void ShowReceiveNoData()
        {
            // Sent over ReactiveUI's MessageBus under the "dradetix_app_snack_bar_message"
            // contract, not through this view model's streams.
            MessageBus.Current.SendMessage(TDradetixGeneral.NoInfo, "dradetix_app_snack_bar_message");
        }

        protected IObservable<string> GetNotificationTokenAsync()
        {
            // Cold: each subscription subscribes to IDeviceInfo's token stream and caches every
            // token in NotificationToken before passing it on.
            return Observable.Create<string>(obser =>
            {
                return Locator.Current.GetService<IDeviceInfo>().NotificationToken
                    .Subscribe(token =>
                    {
                        NotificationToken = token;
                        obser.OnNext(token);
                    }, obser.OnError, obser.OnCompleted);
            });
        }

        protected IObservable<T> StartWorkFlow<T>(IObservable<T> obser)
        {
            // Begin fires when StartWorkFlow is called, not on subscription; Ended fires via
            // Finally on completion, error or unsubscription.
            OnUpdate(UpdateState.Begin);
            return obser.Finally(() => { OnUpdate(UpdateState.Ended); });
        }

        protected IObservable<T> StartWorkFlow<T>(IObservable<T> obser, LoadingHelper loading)
        {
            // Hide runs when the sequence terminates or is unsubscribed.
            loading.Show();
            return obser.Finally(loading.Hide);
        }
    }
}
