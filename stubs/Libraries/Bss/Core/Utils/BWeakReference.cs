// Stand-in of the framework's typed weak reference.
using System;

namespace Bss.Core.Utils
{
    public class BWeakReference<T> where T : class
    {
        readonly WeakReference<T> _reference;

        public BWeakReference(T target)
        {
            _reference = new WeakReference<T>(target);
        }

        /// <summary>
        /// Null once the target is collected (or when it was null).
        /// </summary>
        public T Target => _reference.TryGetTarget(out var target) ? target : null;
    }
}
