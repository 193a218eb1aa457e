/*
 * Labelled text input built from an inflated layout of a hint label, an EditText and a drop-down
 * arrow image, bound by Cheeseknife. Most properties forward to the EditText, and every text
 * change raises a property-changed notification for Text through the base RxLinearLayout. The same
 * view can act as a read-only picker: DropDown fills it from a pick list and opens a DropDownView
 * on click, while WhenClick strips typing so the field behaves like a button. KeyboardType and
 * SetLines both write InputType, so whichever is called last wins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Animation;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bss.Core.Extensions;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Extensions;
using HouseProject.Core.Models;
using HouseProject.Droid.Fragments;
using Rx.Droid.RxViews;
using Rx.Extensions;

namespace HouseProject.Droid.Views
{
    public class CustomEditText : RxLinearLayout
    {
        /// <summary>
        /// The default accepts any text, so IsValid is true until a caller supplies a rule.
        /// </summary>
        public Func<string, bool> IsValidCallback { get; set; } = arg => true;
        private KeyboardType _keyboardType;

        public CustomEditText(Context context) : base(context)
        {
            Initialize();
        }

        public CustomEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public CustomEditText(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        public bool IsValid
        {
            get
            {
                return IsValidCallback(Text);
            }
        }

        [InjectView(Resource.Id.HintText)]
        public TextView HintText { get; set; }

        [InjectView(Resource.Id.EditText)]
        public EditText EditText { get; set; }

        [InjectView(Resource.Id.ImgArrow)]
        public ImageView ImgArrow { get; set; }

        public string Hint
        {
            get { return HintText.Text; }
            set { SetText(HintText, value); }
        }

        public string Text
        {
            get { return EditText.Text; }
            set { EditText.Text = value; }
        }

        public InputTypes InputType
        {
            get { return EditText.InputType; }
            set { EditText.InputType = value; }
        }

        public bool SetEnabled
        {
            get { return EditText.Enabled; }
            set { EditText.Enabled = value; }
        }

        /// <summary>
        /// Focus is turned off before the empty check, so even a null or empty list leaves the
        /// field untypeable; for a non-empty list the arrow shows, the first item's text becomes
        /// the current value and each click opens the drop-down.
        /// </summary>
        public void DropDown(IList<PickListModel> list)
        {
            EditText.Focusable = false;

            if (list.IsNullOrEmpty()) return;
            ImgArrow.Visibility = ViewStates.Visible;
            Text = list.First().Text;
            EditText.WhenClick().SubscribeAction(() => ShowDropDown(list));
        }

        private IDisposable _textChangeDisposable;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _textChangeDisposable.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Clearing the key listener, both focus flags and the input type stops the keyboard from
        /// opening, leaving the field to react only to clicks; the returned subscription is the
        /// caller's to dispose.
        /// </summary>
        public IDisposable WhenClick(Action action)
        {
            EditText.SetOnKeyListener(null);
            EditText.Focusable = false;
            EditText.FocusableInTouchMode = false;
            EditText.InputType = InputTypes.Null;
            return EditText.WhenClick(action);
        }


        public string Error { get; set; }

        public KeyboardType KeyboardType
        {
            get { return _keyboardType; }
            set
            {
                _keyboardType = value;
                // Reset first so switching from Password to another type stops masking; only the
                // Password case sets a transformation again.
                EditText.TransformationMethod = null;
                switch (_keyboardType)
                {
                    case KeyboardType.Email:
                        EditText.InputType = InputTypes.ClassText | InputTypes.TextVariationWebEmailAddress;
                        break;
                    case KeyboardType.Phone:
                        EditText.InputType = Android.Text.InputTypes.ClassPhone;
                        break;
                    case KeyboardType.Number:
                        EditText.InputType = Android.Text.InputTypes.ClassNumber;
                        break;
                    case KeyboardType.Text:
                        EditText.InputType = Android.Text.InputTypes.ClassText;
                        break;
                    case KeyboardType.Password:
                        EditText.InputType = Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextVariationPassword;
                        EditText.TransformationMethod = PasswordTransformationMethod.Instance;
                        break;
                }
            }
        }

        public bool RequestFocus()
        {
            return EditText.RequestFocus();
        }

        public void SetLines(int lines)
        {
            this.EditText.SetLines(lines);
            // Replaces whatever InputType KeyboardType set; setting KeyboardType afterwards
            // replaces this one and drops the multi-line flag.
            this.EditText.InputType = InputTypes.ClassText | InputTypes.TextFlagImeMultiLine;
            this.EditText.SetHorizontallyScrolling(false);
            this.EditText.Gravity = GravityFlags.Top | GravityFlags.Start;
        }

        private void SetText(TextView textView, string text)
        {
            textView.Text = text;
            textView.Visibility = string.IsNullOrEmpty(text) ? ViewStates.Gone : ViewStates.Visible;
        }

        private void Initialize()
        {
            Inflate(Context, Resource.Layout.co_edittext, this);
            // In the layout designer only the inflated layout is shown; injection, the font and
            // the text subscription are skipped.
            if (IsInEditMode) return;
            Cheeseknife.Inject(this, this);
            LayoutTransition = new LayoutTransition();

            HintText.SetFont(Core.Controllers.UIService.Fonts.Bold);

            // Kept in a field so Dispose can end the subscription when the view is disposed.
            _textChangeDisposable = EditText.WhenTextChanged().Subscribe(_ => RaisePropertyChanged(nameof(Text)));
            ImgArrow.Visibility = ViewStates.Gone;
        }

        void ShowDropDown(IList<PickListModel> list)
        {
            // The popup is as wide as the EditText, and its selection callback writes the chosen
            // item's text back into the field.
            var drop = new DropDownView(Context, picklist =>
            {
                Text = picklist.Text;
            }, list, ViewGroup.LayoutParams.WrapContent, EditText.Width);

            drop.Show(EditText);
        }
    }
    public enum KeyboardType
    {
        Email, Phone, Number, Text, Password
    }
}
