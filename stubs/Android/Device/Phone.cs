// The stand-in device (contract 4 of the brief): runs the app on one UI thread, takes the user's commands and
// prints the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Arch.Lifecycle;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ReactiveUI;

namespace Android.Device
{
    public static class Phone
    {
        const int QuietMillis = 700;
        const int TimeoutMillis = 20000;

        static readonly object Lock = new object();
        static readonly List<Exception> AllCrashes = new List<Exception>();
        static readonly List<Exception> UnprintedCrashes = new List<Exception>();
        static readonly List<Intent> AllIntents = new List<Intent>();
        static readonly List<Intent> UnprintedIntents = new List<Intent>();
        static Looper _looper;
        static Application _application;
        static string _pick;

        /// <summary>
        /// The app's files directory (Context.FilesDir), new for each process (a process id is reused); set it before Start.
        /// </summary>
        public static string DataDirectory { get; set; } = Path.Combine(Path.GetTempPath(), "standin-device-" + Guid.NewGuid().ToString("N"));

        public static Activity TopActivity => Activities.Top;

        /// <summary>
        /// Exceptions app code threw on the UI thread since Start.
        /// </summary>
        public static IReadOnlyList<Exception> Crashes
        {
            get
            {
                lock (Lock)
                {
                    return AllCrashes.ToList();
                }
            }
        }

        /// <summary>
        /// Intents for other apps (dialer, browser, picker...) since Start.
        /// </summary>
        public static IReadOnlyList<Intent> ExternalIntents
        {
            get
            {
                lock (Lock)
                {
                    return AllIntents.ToList();
                }
            }
        }

        /// <summary>
        /// Raised on the UI thread by "push JSON".
        /// </summary>
        public static event Action<string> PushArrived;

        internal static ActivityManager Activities { get; private set; } = new ActivityManager();

        internal static WindowManager Windows { get; private set; } = new WindowManager();

        /// <summary>
        /// Creates the Application, runs its OnCreate on a new UI thread, starts the launcher activity and waits.
        /// </summary>
        public static void Start(System.Type applicationType)
        {
            Stop();
            lock (Lock)
            {
                AllCrashes.Clear();
                UnprintedCrashes.Clear();
                AllIntents.Clear();
                UnprintedIntents.Clear();
                _pick = null;
            }
            Directory.CreateDirectory(DataDirectory);
            var assembly = applicationType.Assembly;
            Content.PM.PackageManager.Load(assembly);
            ResourceTables.Load(assembly);
            NetworkMonitor.Ensure();
            Activities = new ActivityManager();
            Windows = new WindowManager();
            _looper = Looper.StartMain(RecordCrash);
            RunOnUi(() =>
            {
                _application = (Application)Activator.CreateInstance(applicationType, IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
                Application.Context = _application;
                RxApp.MainThreadScheduler = new LooperScheduler(_looper);
                Safely(_application.OnCreate);
                var launcher = ResourceTables.LoadableTypes(assembly)
                    .FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
                if (launcher != null)
                {
                    _application.StartActivity(new Intent(_application, launcher).AddFlags(ActivityFlags.NewTask));
                }
            });
            Wait();
        }

        /// <summary>
        /// Destroys every activity and window, terminates the Application and ends the UI thread; the app's
        /// PushArrived handlers go with it.
        /// </summary>
        public static void Stop()
        {
            var looper = _looper;
            if (looper == null)
            {
                return;
            }
            RunOnUi(() =>
            {
                Activities.FinishAll();
                Safely(() => _application?.OnTerminate());
            });
            _looper = null;
            looper.Quit();
            Windows = new WindowManager();
            Activities = new ActivityManager();
            Application.Context = null;
            _application = null;
            ProcessLifecycleOwner.Reset();
            PushArrived = null;
        }

        /// <summary>
        /// Runs one command line (screen, tap ID [N], type ID TEXT, item ID N, check ID on|off, back, pick PATH,
        /// push JSON, wait) and returns the screen after it.
        /// </summary>
        public static string Execute(string commandLine)
        {
            var line = (commandLine ?? "").Trim();
            var space = line.IndexOf(' ');
            var command = space < 0 ? line : line.Substring(0, space);
            var rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            var args = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            switch (command)
            {
                case "screen":
                    return Screen();
                case "tap" when args.Length == 1 || (args.Length == 2 && int.TryParse(args[1], out _)):
                    return Tap(args[0], args.Length == 2 ? int.Parse(args[1]) : 1);
                case "type" when args.Length >= 1:
                    var at = args[0].Split(':');
                    return Type(at[0], rest.Substring(args[0].Length).TrimStart(), at.Length == 2 && int.TryParse(at[1], out var nth) ? nth : 1);
                case "item" when args.Length == 2 && int.TryParse(args[1], out var n):
                    return Item(args[0], n);
                case "check" when args.Length == 2 && (args[1] == "on" || args[1] == "off"):
                    return Check(args[0], args[1] == "on");
                case "back":
                    return Back();
                case "pick" when rest.Length > 0:
                    return Pick(rest);
                case "push" when rest.Length > 0:
                    return Push(rest);
                case "wait":
                    Wait();
                    return Screen();
                default:
                    return "error: unknown command or arguments: " + line + "\n" + Screen();
            }
        }

        public static string Screen()
        {
            string text = null;
            if (_looper == null || !RunOnUi(() => text = Device.Screen.Print()))
            {
                return "activity: none";
            }
            return text;
        }

        /// <summary>
        /// Touches the Nth (from 1) visible view with this id in the top window, as a finger at its centre would.
        /// </summary>
        public static string Tap(string id, int n = 1) => Command(() =>
        {
            var view = Find(id, n, out var error);
            if (view != null)
            {
                Touch(Pressed(view) ?? view);
            }
            return error;
        });

        /// <summary>
        /// Types into the Nth visible view with this id (or its first editable descendant); a rating bar takes a
        /// number, a date picker yyyy-MM-dd, a time picker HH:mm.
        /// </summary>
        public static string Type(string id, string text, int n = 1) => Command(() =>
        {
            var view = Find(id, n, out var error);
            var target = view == null ? null : Device.Screen.Visible(view)
                .FirstOrDefault(v => (v is TextView t && t.IsEditable) || (v is RatingBar r && !r.IsIndicator) || v is DatePicker || v is TimePicker);
            switch (target)
            {
                case null:
                    return error ?? "error: '" + id + "' takes no typing";
                case RatingBar ratingBar when float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var rating):
                    ratingBar.SetRating(rating, true);
                    return null;
                case DatePicker datePicker when DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date):
                    datePicker.DateTime = date;
                    return null;
                case TimePicker timePicker when TimeSpan.TryParseExact(text, "hh\\:mm", CultureInfo.InvariantCulture, out var time):
                    timePicker.SetTime(time.Hours, time.Minutes);
                    return null;
                case TextView edit when edit.Enabled && edit.Focusable && edit.InputType != Text.InputTypes.Null:
                    edit.RequestFocus();
                    edit.Text = text;
                    return null;
                default:
                    return "error: '" + id + "' does not take \"" + text + "\"";
            }
        });

        /// <summary>
        /// Item N (from 0) of the list `id`: a RecyclerView's item view is touched, a ListView or drop-down item is
        /// clicked, a Spinner selects it, a ViewPager shows it.
        /// </summary>
        public static string Item(string id, int n) => Command(() =>
        {
            var view = Find(id, 1, out var error);
            var list = view == null ? null : Device.Screen.Visible(view)
                .FirstOrDefault(v => v is RecyclerView || v is AdapterView || v is AutoCompleteTextView || v is ViewPager);
            var count = list switch
            {
                RecyclerView recycler => recycler.ChildCount,
                AdapterView adapterView => adapterView.RawAdapter?.Count ?? 0,
                AutoCompleteTextView autoComplete => autoComplete.Adapter?.Count ?? 0,
                ViewPager pager => pager.Adapter?.Count ?? 0,
                _ => -1,
            };
            if (count < 0)
            {
                return error ?? "error: '" + id + "' is not a list";
            }
            if (n < 0 || n >= count)
            {
                return "error: '" + id + "' has no item " + n + " (" + count + " items)";
            }
            switch (list)
            {
                case RecyclerView recycler:
                    Touch(recycler.ItemViewAt(n));
                    break;
                case AdapterView adapterView:
                    adapterView.UserPickItem(n);
                    break;
                case AutoCompleteTextView autoComplete:
                    autoComplete.UserPickItem(n);
                    break;
                case ViewPager pager:
                    pager.CurrentItem = n;
                    break;
            }
            return null;
        });

        /// <summary>
        /// Touches the checkable view (or its first checkable descendant) when its state is not the one asked for.
        /// </summary>
        public static string Check(string id, bool on) => Command(() =>
        {
            var view = Find(id, 1, out var error);
            var target = view == null ? null : Device.Screen.Visible(view).FirstOrDefault(v => v is ICheckable);
            if (target == null)
            {
                return error ?? "error: '" + id + "' is not checkable";
            }
            var checkable = (ICheckable)target;
            if (checkable.Checked != on)
            {
                Touch(target);
            }
            return checkable.Checked == on ? null : "error: '" + id + "' stays " + (on ? "off" : "on");
        });

        /// <summary>
        /// The Back key: cancels the top dialog, dismisses the top popup, or else goes to the activity's OnBackPressed.
        /// </summary>
        public static string Back() => Command(() =>
        {
            var top = Activities.Top;
            if (top == null)
            {
                return "error: no activity is shown";
            }
            switch (Windows.TopOverlay(top)?.Source)
            {
                case Dialog dialog:
                    if (dialog.Cancelable)
                    {
                        dialog.Cancel();
                    }
                    break;
                case PopupWindow popup:
                    popup.Dismiss();
                    break;
                default:
                    top.OnBackPressed();
                    break;
            }
            return null;
        });

        /// <summary>
        /// The next camera or gallery pick returns this file.
        /// </summary>
        public static string Pick(string path) => Command(() =>
        {
            if (!File.Exists(path))
            {
                return "error: no file " + path;
            }
            lock (Lock)
            {
                _pick = Path.GetFullPath(path);
            }
            return null;
        });

        /// <summary>
        /// A push notification with this payload arrives (PushArrived is raised on the UI thread).
        /// </summary>
        public static string Push(string json) => Command(() =>
        {
            PushArrived?.Invoke(json);
            return null;
        });

        /// <summary>
        /// Returns the file set by "pick" and forgets it; null if none.
        /// </summary>
        public static string TakePick()
        {
            lock (Lock)
            {
                var pick = _pick;
                _pick = null;
                return pick;
            }
        }

        /// <summary>
        /// Returns once the UI queue is empty with no post due soon and no HTTP request in flight, for 700 ms in a
        /// row (long enough for an Rx Throttle of 500 ms), or after 20 s.
        /// </summary>
        public static void Wait()
        {
            var looper = _looper;
            if (looper == null || looper.IsCurrentThread)
            {
                return;
            }
            var clock = System.Diagnostics.Stopwatch.StartNew();
            var lastBusy = 0L;
            while (clock.ElapsedMilliseconds < TimeoutMillis)
            {
                if (!looper.IsIdle(QuietMillis) || NetworkMonitor.InFlight > 0)
                {
                    lastBusy = clock.ElapsedMilliseconds;
                }
                else if (clock.ElapsedMilliseconds - lastBusy >= QuietMillis)
                {
                    return;
                }
                Thread.Sleep(10);
            }
        }

        internal static Looper.Message Post(Action action, long delayMillis) => _looper?.Post(action, delayMillis);

        internal static void Safely(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                RecordCrash(ex);
            }
        }

        internal static void RecordCrash(Exception ex)
        {
            while ((ex is TargetInvocationException || ex is AggregateException) && ex.InnerException != null)
            {
                ex = ex.InnerException;
            }
            lock (Lock)
            {
                AllCrashes.Add(ex);
                UnprintedCrashes.Add(ex);
            }
        }

        internal static void RecordExternal(Intent intent)
        {
            lock (Lock)
            {
                AllIntents.Add(intent);
                UnprintedIntents.Add(intent);
            }
        }

        internal static List<Exception> TakeUnprintedCrashes() => Take(UnprintedCrashes);

        internal static List<Intent> TakeUnprintedIntents() => Take(UnprintedIntents);

        static List<T> Take<T>(List<T> list)
        {
            lock (Lock)
            {
                var taken = list.ToList();
                list.Clear();
                return taken;
            }
        }

        /// <summary>
        /// Runs a command on the UI thread, waits for the app to settle and returns the screen, after an error line if
        /// the command failed.
        /// </summary>
        static string Command(Func<string> onUi)
        {
            if (_looper == null)
            {
                return "error: the device is not started";
            }
            string error = null;
            if (!RunOnUi(() => error = onUi()))
            {
                error = "error: the UI thread did not answer";
            }
            Wait();
            return (error == null ? "" : error + "\n") + Screen();
        }

        static bool RunOnUi(Action action)
        {
            var looper = _looper;
            if (looper == null)
            {
                return false;
            }
            if (looper.IsCurrentThread)
            {
                Safely(action);
                return true;
            }
            using (var done = new ManualResetEventSlim())
            {
                if (looper.Post(() =>
                {
                    try
                    {
                        Safely(action);
                    }
                    finally
                    {
                        done.Set();
                    }
                }) == null)
                {
                    return false;
                }
                return done.Wait(TimeoutMillis);
            }
        }

        static View Find(string id, int n, out string error)
        {
            error = null;
            var root = Windows.TopRoot(Activities.Top);
            var ids = ResourceTables.Ids("Id", id);
            if (root == null)
            {
                error = "error: no window is shown";
                return null;
            }
            if (ids.Count == 0)
            {
                error = "error: unknown id '" + id + "'";
                return null;
            }
            var matches = Device.Screen.Visible(root).Where(v => ids.Contains(v.Id)).ToList();
            if (n >= 1 && n <= matches.Count)
            {
                return matches[n - 1];
            }
            error = "error: " + matches.Count + " visible views with id '" + id + "', none is number " + n;
            return null;
        }

        /// <summary>
        /// The view a finger on this one lands on, children before their parent as Android hands a touch down: the
        /// deepest visible view that takes touches in the first child that has one, else this view if it takes them.
        /// </summary>
        static View Pressed(View view) => view.Visibility != ViewStates.Visible ? null :
            view.ScreenChildren.Select(Pressed).FirstOrDefault(v => v != null) ?? (view.TakesTouch ? view : null);

        /// <summary>
        /// A finger down and up on the view: the first of it and its parents that takes the touch gets both events.
        /// </summary>
        static void Touch(View view)
        {
            for (var target = view; target != null; target = target.Parent as View)
            {
                if (target.DispatchTouchEvent(new MotionEvent(MotionEventActions.Down)))
                {
                    target.DispatchTouchEvent(new MotionEvent(MotionEventActions.Up));
                    return;
                }
            }
        }
    }
}
