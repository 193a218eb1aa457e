/*
 * Lists technicians and can open one of them in its expanded state. OnCreate reads an optional
 * technician name from the intent, then registers the view model and calls Update. BindViewModel
 * looks for the first technician whose Name exactly matches that name, sets Extending on it, and
 * only then passes the whole list to the adapter. The title is built from the intent's "title"
 * extra followed by the localized technicians title.
 */
#region using directives

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using Bss.Core.Extensions;
using Bss.Droid.Cheeseknife;
using HouseProject.Droid;
using HouseProject.Core.ViewModels.Professionals;
using HouseProject.Droid.Adapters;
using HouseProject.Droid.Views;
using HouseProject.Core.Screens;
using Rx.Droid;
using Rx.Extensions;
using System.Linq;
using static Bss.Droid.Widgets.RVBaseAdapter<HouseProject.Core.ViewModels.Professionals.TechnicianViewModel, HouseProject.Droid.Adapters.RVTechniciansAdapter.ViewHolder>;

#endregion

namespace HouseProject.Droid.Activities.Professionals
{
	[Activity(ScreenOrientation = ScreenOrientation.Portrait)]
	public class TechniciansActivity : BaseBackActivity
    {
		#region Widgets

		[InjectView(Resource.Id.recycler_view)]
        RecyclerView RecyclerView { get; set; }

        #endregion

        RVTechniciansAdapter _adapter;

        TechniciansViewModel ViewModel { get; } = new TechniciansViewModel();

        /// <summary>
        /// The intent extra key callers use to pass the name of the technician to expand.
        /// </summary>
        public const string TechnicianName = "technician_name";

        string _technicianName;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.technicians);

            // GetStringExtra gives null when the extra is missing, and the check in BindViewModel
            // then skips the matching step.
            _technicianName = Intent.GetStringExtra(TechnicianName);

            RegisterViewModel(ViewModel);
            ViewModel.Update();
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();

            var items = ViewModel.Model;
            if (!string.IsNullOrEmpty(_technicianName))
            {
                // Matching is exact and case-sensitive, and only the first technician with that
                // name is flagged.
                var item = items.FirstOrDefault(e => e.Name == _technicianName);
                // The flag is set before ClearAndReplace, so the adapter receives the item already
                // marked.
                if (item != null) item.Extending = true;
            }

            _adapter.ClearAndReplace(items);
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();
            MenuView.SetCurrentScreenSelected(ScreenType.Professionals);

            _adapter = new RVTechniciansAdapter(new System.Collections.Generic.List<TechnicianViewModel>());

            RecyclerView.SetLayoutManager(new LinearLayoutManager(this));
            RecyclerView.SetAdapter(_adapter);
            // When the "title" extra is missing, the null concatenates as an empty string, so the
            // title becomes a space followed by TechTitle.
            Title = Intent.GetStringExtra("title") + " " + TProfessionals.TechTitle;
        }
    }
}
