/*
 * Tests the core view models directly against the server fixture, with no device UI. Each test
 * signs in, creates a record through a detail view model, reads it back through the matching list
 * view model and, for addresses and deadlines, edits it and refreshes the list. Assertions compare
 * the listed item with the created one (same Id) and with the raw row in the fixture's Store,
 * which catches mapping errors such as the stored address type.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Dradetix.Core.Models;
using Dradetix.Core.ViewModels.ClientAddress;
using Dradetix.Core.ViewModels.Customers;
using HouseProject.Core.ViewModels.Documents;
using Xunit;

namespace HouseProject.Tests
{
    /// <summary>
    /// What the customer keeps on the server: addresses, deadlines and documents, created, edited and listed again.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class ClientDataTests
    {
        readonly ServerFixture _server;

        public ClientDataTests(ServerFixture server) => _server = server;

        [Fact]
        public async Task AddressCreatedThenEditedIsListed()
        {
            var user = await _server.SignInAsync("Luca Verdi");
            // ClientId ties the new address to the signed-in user, whose id also loads the list
            // below.
            var created = new AddressViewModel(new AddressModel { ClientId = user.user_id })
            {
                OnSave = () => { }, AddressType = AddressType.House, Name = "Casa", Zip = "20123", City = "Milano", Province = "MI", Address = "Via Roma 1"
            };
            await created.SaveCommand.Execute();

            var list = new AddressListViewModel(user.user_id);
            await list.InitialiazeAsync();
            var edited = Assert.Single(list.Addresses);
            edited.OnSave = () => { };
            edited.Name = "Ufficio";
            edited.AddressType = AddressType.Work;
            await edited.SaveCommand.Execute();
            // UpdateAsync reloads after the edit; Single then proves the edit replaced the row
            // instead of adding one.
            await list.UpdateAsync();

            var shown = Assert.Single(list.Addresses);
            Assert.Equal((created.Id, "Ufficio", AddressType.Work, "Via Roma 1"), (shown.Id, shown.Name, shown.AddressType, shown.Address));
            // AddressType.Work is stored on the server as "Job".
            Assert.Equal("Job", _server.Store.Addresses.Single(a => a.customer_user_id == user.user_id).customer_address_type);
        }

        [Fact]
        public async Task DeadlineNeedsNameAndDateAndIsListedAfterEdit()
        {
            var user = await _server.SignInAsync("Sara Neri");
            var created = new DeadlinesViewModel(new DeadlineModel { ClientId = user.user_id, Notice = NoticeType.Mail, Notice1 = 5, Notice2 = 2 })
            {
                OnSave = () => { }, DeadlineDate = new DateTime(2030, 3, 31)
            };
            // With a date but no name the save command must be disabled.
            Assert.False(((ICommand)created.SaveCommand).CanExecute(null));
            created.Name = "Bollo auto";
            await created.SaveCommand.Execute();

            var list = new DeadlinesListViewModel(user.user_id);
            await list.InitialiazeAsync();
            var edited = Assert.Single(list.Items);
            // The notice settings given at creation must come back unchanged from the server.
            Assert.Equal(("Bollo auto", new DateTime(2030, 3, 31), NoticeType.Mail, 5), (edited.Name, edited.DeadlineDate, edited.Notice, edited.Notice1));
            edited.OnSave = () => { };
            edited.Name = "Bollo moto";
            await edited.SaveCommand.Execute();
            await list.UpdateAsync();

            // The edited deadline keeps the Id it was created with.
            Assert.Equal((created.Id, "Bollo moto"), (Assert.Single(list.Items).Id, list.Items[0].Name));
        }

        [Fact]
        public async Task DocumentCreatedIsListed()
        {
            var user = await _server.SignInAsync("Elena Gallo");
            // IdSelect is static, so it is reset here before the view model is built.
            DocumentDetailViewModel.IdSelect = "";
            var created = new DocumentDetailViewModel
            {
                Description = "Patente B", IssueDate = new DateTime(2020, 5, 4), ExpirationDate = new DateTime(2030, 5, 4), Reminder = true, Email = true, FirstReminder = "30"
            };
            // Send reports completion through a callback, which Within awaits.
            await ServerFixture.Within<bool>(created, done => created.Send(() => done(true)));

            var list = new DocumentViewModel();
            // GetDataAsync is observable; FirstAsync waits for its first list.
            await list.GetDataAsync().FirstAsync();
            var shown = Assert.Single(list.Model);
            // Notification was never set, so it must come back false.
            Assert.Equal(("Patente B", new DateTime(2030, 5, 4), true, true, false, "30"),
                (shown.Description, shown.ExpirationDate, shown.Reminder, shown.Email, shown.Notification, shown.FirstReminder));
            // The store keeps the document's user id as a string, hence ToString in the lookup.
            Assert.Equal(shown.Id, _server.Store.Documents.Single(d => d.document_user_id == user.user_id.ToString()).document_id);
        }
    }
}
