// Stand-in of the Java VM behind JNIEnv: JNI handles, and the Java classes (written in C#) that calls reach by JNI name and signature.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace Android.Runtime
{
    /// <summary>
    /// Marks a C# class as the Java class of that JNI name. Its members marked [Register(name, signature, "")] are the
    /// Java methods ("&lt;init&gt;" the constructors), its static properties marked [Register(name)] the static fields.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false)]
    public sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string name) => Name = name;

        public string Name { get; }
    }

    /// <summary>
    /// The Java VM: every Java object, class, method, string and array handed to managed code has a handle here.
    /// An object made in C# (a managed peer such as a listener) is a Java object too: Java calls reach its [Register]ed members.
    /// </summary>
    public static class Jvm
    {
        sealed class Entry
        {
            internal object Value;
            internal WeakReference<IJavaObject> Peer;
            internal bool Local;
        }

        sealed class Class
        {
            internal string Name;
            internal Type Type;
        }

        sealed class Member
        {
            internal Type Type;
            internal string Name;
            internal string Signature;
        }

        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;
        static readonly object Lock = new object();
        static readonly Dictionary<IntPtr, Entry> Handles = new Dictionary<IntPtr, Entry>();
        static readonly ConditionalWeakTable<object, object> Ids = new ConditionalWeakTable<object, object>();
        static readonly Dictionary<(Type, string, string), IntPtr> MemberIds = new Dictionary<(Type, string, string), IntPtr>();
        static readonly Dictionary<(Type, string, string, bool), MemberInfo> Found = new Dictionary<(Type, string, string, bool), MemberInfo>();
        static readonly Dictionary<string, IntPtr> ClassIds = new Dictionary<string, IntPtr>();
        static Dictionary<string, Type> _classes;
        static int _scanned;
        static long _next;

        /// <summary>
        /// Calls a Java method on a Java object as Java code does: a managed peer's member registered with that name and
        /// signature (or a managed subclass's override), else the Java class's own.
        /// </summary>
        public static object Call(object target, string name, string signature, params object[] args) => Dispatch(target, null, name, signature, args);

        static IntPtr Add(Entry entry)
        {
            lock (Lock)
            {
                var handle = new IntPtr(0x10000 + ++_next * 8);
                Handles[handle] = entry;
                return handle;
            }
        }

        internal static IntPtr NewPeer(IJavaObject peer) => Add(new Entry { Peer = new WeakReference<IJavaObject>(peer) });

        internal static IntPtr NewLocal(object value) => value == null ? IntPtr.Zero : Add(new Entry { Value = value, Local = true });

        /// <summary>
        /// The handle of a Java value: strings and arrays get a new local one, every other object always the same one.
        /// </summary>
        internal static IntPtr HandleOf(object value)
        {
            switch (value)
            {
                case null:
                    return IntPtr.Zero;
                case Java.Lang.Object o:
                    return o.PeerHandle;
                case Java.Lang.Throwable t:
                    return t.PeerHandle;
                case string _:
                case Array _:
                    return NewLocal(value);
            }
            lock (Lock)
            {
                if (Ids.TryGetValue(value, out var id))
                {
                    return (IntPtr)id;
                }
                var handle = Add(new Entry { Value = value });
                Ids.Add(value, handle);
                return handle;
            }
        }

        internal static object Get(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            lock (Lock)
            {
                var entry = Handles.TryGetValue(handle, out var e) ? e : throw new ArgumentException("Not a JNI handle: " + handle);
                return entry.Value ?? (entry.Peer.TryGetTarget(out var peer) ? peer : null);
            }
        }

        /// <summary>
        /// Ties a managed wrapper to the Java object behind the handle.
        /// </summary>
        internal static void Bind(IntPtr handle, IJavaObject wrapper)
        {
            lock (Lock)
            {
                if (Handles.TryGetValue(handle, out var entry) && entry.Value != null)
                {
                    entry.Peer = new WeakReference<IJavaObject>(wrapper);
                }
            }
        }

        internal static void Release(IntPtr handle, IJavaObject owner)
        {
            lock (Lock)
            {
                if (Handles.TryGetValue(handle, out var entry) && entry.Peer != null && entry.Peer.TryGetTarget(out var peer) && peer == owner)
                {
                    Handles.Remove(handle);
                    if (entry.Value != null)
                    {
                        Ids.Remove(entry.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Local entries leave Handles only here, since Release drops only entries that have a
        /// peer, whereas JNI also frees a native method's local references when that method
        /// returns.
        /// </summary>
        internal static void DeleteLocal(IntPtr handle)
        {
            lock (Lock)
            {
                if (Handles.TryGetValue(handle, out var entry) && entry.Local)
                {
                    Handles.Remove(handle);
                }
            }
        }

        static IJavaObject PeerOf(object value)
        {
            lock (Lock)
            {
                return value is IJavaObject peer ? peer
                    : Ids.TryGetValue(value, out var id) && Handles[(IntPtr)id].Peer is WeakReference<IJavaObject> weak && weak.TryGetTarget(out var wrapper) ? wrapper : null;
            }
        }

        /// <summary>
        /// The managed object for a handle: the peer itself, the wrapper already made for the Java object, or a new
        /// wrapper of the type asked for (an interface's invoker).
        /// </summary>
        internal static IJavaObject GetObject(IntPtr handle, Type type)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            lock (Lock)
            {
                var entry = Handles[handle];
                if (entry.Peer != null && entry.Peer.TryGetTarget(out var peer) && type.IsInstanceOfType(peer))
                {
                    return peer;
                }
                var wrapperType = type.IsInterface || type.IsAbstract ? InvokerOf(type) : type;
                var wrapper = (IJavaObject)Activator.CreateInstance(wrapperType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
                if (entry.Value != null)
                {
                    entry.Peer = new WeakReference<IJavaObject>(wrapper);
                }
                return wrapper;
            }
        }

        static Type InvokerOf(Type type)
        {
            var name = type.GetCustomAttribute<RegisterAttribute>(false)?.Connector;
            name = string.IsNullOrEmpty(name) ? type.FullName + "Invoker" : name;
            return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).First(t => t != null);
        }

        internal static IntPtr FindClass(string name)
        {
            lock (Lock)
            {
                if (!ClassIds.TryGetValue(name, out var handle))
                {
                    // A missing class throws a plain Throwable whose message names
                    // NoClassDefFoundError, where JNI's FindClass raises a
                    // java.lang.NoClassDefFoundError itself.
                    var type = ClassType(name) ?? throw new Java.Lang.Throwable("java.lang.NoClassDefFoundError: " + name);
                    ClassIds[name] = handle = HandleOf(new Class { Name = name, Type = type });
                }
                return handle;
            }
        }

        static Type ClassType(string name)
        {
            var loaded = AppDomain.CurrentDomain.GetAssemblies().Length;
            if (_classes == null || (!_classes.ContainsKey(name) && loaded != _scanned))
            {
                _classes = new Dictionary<string, Type>();
                var seen = new HashSet<string>();
                var queue = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
                while (queue.Count > 0)
                {
                    var assembly = queue.Dequeue();
                    if (assembly.IsDynamic || !seen.Add(assembly.FullName) || !assembly.GetReferencedAssemblies().Any(r => r.Name == "Android"))
                    {
                        continue;
                    }
                    foreach (var reference in assembly.GetReferencedAssemblies())
                    {
                        queue.Enqueue(Assembly.Load(reference));
                    }
                    foreach (var type in assembly.GetTypes())
                    {
                        if (type.GetCustomAttribute<JavaClassAttribute>() is JavaClassAttribute java)
                        {
                            _classes[java.Name] = type;
                        }
                    }
                }
                _scanned = AppDomain.CurrentDomain.GetAssemblies().Length;
            }
            return _classes.TryGetValue(name, out var found) ? found : null;
        }

        /// <summary>
        /// The Java class that a managed type (or the nearest of its bases) binds.
        /// </summary>
        internal static IntPtr ClassOf(Type managedType)
        {
            for (var type = managedType; ; type = type.BaseType)
            {
                var name = type.GetCustomAttribute<RegisterAttribute>(false)?.Name;
                lock (Lock)
                {
                    if (name != null && (ClassIds.ContainsKey(name) || ClassType(name) != null))
                    {
                        return FindClass(name);
                    }
                }
            }
        }

        internal static IntPtr ClassOfInstance(IntPtr handle)
        {
            var value = Get(handle);
            for (var type = value.GetType(); ; type = type.BaseType)
            {
                var name = type.GetCustomAttribute<JavaClassAttribute>(false)?.Name ?? type.GetCustomAttribute<RegisterAttribute>(false)?.Name;
                if (name != null)
                {
                    return FindClass(name);
                }
            }
        }

        internal static Type JavaType(IntPtr jclass) => ((Class)Get(jclass)).Type;

        internal static string ClassName(IntPtr jclass) => ((Class)Get(jclass)).Name;

        /// <summary>
        /// A null handle gives false here, because Get returns null and Type.IsInstanceOfType(null)
        /// is false, whereas JNI's IsInstanceOf returns true for a null object.
        /// </summary>
        internal static bool IsInstanceOf(IntPtr handle, IntPtr jclass) => ((Class)Get(jclass)).Type.IsInstanceOfType(Get(handle));

        /// <summary>
        /// A method (signature given) or static field (signature null) id; NoSuchMethodError when the class has none.
        /// </summary>
        internal static IntPtr MemberId(IntPtr jclass, string name, string signature)
        {
            var type = ((Class)Get(jclass)).Type;
            if (Find(type, name, signature, false) == null)
            {
                // A missing method throws a plain Throwable named only in its message, where JNI
                // raises the NoSuchMethodError type itself. A missing static field throws the same
                // thing here and is looked up with a null signature, where JNI's GetStaticFieldID
                // takes a type signature and raises NoSuchFieldError.
                throw new Java.Lang.Throwable("java.lang.NoSuchMethodError: " + ClassName(jclass) + "." + name + signature);
            }
            lock (Lock)
            {
                if (!MemberIds.TryGetValue((type, name, signature), out var id))
                {
                    MemberIds[(type, name, signature)] = id = HandleOf(new Member { Type = type, Name = name, Signature = signature });
                }
                return id;
            }
        }

        internal static string SignatureOf(IntPtr memberId) => ((Member)Get(memberId)).Signature;

        internal static unsafe object Invoke(IntPtr self, IntPtr jclass, IntPtr memberId, long* args)
        {
            var member = (Member)Get(memberId);
            var target = self == IntPtr.Zero ? null : Get(self) ?? throw new NullReferenceException();
            return Dispatch(target, jclass == IntPtr.Zero ? null : ((Class)Get(jclass)).Type, member.Name, member.Signature, member.Signature == null ? null : Decode(args, member.Signature));
        }

        internal static unsafe object Invoke(IntPtr self, Type javaType, string encodedMember, long* args)
        {
            var dot = encodedMember.IndexOf(".(", StringComparison.Ordinal);
            var signature = encodedMember.Substring(dot + 1);
            return Dispatch(Get(self), javaType, encodedMember.Substring(0, Math.Max(0, dot)), signature, Decode(args, signature));
        }

        internal static unsafe IntPtr New(IntPtr jclass, string signature, long* args) =>
            HandleOf(Dispatch(null, ((Class)Get(jclass)).Type, "<init>", signature, Decode(args, signature)));

        /// <summary>
        /// The second half of making a Java object from C#: a view's Java constructor takes its context and attributes,
        /// which the stand-in keeps on the managed view.
        /// </summary>
        internal static unsafe void Finish(IntPtr instance, string signature, long* args)
        {
            if (signature.StartsWith("(Landroid/content/Context;Landroid/util/AttributeSet;", StringComparison.Ordinal) && PeerOf(Get(instance)) is Views.View view)
            {
                var values = Decode(args, signature);
                view.Attach((Content.Context)values[0], (Util.IAttributeSet)values[1]);
            }
        }

        static object Dispatch(object target, Type javaType, string name, string signature, object[] args)
        {
            if (javaType == null)
            {
                var peer = PeerOf(target);
                var managed = peer == null ? null : (MethodInfo)Find(peer.GetType(), name, signature, true);
                if (managed != null)
                {
                    return Invoke(managed, peer, args);
                }
                javaType = target.GetType();
            }
            var member = Find(javaType, name, signature, false) ?? throw new Java.Lang.Throwable("java.lang.NoSuchMethodError: " + name + signature);
            return Invoke(member, target, args);
        }

        static object Invoke(MemberInfo member, object target, object[] args)
        {
            try
            {
                switch (member)
                {
                    case ConstructorInfo constructor:
                        return constructor.Invoke(Convert(constructor.GetParameters(), args));
                    case MethodInfo method:
                        return method.Invoke(method.IsStatic ? null : target, Convert(method.GetParameters(), args));
                    case PropertyInfo property:
                        return property.GetValue(target);
                    default:
                        return ((FieldInfo)member).GetValue(null);
                }
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        static object[] Convert(ParameterInfo[] parameters, object[] args) =>
            parameters.Select((p, i) => ToManaged(args[i], p.ParameterType)).ToArray();

        static object ToManaged(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
            {
                return value;
            }
            return typeof(IJavaObject).IsAssignableFrom(type) ? GetObject(HandleOf(value), type) : System.Convert.ChangeType(value, type);
        }

        /// <summary>
        /// A Java class's member (managed = false), or the member a managed peer answers with (managed = true): one
        /// declared in C# code above the binding types (those marked DoNotGenerateAcw), or implementing an interface's.
        /// </summary>
        static MemberInfo Find(Type type, string name, string signature, bool managed)
        {
            var key = (type, name, signature, managed);
            lock (Lock)
            {
                if (Found.TryGetValue(key, out var known))
                {
                    return known;
                }
            }
            MemberInfo found = null;
            if (!managed)
            {
                found = (name == "<init>" ? type.GetConstructors(All) : type.GetMembers(All)).FirstOrDefault(m => Matches(m, name, signature));
            }
            for (var t = type; managed && found == null && t != null && t.GetCustomAttribute<RegisterAttribute>(false)?.DoNotGenerateAcw != true; t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(m => Matches(m, name, signature))
                    ?? t.GetInterfaces().Select(t.GetInterfaceMap).SelectMany(map => map.InterfaceMethods.Select((m, i) => (m, target: map.TargetMethods[i])))
                        .Where(p => p.target.DeclaringType == t && Matches(p.m, name, signature)).Select(p => p.target).FirstOrDefault();
            }
            lock (Lock)
            {
                Found[key] = found;
            }
            return found;
        }

        static bool Matches(MemberInfo member, string name, string signature) =>
            member.GetCustomAttribute<RegisterAttribute>(true) is RegisterAttribute r && r.Name == name && r.Signature == signature;

        /// <summary>
        /// The arguments of a call as Java values, read from the JValue (or JniArgumentValue) block by the JNI signature.
        /// </summary>
        static unsafe object[] Decode(long* args, string signature)
        {
            var values = new List<object>();
            for (var i = 1; signature[i] != ')'; i++)
            {
                var kind = signature[i];
                while (signature[i] == '[')
                {
                    i++;
                }
                if (signature[i] == 'L')
                {
                    i = signature.IndexOf(';', i);
                }
                var raw = args[values.Count];
                values.Add(kind switch
                {
                    'Z' => (byte)raw != 0,
                    'B' => (sbyte)raw,
                    'C' => (char)raw,
                    'S' => (short)raw,
                    'I' => (int)raw,
                    'J' => raw,
                    'F' => BitConverter.Int32BitsToSingle((int)raw),
                    'D' => BitConverter.Int64BitsToDouble(raw),
                    _ => Get(new IntPtr(raw)),
                });
            }
            return values.ToArray();
        }
    }
}
