using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Rx.Droid.App;

namespace Dradetix.Droid.Common.Activties
{
    /// <summary>
    /// Base of the app's activities.
    /// </summary>
    public abstract partial class DradetixBaseActivity : RxAppCompatActivity
    {
        /// <summary>
        /// Results awaited through StartActivityForResultAsync, by request code.
        /// </summary>
        private readonly IDictionary<int, TaskCompletionSource<Tuple<Result, Intent>>> _pendingResults =
            new Dictionary<int, TaskCompletionSource<Tuple<Result, Intent>>>();

        /// <summary>
        /// The application's label from the manifest.
        /// </summary>
        public string GetApplicationName() => ApplicationInfo.LoadLabel(PackageManager);

        /// <summary>
        /// Completes when OnActivityResult brings back this request code; a second call with the
        /// same code replaces the first, which then never completes.
        /// </summary>
        public Task<Tuple<Result, Intent>> StartActivityForResultAsync(Intent intent, int requestCode)
        {
            var result = new TaskCompletionSource<Tuple<Result, Intent>>();
            _pendingResults[requestCode] = result;
            StartActivityForResult(intent, requestCode);
            return result.Task;
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (_pendingResults.TryGetValue(requestCode, out var result))
            {
                _pendingResults.Remove(requestCode);
                result.TrySetResult(Tuple.Create(resultCode, data));
            }
        }
    }
}
