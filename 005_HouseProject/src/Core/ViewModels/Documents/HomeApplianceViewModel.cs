/*
 * Loads the current user's home appliances as a list of detail view models. GetDataAsync wraps the
 * service call in an observable. On a valid response it builds a HomeApplianceDetailViewModel for
 * each appliance, keeps only those whose purchase date is set and not later than now, stores them
 * in Items and emits one Unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using HouseProject.Core.Dto.HomeAppliance;
using HouseProject.Core.Services.Contracts;
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;
using Dradetix.Core.ViewModels;
using Splat;

namespace HouseProject.Core.ViewModels.Documents
{
    public class HomeApplianceViewModel : BaseViewModel
    {
        public IList<HomeApplianceDetailViewModel> Items { get; protected set; } = new List<HomeApplianceDetailViewModel>();
        private readonly IHomeApplianceService _service;
        public static bool IsUpdated;

        public HomeApplianceViewModel(IHomeApplianceService service = null)
        {
            _service = service ?? Locator.Current.GetService<IHomeApplianceService>();
        }

        public IObservable<Unit> GetDataAsync()
        {
            return Observable.Create<Unit>(obser =>
            {
                // Disposing the subscription sets this flag, so a response that arrives later is
                // neither applied nor emitted.
                var booleanDisposable = new System.Reactive.Disposables.BooleanDisposable();

                Loading.Show();
                _service.GetAllAsync(UserId, 0, 0).Subscribe(resp =>
                {
                    Loading.Hide();
                    if (booleanDisposable.IsDisposed)
                        return;

                    if (resp.IsValid())
                        Items = resp.data.list_of_home_appliances
                        .Select(e => new HomeApplianceDetailViewModel(e))
                        .Where(arg => arg.Date.HasValue && arg.Date.Value <= DateTime.Now)
                        .ToList();

                    // Emitted after invalid responses too, with Items unchanged; the sequence
                    // never completes.
                    obser.OnNext(Unit.Default);

                }, OnError);

                return booleanDisposable;
            });
        }
    }
}
