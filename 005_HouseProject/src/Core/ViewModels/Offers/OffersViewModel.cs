/*
 * Loads the list of offers for the current user and wraps each one in an `OfferDetailsViewModel`
 * built from the item. An empty result raises `OnShowNoInfoDialog` instead of filling the list.
 * `Update` signals completion after every response that arrives.
 */
using Dradetix.Core.ViewModels;
using HouseProject.Core.Services.Contracts;
using System;
using System.Collections.Generic;
using HouseProject.Core.Dto;
using Dradetix.Core.Dto;
using Splat;
using HouseProject.Core.Screens;
using Bss.Core.Extensions;

namespace HouseProject.Core.ViewModels.Offers
{
    public class OffersViewModel : BaseViewModel
    {

        public event EventHandler OnShowNoInfoDialog;

        private readonly IOffersServices _service;

        public IList<OfferDetailsViewModel> Model { get; protected set; }

        public OffersViewModel(IOffersServices service = null)
        {
            _service = service ?? Locator.Current.GetService<IOffersServices>();
        }

        public override void Update()
        {
            base.Update();
            OnUpdate(UpdateState.Loading);
            // Sends -1 as the user id when no user is logged in.
            var userId = UserViewModel.User == null ? -1 : UserViewModel.User.user_id;
            _service.GetOffersList(userId).Subscribe((resp) =>
            {
                InitModel(resp);

                OnUpdate(UpdateState.Complete);
            }, OnError);
        }

        private void InitModel(ResponseDto<IList<OfferDto>> resp)
        {
            // The empty-data check comes first, so an empty response shows the no-info dialog even
            // when it also carries an error.
            if (resp.data.IsNullOrEmpty())
            {
                OnShowNoInfoDialog.Invoke(this, EventArgs.Empty);
                return;
            }
            else if (!string.IsNullOrEmpty(resp.error))
            {
                // An error leaves an existing list in place without reporting; only a first load
                // with an error raises it.
                if (Model != null)
                    return;

                OnError(new Exception(resp.error));
                return;
            }

            // Replaces the whole list on each successful load, so offers are never appended twice.
            Model = new List<OfferDetailsViewModel>();
            foreach (var item in resp.data)
            {
                Model.Add(new OfferDetailsViewModel(item));
            }

            Loading.Hide();
        }

    }
}
