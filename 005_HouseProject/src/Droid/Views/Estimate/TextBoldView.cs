/*
 * Wraps a single inflated text view and exposes its text and colour. Text maps null or empty input
 * to an empty string, and SetTextColor is a write-only property that passes a colour to the inner
 * TextView.
 */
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
using Bss.Core.Extensions;

namespace HouseProject.Droid.Views.Estimate
{
    public class TextBoldView : LinearLayout
    {
        public TextBoldView(Context context) : base(context)
        {
            Initialize();
        }

        public TextBoldView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public TextBoldView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        void Initialize()
        {
            Inflate(Context, Resource.Layout.text_bold_view, this);
            // Injection follows Inflate so TxtText refers to the inflated view before Text or
            // SetTextColor is used.
            Cheeseknife.Inject(this, this);
        }

        public string Text
        {
            get => TxtText.Text;
            // null becomes "", so the inner view never receives null text.
            set => TxtText.Text = value.IsNullOrEmpty() ? "" : value;
        }

        public Color SetTextColor
        {
            set => TxtText.SetTextColor(value);
        }


        [InjectView(Resource.Id.txt_text)]
        public TextView TxtText { get; set; }
       
    }

}
