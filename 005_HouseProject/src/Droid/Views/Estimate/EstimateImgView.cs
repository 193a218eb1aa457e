/*
 * Shows up to two PDF entries for an estimate, a bill on the left and a preview on the right, or a
 * placeholder when neither exists. Initialize gives both sides a caption, an image model and a
 * size, hides the bill side, and routes each click to OpenPDF with the URL stored in a field.
 * Content stores the URLs and decides which of the two sides and the placeholder are visible.
 */
using Android.App;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Util;
using Bss.Droid.Cheeseknife;
using Dradetix.Droid.Extensions;
using Dradetix.Core.ViewModels;
using Dradetix.Droid;
using HouseProject.Core.ViewModels.Documents;
using HouseProject.Core;
using HouseProject.Core.Screens;
using Rx.Extensions;

namespace HouseProject.Droid.Views.Estimate
{
    public class EstimateImgView : LinearLayout
    {
        string _urlPreview;
        string _urlBill;

        public EstimateImgView(Context context) : base(context)
        {
            Initialize();
        }

        public EstimateImgView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public EstimateImgView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        void Initialize()
        {
            Inflate(Context, Resource.Layout.estimate_img_view, this);
            Cheeseknife.Inject(this, this);
            ViewLeft.SetText = TEstimate.Doc.Bill;
            ViewRight.SetText = TEstimate.Doc.Preview;
            // A single ImageViewModel instance is assigned to both sides.
            var img = new ImageViewModel() { Storage = StorageType.DradetixPdf, Url = "pdf" };
            ViewLeft.SetImage = img;
            ViewRight.SetImage = img;
            // The bill side stays hidden until Content receives a non-empty bill URL.
            ViewLeft.Visibility = ViewStates.Gone;

            ViewLeft.SetSize = Resource.Dimension.estimate_img_size;
            ViewRight.SetSize = Resource.Dimension.estimate_img_size;

            // The lambdas read _urlPreview and _urlBill when clicked, not when wired, so later
            // Content calls change which document opens.
            ViewRight.WhenClick(() => { OnClick_Pdf(_urlPreview); });
            ViewLeft.WhenClick(() => { OnClick_Pdf(_urlBill); });
        }

        [InjectView(Resource.Id.view_right)]
        public ImageDescriptionView ViewRight { get; set; }

        [InjectView(Resource.Id.view_left)]
        public ImageDescriptionView ViewLeft { get; set; }

        [InjectView(Resource.Id.no_value_view)]
        View NoValueView { get; set; }

        public void Content(string urlPreview, string urlBill = "")
        {
            // Each side is visible only for a non-empty URL, and the placeholder shows only when
            // both are empty. For example, Content("a.pdf") shows the preview alone, and
            // Content("", "") shows only the placeholder.
            var isNotDoc = string.IsNullOrEmpty(urlPreview) && string.IsNullOrEmpty(urlBill);
            _urlPreview = urlPreview;
            _urlBill = urlBill;
            ViewRight.Visibility = string.IsNullOrEmpty(urlPreview) ? ViewStates.Gone : ViewStates.Visible;
            ViewLeft.Visibility = string.IsNullOrEmpty(urlBill) ? ViewStates.Gone : ViewStates.Visible;
            NoValueView.Visibility = isNotDoc ? ViewStates.Visible : ViewStates.Gone;
        }

        void OnClick_Pdf(string url)
        {
            Context.OpenPDF(url);
        }

        public void EnabledPdf(bool enabled)
        {
            Visibility = enabled ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}
