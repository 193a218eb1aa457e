// Stand-in of AndHUD's progress wheel view: spinning or showing a progress value.
using Android.Content;
using Android.Views;

namespace AndroidHUD
{
    public class ProgressWheel : View
    {
        public ProgressWheel(Context context) : base(context)
        {
        }

        internal int Progress { get; private set; }

        internal bool IsSpinning { get; private set; }

        public void SetProgress(int progress) => Progress = progress;

        public void Spin() => IsSpinning = true;

        public void StopSpinning() => IsSpinning = false;
    }
}
