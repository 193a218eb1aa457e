/*
 * Compound row of a checkbox and a text label inflated from a layout, with Cheeseknife filling the
 * two injected properties. The checkbox itself is made non-clickable, so its state changes only
 * through Checked or SetChecked.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bss.Droid.Cheeseknife;

namespace HouseProject.Droid.Views
{
    public class CustomCheckboxView : LinearLayout
    {
        public CustomCheckboxView(Context context)
            : base(context)
        {
            Initialize();

            var textView = new TextView(context);
            textView.SetTextColor(TxtText.TextColors);
        }

        public CustomCheckboxView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public CustomCheckboxView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }
        private void Initialize()
        {
            var view = Inflate(Context, Resource.Layout.co_checkboxview, this);
            // Injection must come after Inflate so the Resource.Id lookups find the inflated
            // children; both properties are null before it.
            Cheeseknife.Inject(this, view);
            CheckBoxObj.Clickable = false;
        }


        [InjectView(Resource.Id.CheckBoxObj)]
        public CheckBox CheckBoxObj { get; set; }

        [InjectView(Resource.Id.TxtText)]
        public TextView TxtText { get; set; }

        public string Text { get { return TxtText.Text; } set { TxtText.Text = value; } }

        public bool Checked { get { return CheckBoxObj.Checked; } set { CheckBoxObj.Checked = value; } }

        /// <summary>
        /// Toggles rather than sets: a checked box becomes unchecked and an unchecked one becomes
        /// checked.
        /// </summary>
        public void SetChecked()
        {
            CheckBoxObj.Checked = !CheckBoxObj.Checked;
        }
    }
}
