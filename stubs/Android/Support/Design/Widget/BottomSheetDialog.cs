// Stand-in of the design library's BottomSheetDialog: a dialog sliding up from the bottom of the screen.
using Android.Content;

namespace Android.Support.Design.Widget
{
    public class BottomSheetDialog : global::Android.App.Dialog
    {
        public BottomSheetDialog(Context context) : base(context)
        {
        }

        internal override string WindowKind => "sheet";
    }
}
