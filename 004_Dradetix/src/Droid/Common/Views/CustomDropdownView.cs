/*
 * Compound control that inflates a bold label above a Spinner into itself and exposes the
 * spinner's adapter, selection and enabled state as its own. Each spinner selection raises a
 * property change for SelectedItemPosition and pushes the new position to the ItemSelected stream.
 * All three constructors share Initialize, and Dispose detaches the selection handler.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bss.Droid.Extensions;
using Dradetix.Core;
using Rx.Droid.RxViews;
using System.Reactive.Subjects;
using System.Reactive.Linq;
using AView = Android.Views.View;

namespace Dradetix.Droid.Common.Views
{
    public class CustomDropdownView : RxLinearLayout
    {
        private readonly Subject<int> _itemSelected = new Subject<int>();

        private TextView _labelTextView;
        private Spinner _spinner;

        public CustomDropdownView(Context context) : base(context)
        {
            Initialize();
        }

        public CustomDropdownView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public CustomDropdownView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        public override bool Enabled
        {
            get => base.Enabled;
            set
            {
                base.Enabled = value;
                // Keeps the spinner in step, so a disabled control cannot be opened.
                _spinner.Enabled = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _spinner.ItemSelected -= HandleItemSelected;
            }

            base.Dispose(disposing);
        }

        public string Label
        {
            get => _labelTextView.Text;
            set => _labelTextView.Text = value;
        }

        public ISpinnerAdapter Adapter
        {
            get => _spinner.Adapter;
            set => _spinner.Adapter = value;
        }

        public int SelectedItemPosition
        {
            get => _spinner.SelectedItemPosition;
            // Reads and writes go straight to the spinner; this view keeps no copy of the
            // position.
            set => _spinner.SetSelection(value);
        }

        /// <summary>
        /// Hides the Subject, so subscribers can only observe and cannot push values.
        /// </summary>
        public IObservable<int> ItemSelected => _itemSelected.AsObservable();

        private void HandleItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            RaisePropertyChanged(nameof(SelectedItemPosition));
            _itemSelected.OnNext(e.Position);
        }

        private void Initialize()
        {
            Inflate(Context, Resource.Layout.view_custom_dropdown, this);

            // In the layout designer the label and spinner are not looked up or wired, so those
            // fields stay null.
            if (IsInEditMode)
            {
                return;
            }

            _labelTextView = FindViewById<TextView>(Resource.Id.text_label);
            _labelTextView.SetFont(FontType.Bold);
            _spinner = FindViewById<Spinner>(Resource.Id.spinner);
            _spinner.ItemSelected += HandleItemSelected;
        }
    }
}
