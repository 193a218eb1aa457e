/*
 * Loads the current user's service requests into a filter object and exposes that filter's items,
 * text and date range for binding. RefreshAsync asks IRequestService for the estimates of
 * UserViewModel.User.user_id. It turns each returned entry into a ServiceRequestEndModel and
 * replaces Model, which is stored in _filter. Listeners learn of the new list through
 * WhenItemsChange, which the filter supplies. SelectedId is static, so every instance shares one
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;
using Dradetix.Core.ViewModels;
using HouseProject.Core.Models;
using HouseProject.Core.Services.Contracts;
using ReactiveUI;
using Splat;

namespace HouseProject.Core.ViewModels.MyRequest
{

    public class MyRequestViewModel : BaseViewModel
    {
	    readonly IRequestService _service;

        public static int SelectedId { get; set; } 

        private ServiceRequestEndFilter _filter = new ServiceRequestEndFilter(new List<ServiceRequestEndModel>());
        public IList<ServiceRequestEndModel> Model
        {
            // Never returns null: when the filter holds no list, an empty one is handed out
            // instead.
            get => _filter.Items ?? new List<ServiceRequestEndModel>();
            set => _filter.Items = value;
        }

        public IObservable<Unit> WhenItemsChange => _filter.WhenItemsChange;

        public string Text
        {
            get => _filter.Text;
            set => _filter.Text = value;
        }

        public DateTime? StartDate
        {
            get => _filter.StartDate;
            set => _filter.StartDate = value;
        }

        public DateTime? EndDate
        {
            get => _filter.EndDate;
            set => _filter.EndDate = value;
        }

        bool _firstTime = true;

        public MyRequestViewModel(IRequestService service = null)
        {
	        _service = service ?? Locator.Current.GetService<IRequestService>();
        }

        #region Methods

        /// <summary>
        /// Cold observable: nothing is fetched until it is subscribed, and each subscription calls
        /// the service again. It emits one Unit per response, valid or not, and completes when the
        /// service stream completes. Service failures go to the view model's OnError rather than to
        /// the subscriber.
        /// </summary>
        public IObservable<Unit> RefreshAsync()
        {

            return System.Reactive.Linq.Observable.Create<Unit>(obser =>
           {

               var booleanDisposable = new System.Reactive.Disposables.BooleanDisposable();

               // The loading indicator appears only on the first refresh of this instance. The
               // flag is cleared before the reply arrives, so later refreshes update without it.
               if (_firstTime) Loading.Show();
               _firstTime = false;

               _service.GetEstimatesAsync(UserViewModel.User.user_id).Subscribe(e =>
               {
                   Loading.Hide();
                   // If the subscription is disposed before the reply, Model stays as it was and
                   // nothing is emitted, though the indicator is still hidden just above.
                   if (booleanDisposable.IsDisposed) return;
                   if (!e.IsValid())
                   {
                       OnError(new Exception(e.error));
                       Model = new List<ServiceRequestEndModel>();
                   }
                   else
                   {
                       Model = e.data.Select(i => new ServiceRequestEndModel(i)).ToList();
                   }

                   obser.OnNext(Unit.Default);

               }, OnError, () =>
               {
                   Loading.Hide();
                   obser.OnCompleted();
               });

               return booleanDisposable;
           });
        }

        void InitModel(ResponseDto<List<Dto.ServiceRequestEndDto>> resp)
        {
            Model = Model ?? new List<ServiceRequestEndModel>();

            if (!resp.IsValid())
            {
                OnUpdate(UpdateState.EmptyData);
                OnError(resp.CreateException());
                return;
            }

            Model = new List<ServiceRequestEndModel>();
            foreach (var d in resp.data)
            {
                Model.Add(new ServiceRequestEndModel(d));
            }


            OnUpdate(UpdateState.EmptyData);
            Loading.Hide();
        }

        #endregion
    }
}
