// Stand-in of android.content.Intent: an action or a target activity type, data, flags and extras.
using System;
using System.Collections.Generic;

namespace Android.Content
{
    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string CategoryOpenable = "android.intent.category.OPENABLE";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        readonly Dictionary<string, object> _extras = new Dictionary<string, object>();

        public Intent()
        {
        }

        public Intent(string action) => Action = action;

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        /// <summary>
        /// The context is ignored and the activity type itself is kept as Component, whereas
        /// Android builds a ComponentName from the context's package and the class.
        /// </summary>
        public Intent(Context packageContext, System.Type type) => Component = type;

        public Intent(Intent o)
        {
            Action = o.Action;
            Data = o.Data;
            Type = o.Type;
            Flags = o.Flags;
            Component = o.Component;
            foreach (var category in o.Categories)
            {
                Categories.Add(category);
            }
            foreach (var pair in o._extras)
            {
                _extras[pair.Key] = pair.Value;
            }
        }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; set; }

        public string DataString => Data?.ToString();

        public string Type { get; private set; }

        public ActivityFlags Flags { get; set; }

        public ICollection<string> Categories { get; } = new HashSet<string>();

        /// <summary>
        /// The activity type this intent starts; null for an intent another app would handle.
        /// </summary>
        internal System.Type Component { get; set; }

        public static Intent CreateChooser(Intent target, string title) =>
            new Intent(ActionChooser).PutExtra(ExtraIntent, target).PutExtra(ExtraTitle, title);

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent AddCategory(string category)
        {
            Categories.Add(category);
            return this;
        }

        /// <summary>
        /// Unlike Android's setType, which also clears any Data set before it, this leaves Data as
        /// it is.
        /// </summary>
        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        public Intent PutExtra(string name, string value) => Put(name, value);

        public Intent PutExtra(string name, int value) => Put(name, value);

        public Intent PutExtra(string name, Intent value) => Put(name, value);

        public string GetStringExtra(string name) => _extras.TryGetValue(name, out var v) ? v as string : null;

        public int GetIntExtra(string name, int defaultValue) => _extras.TryGetValue(name, out var v) && v is int i ? i : defaultValue;

        internal Intent GetIntentExtra(string name) => _extras.TryGetValue(name, out var v) ? v as Intent : null;

        Intent Put(string name, object value)
        {
            _extras[name] = value;
            return this;
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTask = 0x8000,
        ClearTop = 0x4000000,
        NewTask = 0x10000000,
    }

    /// <summary>
    /// Empty in this stub, whereas Android's ComponentName holds a package name and a class name.
    /// </summary>
    public sealed class ComponentName : Java.Lang.Object
    {
    }

    public interface IDialogInterface
    {
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) => Which = which;

        public int Which { get; }
    }
}
