// The stand-in device's screen print: the top activity's windows, one line per visible view, then toasts, external
// intents and crashes since the last print.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Views;

namespace Android.Device
{
    static class Screen
    {
        internal static string Print()
        {
            var text = new StringBuilder();
            var top = Phone.Activities.Top;
            if (top == null)
            {
                text.Append("activity: none\n");
            }
            else
            {
                text.Append("activity: " + TypeName(top) + (string.IsNullOrEmpty(top.Title) ? "" : " " + Quote(top.Title)) + "\n");
                PrintChildren(text, top.Window.Decor);
                foreach (var window in Phone.Windows.Of(top))
                {
                    var title = window.Source is Dialog dialog && !(dialog is AlertDialog) && !string.IsNullOrEmpty(dialog.Title) ? " " + Quote(dialog.Title) : "";
                    text.Append(window.Kind + ": " + window.Name + title + "\n");
                    PrintChildren(text, window.Decor);
                }
            }
            foreach (var toast in Phone.Windows.TakeToasts())
            {
                text.Append("toast: " + Quote(toast) + "\n");
            }
            foreach (var intent in Phone.TakeUnprintedIntents())
            {
                text.Append("intent: " + Describe(intent) + "\n");
            }
            foreach (var crash in Phone.TakeUnprintedCrashes())
            {
                text.Append("crash: " + crash.GetType().FullName + ": " + Escape(crash.Message) + "\n");
            }
            return text.ToString().TrimEnd('\n');
        }

        static void PrintChildren(StringBuilder text, ViewGroup decor)
        {
            foreach (var child in decor.ScreenChildren)
            {
                PrintView(text, child, 1);
            }
        }

        static void PrintView(StringBuilder text, View view, int depth)
        {
            if (view.Visibility != ViewStates.Visible)
            {
                return;
            }
            var parts = new List<string> { TypeName(view) };
            var id = view.Id == View.NoId ? null : ResourceTables.Name("Id", view.Id);
            if (id != null)
            {
                parts.Add("@" + id);
            }
            view.Describe(parts);
            if (!view.Enabled)
            {
                parts.Add("[disabled]");
            }
            if (view.Selected)
            {
                parts.Add("[selected]");
            }
            var indent = new string(' ', depth * 2);
            text.Append(indent + string.Join(" ", parts) + "\n");
            foreach (var line in view.ExtraLines)
            {
                text.Append(indent + "  " + line + "\n");
            }
            foreach (var child in view.ScreenChildren)
            {
                PrintView(text, child, depth + 1);
            }
        }

        /// <summary>
        /// The view and its visible descendants, depth first: what a user sees and can touch.
        /// </summary>
        internal static IEnumerable<View> Visible(View view)
        {
            if (view.Visibility != ViewStates.Visible)
            {
                yield break;
            }
            yield return view;
            foreach (var descendant in view.ScreenChildren.SelectMany(Visible))
            {
                yield return descendant;
            }
        }

        internal static string Quote(string text) => "\"" + Escape(text).Replace("\"", "\\\"") + "\"";

        static string Escape(string text) => (text ?? "").Replace("\r\n", "\n").Replace("\n", "\\n");

        static string TypeName(object value)
        {
            var name = value.GetType().Name;
            var tick = name.IndexOf('`');
            return tick < 0 ? name : name.Substring(0, tick);
        }

        internal static string Describe(Intent intent)
        {
            if (intent.Action == Intent.ActionChooser && intent.GetIntentExtra(Intent.ExtraIntent) is Intent target)
            {
                return "chooser " + Quote(intent.GetStringExtra(Intent.ExtraTitle) ?? "") + " " + Describe(target);
            }
            var parts = new[] { intent.Action ?? "(no action)", intent.DataString, intent.Type == null ? null : "type=" + intent.Type };
            return string.Join(" ", parts.Where(p => p != null));
        }
    }
}
