/*
 * Loads one client's addresses from the service into a reactive list for the view. On
 * initialisation it fetches only while the list is still empty, and UpdateAsync can be called
 * again to refresh it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;
using ReactiveUI;

namespace Dradetix.Core.ViewModels.ClientAddress
{


    public class AddressListViewModel : BaseAddressViewModel
    {
        public int ClientId { get; }
        public ReactiveList<AddressViewModel> Addresses { get; } = new ReactiveList<AddressViewModel>();

        public AddressListViewModel(int clientId)
        {
            ClientId = clientId;
        }

        public override Task InitialiazeAsync()
        {
            // When the list already holds items, initialisation defers to the base implementation
            // instead of fetching again, so the current items are kept.
            if (this.Addresses.Count > 0)
                return base.InitialiazeAsync();

            return this.UpdateAsync();
        }

        public async Task UpdateAsync()
        {
            try
            {
                Loading.Show();
                var tmp = await _service.GetAllAddressAsync(ClientId).ToTask();
                if (!tmp.IsValid())
                    throw tmp.CreateException();

                // Cleared only after the response has been validated, so a failed call keeps the list.
                Addresses.Clear();
                Addresses.AddRange(tmp.data.Select(AddressDtoToAddressViewModel));
            }
            catch (Exception ex)
            {
                // Failures go to OnError instead of propagating, and the finally block hides the
                // loading indicator on both paths.
                this.OnError(ex);
            }
            finally
            {
                Loading.Hide();
            }
        }
    }

}
