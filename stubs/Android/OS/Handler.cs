// Stand-in of android.os.Handler: posts callbacks to a looper's queue.
using System;

namespace Android.OS
{
    public class Handler : Java.Lang.Object
    {
        public Handler(Looper looper) => Looper = looper;

        public Looper Looper { get; }

        public bool Post(Action action) => Looper?.Post(action, 0, this) != null;
    }
}
