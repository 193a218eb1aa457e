// The stand-in device's windows above the activities (dialogs, bottom sheets, popups) and its toasts.
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;

namespace Android.Device
{
    sealed class WindowRecord
    {
        internal WindowRecord(string kind, string name, Context context, object source, ViewGroup decor = null)
        {
            Kind = kind;
            Name = name;
            Source = source;
            Owner = context as Activity ?? Phone.Activities.Top;
            Decor = decor ?? (ViewGroup)new Window(context).DecorView;
        }

        internal string Kind { get; }

        internal string Name { get; }

        internal object Source { get; }

        internal Activity Owner { get; }

        internal ViewGroup Decor { get; }
    }

    sealed class WindowManager
    {
        readonly object _lock = new object();
        readonly List<WindowRecord> _windows = new List<WindowRecord>();
        readonly List<string> _toasts = new List<string>();

        internal View FocusedView { get; set; }

        internal void Add(WindowRecord window)
        {
            lock (_lock)
            {
                _windows.Add(window);
            }
        }

        internal void Remove(WindowRecord window)
        {
            lock (_lock)
            {
                _windows.Remove(window);
            }
        }

        internal void RemoveOwnedBy(Activity activity)
        {
            lock (_lock)
            {
                _windows.RemoveAll(w => w.Owner == activity);
            }
        }

        /// <summary>
        /// The windows shown above the activity, bottom first.
        /// </summary>
        internal IReadOnlyList<WindowRecord> Of(Activity activity)
        {
            lock (_lock)
            {
                return _windows.Where(w => w.Owner == activity).ToList();
            }
        }

        internal WindowRecord TopOverlay(Activity activity) => Of(activity).LastOrDefault();

        internal ViewGroup TopRoot(Activity activity) => TopOverlay(activity)?.Decor ?? activity?.Window.Decor;

        internal void ShowToast(string text)
        {
            lock (_lock)
            {
                // Toasts are kept as text until the next screen print, with no duration, unlike
                // Android, where a toast disappears after its short or long duration.
                _toasts.Add(text);
            }
        }

        internal List<string> TakeToasts()
        {
            lock (_lock)
            {
                var toasts = _toasts.ToList();
                _toasts.Clear();
                return toasts;
            }
        }

        internal static View RootOf(View view)
        {
            while (view.Parent is View parent)
            {
                view = parent;
            }
            return view;
        }
    }
}
