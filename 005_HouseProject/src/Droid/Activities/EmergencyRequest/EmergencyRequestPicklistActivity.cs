/*
 * Runs the emergency-request form for the model held by the static ViewModel: a note, an address
 * picklist, a horizontal photo strip and relation picklists that are added or removed as the view
 * model raises AddRelations and RemoveRelations. The caller must set ViewModel before starting the
 * activity, because every lifecycle step reads it. Pressing Next checks that each relation
 * picklist has a value, copies the note and image URLs into the view model, then sends at once if
 * the user is logged in, or only after a successful login dialog. The send callback shows one of
 * two dialogs, depending on whether the response carries a ProfessionistId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Dradetix.Core.Dialogs;
using Dradetix.Droid.Extensions;
using Bss.Core.Extensions;
using Bss.Droid.Cheeseknife;
using HouseProject.Core;
using HouseProject.Core.Dto;
using HouseProject.Core.ViewModels;
using HouseProject.Core.ViewModels.EmergencyRequest;
using HouseProject.Droid.Adapters;
using HouseProject.Droid.Views;
using ReactiveUI;
using Rx.Extensions;
using View = Android.Views.View;

namespace HouseProject.Droid.Activities.EmergencyRequest
{
    using Screens = HouseProject.Core.Screens;
    [Activity(ScreenOrientation = ScreenOrientation.Portrait,
 ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class EmergencyRequestPicklistActivity : BaseBackActivity
    {
        /// <summary>
        /// Static, so it is shared by every instance of this activity. It must be assigned before
        /// the activity starts; OnCreate finishes the activity straight away when it is null.
        /// </summary>
        public static EmergencyRequestPickListModel ViewModel { get; set; }

        [InjectView(Resource.Id.emergency_content)]
        private LinearLayout Content { get; set; }

        [InjectView(Resource.Id.emergency_picklist_user)] private TextView SubTitle { get; set; }

        [InjectView(Resource.Id.emergency_picklist_when)]
        private CustomPicklist MaintenanceWhen { get; set; }

        [InjectView(Resource.Id.emergency_picklist_note)]
        private CustomEditText MaintenanceNote { get; set; }

        [InjectView(Resource.Id.emergency_picklist_address)]
        private CustomPicklist Address { get; set; }

        [InjectView(Resource.Id.emergency_send_foto_btn)]
        private Button Foto { get; set; }

        [InjectView(Resource.Id.emergency_picklist_send_btn)]
        private Button Next { get; set; }

        [InjectView(Resource.Id.emergency_picklist_images)]
        private RecyclerView RecyclerView { get; set; }

        private RVImageAdapter _adapter = new RVImageAdapter();
        /// <summary>
        /// Holds the relation picklists created at run time, keyed by the relation id the view
        /// model supplies. It blocks duplicates in AddRelation, lets RemoveRelations find the view
        /// to drop, and is the only set CheckField validates.
        /// </summary>
        private Dictionary<string, CustomPicklist> _npks = new Dictionary<string, CustomPicklist>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without this early exit, layout inflation and every later setup step would
            // dereference a null ViewModel.
            if (ViewModel == null)
            {
                Finish();
                return;
            }
            SetContentView(Resource.Layout.activity_emergency_picklist);
            RegisterViewModel(ViewModel);

            ViewModel.Update();
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();
            var viewModelModel = ViewModel.Model;
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();

            Title = Screens.TServiceRequest.Emergency.Title;
            SubTitle.Text = ViewModel.Model.Name;
            SubTitle.Typeface = MyFont.Bold;

            MaintenanceWhen.Hint = Screens.TServiceRequest.PK.When;
            MaintenanceWhen.Items = ViewModel.DeliveryTimeOptions.Select(item => item.delivery_time_option_description)
                .ToList();
            MaintenanceWhen.HintText.Typeface = MyFont.Bold;
            MaintenanceWhen.TextView.Typeface = MyFont.Regular;

            // The list is filled from DeliveryTimeOptions but hidden, and ViewModel.DeliveryTime
            // is only set through this picklist's ItemSelected handler.
            MaintenanceWhen.Visibility = ViewStates.Gone;

            MaintenanceNote.Hint = Screens.TServiceRequest.PK.Note;
            MaintenanceNote.HintText.Typeface = MyFont.Bold;
            MaintenanceNote.EditText.Typeface = MyFont.Regular;
            MaintenanceNote.HintText.SetTextSize(ComplexUnitType.Px,
                Resources.GetDimensionPixelSize(Resource.Dimension.font_size_sm));
            MaintenanceNote.EditText.SetTextSize(ComplexUnitType.Px,
                Resources.GetDimensionPixelSize(Resource.Dimension.font_size_sm));
            MaintenanceNote.HintText.SetTextColor(Color.Black);
            MaintenanceNote.EditText.Gravity = Android.Views.GravityFlags.Top | Android.Views.GravityFlags.Left;
            // Fixing the box at 10 lines with single-line mode off gives a multi-line note area,
            // and ImeAction.None means the keyboard shows no action key for it.
            MaintenanceNote.EditText.SetLines(10);
            MaintenanceNote.EditText.SetMaxLines(10);
            MaintenanceNote.EditText.SetSingleLine(false);
            MaintenanceNote.EditText.ImeOptions = Android.Views.InputMethods.ImeAction.None;

            Address.Hint = Screens.TServiceRequest.UserAddress;
            Address.HintText.Typeface = MyFont.Bold;
            Address.TextView.Typeface = MyFont.Regular;

            Foto.Text = Screens.TServiceRequest.PK.Foto;
            // The button label depends on login state; OnLogin makes the same choice again
            // whenever that state changes.
            if (UserViewModel.UserIsLogged)
            {
                Next.Text = Screens.TServiceRequest.PK.Next;
            }
            else
            {
                Next.Text = Screens.TServiceRequest.PK.NextRegister;
            }

            RecyclerView.SetAdapter(_adapter);
            RecyclerView.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Horizontal, false));
            RecyclerView.HasFixedSize = true;

            // Hides the photo strip while the adapter is empty and shows it once an image is
            // added.
            _adapter.CollectionChange += (sender, e) =>
            {
                RecyclerView.Visibility = _adapter.ItemCount == 0 ? ViewStates.Gone : ViewStates.Visible;
            };
        }

        protected override void SetupReactiveSubscriptions()
        {
            base.SetupReactiveSubscriptions();
            // WhenAnyValue emits the current value on subscribe, so the address text is set at
            // once. Items is built only once, from Addresses in the same order, which lets
            // OnAddressSelected use the picklist position as an index into Addresses.
            ViewModel.WhenAnyValue(vm => vm.CurrentAddress)
                .Subscribe(address =>
                {
                    if (Address.Items.IsNullOrEmpty())
                    {
                        Address.Items = ViewModel.AddressListViewModel.Addresses.Select(e => e.Name).ToList();
                    }

                    Address.Text = address?.Name;
                })
                .DisposeWith(SubscriptionDisposables);

            Foto.WhenClick(Foto_Click).DisposeWith(SubscriptionDisposables);

            Next.WhenClick(Next_Click).DisposeWith(SubscriptionDisposables);

            // These plain .NET events are not covered by the disposables, so the Disposable.Create
            // below detaches them together with the other subscriptions. This keeps the static
            // view model from calling into a dead activity and stops handlers from stacking when
            // subscriptions are set up again.
            MaintenanceWhen.ItemSelected += MaintenanceWhen_ItemSelected;
            ViewModel.AddRelations += ViewModel_AddRelations;
            ViewModel.RemoveRelations += ViewModel_RemoveRelations;
            Address.ItemSelected += OnAddressSelected;

            Disposable.Create(() =>
            {
                MaintenanceWhen.ItemSelected -= MaintenanceWhen_ItemSelected;
                ViewModel.AddRelations -= ViewModel_AddRelations;
                ViewModel.RemoveRelations -= ViewModel_RemoveRelations;
                Address.ItemSelected -= OnAddressSelected;
            })
            .DisposeWith(SubscriptionDisposables);

            // Relations are requested only on first initialisation, and the answers arrive through
            // the AddRelations event.
            if (ViewModel.FirstInit)
            {
                ViewModel.GetRelation(ViewModel.Model.Id);
            }
        }

        protected override void OnLogin(bool isLogged)
        {
            base.OnLogin(isLogged);
            if (UserViewModel.UserIsLogged)
            {
                Next.Text = Screens.TServiceRequest.PK.Next;
            }
            else
            {
                Next.Text = Screens.TServiceRequest.PK.NextRegister;
            }
        }

        private void OnAddressSelected(string t, string t1)
        {
            // A negative position means nothing is selected. Otherwise the position matches an
            // index in Addresses, because Items was built from that list.
            if (Address.CurrentItemPosition >= 0)
            {
                ViewModel.CurrentAddress = ViewModel.AddressListViewModel.Addresses[Address.CurrentItemPosition];
            }
        }

        private CustomPicklist AddRelation(string id, ItemRelations relations)
        {
            // Returns null and adds no picklist when a relation group has no items or its id is
            // already shown, so a repeated AddRelations for the same id is ignored.
            if (relations.item_relations.Count == 0)
            {
                return null;
            }

            if (_npks.ContainsKey(id))
            {
                return null;
            }

            var npk = new CustomPicklist(this);
            npk.Hint = relations.item_name;
            npk.Items = relations.item_relations.Select(item => item.item_name).ToList();
            npk.HintText.SetTextSize(ComplexUnitType.Px,
                Resources.GetDimensionPixelSize(Resource.Dimension.font_size_sm));
            npk.TextView.SetTextSize(ComplexUnitType.Px,
                Resources.GetDimensionPixelSize(Resource.Dimension.font_size_sm));
            npk.HintText.Typeface = MyFont.Bold;
            npk.TextView.Typeface = MyFont.Regular;
            // Maps the chosen display name back to its item_id through the first entry with that
            // name, so duplicate names resolve to the first matching item.
            npk.ItemSelected += (oldSelected, newSelected) =>
            {
                var selectedId = relations.item_relations.First(arg => arg.item_name == newSelected).item_id;
                ViewModel.SelecteRelation(id, selectedId);
            };
            // Appended at the end of Content, so relation picklists appear in the order the events
            // arrive.
            Content.AddView(npk);
            _npks.Add(id, npk);

            return npk;
        }

        private void ViewModel_AddRelations(string arg1, ItemRelations arg2)
        {
            AddRelation(arg1, arg2);
        }

        private void ViewModel_RemoveRelations(string obj)
        {
            // Ids that never got a picklist, including empty groups skipped by AddRelation, are
            // ignored.
            if (!_npks.ContainsKey(obj))
            {
                return;
            }
            var npk = _npks[obj];
            Content.RemoveView(npk);
            _npks.Remove(obj);
        }

        private void MaintenanceWhen_ItemSelected(string arg1, string newSelected)
        {
            // Maps the description back to its id in the same way as the relation picklists, using
            // the first option whose text matches.
            var id = ViewModel.DeliveryTimeOptions.First(arg => arg.delivery_time_option_description == newSelected)
                .delivery_time_option_id;
            ViewModel.DeliveryTime = id;
        }

        private async void Foto_Click()
        {
            // A null result adds nothing; otherwise the image is appended, which also triggers the
            // strip visibility handler.
            var model = await this.GetImageFromPhoneAsync();
            if (model == null) return;
            _adapter.Add(model);
        }

        private void Next_Click()
        {
            // Only the dynamic relation picklists are required. The note, address and photos are
            // not checked.
            if (!CheckField())
            {
                Toast.MakeText(this, Screens.TGeneral.RequiredField, ToastLength.Short).Show();
                return;
            }
            ViewModel.Note = MaintenanceNote.Text;
            // The note and images are stored before the login branch, so both paths send the same
            // data.
            ViewModel.ImgList = _adapter.Items.Select(i => i.Url).ToList();

            if (UserViewModel.UserIsLogged)
            {
                Send();
            }
            else
            {
                // Send runs only when the dialog reports a successful login; otherwise nothing is
                // sent and the form keeps its values.
                LoginDialogAsync(Screens.TGeneral.NotLogged, Screens.TServiceRequest.Emergency.NotLoggedInDescription, isLogged =>
                {
                    if (isLogged)
                    {
                        Send();
                    }
                });
            }
        }

        private void Send()
        {
            ViewModel.SendWithLogin(obj =>
            {
                // When the response has no ProfessionistId, a message formatted with the user's
                // name is shown, and its close button leads to GotoMyRequests; otherwise the
                // standard result dialog appears.
                if (obj.ProfessionistId.IsNullOrEmpty())
                {
                    var btnClose = DialogButton.CloseButton;
                    btnClose.Action = GotoMyRequests;
                    ShowDialog(
                        string.Empty,
                        string.Format(Screens.TServiceRequest.Emergency.Error.Center,
                            UserViewModel.User.user_name),
                        btnClose);
                }
                else
                {
                    ShowEmergencyResultDialog();
                }
            });
        }

        private bool CheckField()
        {
            // With no relation picklists the loop does nothing and the form counts as valid.
            foreach (var key in _npks)
            {
                if (string.IsNullOrEmpty(key.Value.Text))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
