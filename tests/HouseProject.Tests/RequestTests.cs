/*
 * Runs the customer's request flows against the server fixture. A request sent through
 * IRequestService is checked in the server's Store; an estimate is read back through the
 * my-requests and estimate view models and confirmed with a payment; an offer is turned into a
 * quote. Each test signs in its own user, so lookups by user id find only that test's estimates.
 * Confirmation ends by going back, which the fixture's Ui reports through its Back action.
 */
using System;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;
using Dradetix.Core.Models;
using HouseProject.Core.Dto;
using HouseProject.Core.Dto.User;
using HouseProject.Core.Models;
using HouseProject.Core.Services.Contracts;
using HouseProject.Core.ViewModels.MyRequest;
using HouseProject.Core.ViewModels.Offers;
using Server;
using Splat;
using Xunit;

namespace HouseProject.Tests
{
    /// <summary>
    /// Requests and offers become estimates the customer finds in "my requests", opens and confirms.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class RequestTests
    {
        readonly ServerFixture _server;

        public RequestTests(ServerFixture server) => _server = server;

        /// <summary>
        /// The request the pick-list screen sends: pairs of list item and chosen option.
        /// </summary>
        static Task<ResponseDto<EstimateResultDto>> Request(UserDetailDto user, string relations, params string[] photos) =>
            Locator.Current.GetService<IRequestService>().InsertNewEstimate(new EstimateInsertDto
            {
                item_relations = relations, quote_delivery_time_id = "2", user_id = user.user_id.ToString(), quote_images = photos, quote_note = "Bagno al primo piano"
            }).ToTask();

        [Fact]
        public async Task RequestWithPhotoIsStoredAsAnEstimate()
        {
            var user = await _server.SignInAsync("Paolo Gialli");
            // A unique file in the temp folder, deleted once the request is sent.
            var photo = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".jpg");
            // The content itself does not matter: the test only checks that the server stores
            // exactly these bytes.
            var bytes = new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3, 0xFF, 0xD9 };
            File.WriteAllBytes(photo, bytes);

            // Two pairs, item 1 with option 12 and item 12 with option 121; the estimate keeps the
            // chosen options in order, 12 and 121.
            var resp = await Request(user, "[{\"1\":\"12\"},{\"12\":\"121\"}]", photo);
            File.Delete(photo);

            Assert.True(resp.IsValid());
            var estimate = Assert.Single(_server.Store.Estimates, e => e.UserId == user.user_id);
            Assert.Equal((estimate.Id.ToString(), "Idraulico", "Bagno al primo piano"), (resp.data.quote_id, resp.data.quote_service_name, estimate.Note));
            Assert.Equal(new[] { 12, 121 }, estimate.Options);
            // The only image reference is a key into the server's file store, whose content must
            // equal the bytes sent.
            Assert.Equal(bytes, _server.Store.Files[Assert.Single(estimate.Images)]);
        }

        [Fact]
        public async Task EstimateIsListedOpenedAndConfirmed()
        {
            var user = await _server.SignInAsync("Marco Blu");
            var id = int.Parse((await Request(user, "[{\"2\":\"22\"}]")).data.quote_id);

            var list = new MyRequestViewModel();
            // FirstAsync waits for the refresh's first value, so the list is filled before it is
            // read.
            await list.RefreshAsync().FirstAsync();
            var row = Assert.Single(list.Model);
            Assert.Equal((id, "Elettricista", StateEstimate.Received), (row.Id, row.ServiceName, row.State));

            // SelectedId is static; it must name the new estimate before UpdateAsync loads it.
            EstimateViewModel.SelectedId = id;
            var estimate = new EstimateViewModel(null);
            await estimate.UpdateAsync();
            Assert.Equal(("Elettro Bianchi", row.Price, StateEstimate.Received), (estimate.ProfessionalName, estimate.Price, estimate.State));
            Assert.Contains(estimate.PaymentMethods, p => p.TypePayment == TypePayment.Satispay);

            estimate.Payment = TypePayment.Satispay;
            // Back completes the wait when confirmation navigates back; an error the model reports
            // fails it instead.
            await ServerFixture.Within<bool>(estimate, done =>
            {
                _server.Ui.Back = () => done(true);
                estimate.ConfirmCommand.Execute().Subscribe();
            });
            var stored = _server.Store.Estimates.Single(e => e.Id == id);
            Assert.Equal((St.Confirmed, "satispay"), (stored.State, stored.Payment));
            // The Ui answers the tax-code prompt with TaxCode, which the server then holds as the
            // user's VAT field.
            Assert.Equal(Ui.TaxCode, _server.Store.Users.Single(u => u.user_id == user.user_id).user_vat);
        }

        [Fact]
        public async Task RunningOfferBecomesAQuote()
        {
            var user = await _server.SignInAsync("Giulia Rosa");
            var offers = new OffersViewModel();
            await ServerFixture.Updated(offers);
            Assert.Equal(new[] { "Caldaia nuova", "Pareti come nuove" }, offers.Model.Select(o => o.Title));

            // IdSelected is static and tells the new details model which offer to load.
            OfferDetailsViewModel.IdSelected = offers.Model[0].Id;
            var offer = new OfferDetailsViewModel();
            await ServerFixture.Updated(offer);
            var quote = await offer.CreatePromotion.Execute();

            var estimate = _server.Store.Estimates.Single(e => e.Id.ToString() == quote.quote_id);
            Assert.Equal((user.user_id, "Idraulico", St.Received), (estimate.UserId, quote.quote_service_name, estimate.State));
            // A quote made from the offer carries its discount, 20, on every product.
            Assert.All(estimate.Products, p => Assert.Equal(20, p.Discount));
        }
    }
}
