/*
 * Summarises an estimate as four label/value rows (technician, date, number, state) plus a vote
 * button. Initialize inflates the layout, looks the rows up by id and sets their default labels
 * and colours. Assigning ViewModel first runs Render, which sets vote-button and technician
 * visibility from the state, then fills the values and picks date and number labels per state.
 * TechnicianClick and VoteClick expose taps as observables, and DisableVote sets the vote button's
 * enabled state and background.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Util;
using Bss.Droid.Cheeseknife;
using HouseProject.Core.ViewModels.MyRequest;
using ReactiveUI;
using System.Reactive.Linq;
using System.Reactive;
using HouseProject.Core.Models;
using Splat;
using HouseProject.Core;
using HouseProject.Core.Extensions;
using Rx.Extensions;
using System.Reactive.Subjects;
using Bss.Droid.Extensions;
using Android.Hardware;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Bss.Graphics.Drawables;
using Android.Graphics;
using HouseProject.Core.Screens;

namespace HouseProject.Droid.Views.Estimate
{
    public class EstimateInfoView : LinearLayout, IViewFor<EstimateInfoViewModel>, IActivatable
    {
        EstimateInfoViewModel _viewModel;
        bool _disableVote;

        public EstimateInfoView(Context context) : base(context)
        {
            Initialize();
        }

        public EstimateInfoView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public EstimateInfoView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        /// <summary>
        /// Taps pass only while the technician row shows a name, so an empty row emits nothing.
        /// Each read of this property builds a new chain from WhenClick.
        /// </summary>
        public IObservable<Unit> TechnicianClick => ViewTechnician
            .WhenClick()
            .Where(_ => !string.IsNullOrEmpty(ViewTechnician.Text))
            .Select(_ => Unit.Default);

        /// <summary>
        /// Every tap on the vote button is emitted as Unit, with no filter on its state.
        /// </summary>
        public IObservable<Unit> VoteClick => VoteBtn.WhenClick().Select(_ => Unit.Default);

        void Initialize()
        {
            Inflate(Context, Resource.Layout.estimate_info_view, this);
            // Views are looked up by id here rather than through injection attributes; this must
            // run after Inflate for FindViewById to find them.
            InjectViews();

            ViewTechnician.Label = TEstimate.Info.Technician;
            ViewDate.Label = TEstimate.Info.Data;
            ViewNumber.Label = TEstimate.Info.Number;
            ViewState.Label = TEstimate.Info.Stato;
            VoteBtn.Text = TEstimate.Info.Vote;

            ViewTechnician.TextColor = Colors.Orange.ToNative();
            ViewState.TextColor = Colors.Orange.ToNative();
        }

        public bool DisableVote
        {
            get => _disableVote;
            set
            {
                // true enables the button with the normal drawable. false disables it and draws a
                // 15 dp rounded fill in the inactive colour with a transparent border.
                _disableVote = value;
                VoteBtn.Enabled = value;
                if (value)
                    VoteBtn.SetBackgroundResource(Resource.Drawable.login_sing_normal_back);
                else
                    VoteBtn.Background = new BorderDrawable()
                    {
                        FillColor = Colors.InactiveColor.ToNative(),
                        Radius = 15.DpToPixel(),
                        LineColor = Color.Transparent,
                    };
            }
        }

        public EstimateInfoViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                // Null is ignored, leaving the current values on screen.
                if (value == null)
                    return;

                _viewModel = value;
                // _viewModel is set before Render because Render reads the technician through the
                // ViewModel property.
                Render(_viewModel.State);
                ViewTechnician.Text = _viewModel.Technician;
                ViewDate.Text = _viewModel.Date.AppDateToString();
                ViewNumber.Text = _viewModel.Number;
                ViewState.Text = ViewModel.State.ToStringState();
                switch (ViewModel.State)
                {

                    // Request and Inspection keep the plain date and number labels, and the
                    // rejected states leave the labels unchanged. Every other state switches to
                    // the "Prev" labels; for example, Billed falls to default and shows DataPrev
                    // and NumberPrev.
                    case StateEstimate.Request:
                    case StateEstimate.Inspection:
                        ViewDate.Label = TEstimate.Info.Data;
                        ViewNumber.Label = TEstimate.Info.Number;
                        break;

                    case StateEstimate.RejectedRequest:
                    case StateEstimate.RejectedPro:
                    case StateEstimate.RejectedConfirm:
                        ViewTechnician.Visibility = string.IsNullOrEmpty(_viewModel.Technician) ? ViewStates.Gone : ViewStates.Visible;
                        break;

                    default:
                        ViewDate.Label = TEstimate.Info.DataPrev;
                        ViewNumber.Label = TEstimate.Info.NumberPrev;
                        break;
                }
            }
        }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            set => ViewModel = value as EstimateInfoViewModel;
        }

        void Render(StateEstimate state)
        {
            switch (state)
            {
                // The vote button shows only for Billed and the three rejected states; any other
                // state hides it.
                case StateEstimate.Billed:
                case StateEstimate.RejectedRequest:
                case StateEstimate.RejectedPro:
                case StateEstimate.RejectedConfirm:
                    VoteBtn.Visibility = ViewStates.Visible;
                    break;

                default:
                    VoteBtn.Visibility = ViewStates.Gone;
                    break;
            }

            // The technician row is hidden when the name is null or empty, including before any
            // model is set.
            var isEmpy = string.IsNullOrEmpty(ViewModel?.Technician);
            ViewTechnician.Visibility = isEmpy ? ViewStates.Gone : ViewStates.Visible;
        }

        public TextsArrowView ViewTechnician { get; set; }

        public TextsArrowView ViewDate { get; set; }

        public TextsArrowView ViewNumber { get; set; }

        public TextsArrowView ViewState { get; set; }

        public Button VoteBtn { get; set; }


        void InjectViews()
        {
            ViewTechnician = FindViewById<TextsArrowView>(Resource.Id.view_technician);
            ViewDate = FindViewById<TextsArrowView>(Resource.Id.view_date);
            ViewNumber = FindViewById<TextsArrowView>(Resource.Id.view_number);
            ViewState = FindViewById<TextsArrowView>(Resource.Id.view_state);
            VoteBtn = FindViewById<Button>(Resource.Id.btn_vote);
        }

    }

}
