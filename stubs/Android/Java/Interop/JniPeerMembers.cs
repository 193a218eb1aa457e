// Stand-in of Java.Interop's peer members (JniPeerMembers, JniArgumentValue, JniObjectReference): calls go to the stand-in Java VM (Jvm).
using System;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>
    /// One JNI argument, laid out as Android.Runtime.JValue.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)]
        readonly long _j;

        [FieldOffset(0)]
        readonly int _i;

        [FieldOffset(0)]
        readonly IntPtr _l;

        public JniArgumentValue(bool value) : this() => _j = value ? 1 : 0;

        public JniArgumentValue(int value) : this() => _i = value;

        public JniArgumentValue(IntPtr value) : this() => _l = value;
    }

    public readonly struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) => Handle = handle;

        public IntPtr Handle { get; }
    }

    public sealed class JniType
    {
        readonly string _name;

        internal JniType(string name) => _name = name;

        public JniObjectReference PeerReference => new JniObjectReference(Jvm.FindClass(_name));
    }

    /// <summary>
    /// The Java class a binding type stands for, and the calls on its instances.
    /// </summary>
    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerType = new JniType(jniPeerTypeName);
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
        }

        public JniType JniPeerType { get; }

        public Type ManagedPeerType { get; }

        public JniInstanceMethods InstanceMethods { get; }
    }

    /// <summary>
    /// Calls from a binding to its Java class. A managed subclass's calls go nonvirtually to the Java method, as in
    /// Java.Interop, so an override calling its base does not come back to itself.
    /// </summary>
    public sealed unsafe class JniInstanceMethods
    {
        readonly JniPeerMembers _members;

        internal JniInstanceMethods(JniPeerMembers members) => _members = members;

        public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
            new JniObjectReference(Jvm.New(Jvm.ClassOf(declaringType), constructorSignature, (long*)parameters));

        public void FinishCreateInstance(string constructorSignature, IJavaObject self, JniArgumentValue* parameters) =>
            Jvm.Finish(self.Handle, constructorSignature, (long*)parameters);

        public void InvokeVirtualVoidMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters) => Invoke(encodedMember, self, parameters);

        public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters) => (bool)Invoke(encodedMember, self, parameters);

        public int InvokeVirtualInt32Method(string encodedMember, IJavaObject self, JniArgumentValue* parameters) => Convert.ToInt32(Invoke(encodedMember, self, parameters));

        public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters) =>
            new JniObjectReference(Jvm.HandleOf(Invoke(encodedMember, self, parameters)));

        object Invoke(string encodedMember, IJavaObject self, JniArgumentValue* parameters) =>
            Jvm.Invoke(self.Handle, Jvm.JavaType(_members.JniPeerType.PeerReference.Handle), encodedMember, (long*)parameters);
    }
}
