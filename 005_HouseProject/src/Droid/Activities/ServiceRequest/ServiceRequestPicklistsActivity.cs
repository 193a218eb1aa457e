/*
 * Builds the form for a service request on the item held in the static ViewModel, which the caller
 * must set before starting the activity. If it is missing, the activity finishes at once. The
 * fixed fields are a delivery time picklist, an address picklist, a multi-line note and a
 * horizontal strip of chosen photos. The view model raises AddRelations and RemoveRelations to
 * insert or drop extra picklists, which are tracked in _npks by relation id; each selection in
 * them goes back through SelecteRelation. Next checks the delivery time and every extra picklist,
 * then sends at once if the user is logged in, or after a successful login dialog. Send passes
 * photo paths and the note to the view model and then shows an error dialog or moves to the result
 * screen.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using AppRTC;
using Bss.Droid.Extensions;
using Dradetix.Core.ViewModels;
using HouseProject.Core.Models;
using HouseProject.Core.ViewModels;
using HouseProject.Core.ViewModels.ServiceRequest;
using Plugin.CurrentActivity;
using Rx.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Bss.Core.Extensions;
using Bss.Droid.Cheeseknife;
using HouseProject.Core.Screens;
using ReactiveUI;
using HouseProject.Droid.Adapters;
using HouseProject.Core.Dto;
using HouseProject.Droid.Views;
using Android.Support.V7.Widget;
using Java.Util;
using Android.Support.V4.App;
using Android.InputMethodServices;
using Dradetix.Droid.Extensions;
using Android.Content.Res;
using HouseProject.Droid.Activities.MyRequest;
using Dradetix.Core.Dialogs;
using Dradetix.Core.ViewModels.ClientAddress;

namespace HouseProject.Droid.Activities.ServiceRequest
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class ServiceRequestPicklistsActivity : HouseProject.Droid.Common.Activties.BaseBackActivity
    {
        /// <summary>
        /// Static and shared with the launching code; it must be assigned before this activity
        /// starts or OnCreate finishes it.
        /// </summary>
        public static ServiceRequestPicklistsViewModel ViewModel { get; set; }

        [InjectView(Resource.Id.Content)]
        LinearLayout Content { get; set; }

        [InjectView(Resource.Id.SubTitle)]
        TextView SubTitle { get; set; }

        [InjectView(Resource.Id.MaintenanceWhen)]
        CustomPicklist MaintenanceWhen { get; set; }

        [InjectView(Resource.Id.Address)]
        CustomPicklist Address { get; set; }

        [InjectView(Resource.Id.MaintenanceNote)]
        CustomEditText MaintenanceNote { get; set; }

        [InjectView(Resource.Id.RecyclerView)]
        RecyclerView RecyclerView { get; set; }

        [InjectView(Resource.Id.Foto)]
        Button Foto { get; set; }

        [InjectView(Resource.Id.Next)]
        Button Next { get; set; }

        /// <summary>
        /// Holds the images picked with the photo button; their Url values become the paths passed
        /// to ViewModel.Send.
        /// </summary>
        RVImageAdapter _adapter = new RVImageAdapter();
        /// <summary>
        /// Maps a relation id to the picklist added for it in Content, so the same id is never
        /// added twice and RemoveRelations can find the view. CheckField also requires every entry
        /// here to have text.
        /// </summary>
        Dictionary<string, CustomPicklist> _npks = new Dictionary<string, CustomPicklist>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Returns before the layout is set or the view model registered, so nothing else in
            // this method runs without a view model.
            if (ViewModel == null)
            {
                Finish();
                return;
            }

            SetContentView(Resource.Layout.ServiceRequestPicklists);

            RegisterViewModel(ViewModel);

            ViewModel.Update();
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();

            var model = ViewModel.Model;
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();

            Title = TServiceRequest.Title;

            SubTitle.Text = ViewModel.Model.Name;
            SubTitle.Typeface = MyFont.Bold;

            MaintenanceWhen.Hint = TServiceRequest.PK.When;
            // The picklist shows descriptions only; MaintenanceWhen_ItemSelected maps the chosen
            // description back to its id.
            MaintenanceWhen.Items = ViewModel.DeliveryTimeOptions.Select(item => item.delivery_time_option_description).ToList();
            MaintenanceWhen.HintText.Typeface = MyFont.Bold;
            MaintenanceWhen.TextView.Typeface = MyFont.Regular;

            MaintenanceNote.Hint = TServiceRequest.PK.Note;
            MaintenanceNote.HintText.Typeface = MyFont.Bold;
            MaintenanceNote.EditText.Typeface = MyFont.Regular;
            MaintenanceNote.HintText.SetTextSize(ComplexUnitType.Px, Resources.GetDimensionPixelSize(Resource.Dimension.textSizeSmall));
            MaintenanceNote.HintText.SetTextColor(Android.Graphics.Color.Black);
            MaintenanceNote.EditText.SetTextSize(ComplexUnitType.Px, Resources.GetDimensionPixelSize(Resource.Dimension.textSizeSmall));
            MaintenanceNote.EditText.Gravity = Android.Views.GravityFlags.Top | Android.Views.GravityFlags.Left;
            // Ten fixed lines with single-line mode turned off give a tall multi-line note box,
            // and ImeAction.None below keeps the keyboard from showing an action key.
            MaintenanceNote.EditText.SetLines(10);
            MaintenanceNote.EditText.SetMaxLines(10);
            MaintenanceNote.EditText.SetSingleLine(false);

            MaintenanceNote.EditText.ImeOptions = Android.Views.InputMethods.ImeAction.None;

            //Morada
            Address.Hint = TServiceRequest.UserAddress;
            Address.HintText.Typeface = MyFont.Bold;
            Address.TextView.Typeface = MyFont.Regular;

            //Foto
            Foto.Text = TServiceRequest.PK.Foto;

            //Pedir serviço
            Next.Text = TServiceRequest.PK.Next;

            RecyclerView.SetAdapter(_adapter);
            // Photos are laid out in one horizontal row.
            RecyclerView.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Horizontal, false));
            RecyclerView.HasFixedSize = true;

            // The strip is hidden while the adapter is empty and shown once it has an item; this
            // runs only on collection changes.
            _adapter.CollectionChange += (sender, e) =>
            {
                RecyclerView.Visibility = _adapter.ItemCount == 0 ? Android.Views.ViewStates.Gone : Android.Views.ViewStates.Visible;
            };
        }

        protected override void SetupReactiveSubscriptions()
        {
            base.SetupReactiveSubscriptions();

            Foto.WhenClick(() => Foto_Click()).DisposeWith(SubscriptionDisposables);
            Next.WhenClick(() => Next_Click()).DisposeWith(SubscriptionDisposables);

            // The address names are filled only once, the first time a value arrives and the list
            // is still empty, in the same order as AddressListViewModel.Addresses.
            // OnAddressSelected relies on that order when it indexes by position. A null address
            // clears the shown text.
            ViewModel.WhenAnyValue(vm => vm.CurrentAddress).Subscribe(address =>
            {
                if (Address.Items.IsNullOrEmpty())
                {
                    Address.Items = ViewModel.AddressListViewModel.Addresses.Select(e => e.Name).ToList();
                }

                Address.Text = address?.Name;
            }).DisposeWith(SubscriptionDisposables);

            MaintenanceWhen.ItemSelected += MaintenanceWhen_ItemSelected;
            ViewModel.AddRelations += ViewModel_AddRelations;
            ViewModel.RemoveRelations += ViewModel_RemoveRelations;
            Address.ItemSelected += OnAddressSelected;

            // Detaches the four event handlers when SubscriptionDisposables is disposed, so this
            // activity stops receiving picklist and relation events after that.
            Disposable.Create(() =>
            {
                MaintenanceWhen.ItemSelected -= MaintenanceWhen_ItemSelected;
                ViewModel.AddRelations -= ViewModel_AddRelations;
                ViewModel.RemoveRelations -= ViewModel_RemoveRelations;
                Address.ItemSelected -= OnAddressSelected;
            }).DisposeWith(SubscriptionDisposables);

            // Relations are requested only on the view model's first init, after the AddRelations
            // handler is attached, so the picklists it raises are not missed.
            if (ViewModel.FirstInit)
            {
                ViewModel.GetRelation(ViewModel.Model.Id);
            }
        }

        private void OnAddressSelected(string t, string t1)
        {
            // A negative position means no item is selected. Otherwise the index is used directly
            // in Addresses, whose order matches Items.
            if (Address.CurrentItemPosition >= 0)
            {
                ViewModel.CurrentAddress = ViewModel.AddressListViewModel.Addresses[Address.CurrentItemPosition];
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Only request code 555 with an Ok result sends the request; other results are
            // ignored.
            if (requestCode == 555 &&
                resultCode == Result.Ok)
            {
                Send();
            }
        }

        CustomPicklist AddRelation(string id, ItemRelations relations)
        {
            // Returns null without adding a view when the relation has no options or its id
            // already has a picklist, so repeated AddRelations calls for one id add nothing.
            if (relations.item_relations.Count == 0)
            {
                return null;
            }

            if (_npks.ContainsKey(id))
            {
                return null;
            }

            CustomPicklist control = new CustomPicklist(this);

            control.Hint = relations.item_name;
            control.Items = relations.item_relations.Select(item => item.item_name).ToList();
            control.HintText.SetTextSize(ComplexUnitType.Px, Resources.GetDimensionPixelSize(Resource.Dimension.textSizeSmall));
            control.TextView.SetTextSize(ComplexUnitType.Px, Resources.GetDimensionPixelSize(Resource.Dimension.textSizeSmall));
            control.HintText.Typeface = MyFont.Bold;
            control.TextView.Typeface = MyFont.Regular;

            control.ItemSelected += (oldSelected, newSelected) =>
            {
                // Maps the chosen display name back to its item_id; if two options share a name,
                // the first match's id is used.
                string itemId = relations.item_relations.First(arg => arg.item_name == newSelected).item_id;
                ViewModel.SelecteRelation(id, itemId);
            };

            // Appended after whatever Content already holds, so extra picklists appear in the
            // order they were added.
            Content.AddView(control);

            _npks.Add(id, control);

            return control;
        }

        void ViewModel_AddRelations(string arg1, ItemRelations arg2)
        {
            AddRelation(arg1, arg2);
        }

        private void ViewModel_RemoveRelations(string obj)
        {
            // Ids with no picklist are ignored.
            if (!_npks.ContainsKey(obj))
            {
                return;
            }

            Content.RemoveView(_npks[obj]);

            _npks.Remove(obj);
        }

        void MaintenanceWhen_ItemSelected(string arg1, string newSelected)
        {
            // Maps the chosen description back to its id; DeliveryTime is the value CheckField
            // requires to be non-empty.
            var deliveryTimeId = ViewModel.DeliveryTimeOptions.First(arg => arg.delivery_time_option_description == newSelected).delivery_time_option_id;
            ViewModel.DeliveryTime = deliveryTimeId;
        }

        async void Foto_Click()
        {
            // The result is converted to ImageViewModel on the next line; a null image adds
            // nothing to the strip.
            var file = await this.GetImageFromPhoneAsync();

            ImageViewModel image = file;
            if (image is null)
            {
                return;
            }

            _adapter.Add(image);
        }

        void Next_Click()
        {
            // Validation comes before the login check, so an incomplete form never opens the login
            // dialog.
            if (!CheckField())
            {
                Toast.MakeText(this, TGeneral.RequiredField, ToastLength.Short).Show();
                return;
            }

            if (UserViewModel.UserIsLogged)
            {
                Send();
                return;
            }

            // Send runs only if the dialog callback reports the user as logged in; otherwise the
            // form stays as it is.
            LoginDialogAsync(TGeneral.NotLogged, TServiceRequest.Emergency.NotLoggedInDescription, isLogged =>
            {
                if (isLogged)
                {
                    Send();
                }
            });
        }

        void Send()
        {
            // Paths follow the adapter's item order, and the note is read from the field at send
            // time rather than bound as the user types.
            List<string> paths = _adapter.Items.Select(i => i.Url).ToList();
            ViewModel.Note = MaintenanceNote.Text;

            ViewModel.Send(paths, vm =>
            {
                // A null or empty ProfessionistId shows a dialog with the user's name formatted
                // into the message, and its close button goes to GotoMyRequests. Otherwise the
                // result view model is handed to ServiceRequestResultActivity through its static
                // property before the stack is rebuilt.
                if (vm.ProfessionistId.IsNullOrEmpty<char>())
                {
                    var closeButton = DialogButton.CloseButton;
                    closeButton.Action = GotoMyRequests;
                    ShowDialog(string.Empty, string.Format(TServiceRequest.Emergency.Error.Center, UserViewModel.User.user_name),
                               closeButton);
                }
                else
                {
                    ServiceRequestResultActivity.ViewModel = vm;
                    RemakeStack();
                }
            });
        }

        /// <summary>
        /// Returns false when DeliveryTime is empty or any extra picklist has no text. The address
        /// and note are not checked. For example, with two relation picklists and one left blank,
        /// the result is false.
        /// </summary>
        bool CheckField()
        {
            if (string.IsNullOrEmpty(ViewModel.DeliveryTime))
            {
                return false;
            }

            foreach (var kvp in _npks)
            {
                if (string.IsNullOrEmpty(kvp.Value.Text))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Starts Home, then ServiceRequestActivity, then the result screen as one new task stack,
        /// so back from the result returns to ServiceRequestActivity rather than to this form.
        /// </summary>
        void RemakeStack()
        {
            var intentNext = new Intent(this, typeof(ServiceRequestResultActivity));

            var stackBuilder = Android.Support.V4.App.TaskStackBuilder.Create(this);
            stackBuilder.AddNextIntent(new Intent(this, typeof(HomeActivity)));
            stackBuilder.AddNextIntent(new Intent(this, typeof(ServiceRequestActivity)));
            stackBuilder.AddNextIntent(intentNext);

            stackBuilder.StartActivities();
        }
    }
}
