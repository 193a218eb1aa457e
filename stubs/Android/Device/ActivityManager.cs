// The stand-in device's back stack: starts and finishes activities with Android's lifecycle order and results.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Arch.Lifecycle;
using Android.Content;

namespace Android.Device
{
    enum ActivityState
    {
        Initial,
        Created,
        Started,
        Resumed,
        Paused,
        Stopped,
        Destroyed,
    }

    sealed class ActivityRecord
    {
        internal ActivityRecord(Intent intent, Activity resultTo, int requestCode)
        {
            Intent = intent;
            ResultTo = resultTo;
            RequestCode = requestCode;
        }

        internal Intent Intent { get; }

        internal Activity ResultTo { get; }

        internal int RequestCode { get; }

        internal Activity Instance { get; set; }

        internal ActivityState State { get; set; }

        internal bool Finishing { get; set; }

        internal Result ResultCode { get; set; } = Result.Canceled;

        internal Intent ResultData { get; set; }

        internal List<(int RequestCode, Result ResultCode, Intent Data)> PendingResults { get; } = new List<(int, Result, Intent)>();
    }

    sealed class ActivityManager
    {
        internal const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";

        readonly List<ActivityRecord> _stack = new List<ActivityRecord>();
        int _started;

        internal Activity Top => _stack.LastOrDefault()?.Instance;

        /// <summary>
        /// Starts happen after the current UI message, as on Android; an intent no activity of the app takes is
        /// recorded as an external intent.
        /// </summary>
        internal void Start(Intent intent, Activity caller, int requestCode) => Phone.Post(() => DoStart(intent, caller, requestCode), 0);

        internal void StartAll(Intent[] intents) => Phone.Post(() => DoStartAll(intents), 0);

        internal void Finish(Activity activity)
        {
            var record = activity.Record;
            if (record == null || record.Finishing)
            {
                return;
            }
            record.Finishing = true;
            Phone.Post(() => DoFinish(record), 0);
        }

        static bool IsActivity(Intent intent) => intent.Component != null && typeof(Activity).IsAssignableFrom(intent.Component);

        void DoStart(Intent intent, Activity caller, int requestCode)
        {
            if (!IsActivity(intent))
            {
                External(intent, caller, requestCode);
                return;
            }
            Push(new[] { new ActivityRecord(intent, requestCode >= 0 ? caller : null, requestCode) }, intent.Flags, intent.Component);
        }

        /// <summary>
        /// Context.StartActivities: all records go on the stack, only the last one is created now; the others are
        /// created when they come back to the top.
        /// </summary>
        void DoStartAll(Intent[] intents)
        {
            foreach (var intent in intents.Where(i => !IsActivity(i)))
            {
                External(intent, null, -1);
            }
            var records = intents.Where(IsActivity).Select(i => new ActivityRecord(i, null, -1)).ToList();
            if (records.Count > 0)
            {
                Push(records, intents[0].Flags, null);
            }
        }

        void Push(IList<ActivityRecord> records, ActivityFlags flags, Type clearTopTarget)
        {
            var previous = _stack.LastOrDefault();
            var finishing = new List<ActivityRecord>();
            if (flags.HasFlag(ActivityFlags.NewTask) && flags.HasFlag(ActivityFlags.ClearTask))
            {
                finishing.AddRange(_stack);
            }
            else if (flags.HasFlag(ActivityFlags.ClearTop) && clearTopTarget != null)
            {
                // The newest record of that type and every record above it are finished and a
                // fresh instance is pushed. Android does this for a standard activity, but with
                // SINGLE_TOP set it hands the intent to the existing instance through onNewIntent.
                var index = _stack.FindLastIndex(r => r.Intent.Component == clearTopTarget);
                if (index >= 0)
                {
                    finishing.AddRange(_stack.Skip(index));
                }
            }
            foreach (var record in finishing)
            {
                record.Finishing = true;
                _stack.Remove(record);
            }
            _stack.AddRange(records);
            if (previous != null)
            {
                Pause(previous);
            }
            Bring(records.Last());
            if (previous != null && !finishing.Contains(previous))
            {
                Stop(previous);
            }
            foreach (var record in Enumerable.Reverse(finishing))
            {
                Destroy(record);
            }
        }

        void DoFinish(ActivityRecord record)
        {
            if (record.State == ActivityState.Destroyed)
            {
                return;
            }
            var wasTop = _stack.LastOrDefault() == record;
            _stack.Remove(record);
            Pause(record);
            if (record.RequestCode >= 0 && record.ResultTo?.Record is ActivityRecord caller && caller.State != ActivityState.Destroyed)
            {
                caller.PendingResults.Add((record.RequestCode, record.ResultCode, record.ResultData));
            }
            if (wasTop && _stack.Count > 0)
            {
                Bring(_stack.Last());
            }
            Destroy(record);
        }

        /// <summary>
        /// An intent for another app. A content pick or a camera shot started for a result is answered with the file
        /// set by "pick" (Result.Ok, file:// Uri as Data) or Result.Canceled; the caller is stopped and resumed around it.
        /// </summary>
        void External(Intent intent, Activity caller, int requestCode)
        {
            Phone.RecordExternal(intent);
            var record = caller?.Record;
            if (record == null || requestCode < 0 || record.State == ActivityState.Destroyed)
            {
                return;
            }
            var target = intent.Action == Intent.ActionChooser ? intent.GetIntentExtra(Intent.ExtraIntent) ?? intent : intent;
            var result = Result.Canceled;
            Intent data = null;
            if (target.Action == Intent.ActionGetContent || target.Action == ActionImageCapture)
            {
                var path = Phone.TakePick();
                if (path != null)
                {
                    result = Result.Ok;
                    data = new Intent { Data = Android.Net.Uri.FromFile(new Java.IO.File(path)) };
                }
            }
            record.PendingResults.Add((requestCode, result, data));
            if (_stack.LastOrDefault() == record)
            {
                Stop(record);
                Bring(record);
            }
        }

        /// <summary>
        /// Makes the record the resumed top: created if it was not yet, restarted and started if stopped, given its
        /// pending results, then resumed.
        /// </summary>
        void Bring(ActivityRecord record)
        {
            if (record.Instance == null && !Create(record))
            {
                return;
            }
            if (record.Finishing)
            {
                return;
            }
            if (record.State == ActivityState.Stopped)
            {
                Phone.Safely(record.Instance.PerformRestart);
            }
            if (record.State == ActivityState.Created || record.State == ActivityState.Stopped)
            {
                record.State = ActivityState.Started;
                Phone.Safely(record.Instance.PerformStart);
                Fragments(record)?.DispatchStart();
                if (_started++ == 0)
                {
                    ProcessLifecycleOwner.Started();
                }
            }
            foreach (var (requestCode, resultCode, data) in record.PendingResults.ToList())
            {
                Phone.Safely(() => record.Instance.PerformActivityResult(requestCode, resultCode, data));
            }
            record.PendingResults.Clear();
            if (record.State == ActivityState.Started || record.State == ActivityState.Paused)
            {
                record.State = ActivityState.Resumed;
                Phone.Safely(record.Instance.PerformResume);
                Fragments(record)?.DispatchResume();
            }
        }

        bool Create(ActivityRecord record)
        {
            Activity activity;
            // A class that cannot be constructed is only recorded as a crash and the device
            // carries on, as is any exception in a lifecycle call run through Phone.Safely.
            // Android ends the process on an uncaught main-thread exception.
            try
            {
                activity = (Activity)Activator.CreateInstance(record.Intent.Component);
            }
            catch (Exception ex)
            {
                _stack.Remove(record);
                Phone.RecordCrash(ex);
                return false;
            }
            record.Instance = activity;
            activity.Record = record;
            activity.Intent = record.Intent;
            record.State = ActivityState.Created;
            Phone.Safely(activity.PerformCreate);
            return true;
        }

        void Pause(ActivityRecord record)
        {
            if (record.State != ActivityState.Resumed)
            {
                return;
            }
            Fragments(record)?.DispatchPause();
            record.State = ActivityState.Paused;
            Phone.Safely(record.Instance.PerformPause);
        }

        void Stop(ActivityRecord record)
        {
            Pause(record);
            if (record.State != ActivityState.Started && record.State != ActivityState.Paused)
            {
                return;
            }
            Fragments(record)?.DispatchStop();
            record.State = ActivityState.Stopped;
            Phone.Safely(record.Instance.PerformStop);
            // ProcessLifecycleOwner hears of the last stop at once, whereas the library delays its
            // ON_PAUSE and ON_STOP by 700 ms after the last activity pauses and stops.
            if (--_started == 0)
            {
                ProcessLifecycleOwner.Stopped();
            }
        }

        void Destroy(ActivityRecord record)
        {
            if (record.Instance == null || record.State == ActivityState.Destroyed)
            {
                record.State = ActivityState.Destroyed;
                return;
            }
            Stop(record);
            Fragments(record)?.DispatchDestroy();
            record.State = ActivityState.Destroyed;
            Phone.Safely(record.Instance.PerformDestroy);
            // Windows the activity still owns are removed without complaint. Android removes them
            // too, but logs a leaked-window error for a dialog still showing.
            Phone.Windows.RemoveOwnedBy(record.Instance);
        }

        /// <summary>
        /// Destroys every activity, the top one first (the device's Stop).
        /// </summary>
        internal void FinishAll()
        {
            foreach (var record in Enumerable.Reverse(_stack.ToList()))
            {
                record.Finishing = true;
                Destroy(record);
            }
            _stack.Clear();
        }

        static Android.Support.V4.App.FragmentManager Fragments(ActivityRecord record) =>
            (record.Instance as Android.Support.V4.App.FragmentActivity)?.FragmentsIfAny;
    }
}
