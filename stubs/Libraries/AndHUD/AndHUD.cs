// Stand-in of AndHUD: a progress window above the activity, with an optional status text, until dismissed.
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace AndroidHUD
{
    public enum MaskType
    {
        Black
    }

    public class AndHUD
    {
        HudDialog _dialog;

        public static AndHUD Shared { get; } = new AndHUD();

        /// <summary>
        /// A window that the user cannot cancel; showing again while it is up only changes its text. A progress of
        /// -1 (or less) spins without a value.
        /// </summary>
        public void Show(Context context, string status = null, int progress = -1, MaskType maskType = MaskType.Black)
        {
            if (_dialog == null || !_dialog.IsShowing)
            {
                _dialog = new HudDialog(context);
                _dialog.SetCancelable(false);
            }
            _dialog.Status.Text = status ?? "";
            _dialog.Status.Visibility = string.IsNullOrEmpty(status) ? ViewStates.Gone : ViewStates.Visible;
            _dialog.Wheel.Indeterminate = progress < 0;
            _dialog.Wheel.Progress = progress < 0 ? 0 : progress;
            _dialog.Show();
        }

        public void Dismiss(Context context = null)
        {
            _dialog?.Dismiss();
            _dialog = null;
        }

        sealed class HudDialog : Dialog
        {
            internal HudDialog(Context context) : base(context)
            {
                var root = new LinearLayout(context) { Orientation = Orientation.Vertical };
                Wheel = new ProgressBar(context);
                Status = new TextView(context);
                root.AddView(Wheel);
                root.AddView(Status);
                SetContentView(root);
            }

            internal ProgressBar Wheel { get; }

            internal TextView Status { get; }
        }
    }
}
