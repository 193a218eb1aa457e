/*
 * Edits one home appliance record: its type and brand from fixed dropdown lists, model,
 * acquisition date, description, and two photos (discover and label). The record arrives as a
 * HomeApplianceDto in the intent under DtoKey and is wrapped in the view model. Each field change
 * is written straight into the view model, and the Save button pushes the record through
 * ViewModel.Update, whose messages appear as short toasts. Each photo slot is driven by a nested
 * ImagePickerView, which picks an image from the phone, previews it, and can mark the server image
 * for deletion with a sentinel URL. Update turns that sentinel into delete flags.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Webkit;
using Dradetix.Core.Extensions;
using Dradetix.Core.ViewModels;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Extensions;
using Dradetix.Droid.Extensions;
using Bss.Droid.Widgets;
using Java.Interop;
using Java.Lang;
using Android.Net;
using Dradetix.Droid.Views;
using HouseProject.Core;
using HouseProject.Core.Dto.HomeAppliance;
using HouseProject.Core.Screens;
using HouseProject.Core.ViewModels.Documents;
using HouseProject.Droid.Adapters;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Android.Widget;
using Rx;
using Rx.Extensions;
using HouseProject.Core.Extensions;
using HouseProject.Droid.Views;

namespace HouseProject.Droid.Activities.Documents
{
    /// <summary>
    /// ConfigurationChanges stops rotation and screen-size changes from recreating the activity, so
    /// edits and picked images stay. AdjustPan pans the window instead of resizing it when the
    /// keyboard opens.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class HomeApplianceDetailActivity : BaseBackActivity
    {
        private ImagePickerView _discoverPicker;
        private ImagePickerView _labelPicker;
        public HomeApplianceDetailViewModel ViewModel { get; private set; }
        /// <summary>
        /// Intent extra key for the dto; when the extra is missing, OnCreate falls back to an empty
        /// HomeApplianceDto.
        /// </summary>
        public const string DtoKey = "home_appliance_dto";

        [InjectView(Resource.Id.SubtitleLbl)]
        private TextView SubtitleLbl { get; set; }

        [InjectView(Resource.Id.TypePickList)]
        private CustomPicklist TypePickList { get; set; }

        [InjectView(Resource.Id.BrandsPickList)]
        private CustomPicklist BrandsPickList { get; set; }

        [InjectView(Resource.Id.ModelEditText)]
        private CustomEditText ModelEditText { get; set; }

        [InjectView(Resource.Id.AcquiredDateEditText)]
        private CustomEditText AcquiredDateEditText { get; set; }

        [InjectView(Resource.Id.DescEditText)]
        private CustomEditText DescEditText { get; set; }

        [InjectView(Resource.Id.DiscoverPhotoView)]
        private View DiscoverPhotoView { get; set; }

        [InjectView(Resource.Id.LabelPhotoView)]
        private View LabelPhotoView { get; set; }

        [InjectView(Resource.Id.SendBtn)]
        private Button SendBtn { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The view model is created before SetContentView, and every later setup step reads
            // from it.
            ViewModel = new HomeApplianceDetailViewModel(Intent.GetData(DtoKey, new HomeApplianceDto()), null);
            RegisterViewModel(ViewModel);
            SetContentView(Resource.Layout.activity_home_appliance_detail);
        }
        
        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();
            SubtitleLbl.Text = THomeAppliance.Title;
            TypePickList.Hint = THomeAppliance.Type.ToUpperInvariant();
            TypePickList.Text = ViewModel.Type;
            TypePickList.Items = HomeApplianceDetailViewModel.DropdownFields.Types;
            // A selection writes both the displayed text and the view model; the old value is
            // ignored.
            TypePickList.ItemSelected = (oldValue, newValue) =>
                                        {
                                            TypePickList.Text = newValue;
                                            ViewModel.Type = newValue;
                                        };
            
            BrandsPickList.Hint = THomeAppliance.Brand.ToUpperInvariant();
            BrandsPickList.Text = ViewModel.Brand;
            BrandsPickList.Items = HomeApplianceDetailViewModel.DropdownFields.Brands;
            BrandsPickList.ItemSelected = (oldValue, newValue) =>
                                          {
                                              BrandsPickList.Text = newValue;
                                              ViewModel.Brand = newValue;
                                          };
            
            ModelEditText.Hint = THomeAppliance.Model.ToUpperInvariant();
            ModelEditText.Text = ViewModel.Model;
            
            
            AcquiredDateEditText.Hint = THomeAppliance.AcquiredDate.ToUpperInvariant();
            // When there is no date, the null-conditional leaves the field empty instead of
            // throwing.
            AcquiredDateEditText.Text = ViewModel.Date?.AppDateToString();
            
            DescEditText.Hint = THomeAppliance.Desc;
            DescEditText.Text = ViewModel.Description;
            // The description becomes a multi-line box: text aligned top-left, five lines tall, up
            // to ten lines, and ImeAction.None so the keyboard's action key is not a next or done
            // action.
            DescEditText.EditText.Gravity = GravityFlags.Top | GravityFlags.Left;
            DescEditText.EditText.SetLines(5);
            DescEditText.EditText.SetMaxLines(10);
            DescEditText.EditText.SetSingleLine(false);
            DescEditText.EditText.ImeOptions = ImeAction.None;
            
            // Each picker wraps a photo slot's container view and edits the view model's
            // ImageViewModel in place, so changes reach Update without being copied back.
            _discoverPicker = new ImagePickerView(DiscoverPhotoView, this, ViewModel.DiscoverImage)
                              {
                                  Text = THomeAppliance.PhotoDiscover
                              };
            
            _labelPicker = new ImagePickerView(LabelPhotoView, this, ViewModel.LabelImage)
                           {
                               Text = THomeAppliance.PhotoLabel
                           };
            SendBtn.Text = TGeneral.Save;
        }

        protected override void SetupReactiveSubscriptions()
        {
            base.SetupReactiveSubscriptions();
            // Text changes are pushed on every keystroke, so the view model already holds the
            // current text when Save is tapped.
            SendBtn.WhenClick(Update).DisposeWith(SubscriptionDisposables);
            AcquiredDateEditText.WhenClick(ShowDatePicker).DisposeWith(SubscriptionDisposables);
            ModelEditText.EditText.WhenTextChanged().Subscribe(e => SetModel(e.Text.ToString())).DisposeWith(SubscriptionDisposables);
            DescEditText.EditText.WhenTextChanged().Subscribe(e => SetDescription(e.Text.ToString())).DisposeWith(SubscriptionDisposables);
            ViewModel.WhenUpdatedMessage.Subscribe(ShowMessage).DisposeWith(SubscriptionDisposables);
            _discoverPicker.SetupReactiveSubscriptions();
            _labelPicker.SetupReactiveSubscriptions();
        }
        
        private void Update()
        {
            // A picker marks a removed image by setting its Url to this sentinel, and the flags
            // tell Update to delete the server copies. For example, clearing only the label photo
            // gives DeleteLabelImage true and DeleteDiscoverImage false.
            ViewModel.DeleteLabelImage = _labelPicker.ImageViewModel.Url == "DELETE_FROM_SERVER";
            ViewModel.DeleteDiscoverImage = _discoverPicker.ImageViewModel.Url == "DELETE_FROM_SERVER";
            ViewModel.Update();
        }

        private void ClearFocus()
        {
            // Hides the keyboard of both text fields before the date popup opens.
            ModelEditText.EditText.HideKeyboard();
            DescEditText.EditText.HideKeyboard();
        }

        private void ShowMessage(string msg)
        {
            ShowToast(msg, ToastLength.Short);
        }

        private void ReloadBrands(int position)
        {
            BrandsPickList.Items = HomeApplianceDetailViewModel.DropdownFields.Brands.ToArray();
        }

        private void ReloadTypes(int position)
        {
            TypePickList.Items = HomeApplianceDetailViewModel.DropdownFields.Types.ToArray();
        }

        private void SetModel(string newValue)
        {
            ViewModel.Model = newValue;
        }

        private void ShowDatePicker()
        {
            ClearFocus();
            var datePopup = new DatePopupWindow(this, date =>
                                                      {
                                                          AcquiredDateEditText.Text = date.AppDateToString();
                                                          ViewModel.Date = date;
                                                      }, ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent);
            // Dates run from Constants.MinDate up to today; DateTime.Now.Date drops the time of
            // day, so the upper bound is today at midnight.
            datePopup.SetMinDate(Constants.MinDate);
            datePopup.SetMaxDate(DateTime.Now.Date);
            // The popup is anchored to the date field with no offset.
            datePopup.Show(AcquiredDateEditText, 0, 0);
        }

        private void SetDescription(string newValue)
        {
            ViewModel.Description = newValue;
        }

        /// <summary>
        /// Controls one photo slot: a title, a pick button, a preview image and a clear button, all
        /// found by type inside the slot's view. It writes straight into the shared ImageViewModel.
        /// SetupReactiveSubscriptions must be called before the buttons do anything, and Dispose
        /// drops those subscriptions again.
        /// </summary>
        class ImagePickerView : IDisposable
        {
            private readonly TextView _titleText;
            private readonly CustomImageView _image;
            private readonly Button _btn;
            private readonly ImageButton _clearBtn;
            private readonly BaseActivity _activity;
            private readonly string _tempFile;

            private CompositeDisposable _disposable = new CompositeDisposable();

            public ImagePickerView(View view, BaseActivity activity, ImageViewModel imgViewModel)
            {
                _activity = activity;
                // Views are looked up by type rather than by id, so each slot's layout supplies
                // one text view, button, image view and image button.
                _titleText = view.GetViewWithType<TextView>();
                _btn = view.GetViewWithType<Button>();
                _image = view.GetViewWithType<CustomImageView>();
                _clearBtn = view.GetViewWithType<ImageButton>();
                // The clear button starts hidden; HandleState shows it once an image is loaded.
                _clearBtn.Visibility = ViewStates.Gone;

                ImageViewModel = imgViewModel;
                ImageViewModel.DownsampleWidth = 80;
                ImageViewModel.DownsampleHeight = 60;

                // Each picker gets its own random file name, so the two pickers on this screen do
                // not overwrite each other's temporary photo.
                _tempFile = $"{System.Guid.NewGuid()}.png";
                LoadUrl();
            }

            public void SetupReactiveSubscriptions()
            {
                // Tapping either the pick button or the preview starts picking, so an existing
                // image can be replaced.
                _btn.WhenClick().Merge(_image.WhenClick()).Subscribe(async _ =>
                                                  {
                                                      var resultImg =
                                                          await _activity.GetImageFromPhoneAsync(_tempFile);
                                                      // A null result means no image was picked, and the
                                                      // current image is kept.
                                                      if(resultImg == null)return;

                                                      ImageViewModel.Url = resultImg.Url;
                                                      ImageViewModel.Storage = StorageType.Temp;
                                                      LoadUrl();
                                                  })
                    .DisposeWith(_disposable);

                _clearBtn.WhenClick().Subscribe(_ =>
                                                {
                                                    // The sentinel is used instead of an empty Url so
                                                    // that Update can tell a deleted server image from
                                                    // one that was never set; resource 0 clears the
                                                    // displayed picture.
                                                    ImageViewModel.Url = "DELETE_FROM_SERVER";
                                                    _image.SetImageResource(0);
                                                    // HandleState treats the sentinel as no image: the
                                                    // pick button shows and the preview and clear button
                                                    // hide.
                                                    HandleState();
                                                })
                    .DisposeWith(_disposable);
            }

            public string Text
            {
                get { return _titleText.Text; }
                set { _titleText.Text = value; }
            }

            public ImageViewModel ImageViewModel { get; private set; }

            public void Dispose()
            {
                _disposable.Dispose();
                // A disposed CompositeDisposable disposes anything added to it later at once, so a
                // fresh one lets SetupReactiveSubscriptions be called again.
                _disposable = new CompositeDisposable();
            }

            private void LoadUrl()
            {
                // When the view model is not valid, nothing is loaded and the visibility set in
                // the constructor stays as it was.
                if(!ImageViewModel.IsValid())return;
                _image.LoadImage(ImageViewModel);
                HandleState();
            }

            private void HandleState()
            {
                // Example: an empty Url or the sentinel shows the pick button and hides the
                // preview and clear button; any other Url does the reverse.
                var hasImage = !System.String.IsNullOrEmpty(ImageViewModel.Url) 
                               && ImageViewModel.Url != "DELETE_FROM_SERVER";
                _btn.Visibility = hasImage ? ViewStates.Gone : ViewStates.Visible;
                _image.Visibility = hasImage ? ViewStates.Visible : ViewStates.Gone;
                _clearBtn.Visibility = hasImage ? ViewStates.Visible : ViewStates.Gone;    
            }
        }
    }
}
