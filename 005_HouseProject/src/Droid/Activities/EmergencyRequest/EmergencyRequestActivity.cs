/*
 * Shows an emergency-request screen with two sections of four tappable slots (each a title, an
 * image and a touch area) plus an SOS button. OnCreate sets the layout and builds the view model,
 * which the other overrides then read. BindViewModel copies up to four items of ModelS1 and
 * ModelS2 into the slots by position, and SetupUserInterface sets fixed headings and fonts.
 * SetupReactiveSubscriptions maps each slot's touch to the item at that same position. A touched
 * item reaches the picklist screen through a static property that GoToDetails sets before starting
 * that screen.
 */
using System;
using System.Linq;
using System.Reactive.Disposables;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Dradetix.Core.Extensions;
using Dradetix.Core.ViewModels;
using Dradetix.Droid.Views;
using HouseProject.Core;
using HouseProject.Core.Dto;
using HouseProject.Core.ViewModels;
using HouseProject.Core.ViewModels.EmergencyRequest;
using Rx.Core.Extensions;
using Rx.Extensions;
using ScreenOrientation = Android.Content.PM.ScreenOrientation;

namespace HouseProject.Droid.Activities.EmergencyRequest
{
    using Screens = HouseProject.Core.Screens;
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class EmergencyRequestActivity : BaseMenuActivity
    {
        /// <summary>
        /// Section one is heading S1 and four slot titles; the suffixes C1 to C4 match positions 0
        /// to 3 in BindViewModel and in the touch handlers.
        /// </summary>
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S1)]
        private TextView S1 { get; set; }
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S1C1)]
        private TextView S1C1 { get; set; }
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S1C2)]
        private TextView S1C2 { get; set; }
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S1C3)]
        private TextView S1C3 { get; set; }
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S1C4)]
        private TextView S1C4 { get; set; }

        /// <summary>
        /// Slot images for section one, each given a model built by CreateImageView from the item
        /// logo.
        /// </summary>
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S1C1_img)]
        private CustomImageView ImgS1C1 { get; set; }
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S1C2_img)]
        private CustomImageView ImgS1C2 { get; set; }
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S1C3_img)]
        private CustomImageView ImgS1C3 { get; set; }
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S1C4_img)]
        private CustomImageView ImgS1C4 { get; set; }

        /// <summary>
        /// Touch areas for section one; each is wired to the item at its own position in
        /// SetupReactiveSubscriptions.
        /// </summary>
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S1C1_L)]
        private LinearLayout LS1C1 { get; set; }
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S1C2_L)]
        private LinearLayout LS1C2 { get; set; }
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S1C3_L)]
        private LinearLayout LS1C3 { get; set; }
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S1C4_L)]
        private LinearLayout LS1C4 { get; set; }
 
        /// <summary>
        /// Section two mirrors section one field for field but is fed from ModelS2 instead of
        /// ModelS1.
        /// </summary>
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S2)]
        private TextView S2 { get; set; }
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S2C1)]
        private TextView S2C1 { get; set; }
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S2C2)]
        private TextView S2C2 { get; set; }
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S2C3)]
        private TextView S2C3 { get; set; }
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S2C4)]
        private TextView S2C4 { get; set; }

        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S2C1_img)]
        private CustomImageView ImgS2C1 { get; set; }
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S2C2_img)]
        private CustomImageView ImgS2C2 { get; set; }
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S2C3_img)]
        private CustomImageView ImgS2C3 { get; set; }
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S2C4_img)]
        private CustomImageView ImgS2C4 { get; set; }

        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S2C1_L)]
        private LinearLayout LS2C1 { get; set; }
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S2C2_L)]
        private LinearLayout LS2C2 { get; set; }
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S2C3_L)]
        private LinearLayout LS2C3 { get; set; }
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.S2C4_L)]
        private LinearLayout LS2C4 { get; set; }

        /// <summary>
        /// The SOS area dials ViewModel.Nr, which is the same number that BindViewModel writes into
        /// Nr.
        /// </summary>
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.SOS)]
        private LinearLayout SOS { get; set; }
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.nr)]
        private TextView Nr { get; set; }
        [Bss.Droid.Cheeseknife.InjectView(Resource.Id.TextSOS)]
        private TextView TextSOS { get; set; }

        /// <summary>
        /// Created in OnCreate. BindViewModel, the touch handlers and GoToDetails all read it, so
        /// it has to be set before any of them run.
        /// </summary>
        private EmergencyRequestViewModel ViewModel { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(HouseProject.Droid.Resource.Layout.emergency_request);

            // The model is created, then handed to RegisterViewModel, and only then asked to load
            // its data with Update.
            ViewModel = new EmergencyRequestViewModel();
            RegisterViewModel(ViewModel);
            ViewModel.Update();
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();
            Nr.Text = ViewModel.Nr;

            // A null list leaves all four slots of the section as the layout defines them.
            if (ViewModel.ModelS1 != null)
            {
                // Each slot takes the item at its own index, or nothing. With two items in
                // ModelS1, indices 0 and 1 fill S1C1 and S1C2. Count > 2 is then false, so S1C3
                // and S1C4 keep their current text and image. Items past index 3 are never shown.
                var itm = ViewModel.ModelS1.Count > 0 ? ViewModel.ModelS1[0] : null;
                if (itm != null)
                {
                    S1C1.Text = itm.item_title;
                    ImgS1C1.ViewModel = CreateImageView(itm.item_logo);
                }

                itm = ViewModel.ModelS1.Count > 1 ? ViewModel.ModelS1[1] : null;
                if (itm != null)
                {
                    S1C2.Text = itm.item_title;
                    ImgS1C2.ViewModel = CreateImageView(itm.item_logo);
                }

                itm = ViewModel.ModelS1.Count > 2 ? ViewModel.ModelS1[2] : null;
                if (itm != null)
                {
                    S1C3.Text = itm.item_title;
                    ImgS1C3.ViewModel = CreateImageView(itm.item_logo);
                }

                itm = ViewModel.ModelS1.Count > 3 ? ViewModel.ModelS1[3] : null;
                if (itm != null)
                {
                    S1C4.Text = itm.item_title;
                    ImgS1C4.ViewModel = CreateImageView(itm.item_logo);
                }
            }

            // Section two is filled the same way, index by index from ModelS2.
            if (ViewModel.ModelS2 != null)
            {
                var itm = ViewModel.ModelS2.Count > 0 ? ViewModel.ModelS2[0] : null;
                if (itm != null)
                {
                    S2C1.Text = itm.item_title;
                    ImgS2C1.ViewModel = CreateImageView(itm.item_logo);
                }

                itm = ViewModel.ModelS2.Count > 1 ? ViewModel.ModelS2[1] : null;
                if (itm != null)
                {
                    S2C2.Text = itm.item_title;
                    ImgS2C2.ViewModel = CreateImageView(itm.item_logo);
                }

                itm = ViewModel.ModelS2.Count > 2 ? ViewModel.ModelS2[2] : null;
                if (itm != null)
                {
                    S2C3.Text = itm.item_title;
                    ImgS2C3.ViewModel = CreateImageView(itm.item_logo);
                }

                itm = ViewModel.ModelS2.Count > 3 ? ViewModel.ModelS2[3] : null;
                if (itm != null)
                {
                    S2C4.Text = itm.item_title;
                    ImgS2C4.ViewModel = CreateImageView(itm.item_logo);
                }
            }
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();
            // Headings and the SOS label come from fixed screen strings, not from the view model,
            // so they don't change when data loads.
            Title = Screens.TServiceRequest.Emergency.Title;

            S1.Text = Screens.TServiceRequest.Emergency.H3;
            S2.Text = Screens.TServiceRequest.Emergency.H24;
            TextSOS.Text = Screens.TServiceRequest.Emergency.SOS;

            // Every heading and slot title uses the bold font; only the number uses semibold.
            S1.Typeface = MyFont.Bold;
            S1C1.Typeface = MyFont.Bold;
            S1C2.Typeface = MyFont.Bold;
            S1C3.Typeface = MyFont.Bold;
            S1C4.Typeface = MyFont.Bold;
            S2.Typeface = MyFont.Bold;
            S2C1.Typeface = MyFont.Bold;
            S2C2.Typeface = MyFont.Bold;
            S2C3.Typeface = MyFont.Bold;
            S2C4.Typeface = MyFont.Bold;
            Nr.Typeface = MyFont.Semibold;
            TextSOS.Typeface = MyFont.Bold;
        }

        protected override void SetupReactiveSubscriptions()
        {
            base.SetupReactiveSubscriptions();
            // A slot with no item does nothing when touched. Slot positions must match those used
            // in BindViewModel.
            LS1C1.WhenTouch(() =>
            {
                GoToDetails(ViewModel.ModelS1?.ElementAtOrDefault(0));
            }).DisposeWith(SubscriptionDisposables);
            LS1C2.WhenTouch(() =>
            {
                GoToDetails(ViewModel.ModelS1?.ElementAtOrDefault(1));
            }).DisposeWith(SubscriptionDisposables);
            LS1C3.WhenTouch(() =>
            {
                GoToDetails(ViewModel.ModelS1?.ElementAtOrDefault(2));
            }).DisposeWith(SubscriptionDisposables);
            LS1C4.WhenTouch(() =>
            {
                GoToDetails(ViewModel.ModelS1?.ElementAtOrDefault(3));
            }).DisposeWith(SubscriptionDisposables);
            LS2C1.WhenTouch(() =>
            {
                GoToDetails(ViewModel.ModelS2?.ElementAtOrDefault(0));
            }).DisposeWith(SubscriptionDisposables);
            LS2C2.WhenTouch(() =>
            {
                GoToDetails(ViewModel.ModelS2?.ElementAtOrDefault(1));
            }).DisposeWith(SubscriptionDisposables);
            LS2C3.WhenTouch(() =>
            {
                GoToDetails(ViewModel.ModelS2?.ElementAtOrDefault(2));
            }).DisposeWith(SubscriptionDisposables);
            LS2C4.WhenTouch(() =>
            {
                GoToDetails(ViewModel.ModelS2?.ElementAtOrDefault(3));
            }).DisposeWith(SubscriptionDisposables);
            SOS.WhenClick(() =>
            {
                // ActionDial opens the dialer with the number filled in; no call is placed until
                // the user confirms. FromParts builds a tel URI with Nr as its scheme-specific
                // part, so Nr is encoded rather than parsed as URI syntax.
                var intent = new Intent(Intent.ActionDial, Android.Net.Uri.FromParts("tel", ViewModel.Nr, null));
                StartActivity(intent);
            }).DisposeWith(SubscriptionDisposables);
        }

        /// <summary>
        /// Gets null for a slot without an item, from a null list or from an index past its end.
        /// </summary>
        private void GoToDetails(EmergencyServiceItem item)
        {
            if (item == null)
                return;

            // The picklist screen reads its model from a static property, so this assignment has
            // to come before StartActivity. The delivery time options travel along with the chosen
            // item.
            EmergencyRequestPicklistActivity.ViewModel = new EmergencyRequestPickListModel(new EmergencyRequestItemViewModel(item), ViewModel.DeliveryTimeOptions);
            StartActivity(typeof(EmergencyRequestPicklistActivity));
        }

        /// <summary>
        /// A fresh image model is made for each slot on every bind, with the same fixed 100 by 100
        /// downsample size for each logo.
        /// </summary>
        private static ImageViewModel CreateImageView(string url)
        {
            return new ImageViewModel()
            {
                Url = url,
                Storage = StorageType.None,
                DownsampleWidth = 100,
                DownsampleHeight = 100
            };
        }
    }
}
