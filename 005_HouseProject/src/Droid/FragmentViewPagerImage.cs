/*
 * Shows one image of a lightbox pager inside a fragment. NewInstance sets a 200x200 downsample
 * size on the view model, serializes it to JSON and stores it in the fragment arguments. OnCreate
 * deserializes it again, and OnCreateView inflates the lightbox item layout and loads the image
 * centered inside its view. Because the data lives in the arguments, a fragment recreated by the
 * system shows the same image.
 */
using Bss.Core.Extensions;
using Dradetix.Core.ViewModels;
using Dradetix.Droid.Extensions;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Dradetix.Droid.Views;
using ReactiveUI;

namespace HouseProject.Droid
{
    public class FragmentViewPagerImage : Fragment
    {
        public const string ImageExtra = "image_extra";

        private ImageViewModel ImageViewModel { get; set; }

        public static FragmentViewPagerImage NewInstance(ImageViewModel image)
        {
            var frag = new FragmentViewPagerImage();
            var args = new Bundle();
            // Mutates the caller's view model, so any other holder of that instance also sees the
            // 200x200 size.
            image.DownsampleHeight = 200;
            image.DownsampleWidth = 200;
            args.PutString(ImageExtra, image.ToJSON());
            frag.Arguments = args;
            return frag;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The framework calls OnCreate before OnCreateView, so ImageViewModel is set by the
            // time the view loads it.
            ImageViewModel = Arguments.GetString(ImageExtra).FromJSON<ImageViewModel>();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.item_lightbox, container, false);

            var image = view.FindViewById<CustomImageView>(Resource.Id.imgLighbox);
            image.SetScaleType(ImageView.ScaleType.CenterInside);
            image.LoadImage(ImageViewModel);

            return view;
        }
    }
}
