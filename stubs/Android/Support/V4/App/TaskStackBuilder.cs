// Stand-in of the support library's TaskStackBuilder: starts a rebuilt back stack as a new task.
using System.Collections.Generic;
using Android.Content;

namespace Android.Support.V4.App
{
    public sealed class TaskStackBuilder : Java.Lang.Object
    {
        readonly Context _context;
        readonly List<Intent> _intents = new List<Intent>();

        TaskStackBuilder(Context context) => _context = context;

        public static TaskStackBuilder Create(Context context) => new TaskStackBuilder(context);

        public TaskStackBuilder AddNextIntent(Intent nextIntent)
        {
            _intents.Add(nextIntent);
            return this;
        }

        public void StartActivities()
        {
            // With no intents added, indexing throws IndexOutOfRangeException where Android throws
            // IllegalStateException.
            var intents = _intents.ToArray();
            intents[0] = new Intent(intents[0]).AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            _context.StartActivities(intents);
        }
    }
}
