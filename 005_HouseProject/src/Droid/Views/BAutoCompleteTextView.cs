/*
 * Wraps an inflated layout holding a hint label, a delayed auto-complete text field and a progress
 * bar into one compound view. Initialize runs from every constructor, inflates the layout, looks
 * up the three children and wires the field's events: the filtering state drives the progress
 * bar's visibility, and item clicks are re-published through the ItemClick observable. The public
 * properties forward straight to the children, so they work only once construction has found them.
 */
using System;
using Android.Animation;
using Android.Content;
using Android.Util;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Extensions;
using Rx.Droid.RxViews;
using Rx.Extensions;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using Bss.Core.Extensions;
using System.Reactive.Subjects;
using Bss.Droid.Widgets;
using Splat;
using Android.Views;
using Java.Util;
using HouseProject.Core;
using HouseProject.Core.Controllers;
using Action = System.Action;

namespace HouseProject.Droid.Views
{
    public class BAutoCompleteTextView : RxLinearLayout
    {
        public BAutoCompleteTextView(Context context) : base(context)
        {
            Initialize();
        }

        public BAutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public BAutoCompleteTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        TextView _hintTextView;
        DelayAutoCompleteTextView _autoCompleteTextView;
        ProgressBar _progressBar;

        /// <summary>
        /// Kept private and exposed only through AsObservable, so callers can subscribe but cannot
        /// push clicks themselves; it is fed solely by the field's ItemClick handler in Initialize.
        /// </summary>
        readonly Subject<AdapterView.ItemClickEventArgs> _itemClick = new Subject<AdapterView.ItemClickEventArgs>();
        public IObservable<AdapterView.ItemClickEventArgs> ItemClick => _itemClick.AsObservable();

        public int ThorttleDelay
        {
            get { return _autoCompleteTextView.AutoCompleteDelay; }
            set { _autoCompleteTextView.AutoCompleteDelay = value; }
        }
        /// <summary>
        /// Setting an empty or null hint collapses the label with Gone rather than leaving blank
        /// space.
        /// </summary>
        public string Hint { get { return _hintTextView.Text; } set { SetText(_hintTextView, value); } }
        public string Text { get { return _autoCompleteTextView.Text; } set { _autoCompleteTextView.Text = value; } }

        public IListAdapter Adapter { get { return _autoCompleteTextView.Adapter; } set { _autoCompleteTextView.Adapter = value; } }

        void SetText(TextView textView, string text)
        {
            textView.Text = text;
            textView.Visibility = string.IsNullOrEmpty(text) ? Android.Views.ViewStates.Gone : Android.Views.ViewStates.Visible;
        }

        void Initialize()
        {
            Inflate(Context, Resource.Layout.co_auto_complete_edittext, this);

            // A fresh LayoutTransition animates the hint label and progress bar as their
            // visibility changes.
            LayoutTransition = new LayoutTransition();

            _hintTextView = FindViewById<TextView>(Resource.Id.HintText);
            _autoCompleteTextView = FindViewById<DelayAutoCompleteTextView>(Resource.Id.AutoCompleteTextView);
            _progressBar = FindViewById<ProgressBar>(Resource.Id.ProgressBar);

            _autoCompleteTextView.OnFiltering += (sender, e) =>
             {
                 _progressBar.Visibility = e.IsFiltering.ToViewState(true);
             };

            _autoCompleteTextView.ItemClick += (sender, e) =>
            {
                _itemClick.OnNext(e);
            };
        }
    }
}
