/*
 * Builds the body of a reject dialog as a group of checkbox reasons, where only one box stays
 * checked at a time. An "other" box enables a free-text field. The title passed in picks which
 * reason texts are shown. GetRejects gathers the checked reason as text for the caller.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using HouseProject.Core.Extensions;
using HouseProject.Core.Screens;
using Rx.Extensions;
using View = Android.Views.View;

namespace HouseProject.Droid.Views.Estimate
{
    public class EstimateDialogRejectView : LinearLayout
    {
        public string Title { get; internal set; }
        /// <summary>
        /// Holds the six reason checkboxes. OnClick_Checkbox walks this list to clear every box
        /// except the one clicked.
        /// </summary>
        List<CustomCheckboxView> checkboxesList;

        public EstimateDialogRejectView(Context context) : base(context) { Initialize(); }
        /// <summary>
        /// Title is set before Initialize because Initialize branches on it. The other constructors
        /// leave Title null, so they always take the reduced branch.
        /// </summary>
        public EstimateDialogRejectView(Context context, string title) : base(context)
        {
            Title = title;
            Initialize();
        }
        public EstimateDialogRejectView(Context context, IAttributeSet attrs) : base(context, attrs) { Initialize(); }
        public EstimateDialogRejectView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Initialize(); }

        void Initialize()
        {
            View.Inflate(Context, Resource.Layout.view_estimate_dialog_reject, this);
            InjectViews();

            TxtTitle.Text = TEstimate.Rejected.Subtitle;
            ViewHigh.Text = TEstimate.Rejected.High;
            ViewLate.Text = TEstimate.Rejected.Late;
            ViewQuote.Text = TEstimate.Rejected.Quote;

            // Only the TitleDialog title shows all six reasons. Any other title, null included,
            // relabels two boxes and hides High, Late and Quote.
            if (Title == TEstimate.Rejected.TitleDialog)
            {
                ViewRude.Text = TEstimate.Rejected.Rude;
                ViewAwarded.Text = TEstimate.Rejected.Awarded;
            }
            else
            {
                ViewRude.Text = TEstimate.Rejected.LostInterest;
                ViewAwarded.Text = TEstimate.Rejected.AlreadySolved;
                ViewHigh.Visibility = ViewLate.Visibility = ViewQuote.Visibility =ViewStates.Gone;
            }

            ViewOther.Text = TEstimate.Rejected.Other;
            EditOther.Hint = TEstimate.Rejected.OtherHint;

            // The free-text field stays disabled until the "other" box is checked.
            EditOther.Enabled = false;

            ViewHigh.WhenClick(() => OnClick_Checkbox(ViewHigh));
            ViewLate.WhenClick(() => OnClick_Checkbox(ViewLate));
            ViewQuote.WhenClick(() => OnClick_Checkbox(ViewQuote));
            ViewRude.WhenClick(() => OnClick_Checkbox(ViewRude));
            ViewAwarded.WhenClick(() => OnClick_Checkbox(ViewAwarded));
            ViewOther.WhenClick(() => OnClick_Checkbox(ViewOther));

            // The list is filled after InjectViews, so it holds the injected views. It includes
            // the hidden boxes too, which can never be clicked.
            checkboxesList = new List<CustomCheckboxView>
            {
                ViewHigh,
                ViewLate,
                ViewQuote,
                ViewRude,
                ViewAwarded,
                ViewOther
            };
        }

        /// <summary>
        /// After the clicked box updates its own state, every other checked box is cleared. Then
        /// the text field follows the "other" box. The result is that at most one reason is
        /// checked.
        /// </summary>
        void OnClick_Checkbox(CustomCheckboxView check)
        {
            check.SetChecked();

            checkboxesList
            .Where(e => e.Checked && e != check)
            .ToList()
            .ForEach(obj => obj.Checked = false);

            EditOther.Enabled = ViewOther.Checked;
        }

        /// <summary>
        /// Adds entries in a fixed order. For "other" it adds the typed text, not the label, which
        /// can be an empty string. With single selection the list usually has zero or one entry.
        /// </summary>
        public List<string> GetRejects()
        {
            var arrayList = new List<string>();
            if (ViewHigh.Checked)
                arrayList.Add(ViewHigh.Text);
            if (ViewLate.Checked)
                arrayList.Add(ViewLate.Text);
            if (ViewQuote.Checked)
                arrayList.Add(ViewQuote.Text);
            if (ViewRude.Checked)
                arrayList.Add(ViewRude.Text);
            if (ViewAwarded.Checked)
                arrayList.Add(ViewAwarded.Text);
            if (ViewOther.Checked)
                arrayList.Add(EditOther.Text);
            return arrayList;
        }

        #region Injection

        public TextView TxtTitle { get; set; }

        public CustomCheckboxView ViewHigh { get; set; }
        public CustomCheckboxView ViewLate { get; set; }
        public CustomCheckboxView ViewQuote { get; set; }
        public CustomCheckboxView ViewRude { get; set; }
        public CustomCheckboxView ViewAwarded { get; set; }

        public CustomCheckboxView ViewOther { get; set; }
        public EditText EditOther { get; set; }

        void InjectViews()
        {
            TxtTitle = FindViewById<TextView>(Resource.Id.estimate_dialog_reject_txt_title);
            ViewHigh = FindViewById<CustomCheckboxView>(Resource.Id.estimate_cancel_high);
            ViewLate = FindViewById<CustomCheckboxView>(Resource.Id.estimate_cancel_late);
            ViewQuote = FindViewById<CustomCheckboxView>(Resource.Id.estimate_cancel_quote);
            ViewRude = FindViewById<CustomCheckboxView>(Resource.Id.estimate_cancel_rude);
            ViewAwarded = FindViewById<CustomCheckboxView>(Resource.Id.estimate_cancel_awarded);
            ViewOther = FindViewById<CustomCheckboxView>(Resource.Id.estimate_cancel_other);
            EditOther = FindViewById<EditText>(Resource.Id.estimate_cancel_other_edit);
        }

        #endregion
    }
}
