/*
 * Asks the user to pick a photo source from a bottom sheet on the current activity and returns the
 * choice as a task. Tapping the camera or gallery row completes the task with Camera or
 * PhotoLibrary and dismisses the sheet, while cancelling completes it with Unknown. The labels are
 * filled from TMedia texts.
 */
using System.Threading.Tasks;
using Dradetix.Core.Screens;
using Dradetix.Core.Views;
using Plugin.CurrentActivity;

namespace Dradetix.Droid.Common.Fragments
{
    public class MediaSheetDialog : IMediaDialog
    {
        public Task<SourceType> ShowAsync()
        {
            var tcs = new TaskCompletionSource<SourceType>();

            var activity = CrossCurrentActivity.Current.Activity;
            var dialog = new Android.Support.Design.Widget.BottomSheetDialog(activity);

            var root = activity.LayoutInflater.Inflate(Resource.Layout.fragment_media_bottom, null);

            var cameraText = root.FindViewById<Android.Widget.TextView>(Resource.Id.tv_fragment_media_choose_option);
            cameraText.Text = TMedia.ChooseOption;

            var containerDelete = root.FindViewById(Resource.Id.fragment_media_bottom_sheet_camera);
            // TrySetResult keeps the first result, so a later cancel cannot overwrite a choice.
            containerDelete.Click += (sender, e) =>
            {
                tcs.TrySetResult(SourceType.Camera);
                dialog.Dismiss();
            };

            var deleteLabel = root.FindViewById<Android.Widget.TextView>(Resource.Id.tv_fragment_media_choose_camera);
            deleteLabel.Text = TMedia.Camera;

            var containerAddDevice = root.FindViewById(Resource.Id.fragment_media_bottom_sheet_gallery);
            containerAddDevice.Click += (sender, e) =>
            {
                tcs.TrySetResult(SourceType.PhotoLibrary);
                dialog.Dismiss();
            };

            var addDeviceLabel = root.FindViewById<Android.Widget.TextView>(Resource.Id.tv_fragment_media_choose_gallery);
            addDeviceLabel.Text = TMedia.Gallery;

            // Cancelling the sheet, by back press or by touching outside it, is the only path that
            // yields Unknown.
            dialog.CancelEvent += (sender, e) =>
            {
                tcs.TrySetResult(SourceType.Unknown);
            };

            dialog.SetContentView(root);

            dialog.Show();

            return tcs.Task;
        }
    }
}
