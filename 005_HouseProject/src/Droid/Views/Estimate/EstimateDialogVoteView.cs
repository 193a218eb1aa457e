/*
 * Hosts the rating step of an estimate dialog: a list of rating items plus a free-text comment.
 * Initialize inflates the layout, injects the views and connects a RecyclerView to an
 * RVEstimateVoteAdapter. Assigning ViewModel hands the rating container to that adapter and
 * enables or disables the comment field from CanChange. CanSend checks the ratings before a caller
 * submits, and Comment reads or writes the edit text directly.
 */
using System;
using Android.App;
using Android.Text;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Util;
using Bss.Core.Extensions;
using Bss.Droid.Cheeseknife;
using HouseProject.Core.ViewModels.MyRequest;
using HouseProject.Droid.Adapters;
using ReactiveUI;
using Splat;
using HouseProject.Core;
using Android.Support.V7.Widget;
using System.Reactive.Subjects;
using System.Reactive.Disposables;
using HouseProject.Core.Screens;

namespace HouseProject.Droid.Views.Estimate
{
    public class EstimateDialogVoteView : LinearLayout, IViewFor<RatingContainerViewModel>, IActivatable
    {
        RVEstimateVoteAdapter _adapter;

        public EstimateDialogVoteView(Context context) : base(context)
        {
            Initialize();
        }

        public EstimateDialogVoteView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public EstimateDialogVoteView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        public string Comment
        {
            get => CommentEditText.Text;
            set => CommentEditText.Text = value;
        }

        void Initialize()
        {
            Inflate(Context, Resource.Layout.estimate_dialog_vote_view, this);
            // Injection must follow Inflate, because the injected views exist only once the layout
            // is in place, and the adapter setup below relies on them.
            Cheeseknife.Inject(this, this);

			_adapter = new RVEstimateVoteAdapter();
			RecyclerView.SetLayoutManager(new LinearLayoutManager(Context));
			RecyclerView.SetAdapter(_adapter);

			// The error label starts hidden; only its text is prepared here.
			TxtError.Visibility = ViewStates.Gone;
			TxtError.Text = TEstimate.Vote.Error;
			CommentEditText.Hint = TEstimate.Vote.Comment;
		}


        RatingContainerViewModel _viewModel;
        public RatingContainerViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                // A null assignment is ignored, so the previous model and adapter data stay in
                // place.
                if (value == null)
                    return;

                _viewModel = value;
                _adapter.Data = value;

                CommentEditText.Enabled = _viewModel.CanChange;
            }

        }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            // Any object that is not a RatingContainerViewModel becomes null through the as cast,
            // and the setter then ignores it.
            set => ViewModel = value as RatingContainerViewModel;
        }

        public bool CanSend()
        {
            // Returns false on the first rating with Percent 0 whose Type is not "app". For
            // example, ratings (app, 0) and (service, 80) pass, while (service, 0) blocks sending.
            foreach (var item in ViewModel.GetRatingsViewModels())
            {
                if (item.Percent == 0 && item.Type != "app")
                    return false;
            }
            return true;
        }

        [InjectView(Resource.Id.recyclerView)]
        RecyclerView RecyclerView { get; set; }

        [InjectView(Resource.Id.txt_error)]
        TextView TxtError { get; set; }

        [InjectView(Resource.Id.ed_comment)]
        EditText CommentEditText { get; set; }
    }
}
