/*
 * Wraps a RatingBar as a ReactiveUI view for RatingBarViewModel. It turns a 0–100 model rating
 * into the bar's 0–5 stars, holds user changes at a minimum, and forwards change notifications to
 * a callback.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using HouseProject.Core.ViewModels.Professionals;
using ReactiveUI;

namespace HouseProject.Droid.Views
{
    public class RatingBarView : LinearLayout, IViewFor<RatingBarViewModel>
    {
        RatingBarViewModel _viewModel;

        #region IViewFor

        public RatingBarView(Context context) : base(context) { Initialize(); }
        public RatingBarView(Context context, IAttributeSet attrs) : base(context, attrs) { Initialize(); }
        public RatingBarView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Initialize(); }

        void Initialize()
        {
            var view = Inflate(Context, Resource.Layout.view_rating_bar, this);
            Cheeseknife.Inject(this, view);
        }

        /// <summary>
        /// Setter-only. Each assignment adds another handler rather than replacing one. A rating
        /// below MinimumRating is pushed back up to the minimum before the callback runs.
        /// </summary>
        public Action RatingBarChange
        {
            set => RatingBarCostum.RatingBarChange += (_, args) =>
            {
                if (args.Rating < MinimumRating)
                {
                    RatingBarCostum.Rating = MinimumRating;
                }

                value();
            };
        }

        /// <summary>
        /// The setter scales a 0–100 value to stars, for example 80 × 5 / 100 = 4. The getter
        /// returns the bar's raw star value, so reading gives 4, not 80.
        /// </summary>
        public float Rating { get => RatingBarCostum.Rating; set => RatingBarCostum.Rating = (value * 5) / 100; }

        public bool IsIndicator { get => RatingBarCostum.IsIndicator; set => RatingBarCostum.IsIndicator = value; }

        /// <summary>
        /// This is on the star scale, because it is compared with the bar's own rating.
        /// </summary>
        public float MinimumRating { get; set; }

        #endregion

        public RatingBarViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                // A null view model is ignored, so the previous model and rating stay.
                if (value == null)
                    return;

                _viewModel = value;
                Rating = _viewModel.Rating;
            }
        }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            // An object that is not a RatingBarViewModel becomes null through "as" and is ignored
            // by the setter above.
            set => ViewModel = value as RatingBarViewModel;
        }

        #region Injection

        [InjectView(Resource.Id.ratingBbar_custom)] public RatingBar RatingBarCostum { get; set; }

        #endregion
    }
}
