// Stand-in of Java.Lang.Object: a plain .NET object.
using System;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public Object()
        {
        }

        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public static implicit operator Object(string value) => value == null ? null : new String(value);

        public static explicit operator string(Object value) => value?.ToString();

        public static implicit operator Object(Object[] value) => value == null ? null : new ObjectArray(value);
    }

    /// <summary>
    /// A Java array of objects.
    /// </summary>
    sealed class ObjectArray : Object
    {
        internal ObjectArray(Object[] items) => Items = items;

        internal Object[] Items { get; }

        public override string ToString() => "[" + string.Join(", ", (object[])Items) + "]";
    }
}
