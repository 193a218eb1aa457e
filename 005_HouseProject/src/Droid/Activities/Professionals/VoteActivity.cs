/*
 * Shows the rating details for a professional as a list. The data arrives through the static
 * ratingData field, which ProfessionalDetailActivity sets before starting this screen. OnCreate
 * builds a VoteViewModel from it, registers it, wires the "no info" snackbar and calls Update.
 * BindViewModel creates a new adapter and layout manager over the current model each time it runs.
 */
#region using directives

using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Bss.Droid.Cheeseknife;
using HouseProject.Droid;
using HouseProject.Core.ViewModels.Professionals;
using HouseProject.Droid.Adapters;
using HouseProject.Droid.Activities.Chat;
using HouseProject.Core.Screens;
using Splat;
using System.Collections.Generic;

#endregion

namespace HouseProject.Droid.Activities.Professionals
{
	[Activity(Label = "VoteActivity")]
	public class VoteActivity : BaseBackActivity
	{
		#region view model / models

		/// <summary>
		/// Static and public so the caller can set it before StartActivity. Each OnCreate reads
		/// whatever value is present at that moment.
		/// </summary>
		public static IList<UsersItemRatingDetail> ratingData;
		VoteViewModel ViewModel { get; set; }
        #endregion

		#region widgets 

		[InjectView(Resource.Id.recycler_view)]
		private RecyclerView RecyclerView { get; set; }

		#endregion

		#region variables

		RVVoteAdapter _adapter;

		#endregion

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// Reuses the professionals layout, which provides the recycler_view used here.
			SetContentView(Resource.Layout.professionals);

			ViewModel = new VoteViewModel(ratingData);
			RegisterViewModel(ViewModel);
			// The handler is attached before Update, so a "no info" event raised while updating
			// still shows the snackbar.
			ViewModel.OnShowNoInfoDialog += (sender, e) => ShowSnackbar(TGeneral.NoInfo);
			ViewModel.Update();
		}

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();
            Title = TProfessionals.VoteTitle;
        }

        protected override void BindViewModel()
		{
			base.BindViewModel();

			var items = ViewModel.Model;
			// Instead of updating an existing adapter, a new adapter and layout manager are built
			// on every bind.
			_adapter = new RVVoteAdapter(items);

			RecyclerView.SetLayoutManager(new LinearLayoutManager(this));
			RecyclerView.SetAdapter(_adapter);
		}

		protected override void SetupReactiveSubscriptions()
		{
			base.SetupReactiveSubscriptions();
		}

		private void GotoChat(string id)
		{
            if (string.IsNullOrEmpty(id))
            {
                ShowToast(TGeneral.GeneralError);
                return;
            }

			ChatActivity.ViewModel = new ChatViewModel(id);
			StartActivity(typeof(ChatActivity));
		}
	}
}
