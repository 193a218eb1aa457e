// Stand-in of Android.Runtime's JNI layer (JNIEnv, JValue, IJavaObject, JavaList, stream adapters): calls go to the stand-in Java VM (Jvm).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    /// <summary>
    /// One JNI argument: a boolean, number or object handle in eight bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)]
        readonly long _j;

        [FieldOffset(0)]
        readonly int _i;

        [FieldOffset(0)]
        readonly float _f;

        [FieldOffset(0)]
        readonly IntPtr _l;

        public JValue(bool value) : this((long)(value ? 1 : 0)) { }

        public JValue(int value) : this() => _i = value;

        public JValue(long value) : this() => _j = value;

        public JValue(float value) : this() => _f = value;

        public JValue(IntPtr value) : this() => _l = value;

        public JValue(IJavaObject value) : this() => _l = Jvm.HandleOf(value);
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate unchanged, where Xamarin.Android wraps it so an exception thrown in
        /// the callback is passed on to Java instead of crossing the native boundary.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static unsafe class JNIEnv
    {
        public static IntPtr FindClass(string classname) => Jvm.FindClass(classname);

        public static IntPtr FindClass(string className, ref IntPtr cachedJniClassHandle) =>
            cachedJniClassHandle != IntPtr.Zero ? cachedJniClassHandle : cachedJniClassHandle = Jvm.FindClass(className);

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => Jvm.MemberId(kls, name, signature);

        public static IntPtr GetStaticMethodID(IntPtr jclass, string name, string sig) => Jvm.MemberId(jclass, name, sig);

        /// <summary>
        /// The signature is ignored here, so the field is looked up by class and name only, while
        /// JNI's GetStaticFieldID also matches the field's type.
        /// </summary>
        public static IntPtr GetStaticFieldID(IntPtr jclass, string name, string sig) => Jvm.MemberId(jclass, name, null);

        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) => Jvm.HandleOf(Jvm.Invoke(IntPtr.Zero, jclass, jfieldID, null));

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => CallObjectMethod(jobject, jmethod, null);

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Jvm.HandleOf(Jvm.Invoke(jobject, IntPtr.Zero, jmethod, (long*)parms));

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => CallVoidMethod(jobject, jmethod, null);

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Jvm.Invoke(jobject, IntPtr.Zero, jmethod, (long*)parms);

        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => CallBooleanMethod(jobject, jmethod, null);

        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (bool)Jvm.Invoke(jobject, IntPtr.Zero, jmethod, (long*)parms);

        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) => CallIntMethod(jobject, jmethod, null);

        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Convert.ToInt32(Jvm.Invoke(jobject, IntPtr.Zero, jmethod, (long*)parms));

        public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod) => CallFloatMethod(jobject, jmethod, null);

        public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Convert.ToSingle(Jvm.Invoke(jobject, IntPtr.Zero, jmethod, (long*)parms));

        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallNonvirtualObjectMethod(jobject, jclass, jmethod, null);

        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Jvm.HandleOf(Jvm.Invoke(jobject, jclass, jmethod, (long*)parms));

        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallNonvirtualVoidMethod(jobject, jclass, jmethod, null);

        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Jvm.Invoke(jobject, jclass, jmethod, (long*)parms);

        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallNonvirtualBooleanMethod(jobject, jclass, jmethod, null);

        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (bool)Jvm.Invoke(jobject, jclass, jmethod, (long*)parms);

        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallNonvirtualIntMethod(jobject, jclass, jmethod, null);

        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Convert.ToInt32(Jvm.Invoke(jobject, jclass, jmethod, (long*)parms));

        public static float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallNonvirtualFloatMethod(jobject, jclass, jmethod, null);

        public static float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Convert.ToSingle(Jvm.Invoke(jobject, jclass, jmethod, (long*)parms));

        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod) => CallStaticObjectMethod(jclass, jmethod, null);

        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => Jvm.HandleOf(Jvm.Invoke(IntPtr.Zero, jclass, jmethod, (long*)parms));

        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) =>
            Jvm.New(jclass, Jvm.SignatureOf(constructorId), (long*)constructorParameters);

        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters) =>
            Jvm.New(Jvm.ClassOf(type), jniCtorSignature, (long*)constructorParameters);

        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) =>
            Jvm.Finish(instance, Jvm.SignatureOf(constructorId), (long*)constructorParameters);

        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters) =>
            Jvm.Finish(instance, jniCtorSignature, (long*)constructorParameters);

        public static IntPtr NewString(string text) => Jvm.NewLocal(text);

        public static string GetString(IntPtr value, JniHandleOwnership transfer) => (string)Take(value, transfer);

        public static IntPtr NewArray(Array array) => Jvm.NewLocal(array?.Clone());

        public static void CopyArray(IntPtr src, Array dest) => ((Array)Jvm.Get(src)).CopyTo(dest, 0);

        public static void CopyArray(Array src, IntPtr dest) => src.CopyTo((Array)Jvm.Get(dest), 0);

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            var array = (Array)Take(array_ptr, transfer);
            if (array == null)
            {
                return null;
            }
            var result = Array.CreateInstance(element_type, array.Length);
            for (var i = 0; i < array.Length; i++)
            {
                var item = array.GetValue(i);
                result.SetValue(typeof(IJavaObject).IsAssignableFrom(element_type) ? Jvm.GetObject(Jvm.HandleOf(item), element_type) : item, i);
            }
            return result;
        }

        public static void DeleteLocalRef(IntPtr jobject) => Jvm.DeleteLocal(jobject);

        public static void DeleteGlobalRef(IntPtr jobject) => Jvm.DeleteLocal(jobject);

        /// <summary>
        /// Returns the same handle, where JNI makes a new global reference; DeleteGlobalRef then
        /// deletes it as a local, so both calls act on one handle.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr jobject) => jobject;

        public static IntPtr GetObjectClass(IntPtr jobject) => Jvm.ClassOfInstance(jobject);

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => Jvm.IsInstanceOf(obj, clazz);

        public static string GetClassNameFromInstance(IntPtr jobject) => Jvm.ClassName(Jvm.ClassOfInstance(jobject)).Replace('/', '.');

        public static IntPtr ToLocalJniHandle(IJavaObject value) => Jvm.HandleOf(value);

        internal static object Take(IntPtr handle, JniHandleOwnership transfer)
        {
            var value = Jvm.Get(handle);
            if (transfer != JniHandleOwnership.DoNotTransfer)
            {
                Jvm.DeleteLocal(handle);
            }
            return value;
        }
    }

    /// <summary>
    /// A java.util.List seen as a managed list.
    /// </summary>
    public sealed class JavaList<T> : List<T>
    {
        JavaList(IEnumerable<T> items) : base(items)
        {
        }

        /// <summary>
        /// Copies the items into a new list, so changes made to it do not reach the Java list,
        /// unlike Xamarin.Android's JavaList, which writes through to it.
        /// </summary>
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) =>
            JNIEnv.Take(handle, transfer) is IEnumerable items ? new JavaList<T>(items.Cast<object>().Select(i => i is T t ? t : (T)(object)Jvm.GetObject(Jvm.HandleOf(i), typeof(T)))) : null;

        public static IntPtr ToLocalJniHandle(IList<T> items) => Jvm.HandleOf(items?.ToList());
    }

    public static class InputStreamInvoker
    {
        public static Stream FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => (Stream)JNIEnv.Take(handle, transfer);
    }

    public static class InputStreamAdapter
    {
        public static IntPtr ToLocalJniHandle(Stream value) => Jvm.HandleOf(value);
    }

    public class XAPeerMembers : Java.Interop.JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }
}
