/*
 * Loads the services a user can request and the delivery time options. `Update` loads them one
 * after the other: it fetches the service list, and once that is valid it fetches the time
 * options. `GetDataAsync` starts both requests together and emits a single value only after both
 * succeed. Both paths report failures through `OnError`, and both store results in `Model` and
 * `DeliveryTimeOptions`.
 */
using Dradetix.Core.ViewModels;
using HouseProject.Core.Services.Contracts;
using System;
using System.Collections.Generic;
using Dradetix.Core.Dto;
using Splat;
using System.Collections;
using System.Reactive.Threading.Tasks;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using HouseProject.Core.Screens;
using HouseProject.Core.Dto;
using Dradetix.Core.Extensions;
using System.Reactive;

namespace HouseProject.Core.ViewModels.ServiceRequest
{
    public class ServiceRequestViewModel : BaseViewModel
    {
        private readonly IRequestService _service;

        public IList<ServiceRequestItemViewModel> Model { get; private set; } = new List<ServiceRequestItemViewModel>();

        public IList<DeliveryTimeDto> DeliveryTimeOptions { get; private set; } = new List<DeliveryTimeDto>();

        public ServiceRequestViewModel(IRequestService service = null)
        {
            _service = service ?? Locator.Current.GetService<IRequestService>();
        }

        public override void Update()
        {
            base.Update();
            OnUpdate(UpdateState.Loading);
            _service.GeServiceRequestListAsync().Subscribe(InitModel, OnError);

        }

        public IObservable<Unit> GetDataAsync()
        {
            // Shows the spinner as soon as this is called, but the requests start only when the
            // returned observable is subscribed.
            Loading.Show();
            return Observable.Create<Unit>(obser =>
            {
                BooleanDisposable disposable = new BooleanDisposable();
                // These flags are shared by both callbacks; `done` emits only after both requests
                // have answered and neither has failed.
                bool gotList = false, gotTimes = false, hadError = false;
                Action done = () =>
                {
                    // After an error no later success can emit, so an observer gets either an
                    // error or a value, never both.
                    if (hadError)
                        return;
                    if (gotList & gotTimes)
                    {
                        Loading.Hide();
                        obser.OnNext(Unit.Default);
                        obser.OnCompleted();
                    }
                };
                // Hides the spinner, reports the error on the screen and fails the observable with
                // the same message.
                Action<string> err = (errMsg) =>
                {
                    hadError = true;
                    Loading.Hide();
                    OnError(new Exception(errMsg));
                    obser.OnError(new Exception(errMsg));
                };
                // Each callback sets its flag before checking disposal, so a response that arrives
                // after disposal is ignored.
                _service.GeServiceRequestListAsync().Subscribe((resp) =>
                {
                    gotList = true;
                    if (disposable.IsDisposed)
                        return;
                    if (!resp.IsValid())
                    {
                        err?.Invoke(string.IsNullOrEmpty(resp?.error) ? TGeneral.GeneralError : resp.error);
                    }
                    else
                    {
                        // Appends to the existing `Model` rather than replacing it, so each new
                        // subscription adds the items again.
                        foreach (var item in resp.data)
                        {
                            Model.Add(new ServiceRequestItemViewModel(item));
                        }
                        done?.Invoke();
                    }
                }, (ex) =>
                {
                    gotList = true;
                    if (!disposable.IsDisposed)
                        err?.Invoke(string.IsNullOrEmpty(ex?.Message) ? TGeneral.GeneralError : ex.Message);
                });
                _service.GetDeliveryTimeOptions().Subscribe((r) =>
                {
                    gotTimes = true;
                    if (disposable.IsDisposed)
                        return;
                    if (!r.IsValid())
                    {
                        err?.Invoke(string.IsNullOrEmpty(r?.error) ? TGeneral.GeneralError : r.error);
                    }
                    else
                    {
                        DeliveryTimeOptions = r.data;
                        done?.Invoke();
                    }
                }, (ex) =>
                {
                    gotTimes = true;
                    if (!disposable.IsDisposed)
                        err?.Invoke(string.IsNullOrEmpty(ex?.Message) ? TGeneral.GeneralError : ex.Message);
                });
                // Disposing only marks the `BooleanDisposable`, so later responses are ignored;
                // the service subscriptions themselves keep running.
                return disposable;
            });
        }

        public void InitModel(ResponseDto<List<HouseProject.Core.Dto.ServiceRequestItem>> resp)
        {
            // An invalid list stops here, and the delivery time options are never requested.
            if (!resp.IsValid())
            {
                OnUpdate(UpdateState.Complete);
                OnError(resp.CreateException());
                return;
            }

            // Rebuilds the list from scratch, unlike `GetDataAsync`, which appends to it.
            Model = new List<ServiceRequestItemViewModel>();
            foreach (var item in resp.data)
            {
                Model.Add(new ServiceRequestItemViewModel(item));
            }

            OnUpdate(UpdateState.Complete);
            // Time options are requested only after the service list succeeds, so `Complete` may
            // be signalled a second time when they arrive.
            _service.GetDeliveryTimeOptions().Subscribe((r) =>
            {
                // An empty time list is stored as empty; an invalid time response shows its error.
                if (r.IsValid() && (r.data == null || r.data.Count == 0))
                {
                    DeliveryTimeOptions = new List<DeliveryTimeDto>();
                    return;
                }
                else if (!r.IsValid())
                {
                    OnUpdate(UpdateState.Complete);
                    OnError(r.CreateException());
                    return;
                }

                OnUpdate(UpdateState.Complete);
                DeliveryTimeOptions = r.data;

            }, OnError);
        }
    }
}
