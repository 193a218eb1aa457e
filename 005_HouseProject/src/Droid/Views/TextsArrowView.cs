/*
 * A layout-backed row with a label, a value text and an arrow image, filled by Cheeseknife
 * injection. Its properties set the texts and colors of those child views.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using HouseProject.Droid.Extensions;

namespace HouseProject.Droid.Views
{
    public class TextsArrowView : LinearLayout
    {
        public TextsArrowView(Context context) : base(context) { Initialize(); }
        public TextsArrowView(Context context, IAttributeSet attrs) : base(context, attrs) { Initialize(); }
        public TextsArrowView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Initialize(); }

        void Initialize()
        {
            var view = Inflate(Context, Resource.Layout.view_texts_arrow, this);
            Cheeseknife.Inject(this, view);
        }

        public string Text
        {
            get => TxtText.Text;
            // Null becomes an empty string before it is assigned.
            set => TxtText.Text = string.IsNullOrEmpty(value) ? "" : value;
        }

        public string Label { get => TxtLabel.Text; set => TxtLabel.Text = value; }
        /// <summary>
        /// Colors only the value text, and also makes it bold. The label keeps its color.
        /// </summary>
        public Color TextColor
        {
            set
            {
                TxtText.SetTextColor(value);
                TxtText.Typeface = MyFont.Bold;
            }
        }

        /// <summary>
        /// Setter-only. It applies one color to both texts and tints the arrow, without changing
        /// the font.
        /// </summary>
        public Color SetColor
        {
            set
            {
                TxtText.SetTextColor(value);
                TxtLabel.SetTextColor(value);
                ArrowImg.SetColorFilter(value);
            }
        }

        #region Injection

        [InjectView(Resource.Id.txtDescription)] public TextView TxtLabel { get; set; }
        [InjectView(Resource.Id.arrowImg)] public ImageView ArrowImg { get; set; }
        [InjectView(Resource.Id.txtText)] public TextView TxtText { get; set; }

        #endregion
    }
}
