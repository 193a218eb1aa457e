/*
 * Label-and-value pair of text views inflated into a transparent linear layout. Label and Text
 * read and write the two views directly.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Bss.Droid.Cheeseknife;

namespace HouseProject.Droid.Views
{
    public class InfoTextsView : LinearLayout
    {
        [InjectView(Resource.Id.txtLblView)]
        TextView TxtLabel { get; set; }

        [InjectView(Resource.Id.txtTextView)]
        TextView TxtText { get; set; }

        public InfoTextsView(Context context) : base(context)
        {
            Initialize();
        }

        public InfoTextsView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public InfoTextsView(Context context, Android.Util.IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            var rootView = Inflate(Context, Resource.Layout.InfoTextsLayout, this);

            // Injects from the inflated root, which is this view itself because it was the attach
            // parent.
            Cheeseknife.Inject(this, rootView);

            // The transparent background lets the parent's background show through.
            this.SetBackgroundColor(Color.Transparent);
        }

        public string Text
        {
            get => TxtText.Text;

            set => TxtText.Text = value;
        }

        public string Label
        {
            get => TxtLabel.Text;

            // The bold typeface is applied on every set, so the label is bold once any value has
            // been assigned.
            set
            {
                TxtLabel.Typeface = MyFont.Bold;
                TxtLabel.Text = value;
            }
        }
    }
}
