/*
 * Exposes a Java PDF viewer widget, its nested Configurator builder and its ScrollDir enum to C#
 * through JNI. Each managed member looks up and caches a Java method or field ID, packs its
 * arguments into a stack-allocated JValue buffer, calls the Java side and wraps any returned
 * handle in a managed peer. Calls also run the other way: static n_ callbacks, reached through the
 * handler named in each Register attribute, let Java invoke overrides written in managed
 * subclasses. The methods that take an asset name, byte array, file, document source, stream or
 * URI return a Configurator, and its setters return Configurator values so calls can chain up to
 * the void Load. The only shared state is static caches of class handles, method and field IDs,
 * and delegates.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Graphics;
using Android.Net;
using Com.Github.Evdalix.Pdfviewer.Listener;
using Com.Github.Evdalix.Pdfviewer.Model;
using Com.Github.Evdalix.Pdfviewer.Scroll;
using Com.Github.Evdalix.Pdfviewer.Source;
using Com.Shockwave.Pdfium;
using Java.IO;
using InputStream = System.IO.Stream;

namespace Com.Github.Evdalix.Pdfviewer
{
	/// <summary>
	/// Binds the Java class named in the attribute. DoNotGenerateAcw=true stops the build from
	/// emitting a Java callable wrapper for this type, because the Java class already exists.
	/// Deriving from RelativeLayout lets the view be placed wherever an Android layout is accepted.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/PDFView", DoNotGenerateAcw=true)]
	public class PDFView : global::Android.Widget.RelativeLayout
	{
		/// <summary>
		/// Register ties each constant to the Java static field with the upper-case name. The three
		/// values keep the order 1 &lt; 1.75 &lt; 3.
		/// </summary>
		[Register ("DEFAULT_MAX_SCALE")]
		public const float DefaultMaxScale = 3f;

		/// <summary>
		/// At 1.75 this value sits 0.75 above the minimum and 1.25 below the maximum, so it is not
		/// their midpoint of 2.
		/// </summary>
		[Register ("DEFAULT_MID_SCALE")]
		public const float DefaultMidScale = 1.75f;

		/// <summary>
		/// These are C# consts, so their values are copied into calling assemblies when those are
		/// built, and any caller must be rebuilt to see a changed value.
		/// </summary>
		[Register ("DEFAULT_MIN_SCALE")]
		public const float DefaultMinScale = 1f;

		/// <summary>
		/// Binding for the Java inner class PDFView$Configurator. All its setters except Load hand
		/// one argument to Java and wrap the Configurator that Java returns, which is what makes
		/// chained calls possible.
		/// </summary>
		[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/PDFView$Configurator", DoNotGenerateAcw=true)]
		public class Configurator : global::Java.Lang.Object
		{
			/// <summary>
			/// Cache slot for the Java class reference. FindClass fills it through the ref
			/// parameter on first use and reuses the stored value after that.
			/// </summary>
			internal static IntPtr java_class_handle;

			/// <summary>
			/// The class lookup is lazy, so it runs the first time any member needs it rather than
			/// when the managed type loads.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/github/evdalix/pdfviewer/PDFView$Configurator", ref java_class_handle);
				}
			}

			/// <summary>
			/// The class that nonvirtual calls are bound to whenever the managed object is a
			/// subclass of this binding.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Each bound method compares this with GetType(). Equality means the object is exactly
			/// this binding, so a normal virtual Java call is safe. A managed subclass instead gets
			/// a nonvirtual call to this class's Java method, so that a base call from a managed
			/// override does not go back through the Java override into itself again.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Configurator); }
			}

			/// <summary>
			/// Lets the runtime wrap a Java object that already exists. transfer says whether the
			/// wrapper takes over the incoming reference or only borrows it.
			/// </summary>
			protected Configurator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached delegate for the Java-to-managed path of defaultPage. It stays null until the
			/// handler below first runs.
			/// </summary>
			static Delegate cb_defaultPage_I;
			/// <summary>
			/// The Register attribute on DefaultPage names this method. The runtime calls it when a
			/// managed subclass overrides DefaultPage, and JNINativeWrapper.CreateDelegate wraps
			/// n_DefaultPage_I so that managed exceptions are dealt with before control returns to
			/// Java.
			/// </summary>
			static Delegate GetDefaultPage_IHandler ()
			{
				if (cb_defaultPage_I == null)
					cb_defaultPage_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_DefaultPage_I);
				return cb_defaultPage_I;
			}

			/// <summary>
			/// Entry point Java calls for an override. It resolves the managed peer, calls the
			/// virtual DefaultPage, and converts the managed result back to a handle.
			/// </summary>
			static IntPtr n_DefaultPage_I (IntPtr jnienv, IntPtr native__this, int defaultPage)
			{
				// DoNotTransfer because native__this belongs to the Java caller's frame, and the
				// peer must not release it.
				Configurator __this = global::Java.Lang.Object.GetObject<Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// ToLocalJniHandle makes a new local reference. Returning it hands the reference
				// to Java as the method's result.
				return JNIEnv.ToLocalJniHandle (__this.DefaultPage (defaultPage));
			}

			/// <summary>
			/// Method ID for Java defaultPage with signature (I)Configurator. IntPtr.Zero means it
			/// has not been looked up yet.
			/// </summary>
			static IntPtr id_defaultPage_I;
			/// <summary>
			/// The int goes through unchanged as a JValue. For example, DefaultPage(2) calls Java
			/// defaultPage(2) and wraps the returned object with TransferLocalRef, so the wrapper
			/// owns that local reference from then on.
			/// </summary>
			[Register ("defaultPage", "(I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetDefaultPage_IHandler")]
			public virtual unsafe Configurator DefaultPage (int defaultPage)
			{
				// The ID is looked up once and kept in the static field. Later calls skip the JNI
				// lookup.
				if (id_defaultPage_I == IntPtr.Zero)
					id_defaultPage_I = JNIEnv.GetMethodID (class_ref, "defaultPage", "(I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;");
				try {
					// stackalloc keeps the one-element argument buffer on the stack, so the call
					// needs no managed allocation and no pinning.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (defaultPage);
					// Exact-type branch: a virtual Java call through the cached ID.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallObjectMethod (Handle, id_defaultPage_I, __args), JniHandleOwnership.TransferLocalRef);
					// Subclass branch: the method ID is looked up again on every call instead of
					// being cached, and the call is bound to ThresholdClass so that the Java base
					// implementation runs.
					return global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "defaultPage", "(I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_enableAnnotationRendering_Z;
			/// <summary>
			/// Creates the bridge delegate on first use and caches it. The Func type lists the
			/// JNIEnv pointer, the object handle, the bool argument and the returned handle.
			/// </summary>
			static Delegate GetEnableAnnotationRendering_ZHandler ()
			{
				if (cb_enableAnnotationRendering_Z == null)
					cb_enableAnnotationRendering_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_EnableAnnotationRendering_Z);
				return cb_enableAnnotationRendering_Z;
			}

			/// <summary>
			/// Java's boolean arrives already converted to bool. The managed result goes back as a
			/// fresh local reference for Java to use.
			/// </summary>
			static IntPtr n_EnableAnnotationRendering_Z (IntPtr jnienv, IntPtr native__this, bool annotationRendering)
			{
				Configurator __this = global::Java.Lang.Object.GetObject<Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.EnableAnnotationRendering (annotationRendering));
			}

			static IntPtr id_enableAnnotationRendering_Z;
			/// <summary>
			/// Returns a Configurator for chaining. PDFView has a separate
			/// EnableAnnotationRendering with signature (Z)V; the two are distinct Java methods on
			/// distinct classes.
			/// </summary>
			[Register ("enableAnnotationRendering", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetEnableAnnotationRendering_ZHandler")]
			public virtual unsafe Configurator EnableAnnotationRendering (bool annotationRendering)
			{
				if (id_enableAnnotationRendering_Z == IntPtr.Zero)
					id_enableAnnotationRendering_Z = JNIEnv.GetMethodID (class_ref, "enableAnnotationRendering", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;");
				try {
					JValue* __args = stackalloc JValue [1];
					// JValue(bool) encodes the flag as a Java boolean for the call.
					__args [0] = new JValue (annotationRendering);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallObjectMethod (Handle, id_enableAnnotationRendering_Z, __args), JniHandleOwnership.TransferLocalRef);
					return global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableAnnotationRendering", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Static field, so a single delegate serves all Configurator instances and subclasses.
			/// </summary>
			static Delegate cb_enableAntialiasing_Z;
			static Delegate GetEnableAntialiasing_ZHandler ()
			{
				if (cb_enableAntialiasing_Z == null)
					cb_enableAntialiasing_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_EnableAntialiasing_Z);
				return cb_enableAntialiasing_Z;
			}

			/// <summary>
			/// When Java passes the handle of an object whose managed peer is a subclass, GetObject
			/// returns that peer, so the virtual call reaches the override.
			/// </summary>
			static IntPtr n_EnableAntialiasing_Z (IntPtr jnienv, IntPtr native__this, bool antialiasing)
			{
				Configurator __this = global::Java.Lang.Object.GetObject<Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.EnableAntialiasing (antialiasing));
			}

			static IntPtr id_enableAntialiasing_Z;
			/// <summary>
			/// Forwards the flag to Java enableAntialiasing(Z) and wraps the Configurator that
			/// comes back.
			/// </summary>
			[Register ("enableAntialiasing", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetEnableAntialiasing_ZHandler")]
			public virtual unsafe Configurator EnableAntialiasing (bool antialiasing)
			{
				if (id_enableAntialiasing_Z == IntPtr.Zero)
					id_enableAntialiasing_Z = JNIEnv.GetMethodID (class_ref, "enableAntialiasing", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (antialiasing);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallObjectMethod (Handle, id_enableAntialiasing_Z, __args), JniHandleOwnership.TransferLocalRef);
					return global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableAntialiasing", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for the doubletap callback. The Register attribute on EnableDoubletap
			/// ties it to GetEnableDoubletap_ZHandler by name, so renaming either side breaks
			/// override registration.
			/// </summary>
			static Delegate cb_enableDoubletap_Z;
			static Delegate GetEnableDoubletap_ZHandler ()
			{
				if (cb_enableDoubletap_Z == null)
					cb_enableDoubletap_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_EnableDoubletap_Z);
				return cb_enableDoubletap_Z;
			}

			/// <summary>
			/// Resolves the peer and passes the bool into the managed EnableDoubletap. Whatever
			/// Configurator the override returns becomes Java's return value.
			/// </summary>
			static IntPtr n_EnableDoubletap_Z (IntPtr jnienv, IntPtr native__this, bool enableDoubletap)
			{
				Configurator __this = global::Java.Lang.Object.GetObject<Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.EnableDoubletap (enableDoubletap));
			}

			static IntPtr id_enableDoubletap_Z;
			/// <summary>
			/// Calls Java enableDoubletap(Z). Both true and false pass through with no checks on
			/// the managed side.
			/// </summary>
			[Register ("enableDoubletap", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetEnableDoubletap_ZHandler")]
			public virtual unsafe Configurator EnableDoubletap (bool enableDoubletap)
			{
				if (id_enableDoubletap_Z == IntPtr.Zero)
					id_enableDoubletap_Z = JNIEnv.GetMethodID (class_ref, "enableDoubletap", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (enableDoubletap);
					// GetType() returns the runtime type, so a subclass instance never matches
					// ThresholdType here.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallObjectMethod (Handle, id_enableDoubletap_Z, __args), JniHandleOwnership.TransferLocalRef);
					return global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableDoubletap", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for the swipe toggle. It is created lazily by the handler below.
			/// </summary>
			static Delegate cb_enableSwipe_Z;
			static Delegate GetEnableSwipe_ZHandler ()
			{
				if (cb_enableSwipe_Z == null)
					cb_enableSwipe_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_EnableSwipe_Z);
				return cb_enableSwipe_Z;
			}

			/// <summary>
			/// Converts the Java call back into a managed virtual call and returns the resulting
			/// Configurator as a local JNI reference.
			/// </summary>
			static IntPtr n_EnableSwipe_Z (IntPtr jnienv, IntPtr native__this, bool enableSwipe)
			{
				Configurator __this = global::Java.Lang.Object.GetObject<Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.EnableSwipe (enableSwipe));
			}

			static IntPtr id_enableSwipe_Z;
			/// <summary>
			/// Calls Java enableSwipe(Z) and returns the wrapped Configurator. PDFView also has a
			/// void EnableSwipe of its own.
			/// </summary>
			[Register ("enableSwipe", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetEnableSwipe_ZHandler")]
			public virtual unsafe Configurator EnableSwipe (bool enableSwipe)
			{
				if (id_enableSwipe_Z == IntPtr.Zero)
					id_enableSwipe_Z = JNIEnv.GetMethodID (class_ref, "enableSwipe", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (enableSwipe);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallObjectMethod (Handle, id_enableSwipe_Z, __args), JniHandleOwnership.TransferLocalRef);
					// The nonvirtual lookup goes through ThresholdClass, which is the same class
					// class_ref resolves, but its ID is not cached.
					return global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableSwipe", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate slot for the Java load callback.
			/// </summary>
			static Delegate cb_load;
			static Delegate GetLoadHandler ()
			{
				// This uses Action instead of Func because load returns void, so the bridge has no
				// return value.
				if (cb_load == null)
					cb_load = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Load);
				return cb_load;
			}

			/// <summary>
			/// Entry point for Java when a managed subclass overrides Load. It resolves the peer
			/// and calls Load with no argument marshalling.
			/// </summary>
			static void n_Load (IntPtr jnienv, IntPtr native__this)
			{
				Configurator __this = global::Java.Lang.Object.GetObject<Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Load ();
			}

			static IntPtr id_load;
			/// <summary>
			/// Calls Java load() with no arguments and no result. It is the one Configurator method
			/// in this binding that does not return a Configurator, so a chain of calls ends here.
			/// </summary>
			[Register ("load", "()V", "GetLoadHandler")]
			public virtual void Load ()
			{
				if (id_load == IntPtr.Zero)
					id_load = JNIEnv.GetMethodID (class_ref, "load", "()V");
				try {
					// A void call with no arguments needs no JValue buffer, which is why this
					// method is not marked unsafe.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_load);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "load", "()V"));
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for the onDraw callback, which carries one object argument.
			/// </summary>
			static Delegate cb_onDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
			static Delegate GetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler ()
			{
				if (cb_onDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ == null)
					cb_onDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_);
				return cb_onDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
			}

			/// <summary>
			/// Turns the incoming listener handle into its managed interface and returns the
			/// Configurator that the override produces.
			/// </summary>
			static IntPtr n_OnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onDrawListener)
			{
				Configurator __this = global::Java.Lang.Object.GetObject<Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// GetObject with an interface type gives back either the managed implementation
				// behind the handle or a wrapper around a Java implementation. DoNotTransfer
				// leaves the reference with Java.
				IOnDrawListener onDrawListener = global::Java.Lang.Object.GetObject<IOnDrawListener> (native_onDrawListener, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.OnDraw (onDrawListener));
				return __ret;
			}

			static IntPtr id_onDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
			/// <summary>
			/// Sends the listener to Java onDraw(OnDrawListener). new JValue(listener) passes the
			/// listener's existing Java handle.
			/// </summary>
			[Register ("onDraw", "(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler")]
			public virtual unsafe Configurator OnDraw (IOnDrawListener onDrawListener)
			{
				if (id_onDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ == IntPtr.Zero)
					id_onDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ = JNIEnv.GetMethodID (class_ref, "onDraw", "(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (onDrawListener);
					// The result goes into a local first in this method, unlike the int and bool
					// setters above, which return from inside each branch. The behaviour is the
					// same.
					Configurator __ret;
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallObjectMethod (Handle, id_onDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDraw", "(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
				}
			}

			/// <summary>
			/// Cached bridge for onDrawAll. Its shape matches onDraw, but it targets a different
			/// Java method name.
			/// </summary>
			static Delegate cb_onDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
			static Delegate GetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler ()
			{
				if (cb_onDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ == null)
					cb_onDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_);
				return cb_onDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
			}

			/// <summary>
			/// Same conversion as the onDraw callback, but it calls OnDrawAll, so an override of
			/// one does not intercept the other.
			/// </summary>
			static IntPtr n_OnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onDrawAllListener)
			{
				Configurator __this = global::Java.Lang.Object.GetObject<Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IOnDrawListener onDrawAllListener = global::Java.Lang.Object.GetObject<IOnDrawListener> (native_onDrawAllListener, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.OnDrawAll (onDrawAllListener));
				return __ret;
			}

			static IntPtr id_onDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
			/// <summary>
			/// Passes the listener to Java onDrawAll. The managed side keeps no record of which
			/// listeners were passed.
			/// </summary>
			[Register ("onDrawAll", "(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler")]
			public virtual unsafe Configurator OnDrawAll (IOnDrawListener onDrawAllListener)
			{
				if (id_onDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ == IntPtr.Zero)
					id_onDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ = JNIEnv.GetMethodID (class_ref, "onDrawAll", "(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (onDrawAllListener);
					Configurator __ret;
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallObjectMethod (Handle, id_onDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDrawAll", "(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
				}
			}

			/// <summary>
			/// Delegate slot for the onError callback.
			/// </summary>
			static Delegate cb_onError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_;
			static Delegate GetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_Handler ()
			{
				if (cb_onError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_ == null)
					cb_onError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_);
				return cb_onError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_;
			}

			/// <summary>
			/// Resolves both the Configurator peer and the IOnErrorListener from borrowed handles,
			/// then calls the managed OnError.
			/// </summary>
			static IntPtr n_OnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onErrorListener)
			{
				Configurator __this = global::Java.Lang.Object.GetObject<Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IOnErrorListener onErrorListener = global::Java.Lang.Object.GetObject<IOnErrorListener> (native_onErrorListener, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.OnError (onErrorListener));
				return __ret;
			}

			static IntPtr id_onError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_;
			/// <summary>
			/// Hands the error listener to Java onError(OnErrorListener) and wraps the Configurator
			/// it returns.
			/// </summary>
			[Register ("onError", "(Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_Handler")]
			public virtual unsafe Configurator OnError (IOnErrorListener onErrorListener)
			{
				if (id_onError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_ == IntPtr.Zero)
					id_onError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (onErrorListener);
					Configurator __ret;
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallObjectMethod (Handle, id_onError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onError", "(Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
				}
			}

			/// <summary>
			/// Delegate slot for onLoad. Note that its listener type is OnLoadCompleteListener, not
			/// a type named after onLoad.
			/// </summary>
			static Delegate cb_onLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_;
			static Delegate GetOnLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_Handler ()
			{
				if (cb_onLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_ == null)
					cb_onLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_);
				return cb_onLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_;
			}

			static IntPtr n_OnLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onLoadCompleteListener)
			{
				Configurator __this = global::Java.Lang.Object.GetObject<Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the Java listener handle as IOnLoadCompleteListener without taking
				// ownership of it.
				IOnLoadCompleteListener onLoadCompleteListener = global::Java.Lang.Object.GetObject<IOnLoadCompleteListener> (native_onLoadCompleteListener, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.OnLoad (onLoadCompleteListener));
				return __ret;
			}

			static IntPtr id_onLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_;
			/// <summary>
			/// Passes the load-complete listener to Java onLoad. The Java method name and the
			/// parameter type differ, and both must match the signature string exactly.
			/// </summary>
			[Register ("onLoad", "(Lcom/github/evdalix/pdfviewer/listener/OnLoadCompleteListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_Handler")]
			public virtual unsafe Configurator OnLoad (IOnLoadCompleteListener onLoadCompleteListener)
			{
				if (id_onLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_ == IntPtr.Zero)
					id_onLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_ = JNIEnv.GetMethodID (class_ref, "onLoad", "(Lcom/github/evdalix/pdfviewer/listener/OnLoadCompleteListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (onLoadCompleteListener);
					Configurator __ret;
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallObjectMethod (Handle, id_onLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onLoad", "(Lcom/github/evdalix/pdfviewer/listener/OnLoadCompleteListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for onPageChange. The handler creates it on first registration.
			/// </summary>
			static Delegate cb_onPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_;
			static Delegate GetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_Handler ()
			{
				if (cb_onPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_ == null)
					cb_onPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_);
				return cb_onPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_;
			}

			static IntPtr n_OnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onPageChangeListener)
			{
				Configurator __this = global::Java.Lang.Object.GetObject<Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IOnPageChangeListener onPageChangeListener = global::Java.Lang.Object.GetObject<IOnPageChangeListener> (native_onPageChangeListener, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.OnPageChange (onPageChangeListener));
				return __ret;
			}

			static IntPtr id_onPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_;
			/// <summary>
			/// Calls Java onPageChange with the listener and returns the wrapped Configurator. The
			/// method ID is cached after the first call.
			/// </summary>
			[Register ("onPageChange", "(Lcom/github/evdalix/pdfviewer/listener/OnPageChangeListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_Handler")]
			public virtual unsafe Configurator OnPageChange (IOnPageChangeListener onPageChangeListener)
			{
				if (id_onPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_ == IntPtr.Zero)
					id_onPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_ = JNIEnv.GetMethodID (class_ref, "onPageChange", "(Lcom/github/evdalix/pdfviewer/listener/OnPageChangeListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (onPageChangeListener);
					Configurator __ret;
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallObjectMethod (Handle, id_onPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPageChange", "(Lcom/github/evdalix/pdfviewer/listener/OnPageChangeListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for onPageScroll. The listener type is the one named in the L-suffix.
			/// </summary>
			static Delegate cb_onPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_;
			static Delegate GetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_Handler ()
			{
				if (cb_onPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_ == null)
					cb_onPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_);
				return cb_onPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_;
			}

			static IntPtr n_OnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onPageScrollListener)
			{
				Configurator __this = global::Java.Lang.Object.GetObject<Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IOnPageScrollListener onPageScrollListener = global::Java.Lang.Object.GetObject<IOnPageScrollListener> (native_onPageScrollListener, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.OnPageScroll (onPageScrollListener));
				return __ret;
			}

			static IntPtr id_onPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_;
			/// <summary>
			/// Passes an IOnPageScrollListener to Java onPageScroll and wraps the object it
			/// returns.
			/// </summary>
			[Register ("onPageScroll", "(Lcom/github/evdalix/pdfviewer/listener/OnPageScrollListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_Handler")]
			public virtual unsafe Configurator OnPageScroll (IOnPageScrollListener onPageScrollListener)
			{
				if (id_onPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_ == IntPtr.Zero)
					id_onPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_ = JNIEnv.GetMethodID (class_ref, "onPageScroll", "(Lcom/github/evdalix/pdfviewer/listener/OnPageScrollListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (onPageScrollListener);
					Configurator __ret;
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallObjectMethod (Handle, id_onPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPageScroll", "(Lcom/github/evdalix/pdfviewer/listener/OnPageScrollListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
				}
			}

			/// <summary>
			/// Delegate slot for the onRender callback.
			/// </summary>
			static Delegate cb_onRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_;
			static Delegate GetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_Handler ()
			{
				if (cb_onRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_ == null)
					cb_onRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_);
				return cb_onRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_;
			}

			static IntPtr n_OnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onRenderListener)
			{
				Configurator __this = global::Java.Lang.Object.GetObject<Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IOnRenderListener onRenderListener = global::Java.Lang.Object.GetObject<IOnRenderListener> (native_onRenderListener, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.OnRender (onRenderListener));
				return __ret;
			}

			static IntPtr id_onRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_;
			/// <summary>
			/// Calls Java onRender(OnRenderListener). A managed subclass reaches the Java base
			/// method through the nonvirtual branch.
			/// </summary>
			[Register ("onRender", "(Lcom/github/evdalix/pdfviewer/listener/OnRenderListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_Handler")]
			public virtual unsafe Configurator OnRender (IOnRenderListener onRenderListener)
			{
				if (id_onRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_ == IntPtr.Zero)
					id_onRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_ = JNIEnv.GetMethodID (class_ref, "onRender", "(Lcom/github/evdalix/pdfviewer/listener/OnRenderListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (onRenderListener);
					Configurator __ret;
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallObjectMethod (Handle, id_onRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onRender", "(Lcom/github/evdalix/pdfviewer/listener/OnRenderListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
				}
			}

			/// <summary>
			/// Delegate slot for onTap, built lazily by the handler.
			/// </summary>
			static Delegate cb_onTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_;
			static Delegate GetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_Handler ()
			{
				if (cb_onTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_ == null)
					cb_onTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_);
				return cb_onTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_;
			}

			static IntPtr n_OnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onTapListener)
			{
				Configurator __this = global::Java.Lang.Object.GetObject<Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IOnTapListener onTapListener = global::Java.Lang.Object.GetObject<IOnTapListener> (native_onTapListener, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.OnTap (onTapListener));
				return __ret;
			}

			static IntPtr id_onTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_;
			/// <summary>
			/// Passes the tap listener to Java onTap and returns the chained Configurator.
			/// </summary>
			[Register ("onTap", "(Lcom/github/evdalix/pdfviewer/listener/OnTapListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_Handler")]
			public virtual unsafe Configurator OnTap (IOnTapListener onTapListener)
			{
				if (id_onTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_ == IntPtr.Zero)
					id_onTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_ = JNIEnv.GetMethodID (class_ref, "onTap", "(Lcom/github/evdalix/pdfviewer/listener/OnTapListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (onTapListener);
					Configurator __ret;
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallObjectMethod (Handle, id_onTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTap", "(Lcom/github/evdalix/pdfviewer/listener/OnTapListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
				}
			}

			/// <summary>
			/// Delegate slot for pages. The arrayI suffix marks an int[] parameter.
			/// </summary>
			static Delegate cb_pages_arrayI;
			static Delegate GetPages_arrayIHandler ()
			{
				if (cb_pages_arrayI == null)
					cb_pages_arrayI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Pages_arrayI);
				return cb_pages_arrayI;
			}

			/// <summary>
			/// Copies the Java int array into a new managed array, runs the managed Pages, then
			/// copies any managed changes back into the Java array so the Java caller sees them.
			/// </summary>
			static IntPtr n_Pages_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_pageNumbers)
			{
				Configurator __this = global::Java.Lang.Object.GetObject<Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// GetArray with typeof(int) builds the managed int[] from the Java array's
				// contents.
				int[] pageNumbers = (int[]) JNIEnv.GetArray (native_pageNumbers, JniHandleOwnership.DoNotTransfer, typeof (int));
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Pages (pageNumbers));
				// The copy back is skipped when Java passed null, because GetArray then yields no
				// managed array.
				if (pageNumbers != null)
					JNIEnv.CopyArray (pageNumbers, native_pageNumbers);
				return __ret;
			}

			static IntPtr id_pages_arrayI;
			/// <summary>
			/// params lets callers write Pages(1, 3, 5), which builds {1, 3, 5}. Pages() with no
			/// arguments passes an empty array, not null.
			/// </summary>
			[Register ("pages", "([I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetPages_arrayIHandler")]
			public virtual unsafe Configurator Pages (params int[] pageNumbers)
			{
				if (id_pages_arrayI == IntPtr.Zero)
					id_pages_arrayI = JNIEnv.GetMethodID (class_ref, "pages", "([I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;");
				// NewArray allocates a Java int[] and copies the managed values into it. Java
				// works on that copy, not on the managed array.
				IntPtr native_pageNumbers = JNIEnv.NewArray (pageNumbers);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_pageNumbers);
					Configurator __ret;
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallObjectMethod (Handle, id_pages_arrayI, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "pages", "([I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Runs even if the Java call throws. A null pageNumbers skips both the copy
					// back and the reference release.
					if (pageNumbers != null) {
						// Brings any changes Java made to its copy back into the caller's managed
						// array.
						JNIEnv.CopyArray (native_pageNumbers, pageNumbers);
						// Releases the local reference to the temporary Java array created above.
						JNIEnv.DeleteLocalRef (native_pageNumbers);
					}
				}
			}

			/// <summary>
			/// Delegate slot for password. The suffix names java.lang.String.
			/// </summary>
			static Delegate cb_password_Ljava_lang_String_;
			static Delegate GetPassword_Ljava_lang_String_Handler ()
			{
				if (cb_password_Ljava_lang_String_ == null)
					cb_password_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Password_Ljava_lang_String_);
				return cb_password_Ljava_lang_String_;
			}

			static IntPtr n_Password_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_password)
			{
				Configurator __this = global::Java.Lang.Object.GetObject<Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the Java string to a managed string. DoNotTransfer leaves the Java
				// reference to its caller.
				string password = JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Password (password));
				return __ret;
			}

			static IntPtr id_password_Ljava_lang_String_;
			/// <summary>
			/// Passes the string to Java password(String) and wraps the returned Configurator.
			/// </summary>
			[Register ("password", "(Ljava/lang/String;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetPassword_Ljava_lang_String_Handler")]
			public virtual unsafe Configurator Password (string password)
			{
				if (id_password_Ljava_lang_String_ == IntPtr.Zero)
					id_password_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "password", "(Ljava/lang/String;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;");
				// NewString creates a Java string holding a copy of the managed text as a local
				// reference.
				IntPtr native_password = JNIEnv.NewString (password);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_password);
					Configurator __ret;
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallObjectMethod (Handle, id_password_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "password", "(Ljava/lang/String;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// The Java string's local reference is released in finally, so it does not
					// build up even when the call throws.
					JNIEnv.DeleteLocalRef (native_password);
				}
			}

			/// <summary>
			/// Delegate cache for scrollHandle. The parameter is an IScrollHandle object.
			/// </summary>
			static Delegate cb_scrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_;
			static Delegate GetScrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_Handler ()
			{
				if (cb_scrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_ == null)
					cb_scrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ScrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_);
				return cb_scrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_;
			}

			static IntPtr n_ScrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scrollHandle)
			{
				Configurator __this = global::Java.Lang.Object.GetObject<Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the incoming scroll handle as its managed interface, borrowing the
				// reference.
				IScrollHandle scrollHandle = global::Java.Lang.Object.GetObject<IScrollHandle> (native_scrollHandle, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ScrollHandle (scrollHandle));
				return __ret;
			}

			static IntPtr id_scrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_;
			/// <summary>
			/// Calls Java scrollHandle(ScrollHandle) with the handle's Java object and wraps the
			/// Configurator it returns.
			/// </summary>
			[Register ("scrollHandle", "(Lcom/github/evdalix/pdfviewer/scroll/ScrollHandle;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetScrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_Handler")]
			public virtual unsafe Configurator ScrollHandle (IScrollHandle scrollHandle)
			{
				if (id_scrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_ == IntPtr.Zero)
					id_scrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_ = JNIEnv.GetMethodID (class_ref, "scrollHandle", "(Lcom/github/evdalix/pdfviewer/scroll/ScrollHandle;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (scrollHandle);
					Configurator __ret;
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallObjectMethod (Handle, id_scrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "scrollHandle", "(Lcom/github/evdalix/pdfviewer/scroll/ScrollHandle;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
				}
			}

			/// <summary>
			/// Delegate slot for spacing, which takes an int.
			/// </summary>
			static Delegate cb_spacing_I;
			static Delegate GetSpacing_IHandler ()
			{
				if (cb_spacing_I == null)
					cb_spacing_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Spacing_I);
				return cb_spacing_I;
			}

			/// <summary>
			/// Passes Java's int straight to the managed Spacing and returns its Configurator as a
			/// local handle.
			/// </summary>
			static IntPtr n_Spacing_I (IntPtr jnienv, IntPtr native__this, int spacing)
			{
				Configurator __this = global::Java.Lang.Object.GetObject<Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Spacing (spacing));
			}

			static IntPtr id_spacing_I;
			/// <summary>
			/// Calls Java spacing(I). No range is enforced here, so negative and zero values reach
			/// Java as given.
			/// </summary>
			[Register ("spacing", "(I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetSpacing_IHandler")]
			public virtual unsafe Configurator Spacing (int spacing)
			{
				if (id_spacing_I == IntPtr.Zero)
					id_spacing_I = JNIEnv.GetMethodID (class_ref, "spacing", "(I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;");
				try {
					JValue* __args = stackalloc JValue [1];
					// JValue(int) carries the spacing value, for example 10, to Java as a 32-bit
					// int.
					__args [0] = new JValue (spacing);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallObjectMethod (Handle, id_spacing_I, __args), JniHandleOwnership.TransferLocalRef);
					return global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "spacing", "(I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate slot for swipeHorizontal, a boolean setter.
			/// </summary>
			static Delegate cb_swipeHorizontal_Z;
			static Delegate GetSwipeHorizontal_ZHandler ()
			{
				if (cb_swipeHorizontal_Z == null)
					cb_swipeHorizontal_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SwipeHorizontal_Z);
				return cb_swipeHorizontal_Z;
			}

			static IntPtr n_SwipeHorizontal_Z (IntPtr jnienv, IntPtr native__this, bool swipeHorizontal)
			{
				Configurator __this = global::Java.Lang.Object.GetObject<Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SwipeHorizontal (swipeHorizontal));
			}

			static IntPtr id_swipeHorizontal_Z;
			/// <summary>
			/// Calls Java swipeHorizontal(Z). PDFView's SwipeVertical property is a separate Java
			/// getter/setter pair on the view.
			/// </summary>
			[Register ("swipeHorizontal", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetSwipeHorizontal_ZHandler")]
			public virtual unsafe Configurator SwipeHorizontal (bool swipeHorizontal)
			{
				if (id_swipeHorizontal_Z == IntPtr.Zero)
					id_swipeHorizontal_Z = JNIEnv.GetMethodID (class_ref, "swipeHorizontal", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (swipeHorizontal);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallObjectMethod (Handle, id_swipeHorizontal_Z, __args), JniHandleOwnership.TransferLocalRef);
					return global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "swipeHorizontal", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Binding for the Java enum PDFView$ScrollDir. Its constants are read from Java static
		/// fields instead of being declared as C# values, and the type is sealed, so there are no
		/// overrides and no callback handlers.
		/// </summary>
		[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/PDFView$ScrollDir", DoNotGenerateAcw=true)]
		public sealed class ScrollDir
			: global::Java.Lang.Enum {

			/// <summary>
			/// Class handle cache for ScrollDir, separate from the one PDFView keeps.
			/// </summary>
			internal static IntPtr java_class_handle;

			/// <summary>
			/// Field ID for the Java static END. It is filled once and reused.
			/// </summary>
			static IntPtr END_jfieldId;

			/// <summary>
			/// Maps to the Java constant END.
			/// </summary>
			[global::Android.Runtime.Register ("END")]
			public static global::Com.Github.Evdalix.Pdfviewer.PDFView.ScrollDir End {
				get {
					// Only the field ID is cached. The Java static field itself is read on every
					// access of this property.
					if (END_jfieldId == IntPtr.Zero)
						END_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "END", "Lcom/github/evdalix/pdfviewer/PDFView$ScrollDir;");
					// GetStaticObjectField returns a new local reference to the enum constant.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, END_jfieldId);
					// TransferLocalRef lets the wrapper take that local reference so it is
					// released correctly.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.ScrollDir> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for the Java static NONE.
			/// </summary>
			static IntPtr NONE_jfieldId;

			/// <summary>
			/// Maps to the Java constant NONE. It follows the same read path as End.
			/// </summary>
			[global::Android.Runtime.Register ("NONE")]
			public static global::Com.Github.Evdalix.Pdfviewer.PDFView.ScrollDir None {
				get {
					if (NONE_jfieldId == IntPtr.Zero)
						NONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NONE", "Lcom/github/evdalix/pdfviewer/PDFView$ScrollDir;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NONE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.ScrollDir> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for the Java static START.
			/// </summary>
			static IntPtr START_jfieldId;

			/// <summary>
			/// Maps to the Java constant START. Each access does a fresh GetStaticObjectField call.
			/// </summary>
			[global::Android.Runtime.Register ("START")]
			public static global::Com.Github.Evdalix.Pdfviewer.PDFView.ScrollDir Start {
				get {
					if (START_jfieldId == IntPtr.Zero)
						START_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "START", "Lcom/github/evdalix/pdfviewer/PDFView$ScrollDir;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, START_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.ScrollDir> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Resolves the ScrollDir class lazily. The enum properties above and the static
			/// methods below all depend on it.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/github/evdalix/pdfviewer/PDFView$ScrollDir", ref java_class_handle);
				}
			}

			/// <summary>
			/// Used as the dispatch class, as in the other bindings in this file.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Because the type is sealed, GetType() always equals this value.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ScrollDir); }
			}

			/// <summary>
			/// Internal, so only the binding runtime wraps existing Java enum objects. Code outside
			/// this assembly cannot build one.
			/// </summary>
			internal ScrollDir (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Static method ID cache for valueOf.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			/// <summary>
			/// Calls the Java static valueOf(String). There is no handler name, because a static
			/// method cannot be overridden and so needs no callback. The return type is
			/// Java.Lang.Enum, so callers cast to ScrollDir.
			/// </summary>
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/github/evdalix/pdfviewer/PDFView$ScrollDir;", "")]
			public static unsafe global::Java.Lang.Enum ValueOf (string name)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/github/evdalix/pdfviewer/PDFView$ScrollDir;");
				// Creates a Java string for the name, for example "END", as a local reference.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					// CallStaticObjectMethod calls on the class itself, not on an instance.
					global::Java.Lang.Enum __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Enum> (JNIEnv.CallStaticObjectMethod (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// The temporary name string is released whether or not valueOf throws.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Static method ID cache for values.
			/// </summary>
			static IntPtr id_values;
			/// <summary>
			/// Calls the Java static values() and returns a ScrollDir array.
			/// </summary>
			[global::Android.Runtime.Register ("values", "()[Lcom/github/evdalix/pdfviewer/PDFView$ScrollDir;", "")]
			public static unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.ScrollDir[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/github/evdalix/pdfviewer/PDFView$ScrollDir;");
				try {
					// GetArray with TransferLocalRef takes over the returned Java array and wraps
					// each element as a managed ScrollDir.
					return (global::Com.Github.Evdalix.Pdfviewer.PDFView.ScrollDir[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Github.Evdalix.Pdfviewer.PDFView.ScrollDir));
				} finally {
				}
			}

		}

		/// <summary>
		/// Class handle cache for PDFView itself, shared by all its members and instances.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Lazy lookup of the PDFView Java class, stored in the field above on first use.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/evdalix/pdfviewer/PDFView", ref java_class_handle);
			}
		}

		/// <summary>
		/// Dispatch class for PDFView's nonvirtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// ThresholdType for PDFView. A managed subclass of the view will not match it.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PDFView); }
		}

		/// <summary>
		/// Lets the runtime wrap an existing Java PDFView, for example one created by Java code,
		/// without running a Java constructor.
		/// </summary>
		protected PDFView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor ID cache for &lt;init&gt;(Context, AttributeSet).
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		/// <summary>
		/// Creates the Java view from a Context and an attribute set, the pair Android passes when
		/// it builds a view from XML. The base call starts the peer with no Java object.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe PDFView (global::Android.Content.Context context, global::Android.Util.IAttributeSet @set) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle at this point means a Java instance already exists for this peer,
			// so creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (context);
				__args [1] = new JValue (@set);
				// A managed subclass needs its own Java wrapper class to be instantiated, not the
				// plain PDFView class.
				if (GetType () != typeof (PDFView)) {
					// StartCreateInstance takes the runtime type so the subclass's Java class is
					// created. SetHandle then takes over the local reference it returns.
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args), JniHandleOwnership.TransferLocalRef);
					// FinishCreateInstance runs the Java constructor. Because the handle is
					// registered before that, virtual callbacks made during Java construction can
					// find this managed peer.
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
					return;
				}
				// Only the exact-type path caches the constructor ID. The subclass path above
				// looks up the constructor by its signature string instead.
				if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
				// Creates the PDFView Java object first and attaches the handle to this peer.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args), JniHandleOwnership.TransferLocalRef);
				// Then runs the cached constructor with the context and attribute set.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for getCurrentPage. It is used only when a managed subclass overrides
		/// CurrentPage.
		/// </summary>
		static Delegate cb_getCurrentPage;
		static Delegate GetGetCurrentPageHandler ()
		{
			if (cb_getCurrentPage == null)
				cb_getCurrentPage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCurrentPage);
			return cb_getCurrentPage;
		}

		/// <summary>
		/// Reads the managed CurrentPage property and returns it to Java as an int.
		/// </summary>
		static int n_GetCurrentPage (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentPage;
		}

		static IntPtr id_getCurrentPage;
		/// <summary>
		/// Read-only property backed by Java getCurrentPage(). There is no setter, so the page is
		/// changed through methods such as JumpTo.
		/// </summary>
		public virtual int CurrentPage {
			[Register ("getCurrentPage", "()I", "GetGetCurrentPageHandler")]
			get {
				if (id_getCurrentPage == IntPtr.Zero)
					id_getCurrentPage = JNIEnv.GetMethodID (class_ref, "getCurrentPage", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getCurrentPage);
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentPage", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate slot for getCurrentXOffset.
		/// </summary>
		static Delegate cb_getCurrentXOffset;
		static Delegate GetGetCurrentXOffsetHandler ()
		{
			if (cb_getCurrentXOffset == null)
				cb_getCurrentXOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetCurrentXOffset);
			return cb_getCurrentXOffset;
		}

		static float n_GetCurrentXOffset (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentXOffset;
		}

		static IntPtr id_getCurrentXOffset;
		/// <summary>
		/// Property over Java getCurrentXOffset(); the value is a float.
		/// </summary>
		public virtual float CurrentXOffset {
			[Register ("getCurrentXOffset", "()F", "GetGetCurrentXOffsetHandler")]
			get {
				if (id_getCurrentXOffset == IntPtr.Zero)
					id_getCurrentXOffset = JNIEnv.GetMethodID (class_ref, "getCurrentXOffset", "()F");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod (Handle, id_getCurrentXOffset);
					return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentXOffset", "()F"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate slot for getCurrentYOffset, which mirrors the X offset bridge.
		/// </summary>
		static Delegate cb_getCurrentYOffset;
		static Delegate GetGetCurrentYOffsetHandler ()
		{
			if (cb_getCurrentYOffset == null)
				cb_getCurrentYOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetCurrentYOffset);
			return cb_getCurrentYOffset;
		}

		static float n_GetCurrentYOffset (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentYOffset;
		}

		static IntPtr id_getCurrentYOffset;
		/// <summary>
		/// Read-only float from Java getCurrentYOffset(). Each read crosses JNI and nothing is
		/// cached.
		/// </summary>
		public virtual float CurrentYOffset {
			[Register ("getCurrentYOffset", "()F", "GetGetCurrentYOffsetHandler")]
			get {
				if (id_getCurrentYOffset == IntPtr.Zero)
					id_getCurrentYOffset = JNIEnv.GetMethodID (class_ref, "getCurrentYOffset", "()F");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod (Handle, id_getCurrentYOffset);
					return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentYOffset", "()F"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate slot for getDocumentMeta, which returns an object.
		/// </summary>
		static Delegate cb_getDocumentMeta;
		static Delegate GetGetDocumentMetaHandler ()
		{
			if (cb_getDocumentMeta == null)
				cb_getDocumentMeta = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDocumentMeta);
			return cb_getDocumentMeta;
		}

		/// <summary>
		/// Returns the managed DocumentMeta as a new local reference for Java.
		/// </summary>
		static IntPtr n_GetDocumentMeta (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DocumentMeta);
		}

		static IntPtr id_getDocumentMeta;
		/// <summary>
		/// Returns a PdfDocument.Meta wrapper from the pdfium binding.
		/// </summary>
		public virtual global::Com.Shockwave.Pdfium.PdfDocument.Meta DocumentMeta {
			[Register ("getDocumentMeta", "()Lcom/shockwave/pdfium/PdfDocument$Meta;", "GetGetDocumentMetaHandler")]
			get {
				if (id_getDocumentMeta == IntPtr.Zero)
					id_getDocumentMeta = JNIEnv.GetMethodID (class_ref, "getDocumentMeta", "()Lcom/shockwave/pdfium/PdfDocument$Meta;");
				try {
					// TransferLocalRef hands the returned reference to the wrapper. A null Java
					// result gives a null managed value.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument.Meta> (JNIEnv.CallObjectMethod (Handle, id_getDocumentMeta), JniHandleOwnership.TransferLocalRef);
					return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument.Meta> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDocumentMeta", "()Lcom/shockwave/pdfium/PdfDocument$Meta;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate slot for isAnnotationRendering.
		/// </summary>
		static Delegate cb_isAnnotationRendering;
		static Delegate GetIsAnnotationRenderingHandler ()
		{
			if (cb_isAnnotationRendering == null)
				cb_isAnnotationRendering = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAnnotationRendering);
			return cb_isAnnotationRendering;
		}

		static bool n_IsAnnotationRendering (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAnnotationRendering;
		}

		static IntPtr id_isAnnotationRendering;
		/// <summary>
		/// Read-only flag from Java isAnnotationRendering(). It is changed through
		/// EnableAnnotationRendering.
		/// </summary>
		public virtual bool IsAnnotationRendering {
			[Register ("isAnnotationRendering", "()Z", "GetIsAnnotationRenderingHandler")]
			get {
				if (id_isAnnotationRendering == IntPtr.Zero)
					id_isAnnotationRendering = JNIEnv.GetMethodID (class_ref, "isAnnotationRendering", "()Z");
				try {
					// CallBooleanMethod converts the Java boolean into a C# bool.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isAnnotationRendering);
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isAnnotationRendering", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate slot for isAntialiasing.
		/// </summary>
		static Delegate cb_isAntialiasing;
		static Delegate GetIsAntialiasingHandler ()
		{
			if (cb_isAntialiasing == null)
				cb_isAntialiasing = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAntialiasing);
			return cb_isAntialiasing;
		}

		static bool n_IsAntialiasing (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAntialiasing;
		}

		static IntPtr id_isAntialiasing;
		/// <summary>
		/// Boolean getter paired with the EnableAntialiasing method, not with a property setter.
		/// </summary>
		public virtual bool IsAntialiasing {
			[Register ("isAntialiasing", "()Z", "GetIsAntialiasingHandler")]
			get {
				if (id_isAntialiasing == IntPtr.Zero)
					id_isAntialiasing = JNIEnv.GetMethodID (class_ref, "isAntialiasing", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isAntialiasing);
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isAntialiasing", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate slot for isBestQuality.
		/// </summary>
		static Delegate cb_isBestQuality;
		static Delegate GetIsBestQualityHandler ()
		{
			if (cb_isBestQuality == null)
				cb_isBestQuality = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsBestQuality);
			return cb_isBestQuality;
		}

		static bool n_IsBestQuality (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsBestQuality;
		}

		static IntPtr id_isBestQuality;
		/// <summary>
		/// Reads Java isBestQuality(). UseBestQuality is the matching setter method.
		/// </summary>
		public virtual bool IsBestQuality {
			[Register ("isBestQuality", "()Z", "GetIsBestQualityHandler")]
			get {
				if (id_isBestQuality == IntPtr.Zero)
					id_isBestQuality = JNIEnv.GetMethodID (class_ref, "isBestQuality", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isBestQuality);
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isBestQuality", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate slot for isRecycled.
		/// </summary>
		static Delegate cb_isRecycled;
		static Delegate GetIsRecycledHandler ()
		{
			if (cb_isRecycled == null)
				cb_isRecycled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRecycled);
			return cb_isRecycled;
		}

		static bool n_IsRecycled (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsRecycled;
		}

		static IntPtr id_isRecycled;
		/// <summary>
		/// Reports Java isRecycled(), the getter that pairs with the Recycle method further down.
		/// </summary>
		public virtual bool IsRecycled {
			[Register ("isRecycled", "()Z", "GetIsRecycledHandler")]
			get {
				if (id_isRecycled == IntPtr.Zero)
					id_isRecycled = JNIEnv.GetMethodID (class_ref, "isRecycled", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isRecycled);
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isRecycled", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate slot for isZooming.
		/// </summary>
		static Delegate cb_isZooming;
		static Delegate GetIsZoomingHandler ()
		{
			if (cb_isZooming == null)
				cb_isZooming = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsZooming);
			return cb_isZooming;
		}

		static bool n_IsZooming (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsZooming;
		}

		static IntPtr id_isZooming;
		/// <summary>
		/// Boolean from Java isZooming(), read fresh on each access.
		/// </summary>
		public virtual bool IsZooming {
			[Register ("isZooming", "()Z", "GetIsZoomingHandler")]
			get {
				if (id_isZooming == IntPtr.Zero)
					id_isZooming = JNIEnv.GetMethodID (class_ref, "isZooming", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isZooming);
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isZooming", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate slot for the MaxZoom getter callback.
		/// </summary>
		static Delegate cb_getMaxZoom;
		static Delegate GetGetMaxZoomHandler ()
		{
			if (cb_getMaxZoom == null)
				cb_getMaxZoom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetMaxZoom);
			return cb_getMaxZoom;
		}

		static float n_GetMaxZoom (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxZoom;
		}

		/// <summary>
		/// Separate delegate slot for the setter callback. A property override registers both.
		/// </summary>
		static Delegate cb_setMaxZoom_F;
		static Delegate GetSetMaxZoom_FHandler ()
		{
			if (cb_setMaxZoom_F == null)
				cb_setMaxZoom_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetMaxZoom_F);
			return cb_setMaxZoom_F;
		}

		/// <summary>
		/// Java setMaxZoom on a managed subclass arrives here and assigns the managed property, so
		/// the override's setter runs.
		/// </summary>
		static void n_SetMaxZoom_F (IntPtr jnienv, IntPtr native__this, float maxZoom)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MaxZoom = maxZoom;
		}

		/// <summary>
		/// The getter and setter each cache their own method ID.
		/// </summary>
		static IntPtr id_getMaxZoom;
		static IntPtr id_setMaxZoom_F;
		/// <summary>
		/// unsafe only because the setter stack-allocates its argument. Together the accessors map
		/// to Java getMaxZoom/setMaxZoom.
		/// </summary>
		public virtual unsafe float MaxZoom {
			[Register ("getMaxZoom", "()F", "GetGetMaxZoomHandler")]
			get {
				if (id_getMaxZoom == IntPtr.Zero)
					id_getMaxZoom = JNIEnv.GetMethodID (class_ref, "getMaxZoom", "()F");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod (Handle, id_getMaxZoom);
					return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxZoom", "()F"));
				} finally {
				}
			}
			// The setter carries its own Register attribute because the Java setter is a separate
			// method with signature (F)V.
			[Register ("setMaxZoom", "(F)V", "GetSetMaxZoom_FHandler")]
			set {
				if (id_setMaxZoom_F == IntPtr.Zero)
					id_setMaxZoom_F = JNIEnv.GetMethodID (class_ref, "setMaxZoom", "(F)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// value is the C# property value, for example 5f, sent to Java as a float. No
					// check against MinZoom is made here.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setMaxZoom_F, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxZoom", "(F)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate slot for the getMidZoom callback.
		/// </summary>
		static Delegate cb_getMidZoom;
		static Delegate GetGetMidZoomHandler ()
		{
			if (cb_getMidZoom == null)
				cb_getMidZoom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetMidZoom);
			return cb_getMidZoom;
		}

		static float n_GetMidZoom (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MidZoom;
		}

		/// <summary>
		/// Delegate slot for the setMidZoom callback.
		/// </summary>
		static Delegate cb_setMidZoom_F;
		static Delegate GetSetMidZoom_FHandler ()
		{
			if (cb_setMidZoom_F == null)
				cb_setMidZoom_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetMidZoom_F);
			return cb_setMidZoom_F;
		}

		static void n_SetMidZoom_F (IntPtr jnienv, IntPtr native__this, float midZoom)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MidZoom = midZoom;
		}

		static IntPtr id_getMidZoom;
		static IntPtr id_setMidZoom_F;
		/// <summary>
		/// Float property over Java getMidZoom/setMidZoom. The Java default relates to
		/// DefaultMidScale only if the Java code uses it.
		/// </summary>
		public virtual unsafe float MidZoom {
			[Register ("getMidZoom", "()F", "GetGetMidZoomHandler")]
			get {
				if (id_getMidZoom == IntPtr.Zero)
					id_getMidZoom = JNIEnv.GetMethodID (class_ref, "getMidZoom", "()F");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod (Handle, id_getMidZoom);
					return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMidZoom", "()F"));
				} finally {
				}
			}
			// Java setMidZoom(F). Any value is forwarded unchanged.
			[Register ("setMidZoom", "(F)V", "GetSetMidZoom_FHandler")]
			set {
				if (id_setMidZoom_F == IntPtr.Zero)
					id_setMidZoom_F = JNIEnv.GetMethodID (class_ref, "setMidZoom", "(F)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setMidZoom_F, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMidZoom", "(F)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate slot for the getMinZoom callback.
		/// </summary>
		static Delegate cb_getMinZoom;
		static Delegate GetGetMinZoomHandler ()
		{
			if (cb_getMinZoom == null)
				cb_getMinZoom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetMinZoom);
			return cb_getMinZoom;
		}

		static float n_GetMinZoom (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MinZoom;
		}

		/// <summary>
		/// Delegate slot for the setMinZoom callback.
		/// </summary>
		static Delegate cb_setMinZoom_F;
		static Delegate GetSetMinZoom_FHandler ()
		{
			if (cb_setMinZoom_F == null)
				cb_setMinZoom_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetMinZoom_F);
			return cb_setMinZoom_F;
		}

		static void n_SetMinZoom_F (IntPtr jnienv, IntPtr native__this, float minZoom)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MinZoom = minZoom;
		}

		static IntPtr id_getMinZoom;
		static IntPtr id_setMinZoom_F;
		/// <summary>
		/// Float property over Java getMinZoom/setMinZoom, bound the same way as MaxZoom and
		/// MidZoom.
		/// </summary>
		public virtual unsafe float MinZoom {
			[Register ("getMinZoom", "()F", "GetGetMinZoomHandler")]
			get {
				if (id_getMinZoom == IntPtr.Zero)
					id_getMinZoom = JNIEnv.GetMethodID (class_ref, "getMinZoom", "()F");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod (Handle, id_getMinZoom);
					return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMinZoom", "()F"));
				} finally {
				}
			}
			// Java setMinZoom(F). Ordering against MidZoom and MaxZoom is left to Java.
			[Register ("setMinZoom", "(F)V", "GetSetMinZoom_FHandler")]
			set {
				if (id_setMinZoom_F == IntPtr.Zero)
					id_setMinZoom_F = JNIEnv.GetMethodID (class_ref, "setMinZoom", "(F)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setMinZoom_F, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMinZoom", "(F)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate slot for getOptimalPageHeight.
		/// </summary>
		static Delegate cb_getOptimalPageHeight;
		static Delegate GetGetOptimalPageHeightHandler ()
		{
			if (cb_getOptimalPageHeight == null)
				cb_getOptimalPageHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetOptimalPageHeight);
			return cb_getOptimalPageHeight;
		}

		static float n_GetOptimalPageHeight (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OptimalPageHeight;
		}

		static IntPtr id_getOptimalPageHeight;
		/// <summary>
		/// Read-only float from Java getOptimalPageHeight().
		/// </summary>
		public virtual float OptimalPageHeight {
			[Register ("getOptimalPageHeight", "()F", "GetGetOptimalPageHeightHandler")]
			get {
				if (id_getOptimalPageHeight == IntPtr.Zero)
					id_getOptimalPageHeight = JNIEnv.GetMethodID (class_ref, "getOptimalPageHeight", "()F");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod (Handle, id_getOptimalPageHeight);
					return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOptimalPageHeight", "()F"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate slot for getOptimalPageWidth.
		/// </summary>
		static Delegate cb_getOptimalPageWidth;
		static Delegate GetGetOptimalPageWidthHandler ()
		{
			if (cb_getOptimalPageWidth == null)
				cb_getOptimalPageWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetOptimalPageWidth);
			return cb_getOptimalPageWidth;
		}

		static float n_GetOptimalPageWidth (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OptimalPageWidth;
		}

		static IntPtr id_getOptimalPageWidth;
		/// <summary>
		/// Read-only float from Java getOptimalPageWidth(), the partner of OptimalPageHeight.
		/// </summary>
		public virtual float OptimalPageWidth {
			[Register ("getOptimalPageWidth", "()F", "GetGetOptimalPageWidthHandler")]
			get {
				if (id_getOptimalPageWidth == IntPtr.Zero)
					id_getOptimalPageWidth = JNIEnv.GetMethodID (class_ref, "getOptimalPageWidth", "()F");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod (Handle, id_getOptimalPageWidth);
					return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOptimalPageWidth", "()F"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate slot for getPageCount.
		/// </summary>
		static Delegate cb_getPageCount;
		static Delegate GetGetPageCountHandler ()
		{
			if (cb_getPageCount == null)
				cb_getPageCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPageCount);
			return cb_getPageCount;
		}

		static int n_GetPageCount (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PageCount;
		}

		static IntPtr id_getPageCount;
		/// <summary>
		/// Read-only int from Java getPageCount().
		/// </summary>
		public virtual int PageCount {
			[Register ("getPageCount", "()I", "GetGetPageCountHandler")]
			get {
				if (id_getPageCount == IntPtr.Zero)
					id_getPageCount = JNIEnv.GetMethodID (class_ref, "getPageCount", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getPageCount);
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPageCount", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate slot for the getPositionOffset callback.
		/// </summary>
		static Delegate cb_getPositionOffset;
		static Delegate GetGetPositionOffsetHandler ()
		{
			if (cb_getPositionOffset == null)
				cb_getPositionOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetPositionOffset);
			return cb_getPositionOffset;
		}

		static float n_GetPositionOffset (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PositionOffset;
		}

		/// <summary>
		/// Delegate slot for the single-argument setPositionOffset callback.
		/// </summary>
		static Delegate cb_setPositionOffset_F;
		static Delegate GetSetPositionOffset_FHandler ()
		{
			if (cb_setPositionOffset_F == null)
				cb_setPositionOffset_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetPositionOffset_F);
			return cb_setPositionOffset_F;
		}

		/// <summary>
		/// Java's setPositionOffset(F) argument is named progress. It is written to the managed
		/// property, which reaches an override's setter.
		/// </summary>
		static void n_SetPositionOffset_F (IntPtr jnienv, IntPtr native__this, float progress)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PositionOffset = progress;
		}

		static IntPtr id_getPositionOffset;
		static IntPtr id_setPositionOffset_F;
		/// <summary>
		/// Float property over Java getPositionOffset and setPositionOffset(F). The two-argument
		/// form is the separate SetPositionOffset method.
		/// </summary>
		public virtual unsafe float PositionOffset {
			[Register ("getPositionOffset", "()F", "GetGetPositionOffsetHandler")]
			get {
				if (id_getPositionOffset == IntPtr.Zero)
					id_getPositionOffset = JNIEnv.GetMethodID (class_ref, "getPositionOffset", "()F");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod (Handle, id_getPositionOffset);
					return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPositionOffset", "()F"));
				} finally {
				}
			}
			// Registers the (F)V overload. The (FZ)V overload has its own ID and delegate.
			[Register ("setPositionOffset", "(F)V", "GetSetPositionOffset_FHandler")]
			set {
				if (id_setPositionOffset_F == IntPtr.Zero)
					id_setPositionOffset_F = JNIEnv.GetMethodID (class_ref, "setPositionOffset", "(F)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setPositionOffset_F, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPositionOffset", "(F)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate slot for isSwipeVertical.
		/// </summary>
		static Delegate cb_isSwipeVertical;
		static Delegate GetIsSwipeVerticalHandler ()
		{
			if (cb_isSwipeVertical == null)
				cb_isSwipeVertical = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSwipeVertical);
			return cb_isSwipeVertical;
		}

		/// <summary>
		/// Returns the managed SwipeVertical to Java. The Java getter is named isSwipeVertical, but
		/// the C# property drops the prefix.
		/// </summary>
		static bool n_IsSwipeVertical (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SwipeVertical;
		}

		/// <summary>
		/// Delegate slot for setSwipeVertical.
		/// </summary>
		static Delegate cb_setSwipeVertical_Z;
		static Delegate GetSetSwipeVertical_ZHandler ()
		{
			if (cb_setSwipeVertical_Z == null)
				cb_setSwipeVertical_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSwipeVertical_Z);
			return cb_setSwipeVertical_Z;
		}

		static void n_SetSwipeVertical_Z (IntPtr jnienv, IntPtr native__this, bool swipeVertical)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SwipeVertical = swipeVertical;
		}

		static IntPtr id_isSwipeVertical;
		static IntPtr id_setSwipeVertical_Z;
		/// <summary>
		/// Bool property over Java isSwipeVertical/setSwipeVertical.
		/// </summary>
		public virtual unsafe bool SwipeVertical {
			[Register ("isSwipeVertical", "()Z", "GetIsSwipeVerticalHandler")]
			get {
				if (id_isSwipeVertical == IntPtr.Zero)
					id_isSwipeVertical = JNIEnv.GetMethodID (class_ref, "isSwipeVertical", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isSwipeVertical);
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isSwipeVertical", "()Z"));
				} finally {
				}
			}
			// setSwipeVertical(Z) has no link on the managed side to Configurator.SwipeHorizontal.
			[Register ("setSwipeVertical", "(Z)V", "GetSetSwipeVertical_ZHandler")]
			set {
				if (id_setSwipeVertical_Z == IntPtr.Zero)
					id_setSwipeVertical_Z = JNIEnv.GetMethodID (class_ref, "setSwipeVertical", "(Z)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setSwipeVertical_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSwipeVertical", "(Z)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate slot for getTableOfContents, which returns a list.
		/// </summary>
		static Delegate cb_getTableOfContents;
		static Delegate GetGetTableOfContentsHandler ()
		{
			if (cb_getTableOfContents == null)
				cb_getTableOfContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTableOfContents);
			return cb_getTableOfContents;
		}

		/// <summary>
		/// Converts the managed list back to a Java list handle for a Java caller.
		/// </summary>
		static IntPtr n_GetTableOfContents (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList<Bookmark>.ToLocalJniHandle produces a java.util.List reference from the
			// managed IList.
			return JavaList<Com.Shockwave.Pdfium.PdfDocument.Bookmark>.ToLocalJniHandle (__this.TableOfContents);
		}

		static IntPtr id_getTableOfContents;
		/// <summary>
		/// Returns the Java List of PdfDocument.Bookmark as an IList. The JNI signature only says
		/// java.util.List, so the element type comes from the binding.
		/// </summary>
		public virtual IList<Com.Shockwave.Pdfium.PdfDocument.Bookmark> TableOfContents {
			[Register ("getTableOfContents", "()Ljava/util/List;", "GetGetTableOfContentsHandler")]
			get {
				if (id_getTableOfContents == IntPtr.Zero)
					id_getTableOfContents = JNIEnv.GetMethodID (class_ref, "getTableOfContents", "()Ljava/util/List;");
				try {
					if (GetType () == ThresholdType)
						return JavaList<Com.Shockwave.Pdfium.PdfDocument.Bookmark>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getTableOfContents), JniHandleOwnership.TransferLocalRef);
					return JavaList<Com.Shockwave.Pdfium.PdfDocument.Bookmark>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTableOfContents", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate slot for getZoom.
		/// </summary>
		static Delegate cb_getZoom;
		static Delegate GetGetZoomHandler ()
		{
			if (cb_getZoom == null)
				cb_getZoom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetZoom);
			return cb_getZoom;
		}

		static float n_GetZoom (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Zoom;
		}

		static IntPtr id_getZoom;
		/// <summary>
		/// Read-only float from Java getZoom(). It is changed through ZoomTo, ZoomCenteredTo and
		/// the animated variants.
		/// </summary>
		public virtual float Zoom {
			[Register ("getZoom", "()F", "GetGetZoomHandler")]
			get {
				if (id_getZoom == IntPtr.Zero)
					id_getZoom = JNIEnv.GetMethodID (class_ref, "getZoom", "()F");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod (Handle, id_getZoom);
					return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getZoom", "()F"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate slot for doRenderDuringScale.
		/// </summary>
		static Delegate cb_doRenderDuringScale;
		static Delegate GetDoRenderDuringScaleHandler ()
		{
			if (cb_doRenderDuringScale == null)
				cb_doRenderDuringScale = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DoRenderDuringScale);
			return cb_doRenderDuringScale;
		}

		static bool n_DoRenderDuringScale (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DoRenderDuringScale ();
		}

		static IntPtr id_doRenderDuringScale;
		/// <summary>
		/// A method, not a property, because the Java name has no get or is prefix. It returns
		/// Java's boolean from doRenderDuringScale().
		/// </summary>
		[Register ("doRenderDuringScale", "()Z", "GetDoRenderDuringScaleHandler")]
		public virtual bool DoRenderDuringScale ()
		{
			if (id_doRenderDuringScale == IntPtr.Zero)
				id_doRenderDuringScale = JNIEnv.GetMethodID (class_ref, "doRenderDuringScale", "()Z");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_doRenderDuringScale);
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "doRenderDuringScale", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for documentFitsView.
		/// </summary>
		static Delegate cb_documentFitsView;
		static Delegate GetDocumentFitsViewHandler ()
		{
			if (cb_documentFitsView == null)
				cb_documentFitsView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DocumentFitsView);
			return cb_documentFitsView;
		}

		static bool n_DocumentFitsView (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DocumentFitsView ();
		}

		static IntPtr id_documentFitsView;
		/// <summary>
		/// Returns Java documentFitsView() as a bool. It takes no arguments and reads only the
		/// view's Java state.
		/// </summary>
		[Register ("documentFitsView", "()Z", "GetDocumentFitsViewHandler")]
		public virtual bool DocumentFitsView ()
		{
			if (id_documentFitsView == IntPtr.Zero)
				id_documentFitsView = JNIEnv.GetMethodID (class_ref, "documentFitsView", "()Z");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_documentFitsView);
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "documentFitsView", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for the view's own enableAnnotationRendering, distinct from Configurator's
		/// field of the same name.
		/// </summary>
		static Delegate cb_enableAnnotationRendering_Z;
		static Delegate GetEnableAnnotationRendering_ZHandler ()
		{
			if (cb_enableAnnotationRendering_Z == null)
				cb_enableAnnotationRendering_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableAnnotationRendering_Z);
			return cb_enableAnnotationRendering_Z;
		}

		static void n_EnableAnnotationRendering_Z (IntPtr jnienv, IntPtr native__this, bool annotationRendering)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableAnnotationRendering (annotationRendering);
		}

		static IntPtr id_enableAnnotationRendering_Z;
		/// <summary>
		/// Calls the void Java enableAnnotationRendering(Z) on the view. Nothing comes back, so
		/// calls cannot chain.
		/// </summary>
		[Register ("enableAnnotationRendering", "(Z)V", "GetEnableAnnotationRendering_ZHandler")]
		public virtual unsafe void EnableAnnotationRendering (bool annotationRendering)
		{
			if (id_enableAnnotationRendering_Z == IntPtr.Zero)
				id_enableAnnotationRendering_Z = JNIEnv.GetMethodID (class_ref, "enableAnnotationRendering", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (annotationRendering);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_enableAnnotationRendering_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableAnnotationRendering", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for the view's enableAntialiasing.
		/// </summary>
		static Delegate cb_enableAntialiasing_Z;
		static Delegate GetEnableAntialiasing_ZHandler ()
		{
			if (cb_enableAntialiasing_Z == null)
				cb_enableAntialiasing_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableAntialiasing_Z);
			return cb_enableAntialiasing_Z;
		}

		static void n_EnableAntialiasing_Z (IntPtr jnienv, IntPtr native__this, bool enableAntialiasing)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableAntialiasing (enableAntialiasing);
		}

		static IntPtr id_enableAntialiasing_Z;
		/// <summary>
		/// Void Java enableAntialiasing(Z). Its state can be read back through IsAntialiasing.
		/// </summary>
		[Register ("enableAntialiasing", "(Z)V", "GetEnableAntialiasing_ZHandler")]
		public virtual unsafe void EnableAntialiasing (bool enableAntialiasing)
		{
			if (id_enableAntialiasing_Z == IntPtr.Zero)
				id_enableAntialiasing_Z = JNIEnv.GetMethodID (class_ref, "enableAntialiasing", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (enableAntialiasing);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_enableAntialiasing_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableAntialiasing", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for the view's enableDoubletap.
		/// </summary>
		static Delegate cb_enableDoubletap_Z;
		static Delegate GetEnableDoubletap_ZHandler ()
		{
			if (cb_enableDoubletap_Z == null)
				cb_enableDoubletap_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableDoubletap_Z);
			return cb_enableDoubletap_Z;
		}

		static void n_EnableDoubletap_Z (IntPtr jnienv, IntPtr native__this, bool enableDoubletap)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableDoubletap (enableDoubletap);
		}

		static IntPtr id_enableDoubletap_Z;
		/// <summary>
		/// Void Java enableDoubletap(Z) on the view.
		/// </summary>
		[Register ("enableDoubletap", "(Z)V", "GetEnableDoubletap_ZHandler")]
		public virtual unsafe void EnableDoubletap (bool enableDoubletap)
		{
			if (id_enableDoubletap_Z == IntPtr.Zero)
				id_enableDoubletap_Z = JNIEnv.GetMethodID (class_ref, "enableDoubletap", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (enableDoubletap);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_enableDoubletap_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableDoubletap", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for enableRenderDuringScale. It has no counterpart in Configurator.
		/// </summary>
		static Delegate cb_enableRenderDuringScale_Z;
		static Delegate GetEnableRenderDuringScale_ZHandler ()
		{
			if (cb_enableRenderDuringScale_Z == null)
				cb_enableRenderDuringScale_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableRenderDuringScale_Z);
			return cb_enableRenderDuringScale_Z;
		}

		static void n_EnableRenderDuringScale_Z (IntPtr jnienv, IntPtr native__this, bool renderDuringScale)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableRenderDuringScale (renderDuringScale);
		}

		static IntPtr id_enableRenderDuringScale_Z;
		/// <summary>
		/// Void Java enableRenderDuringScale(Z). DoRenderDuringScale reads the matching Java
		/// method.
		/// </summary>
		[Register ("enableRenderDuringScale", "(Z)V", "GetEnableRenderDuringScale_ZHandler")]
		public virtual unsafe void EnableRenderDuringScale (bool renderDuringScale)
		{
			if (id_enableRenderDuringScale_Z == IntPtr.Zero)
				id_enableRenderDuringScale_Z = JNIEnv.GetMethodID (class_ref, "enableRenderDuringScale", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (renderDuringScale);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_enableRenderDuringScale_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableRenderDuringScale", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for the view's enableSwipe.
		/// </summary>
		static Delegate cb_enableSwipe_Z;
		static Delegate GetEnableSwipe_ZHandler ()
		{
			if (cb_enableSwipe_Z == null)
				cb_enableSwipe_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableSwipe_Z);
			return cb_enableSwipe_Z;
		}

		static void n_EnableSwipe_Z (IntPtr jnienv, IntPtr native__this, bool enableSwipe)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableSwipe (enableSwipe);
		}

		static IntPtr id_enableSwipe_Z;
		/// <summary>
		/// Void Java enableSwipe(Z) on the view.
		/// </summary>
		[Register ("enableSwipe", "(Z)V", "GetEnableSwipe_ZHandler")]
		public virtual unsafe void EnableSwipe (bool enableSwipe)
		{
			if (id_enableSwipe_Z == IntPtr.Zero)
				id_enableSwipe_Z = JNIEnv.GetMethodID (class_ref, "enableSwipe", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (enableSwipe);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_enableSwipe_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableSwipe", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for the no-argument fitToWidth.
		/// </summary>
		static Delegate cb_fitToWidth;
		static Delegate GetFitToWidthHandler ()
		{
			if (cb_fitToWidth == null)
				cb_fitToWidth = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_FitToWidth);
			return cb_fitToWidth;
		}

		static void n_FitToWidth (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FitToWidth ();
		}

		static IntPtr id_fitToWidth;
		/// <summary>
		/// Calls Java fitToWidth() with no arguments. It does not route through FitToWidth(int).
		/// </summary>
		[Register ("fitToWidth", "()V", "GetFitToWidthHandler")]
		public virtual void FitToWidth ()
		{
			if (id_fitToWidth == IntPtr.Zero)
				id_fitToWidth = JNIEnv.GetMethodID (class_ref, "fitToWidth", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_fitToWidth);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "fitToWidth", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for the fitToWidth(int) overload.
		/// </summary>
		static Delegate cb_fitToWidth_I;
		static Delegate GetFitToWidth_IHandler ()
		{
			if (cb_fitToWidth_I == null)
				cb_fitToWidth_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_FitToWidth_I);
			return cb_fitToWidth_I;
		}

		static void n_FitToWidth_I (IntPtr jnienv, IntPtr native__this, int page)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FitToWidth (page);
		}

		static IntPtr id_fitToWidth_I;
		/// <summary>
		/// Calls Java fitToWidth(I) with a page index. No bounds check against PageCount is made
		/// here.
		/// </summary>
		[Register ("fitToWidth", "(I)V", "GetFitToWidth_IHandler")]
		public virtual unsafe void FitToWidth (int page)
		{
			if (id_fitToWidth_I == IntPtr.Zero)
				id_fitToWidth_I = JNIEnv.GetMethodID (class_ref, "fitToWidth", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (page);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_fitToWidth_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "fitToWidth", "(I)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for fromAsset.
		/// </summary>
		static Delegate cb_fromAsset_Ljava_lang_String_;
		static Delegate GetFromAsset_Ljava_lang_String_Handler ()
		{
			if (cb_fromAsset_Ljava_lang_String_ == null)
				cb_fromAsset_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_FromAsset_Ljava_lang_String_);
			return cb_fromAsset_Ljava_lang_String_;
		}

		static IntPtr n_FromAsset_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_assetName)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the asset name from a borrowed Java string.
			string assetName = JNIEnv.GetString (native_assetName, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FromAsset (assetName));
			return __ret;
		}

		static IntPtr id_fromAsset_Ljava_lang_String_;
		/// <summary>
		/// Calls Java fromAsset(String) and returns the Configurator that starts a chain.
		/// </summary>
		[Register ("fromAsset", "(Ljava/lang/String;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFromAsset_Ljava_lang_String_Handler")]
		public virtual unsafe Configurator FromAsset (string assetName)
		{
			if (id_fromAsset_Ljava_lang_String_ == IntPtr.Zero)
				id_fromAsset_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "fromAsset", "(Ljava/lang/String;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;");
			// The asset name is copied into a temporary Java string.
			IntPtr native_assetName = JNIEnv.NewString (assetName);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_assetName);
				Configurator __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallObjectMethod (Handle, id_fromAsset_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "fromAsset", "(Ljava/lang/String;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// The temporary string is released after the call, including when it throws.
				JNIEnv.DeleteLocalRef (native_assetName);
			}
		}

		/// <summary>
		/// Delegate slot for fromBytes.
		/// </summary>
		static Delegate cb_fromBytes_arrayB;
		static Delegate GetFromBytes_arrayBHandler ()
		{
			if (cb_fromBytes_arrayB == null)
				cb_fromBytes_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_FromBytes_arrayB);
			return cb_fromBytes_arrayB;
		}

		static IntPtr n_FromBytes_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_bytes)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java byte[] into a managed array for the override.
			byte[] bytes = (byte[]) JNIEnv.GetArray (native_bytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FromBytes (bytes));
			// Copies any changes from the override back so the Java caller's array matches.
			if (bytes != null)
				JNIEnv.CopyArray (bytes, native_bytes);
			return __ret;
		}

		static IntPtr id_fromBytes_arrayB;
		/// <summary>
		/// Calls Java fromBytes(byte[]). The managed array is copied into a new Java array first,
		/// and that array's contents are copied back afterwards.
		/// </summary>
		[Register ("fromBytes", "([B)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFromBytes_arrayBHandler")]
		public virtual unsafe Configurator FromBytes (byte[] bytes)
		{
			if (id_fromBytes_arrayB == IntPtr.Zero)
				id_fromBytes_arrayB = JNIEnv.GetMethodID (class_ref, "fromBytes", "([B)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;");
			// NewArray allocates a Java byte[] the size of bytes and copies all of it. A 1 MB
			// document means a 1 MB Java array.
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_bytes);
				Configurator __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallObjectMethod (Handle, id_fromBytes_arrayB, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "fromBytes", "([B)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// The copy back and the release of the temporary Java array happen only when bytes
				// is not null.
				if (bytes != null) {
					JNIEnv.CopyArray (native_bytes, bytes);
					JNIEnv.DeleteLocalRef (native_bytes);
				}
			}
		}

		/// <summary>
		/// Delegate slot for fromFile.
		/// </summary>
		static Delegate cb_fromFile_Ljava_io_File_;
		static Delegate GetFromFile_Ljava_io_File_Handler ()
		{
			if (cb_fromFile_Ljava_io_File_ == null)
				cb_fromFile_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_FromFile_Ljava_io_File_);
			return cb_fromFile_Ljava_io_File_;
		}

		static IntPtr n_FromFile_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_file)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java File argument as a Java.IO.File peer without taking ownership.
			global::Java.IO.File file = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_file, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FromFile (file));
			return __ret;
		}

		static IntPtr id_fromFile_Ljava_io_File_;
		/// <summary>
		/// Calls Java fromFile(File). The File object is passed by its existing handle, so no
		/// temporary needs releasing.
		/// </summary>
		[Register ("fromFile", "(Ljava/io/File;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFromFile_Ljava_io_File_Handler")]
		public virtual unsafe Configurator FromFile (global::Java.IO.File file)
		{
			if (id_fromFile_Ljava_io_File_ == IntPtr.Zero)
				id_fromFile_Ljava_io_File_ = JNIEnv.GetMethodID (class_ref, "fromFile", "(Ljava/io/File;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (file);
				Configurator __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallObjectMethod (Handle, id_fromFile_Ljava_io_File_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "fromFile", "(Ljava/io/File;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for fromSource.
		/// </summary>
		static Delegate cb_fromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_;
		static Delegate GetFromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_Handler ()
		{
			if (cb_fromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_ == null)
				cb_fromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_FromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_);
			return cb_fromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_;
		}

		static IntPtr n_FromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_docSource)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming DocumentSource handle as IDocumentSource.
			IDocumentSource docSource = global::Java.Lang.Object.GetObject<IDocumentSource> (native_docSource, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FromSource (docSource));
			return __ret;
		}

		static IntPtr id_fromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_;
		/// <summary>
		/// Calls Java fromSource(DocumentSource) with the source's Java object and wraps the
		/// Configurator it returns.
		/// </summary>
		[Register ("fromSource", "(Lcom/github/evdalix/pdfviewer/source/DocumentSource;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_Handler")]
		public virtual unsafe Configurator FromSource (IDocumentSource docSource)
		{
			if (id_fromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_ == IntPtr.Zero)
				id_fromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_ = JNIEnv.GetMethodID (class_ref, "fromSource", "(Lcom/github/evdalix/pdfviewer/source/DocumentSource;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (docSource);
				Configurator __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallObjectMethod (Handle, id_fromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "fromSource", "(Lcom/github/evdalix/pdfviewer/source/DocumentSource;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for fromStream.
		/// </summary>
		static Delegate cb_fromStream_Ljava_io_InputStream_;
		static Delegate GetFromStream_Ljava_io_InputStream_Handler ()
		{
			if (cb_fromStream_Ljava_io_InputStream_ == null)
				cb_fromStream_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_FromStream_Ljava_io_InputStream_);
			return cb_fromStream_Ljava_io_InputStream_;
		}

		static IntPtr n_FromStream_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stream)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// InputStream here is the alias for System.IO.Stream from the usings.
			// InputStreamInvoker exposes the Java stream as a managed Stream.
			InputStream stream = InputStreamInvoker.FromJniHandle (native_stream, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FromStream (stream));
			return __ret;
		}

		static IntPtr id_fromStream_Ljava_io_InputStream_;
		/// <summary>
		/// Takes a .NET Stream and sends it to Java fromStream(InputStream).
		/// </summary>
		[Register ("fromStream", "(Ljava/io/InputStream;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFromStream_Ljava_io_InputStream_Handler")]
		public virtual unsafe Configurator FromStream (InputStream stream)
		{
			if (id_fromStream_Ljava_io_InputStream_ == IntPtr.Zero)
				id_fromStream_Ljava_io_InputStream_ = JNIEnv.GetMethodID (class_ref, "fromStream", "(Ljava/io/InputStream;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;");
			// InputStreamAdapter wraps the managed stream as a Java InputStream and returns a
			// local reference to that wrapper.
			IntPtr native_stream = InputStreamAdapter.ToLocalJniHandle (stream);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_stream);
				Configurator __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallObjectMethod (Handle, id_fromStream_Ljava_io_InputStream_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "fromStream", "(Ljava/io/InputStream;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Releases this frame's local reference to the adapter after the call returns or
				// throws.
				JNIEnv.DeleteLocalRef (native_stream);
			}
		}

		/// <summary>
		/// Delegate slot for fromUri.
		/// </summary>
		static Delegate cb_fromUri_Landroid_net_Uri_;
		static Delegate GetFromUri_Landroid_net_Uri_Handler ()
		{
			if (cb_fromUri_Landroid_net_Uri_ == null)
				cb_fromUri_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_FromUri_Landroid_net_Uri_);
			return cb_fromUri_Landroid_net_Uri_;
		}

		static IntPtr n_FromUri_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_uri)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java Uri argument as an Android.Net.Uri peer.
			global::Android.Net.Uri uri = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_uri, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FromUri (uri));
			return __ret;
		}

		static IntPtr id_fromUri_Landroid_net_Uri_;
		/// <summary>
		/// Calls Java fromUri(Uri) and wraps the resulting Configurator.
		/// </summary>
		[Register ("fromUri", "(Landroid/net/Uri;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFromUri_Landroid_net_Uri_Handler")]
		public virtual unsafe Configurator FromUri (global::Android.Net.Uri uri)
		{
			if (id_fromUri_Landroid_net_Uri_ == IntPtr.Zero)
				id_fromUri_Landroid_net_Uri_ = JNIEnv.GetMethodID (class_ref, "fromUri", "(Landroid/net/Uri;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (uri);
				Configurator __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallObjectMethod (Handle, id_fromUri_Landroid_net_Uri_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<Configurator> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "fromUri", "(Landroid/net/Uri;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for getPageAtPositionOffset.
		/// </summary>
		static Delegate cb_getPageAtPositionOffset_F;
		static Delegate GetGetPageAtPositionOffset_FHandler ()
		{
			if (cb_getPageAtPositionOffset_F == null)
				cb_getPageAtPositionOffset_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, int>) n_GetPageAtPositionOffset_F);
			return cb_getPageAtPositionOffset_F;
		}

		static int n_GetPageAtPositionOffset_F (IntPtr jnienv, IntPtr native__this, float positionOffset)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetPageAtPositionOffset (positionOffset);
		}

		static IntPtr id_getPageAtPositionOffset_F;
		/// <summary>
		/// Sends a float offset to Java getPageAtPositionOffset(F) and returns Java's int page
		/// result unchanged.
		/// </summary>
		[Register ("getPageAtPositionOffset", "(F)I", "GetGetPageAtPositionOffset_FHandler")]
		public virtual unsafe int GetPageAtPositionOffset (float positionOffset)
		{
			if (id_getPageAtPositionOffset_F == IntPtr.Zero)
				id_getPageAtPositionOffset_F = JNIEnv.GetMethodID (class_ref, "getPageAtPositionOffset", "(F)I");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (positionOffset);
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getPageAtPositionOffset_F, __args);
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPageAtPositionOffset", "(F)I"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for jumpTo(int).
		/// </summary>
		static Delegate cb_jumpTo_I;
		static Delegate GetJumpTo_IHandler ()
		{
			if (cb_jumpTo_I == null)
				cb_jumpTo_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_JumpTo_I);
			return cb_jumpTo_I;
		}

		static void n_JumpTo_I (IntPtr jnienv, IntPtr native__this, int page)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.JumpTo (page);
		}

		static IntPtr id_jumpTo_I;
		/// <summary>
		/// Calls Java jumpTo(I) directly. It does not forward to JumpTo(page, false), so any
		/// defaulting happens in Java.
		/// </summary>
		[Register ("jumpTo", "(I)V", "GetJumpTo_IHandler")]
		public virtual unsafe void JumpTo (int page)
		{
			if (id_jumpTo_I == IntPtr.Zero)
				id_jumpTo_I = JNIEnv.GetMethodID (class_ref, "jumpTo", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (page);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_jumpTo_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "jumpTo", "(I)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for jumpTo(int, boolean).
		/// </summary>
		static Delegate cb_jumpTo_IZ;
		static Delegate GetJumpTo_IZHandler ()
		{
			if (cb_jumpTo_IZ == null)
				cb_jumpTo_IZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, bool>) n_JumpTo_IZ);
			return cb_jumpTo_IZ;
		}

		static void n_JumpTo_IZ (IntPtr jnienv, IntPtr native__this, int page, bool withAnimation)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.JumpTo (page, withAnimation);
		}

		static IntPtr id_jumpTo_IZ;
		/// <summary>
		/// Calls Java jumpTo(IZ) with a page index and an animation flag.
		/// </summary>
		[Register ("jumpTo", "(IZ)V", "GetJumpTo_IZHandler")]
		public virtual unsafe void JumpTo (int page, bool withAnimation)
		{
			if (id_jumpTo_IZ == IntPtr.Zero)
				id_jumpTo_IZ = JNIEnv.GetMethodID (class_ref, "jumpTo", "(IZ)V");
			try {
				// Two arguments need a two-slot buffer, filled in Java parameter order: the page
				// first, then the flag.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (page);
				__args [1] = new JValue (withAnimation);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_jumpTo_IZ, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "jumpTo", "(IZ)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for loadPages.
		/// </summary>
		static Delegate cb_loadPages;
		static Delegate GetLoadPagesHandler ()
		{
			if (cb_loadPages == null)
				cb_loadPages = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LoadPages);
			return cb_loadPages;
		}

		static void n_LoadPages (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadPages ();
		}

		static IntPtr id_loadPages;
		/// <summary>
		/// Calls the void Java loadPages() with no arguments.
		/// </summary>
		[Register ("loadPages", "()V", "GetLoadPagesHandler")]
		public virtual void LoadPages ()
		{
			if (id_loadPages == IntPtr.Zero)
				id_loadPages = JNIEnv.GetMethodID (class_ref, "loadPages", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_loadPages);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadPages", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for moveRelativeTo.
		/// </summary>
		static Delegate cb_moveRelativeTo_FF;
		static Delegate GetMoveRelativeTo_FFHandler ()
		{
			if (cb_moveRelativeTo_FF == null)
				cb_moveRelativeTo_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_MoveRelativeTo_FF);
			return cb_moveRelativeTo_FF;
		}

		static void n_MoveRelativeTo_FF (IntPtr jnienv, IntPtr native__this, float dx, float dy)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MoveRelativeTo (dx, dy);
		}

		static IntPtr id_moveRelativeTo_FF;
		/// <summary>
		/// Calls Java moveRelativeTo(FF) with dx then dy. For example, (0, -50) passes 0f and -50f
		/// in that order.
		/// </summary>
		[Register ("moveRelativeTo", "(FF)V", "GetMoveRelativeTo_FFHandler")]
		public virtual unsafe void MoveRelativeTo (float dx, float dy)
		{
			if (id_moveRelativeTo_FF == IntPtr.Zero)
				id_moveRelativeTo_FF = JNIEnv.GetMethodID (class_ref, "moveRelativeTo", "(FF)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (dx);
				__args [1] = new JValue (dy);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_moveRelativeTo_FF, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "moveRelativeTo", "(FF)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for the two-float moveTo.
		/// </summary>
		static Delegate cb_moveTo_FF;
		static Delegate GetMoveTo_FFHandler ()
		{
			if (cb_moveTo_FF == null)
				cb_moveTo_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_MoveTo_FF);
			return cb_moveTo_FF;
		}

		static void n_MoveTo_FF (IntPtr jnienv, IntPtr native__this, float offsetX, float offsetY)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MoveTo (offsetX, offsetY);
		}

		static IntPtr id_moveTo_FF;
		/// <summary>
		/// Calls Java moveTo(FF). It is a separate overload from the three-argument form, with its
		/// own cached ID.
		/// </summary>
		[Register ("moveTo", "(FF)V", "GetMoveTo_FFHandler")]
		public virtual unsafe void MoveTo (float offsetX, float offsetY)
		{
			if (id_moveTo_FF == IntPtr.Zero)
				id_moveTo_FF = JNIEnv.GetMethodID (class_ref, "moveTo", "(FF)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (offsetX);
				__args [1] = new JValue (offsetY);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_moveTo_FF, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "moveTo", "(FF)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for the moveTo overload with a moveHandle flag.
		/// </summary>
		static Delegate cb_moveTo_FFZ;
		static Delegate GetMoveTo_FFZHandler ()
		{
			if (cb_moveTo_FFZ == null)
				cb_moveTo_FFZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, bool>) n_MoveTo_FFZ);
			return cb_moveTo_FFZ;
		}

		static void n_MoveTo_FFZ (IntPtr jnienv, IntPtr native__this, float offsetX, float offsetY, bool moveHandle)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MoveTo (offsetX, offsetY, moveHandle);
		}

		static IntPtr id_moveTo_FFZ;
		/// <summary>
		/// Calls Java moveTo(FFZ) with both offsets and the moveHandle flag.
		/// </summary>
		[Register ("moveTo", "(FFZ)V", "GetMoveTo_FFZHandler")]
		public virtual unsafe void MoveTo (float offsetX, float offsetY, bool moveHandle)
		{
			if (id_moveTo_FFZ == IntPtr.Zero)
				id_moveTo_FFZ = JNIEnv.GetMethodID (class_ref, "moveTo", "(FFZ)V");
			try {
				// Three slots: offsetX, offsetY, then moveHandle. Swapping the order would
				// silently misassign the floats.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (offsetX);
				__args [1] = new JValue (offsetY);
				__args [2] = new JValue (moveHandle);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_moveTo_FFZ, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "moveTo", "(FFZ)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for onBitmapRendered.
		/// </summary>
		static Delegate cb_onBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_;
		static Delegate GetOnBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_Handler ()
		{
			if (cb_onBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_ == null)
				cb_onBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_);
			return cb_onBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_;
		}

		static void n_OnBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_ (IntPtr jnienv, IntPtr native__this, IntPtr native_part)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming PagePart handle as a managed model peer.
			PagePart part = global::Java.Lang.Object.GetObject<PagePart> (native_part, JniHandleOwnership.DoNotTransfer);
			__this.OnBitmapRendered (part);
		}

		static IntPtr id_onBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_;
		/// <summary>
		/// Passes a PagePart to Java onBitmapRendered(PagePart). A managed subclass can override
		/// this to observe parts through the callback.
		/// </summary>
		[Register ("onBitmapRendered", "(Lcom/github/evdalix/pdfviewer/model/PagePart;)V", "GetOnBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_Handler")]
		public virtual unsafe void OnBitmapRendered (PagePart part)
		{
			if (id_onBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_ == IntPtr.Zero)
				id_onBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_ = JNIEnv.GetMethodID (class_ref, "onBitmapRendered", "(Lcom/github/evdalix/pdfviewer/model/PagePart;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (part);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onBitmapRendered", "(Lcom/github/evdalix/pdfviewer/model/PagePart;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for recycle.
		/// </summary>
		static Delegate cb_recycle;
		static Delegate GetRecycleHandler ()
		{
			if (cb_recycle == null)
				cb_recycle = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Recycle);
			return cb_recycle;
		}

		static void n_Recycle (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Recycle ();
		}

		static IntPtr id_recycle;
		/// <summary>
		/// Calls the void Java recycle(). IsRecycled reads the matching Java state afterwards.
		/// </summary>
		[Register ("recycle", "()V", "GetRecycleHandler")]
		public virtual void Recycle ()
		{
			if (id_recycle == IntPtr.Zero)
				id_recycle = JNIEnv.GetMethodID (class_ref, "recycle", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_recycle);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "recycle", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for resetZoom.
		/// </summary>
		static Delegate cb_resetZoom;
		static Delegate GetResetZoomHandler ()
		{
			if (cb_resetZoom == null)
				cb_resetZoom = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetZoom);
			return cb_resetZoom;
		}

		static void n_ResetZoom (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetZoom ();
		}

		static IntPtr id_resetZoom;
		/// <summary>
		/// Calls Java resetZoom(). It is separate from the animated ResetZoomWithAnimation.
		/// </summary>
		[Register ("resetZoom", "()V", "GetResetZoomHandler")]
		public virtual void ResetZoom ()
		{
			if (id_resetZoom == IntPtr.Zero)
				id_resetZoom = JNIEnv.GetMethodID (class_ref, "resetZoom", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_resetZoom);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resetZoom", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for resetZoomWithAnimation.
		/// </summary>
		static Delegate cb_resetZoomWithAnimation;
		static Delegate GetResetZoomWithAnimationHandler ()
		{
			if (cb_resetZoomWithAnimation == null)
				cb_resetZoomWithAnimation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetZoomWithAnimation);
			return cb_resetZoomWithAnimation;
		}

		static void n_ResetZoomWithAnimation (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetZoomWithAnimation ();
		}

		static IntPtr id_resetZoomWithAnimation;
		/// <summary>
		/// Calls Java resetZoomWithAnimation() with no arguments.
		/// </summary>
		[Register ("resetZoomWithAnimation", "()V", "GetResetZoomWithAnimationHandler")]
		public virtual void ResetZoomWithAnimation ()
		{
			if (id_resetZoomWithAnimation == IntPtr.Zero)
				id_resetZoomWithAnimation = JNIEnv.GetMethodID (class_ref, "resetZoomWithAnimation", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_resetZoomWithAnimation);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resetZoomWithAnimation", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for the two-argument setPositionOffset.
		/// </summary>
		static Delegate cb_setPositionOffset_FZ;
		static Delegate GetSetPositionOffset_FZHandler ()
		{
			if (cb_setPositionOffset_FZ == null)
				cb_setPositionOffset_FZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, bool>) n_SetPositionOffset_FZ);
			return cb_setPositionOffset_FZ;
		}

		static void n_SetPositionOffset_FZ (IntPtr jnienv, IntPtr native__this, float progress, bool moveHandle)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPositionOffset (progress, moveHandle);
		}

		static IntPtr id_setPositionOffset_FZ;
		/// <summary>
		/// Calls Java setPositionOffset(FZ) with the offset and the moveHandle flag. The
		/// PositionOffset property setter reaches the (F) overload instead.
		/// </summary>
		[Register ("setPositionOffset", "(FZ)V", "GetSetPositionOffset_FZHandler")]
		public virtual unsafe void SetPositionOffset (float progress, bool moveHandle)
		{
			if (id_setPositionOffset_FZ == IntPtr.Zero)
				id_setPositionOffset_FZ = JNIEnv.GetMethodID (class_ref, "setPositionOffset", "(FZ)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (progress);
				__args [1] = new JValue (moveHandle);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setPositionOffset_FZ, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPositionOffset", "(FZ)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for stopFling.
		/// </summary>
		static Delegate cb_stopFling;
		static Delegate GetStopFlingHandler ()
		{
			if (cb_stopFling == null)
				cb_stopFling = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopFling);
			return cb_stopFling;
		}

		static void n_StopFling (IntPtr jnienv, IntPtr native__this)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopFling ();
		}

		static IntPtr id_stopFling;
		/// <summary>
		/// Calls the void Java stopFling().
		/// </summary>
		[Register ("stopFling", "()V", "GetStopFlingHandler")]
		public virtual void StopFling ()
		{
			if (id_stopFling == IntPtr.Zero)
				id_stopFling = JNIEnv.GetMethodID (class_ref, "stopFling", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_stopFling);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopFling", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for toCurrentScale.
		/// </summary>
		static Delegate cb_toCurrentScale_F;
		static Delegate GetToCurrentScale_FHandler ()
		{
			if (cb_toCurrentScale_F == null)
				cb_toCurrentScale_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float>) n_ToCurrentScale_F);
			return cb_toCurrentScale_F;
		}

		static float n_ToCurrentScale_F (IntPtr jnienv, IntPtr native__this, float size)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ToCurrentScale (size);
		}

		static IntPtr id_toCurrentScale_F;
		/// <summary>
		/// Sends a float to Java toCurrentScale(F) and returns the float that Java computes.
		/// </summary>
		[Register ("toCurrentScale", "(F)F", "GetToCurrentScale_FHandler")]
		public virtual unsafe float ToCurrentScale (float size)
		{
			if (id_toCurrentScale_F == IntPtr.Zero)
				id_toCurrentScale_F = JNIEnv.GetMethodID (class_ref, "toCurrentScale", "(F)F");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (size);
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod (Handle, id_toCurrentScale_F, __args);
				return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "toCurrentScale", "(F)F"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for toRealScale.
		/// </summary>
		static Delegate cb_toRealScale_F;
		static Delegate GetToRealScale_FHandler ()
		{
			if (cb_toRealScale_F == null)
				cb_toRealScale_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float>) n_ToRealScale_F);
			return cb_toRealScale_F;
		}

		static float n_ToRealScale_F (IntPtr jnienv, IntPtr native__this, float size)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ToRealScale (size);
		}

		static IntPtr id_toRealScale_F;
		/// <summary>
		/// Sends a float to Java toRealScale(F). The conversion itself is done in Java.
		/// </summary>
		[Register ("toRealScale", "(F)F", "GetToRealScale_FHandler")]
		public virtual unsafe float ToRealScale (float size)
		{
			if (id_toRealScale_F == IntPtr.Zero)
				id_toRealScale_F = JNIEnv.GetMethodID (class_ref, "toRealScale", "(F)F");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (size);
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod (Handle, id_toRealScale_F, __args);
				return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "toRealScale", "(F)F"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for useBestQuality.
		/// </summary>
		static Delegate cb_useBestQuality_Z;
		static Delegate GetUseBestQuality_ZHandler ()
		{
			if (cb_useBestQuality_Z == null)
				cb_useBestQuality_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_UseBestQuality_Z);
			return cb_useBestQuality_Z;
		}

		static void n_UseBestQuality_Z (IntPtr jnienv, IntPtr native__this, bool bestQuality)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UseBestQuality (bestQuality);
		}

		static IntPtr id_useBestQuality_Z;
		/// <summary>
		/// Calls Java useBestQuality(Z). IsBestQuality reads the matching Java getter.
		/// </summary>
		[Register ("useBestQuality", "(Z)V", "GetUseBestQuality_ZHandler")]
		public virtual unsafe void UseBestQuality (bool bestQuality)
		{
			if (id_useBestQuality_Z == IntPtr.Zero)
				id_useBestQuality_Z = JNIEnv.GetMethodID (class_ref, "useBestQuality", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (bestQuality);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_useBestQuality_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "useBestQuality", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for zoomCenteredRelativeTo, which takes a float and a PointF.
		/// </summary>
		static Delegate cb_zoomCenteredRelativeTo_FLandroid_graphics_PointF_;
		static Delegate GetZoomCenteredRelativeTo_FLandroid_graphics_PointF_Handler ()
		{
			if (cb_zoomCenteredRelativeTo_FLandroid_graphics_PointF_ == null)
				cb_zoomCenteredRelativeTo_FLandroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, IntPtr>) n_ZoomCenteredRelativeTo_FLandroid_graphics_PointF_);
			return cb_zoomCenteredRelativeTo_FLandroid_graphics_PointF_;
		}

		static void n_ZoomCenteredRelativeTo_FLandroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, float dzoom, IntPtr native_pivot)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java PointF pivot as an Android.Graphics.PointF peer.
			global::Android.Graphics.PointF pivot = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_pivot, JniHandleOwnership.DoNotTransfer);
			__this.ZoomCenteredRelativeTo (dzoom, pivot);
		}

		static IntPtr id_zoomCenteredRelativeTo_FLandroid_graphics_PointF_;
		/// <summary>
		/// Calls Java zoomCenteredRelativeTo(F, PointF) with the zoom change and the pivot, in that
		/// order.
		/// </summary>
		[Register ("zoomCenteredRelativeTo", "(FLandroid/graphics/PointF;)V", "GetZoomCenteredRelativeTo_FLandroid_graphics_PointF_Handler")]
		public virtual unsafe void ZoomCenteredRelativeTo (float dzoom, global::Android.Graphics.PointF pivot)
		{
			if (id_zoomCenteredRelativeTo_FLandroid_graphics_PointF_ == IntPtr.Zero)
				id_zoomCenteredRelativeTo_FLandroid_graphics_PointF_ = JNIEnv.GetMethodID (class_ref, "zoomCenteredRelativeTo", "(FLandroid/graphics/PointF;)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (dzoom);
				__args [1] = new JValue (pivot);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_zoomCenteredRelativeTo_FLandroid_graphics_PointF_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "zoomCenteredRelativeTo", "(FLandroid/graphics/PointF;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for zoomCenteredTo.
		/// </summary>
		static Delegate cb_zoomCenteredTo_FLandroid_graphics_PointF_;
		static Delegate GetZoomCenteredTo_FLandroid_graphics_PointF_Handler ()
		{
			if (cb_zoomCenteredTo_FLandroid_graphics_PointF_ == null)
				cb_zoomCenteredTo_FLandroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, IntPtr>) n_ZoomCenteredTo_FLandroid_graphics_PointF_);
			return cb_zoomCenteredTo_FLandroid_graphics_PointF_;
		}

		static void n_ZoomCenteredTo_FLandroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, float zoom, IntPtr native_pivot)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF pivot = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_pivot, JniHandleOwnership.DoNotTransfer);
			__this.ZoomCenteredTo (zoom, pivot);
		}

		static IntPtr id_zoomCenteredTo_FLandroid_graphics_PointF_;
		/// <summary>
		/// Calls Java zoomCenteredTo(F, PointF). Here the float is passed as an absolute zoom, not
		/// a change.
		/// </summary>
		[Register ("zoomCenteredTo", "(FLandroid/graphics/PointF;)V", "GetZoomCenteredTo_FLandroid_graphics_PointF_Handler")]
		public virtual unsafe void ZoomCenteredTo (float zoom, global::Android.Graphics.PointF pivot)
		{
			if (id_zoomCenteredTo_FLandroid_graphics_PointF_ == IntPtr.Zero)
				id_zoomCenteredTo_FLandroid_graphics_PointF_ = JNIEnv.GetMethodID (class_ref, "zoomCenteredTo", "(FLandroid/graphics/PointF;)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (zoom);
				__args [1] = new JValue (pivot);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_zoomCenteredTo_FLandroid_graphics_PointF_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "zoomCenteredTo", "(FLandroid/graphics/PointF;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for zoomTo.
		/// </summary>
		static Delegate cb_zoomTo_F;
		static Delegate GetZoomTo_FHandler ()
		{
			if (cb_zoomTo_F == null)
				cb_zoomTo_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_ZoomTo_F);
			return cb_zoomTo_F;
		}

		static void n_ZoomTo_F (IntPtr jnienv, IntPtr native__this, float zoom)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ZoomTo (zoom);
		}

		static IntPtr id_zoomTo_F;
		/// <summary>
		/// Calls Java zoomTo(F) with a single float and no pivot.
		/// </summary>
		[Register ("zoomTo", "(F)V", "GetZoomTo_FHandler")]
		public virtual unsafe void ZoomTo (float zoom)
		{
			if (id_zoomTo_F == IntPtr.Zero)
				id_zoomTo_F = JNIEnv.GetMethodID (class_ref, "zoomTo", "(F)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (zoom);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_zoomTo_F, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "zoomTo", "(F)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for the one-argument zoomWithAnimation.
		/// </summary>
		static Delegate cb_zoomWithAnimation_F;
		static Delegate GetZoomWithAnimation_FHandler ()
		{
			if (cb_zoomWithAnimation_F == null)
				cb_zoomWithAnimation_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_ZoomWithAnimation_F);
			return cb_zoomWithAnimation_F;
		}

		static void n_ZoomWithAnimation_F (IntPtr jnienv, IntPtr native__this, float scale)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ZoomWithAnimation (scale);
		}

		static IntPtr id_zoomWithAnimation_F;
		/// <summary>
		/// Calls Java zoomWithAnimation(F) with only a scale.
		/// </summary>
		[Register ("zoomWithAnimation", "(F)V", "GetZoomWithAnimation_FHandler")]
		public virtual unsafe void ZoomWithAnimation (float scale)
		{
			if (id_zoomWithAnimation_F == IntPtr.Zero)
				id_zoomWithAnimation_F = JNIEnv.GetMethodID (class_ref, "zoomWithAnimation", "(F)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (scale);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_zoomWithAnimation_F, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "zoomWithAnimation", "(F)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate slot for the three-argument zoomWithAnimation.
		/// </summary>
		static Delegate cb_zoomWithAnimation_FFF;
		static Delegate GetZoomWithAnimation_FFFHandler ()
		{
			if (cb_zoomWithAnimation_FFF == null)
				cb_zoomWithAnimation_FFF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, float>) n_ZoomWithAnimation_FFF);
			return cb_zoomWithAnimation_FFF;
		}

		static void n_ZoomWithAnimation_FFF (IntPtr jnienv, IntPtr native__this, float centerX, float centerY, float scale)
		{
			PDFView __this = global::Java.Lang.Object.GetObject<PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ZoomWithAnimation (centerX, centerY, scale);
		}

		static IntPtr id_zoomWithAnimation_FFF;
		/// <summary>
		/// Calls Java zoomWithAnimation(FFF). Unlike the one-float overload, the scale comes last
		/// here.
		/// </summary>
		[Register ("zoomWithAnimation", "(FFF)V", "GetZoomWithAnimation_FFFHandler")]
		public virtual unsafe void ZoomWithAnimation (float centerX, float centerY, float scale)
		{
			if (id_zoomWithAnimation_FFF == IntPtr.Zero)
				id_zoomWithAnimation_FFF = JNIEnv.GetMethodID (class_ref, "zoomWithAnimation", "(FFF)V");
			try {
				// Slot order is centerX, centerY, scale. For example, (100, 200, 2) sends 100f,
				// 200f and then 2f.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (centerX);
				__args [1] = new JValue (centerY);
				__args [2] = new JValue (scale);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_zoomWithAnimation_FFF, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "zoomWithAnimation", "(FFF)V"), __args);
			} finally {
			}
		}
	}
}
