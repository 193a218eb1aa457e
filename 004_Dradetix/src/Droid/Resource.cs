// The library's resource ids: the same names and values as the app's HouseProject.Droid.Resource.
namespace Dradetix.Droid
{
    public partial class Resource
    {
        public partial class Drawable
        {
            /// <summary>
            /// Constants initialised from constants are fixed at compile time, so if the app's ids
            /// change, this library keeps the old values until it is rebuilt.
            /// </summary>
            public const int bg_spinner_between = global::HouseProject.Droid.Resource.Drawable.bg_spinner_between;
            public const int bg_spinner_bottom = global::HouseProject.Droid.Resource.Drawable.bg_spinner_bottom;
            public const int bg_spinner_only_1_item = global::HouseProject.Droid.Resource.Drawable.bg_spinner_only_1_item;
            public const int bg_spinner_top = global::HouseProject.Droid.Resource.Drawable.bg_spinner_top;
            public const int ic_arrow_up = global::HouseProject.Droid.Resource.Drawable.ic_arrow_up;
        }

        public partial class Id
        {
            /// <summary>
            /// Code in this library refers to these names through Dradetix.Droid.Resource, which
            /// resolves before the app's class because of the enclosing namespace.
            /// </summary>
            public const int fragment_media_bottom_sheet_camera = global::HouseProject.Droid.Resource.Id.fragment_media_bottom_sheet_camera;
            public const int fragment_media_bottom_sheet_gallery = global::HouseProject.Droid.Resource.Id.fragment_media_bottom_sheet_gallery;
            /// <summary>
            /// PdfActivity looks up its PDF viewer with this id and its progress bar with
            /// progress_bar.
            /// </summary>
            public const int pdfview_contract = global::HouseProject.Droid.Resource.Id.pdfview_contract;
            public const int progress_bar = global::HouseProject.Droid.Resource.Id.progress_bar;
            public const int spinner = global::HouseProject.Droid.Resource.Id.spinner;
            public const int text_label = global::HouseProject.Droid.Resource.Id.text_label;
            public const int tv_fragment_media_choose_camera = global::HouseProject.Droid.Resource.Id.tv_fragment_media_choose_camera;
            public const int tv_fragment_media_choose_gallery = global::HouseProject.Droid.Resource.Id.tv_fragment_media_choose_gallery;
            public const int tv_fragment_media_choose_option = global::HouseProject.Droid.Resource.Id.tv_fragment_media_choose_option;
        }

        public partial class Layout
        {
            /// <summary>
            /// PdfActivity passes this layout to SetContentView; the id constants above must name
            /// views inside the layout it stands for.
            /// </summary>
            public const int activity_pdf = global::HouseProject.Droid.Resource.Layout.activity_pdf;
            public const int fragment_media_bottom = global::HouseProject.Droid.Resource.Layout.fragment_media_bottom;
            public const int item_spinner_dropdown_view = global::HouseProject.Droid.Resource.Layout.item_spinner_dropdown_view;
            public const int item_spinner_view = global::HouseProject.Droid.Resource.Layout.item_spinner_view;
            public const int view_custom_dropdown = global::HouseProject.Droid.Resource.Layout.view_custom_dropdown;
        }
    }
}
