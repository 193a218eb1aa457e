/*
 * Shows one professional's details. Its data comes from a static ViewModel that the calling screen
 * must set before starting it, and OnCreate closes the screen at once when it is missing.
 * SetupUserInterface fills the labels, the contact fields, the rating and the image pager. It also
 * lays the services out in a three-column grid whose height is set from the number of services.
 * SetupReactiveSubscriptions needs the adapter created in SetupUserInterface, and it links the
 * technicians, comments, vote and chat buttons to handlers. Each handler passes data to its target
 * screen through a static member before starting it.
 */
#region using directives

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using HouseProject.Droid;
using HouseProject.Droid.Adapters;
using HouseProject.Core;
using HouseProject.Core.Screens;
using HouseProject.Core.ViewModels.Professionals;
using HouseProject.Droid.Activities.Chat;
using HouseProject.Droid.Views;
using Rx.Droid;
using Rx.Extensions;
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using static Bss.Droid.Widgets.RVBaseAdapter<HouseProject.Core.ViewModels.Professionals.Service, HouseProject.Droid.Adapters.RVProfessionalSerivces.ViewHolder>;

#endregion

namespace HouseProject.Droid.Activities.Professionals
{
	[Activity(ScreenOrientation = ScreenOrientation.Portrait)]
	public class ProfessionalDetailActivity : BaseBackActivity
    {
		#region View Model

		/// <summary>
		/// Set by ProfessionalsActivity.OnClick_List just before this activity starts. A null value
		/// makes OnCreate finish without setting a layout.
		/// </summary>
		public static ProfessionalViewModel ViewModel { get; set; }

		#endregion

		#region Widgets

		[InjectView(Resource.Id.image_professional)]
        CustomViewPagerImages ImageProfessional { get; set; }

        [InjectView(Resource.Id.button_techniques)]
        LinearLayout ButtonTechniques { get; set; }

        [InjectView(Resource.Id.text_button_techniques)]
        TextView TextButtonTechniques { get; set; }

        [InjectView(Resource.Id.label_percent)]
        TextView LabelPercent { get; set; }

        [InjectView(Resource.Id.value_percent)]
        TextView ValuePercent { get; set; }

        [InjectView(Resource.Id.rating_bar_view)]
        RatingBarView RatingBarView { get; set; }

        [InjectView(Resource.Id.button_vote)]
        LinearLayout ButtonVote { get; set; }

        [InjectView(Resource.Id.text_button_vote)]
        TextView TextButtonVote { get; set; }

        [InjectView(Resource.Id.view_address)]
        InfoTextsView ViewAddress { get; set; }

        [InjectView(Resource.Id.view_phone)]
        InfoTextsView ViewPhone { get; set; }

        [InjectView(Resource.Id.view_cell)]
        InfoTextsView ViewCell { get; set; }

        [InjectView(Resource.Id.view_email)]
        InfoTextsView ViewEmail { get; set; }

        [InjectView(Resource.Id.view_timetable)]
        InfoTextsView ViewTimetable { get; set; }

        [InjectView(Resource.Id.recycler_view)]
        Android.Support.V7.Widget.RecyclerView RecyclerViewServices { get; set; }

        [InjectView(Resource.Id.button_comments)]
        LinearLayout ButtonComments { get; set; }

        [InjectView(Resource.Id.text_button_comments)]
        TextView TextButtonComments { get; set; }

        [InjectView(Resource.Id.button_chat)]
        LinearLayout ButtonChat { get; set; }

        [InjectView(Resource.Id.text_button_chat)]
        TextView TextButtonChat { get; set; }

        #endregion

        #region Variables

        RVProfessionalSerivces _adapter;

        GridLayoutManager lLayout;

        #endregion

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The check runs before SetContentView, so no layout is inflated for a screen that is
            // closing right away.
            if (ViewModel == null)
            {
                Finish();
                return;
            }
            SetContentView(Resource.Layout.professional_detail);
        }

        protected override void SetupReactiveSubscriptions()
        {
            base.SetupReactiveSubscriptions();

            _adapter.WhenClick.Subscribe(e => OnClick_List()).DisposeWith(SubscriptionDisposables);
            // Each button responds to touch through WhenTouch, and the returned subscription is
            // released with the others.
            ButtonTechniques.WhenTouch(OnClick_Techniques).DisposeWith(SubscriptionDisposables);
            ButtonComments.WhenTouch(OnClick_Comments).DisposeWith(SubscriptionDisposables);
            ButtonVote.WhenTouch(OnClick_Vote).DisposeWith(SubscriptionDisposables);
            ButtonChat.WhenTouch(OnClick_Chat).DisposeWith(SubscriptionDisposables);
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();

            TextButtonTechniques.Text = TProfessionals.Technicians;
            LabelPercent.Text = TProfessionals.Percent;
            TextButtonVote.Text = TProfessionals.Vote;
            ViewAddress.Label = TProfessionals.Address;
            ViewPhone.Label = TProfessionals.Phone;
            ViewCell.Label = TProfessionals.Cell;
            ViewEmail.Label = TProfessionals.Email;
            ViewTimetable.Label = TProfessionals.Timetable;
            TextButtonChat.Text = TProfessionals.Chat;
            TextButtonComments.Text = TProfessionals.Comments;

			// Marks the rating bar as an indicator, so here it only displays the professional's
			// rating.
			RatingBarView.IsIndicator = true;
			Title = ViewModel.Name;
            ViewAddress.Text = ViewModel.Address;
            ViewPhone.Text = ViewModel.Phone;
            ViewCell.Text = ViewModel.Mobile;
            ViewEmail.Text = ViewModel.Email;
            ViewTimetable.Text = ViewModel.Timetable;
            // The same Rating value is shown both as a percentage text, for example 80 becoming
            // "80%", and on the rating bar.
            ValuePercent.Text = ViewModel.Rating.ToString() + "%";
            RatingBarView.Rating = ViewModel.Rating;

            var adapter = new ViewPagerImagesAdapter(SupportFragmentManager, ViewModel.SliderImages);
            ImageProfessional.SetAdapter(adapter);

            lLayout = new GridLayoutManager(this, 3);
            // The grid has a fixed size because its height is set explicitly below, not by its
            // content.
            RecyclerViewServices.HasFixedSize = true;
            RecyclerViewServices.SetLayoutManager(lLayout);
            _adapter = new RVProfessionalSerivces(ViewModel.Services);
            RecyclerViewServices.SetAdapter(_adapter);
            var layoutParams = RecyclerViewServices.LayoutParameters;
            // The list's height is set directly: RowHeight times (Count / 3 + 1), using integer
            // division. For example, 7 services give 7/3 = 2, plus 1, so 3 rows; 0 services still
            // reserve 1 row. This keeps the grid at its full height instead of scrolling inside
            // the page.
            layoutParams.Height = _adapter.RowHeight * ((ViewModel.Services.Count / 3) + 1);
            RecyclerViewServices.LayoutParameters = layoutParams;
        }

        void OnClick_List()
        {

        }

        void OnClick_Techniques()
        {
            var intent = new Android.Content.Intent(this, typeof(TechniciansActivity));
            // With ClearTop, an existing TechniciansActivity in the task is brought forward and
            // the activities above it are cleared. The intent carries no "title" or
            // technician_name extras, so TechniciansActivity's title starts with an empty string
            // and no technician is expanded.
            intent.SetFlags(Android.Content.ActivityFlags.NewTask | Android.Content.ActivityFlags.ClearTop);
            StartActivity(intent);
        }

        void OnClick_Comments()
        {
            // The comments screen finds the professional through the static SelectedId, not
            // through an intent extra.
            ProfessionalViewModel.SelectedId = ViewModel.Id;
            StartActivity(typeof(CommentsActivity));
        }

        void OnClick_Vote()
        {
            // The rating details go through VoteActivity's static ratingData, which its OnCreate
            // reads to build its view model.
            VoteActivity.ratingData = ViewModel.RatingDetails;
            StartActivity(typeof(VoteActivity));
        }

        void OnClick_Chat()
        {            
			// Each chat opened from here gets a new ChatViewModel for this professional's Id.
			ChatActivity.ViewModel = new ChatViewModel(ViewModel.Id);
			StartActivity(typeof(ChatActivity));
        }
    }
}
