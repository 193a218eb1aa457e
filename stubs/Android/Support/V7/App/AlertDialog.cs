// Stand-in of the support library's AlertDialog: the same dialog as android.app.AlertDialog.
using Android.Content;

namespace Android.Support.V7.App
{
    /// <summary>
    /// In this stub it derives from android.app.AlertDialog, unlike the support library's class,
    /// which extends AppCompatDialog.
    /// </summary>
    public class AlertDialog : global::Android.App.AlertDialog
    {
        protected internal AlertDialog(Context context) : base(context)
        {
        }

        public new class Builder : global::Android.App.AlertDialog.Builder
        {
            public Builder(Context context) : base(context)
            {
            }

            internal override global::Android.App.AlertDialog NewDialog(Context context) => new AlertDialog(context);
        }
    }
}
