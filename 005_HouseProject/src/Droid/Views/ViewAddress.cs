/*
 * A layout-backed address cell whose text and image views are filled by Cheeseknife. Text reads
 * and writes the text view. ViewModel is a plain property that nothing here reads.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Dradetix.Core.ViewModels.ClientAddress;
using Bss.Droid.Cheeseknife;
using ReactiveUI;

namespace HouseProject.Droid.Views
{
    public class ViewAddress : LinearLayout
    {
        public ViewAddress(Context context) : base(context) { Initialize(); }
        public ViewAddress(Context context, IAttributeSet attrs) : base(context, attrs) { Initialize(); }
        public ViewAddress(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Initialize(); }

        AddressViewModel _viewModel;
        public AddressViewModel ViewModel { get; set; }

        public string Text { get => TxtText.Text; set => TxtText.Text = value; }

        void Initialize()
        {
            // The selectable address cell layout is inflated into this view, and its views are
            // injected right after, so TxtText and Img exist once a constructor returns.
            var view = Inflate(Context, Resource.Layout.cell_seletable_address, this);
            Cheeseknife.Inject(this, view);
        }

        [InjectView(Resource.Id.txtText)]
        public TextView TxtText { get; set; }

        [InjectView(Resource.Id.imgAddress)]
        public ImageView Img { get; set; }
    }
}
