/*
 * Declares the managed view of the Java DocumentSource interface, whose single method builds a
 * PdfDocument from a context, a PdfiumCore and a password. AssetSource, ByteArraySource and
 * FileSource implement it. IDocumentSourceInvoker wraps any other Java object that implements the
 * interface. Validate checks the incoming handle against DocumentSource before the invoker takes
 * it over. The invoker then holds a global reference to that object's own class, resolves method
 * IDs against it and releases it on Dispose. As in the concrete sources, a static n_ method lets
 * Java reach a managed implementation through the delegate returned by the handler getter.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Github.Evdalix.Pdfviewer.Source
{
	[Register ("com/github/evdalix/pdfviewer/source/DocumentSource", "", "Com.Github.Evdalix.Pdfviewer.Source.IDocumentSourceInvoker")]
	public partial interface IDocumentSource : IJavaObject {

		/// <summary>
		/// The handler string names the getter on the invoker, so Java can reach a managed
		/// implementation of createDocument; p2 carries the password.
		/// </summary>
		[Register ("createDocument", "(Landroid/content/Context;Lcom/shockwave/pdfium/PdfiumCore;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", "GetCreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_Handler:Com.Github.Evdalix.Pdfviewer.Source.IDocumentSourceInvoker, AndroidPdfViewer")]
		global::Com.Shockwave.Pdfium.PdfDocument CreateDocument (global::Android.Content.Context p0, global::Com.Shockwave.Pdfium.PdfiumCore p1, string p2);
	}

	/// <summary>
	/// Wraps a Java object known only as a DocumentSource so that managed code can call it through
	/// IDocumentSource.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	[Register ("com/github/evdalix/pdfviewer/source/DocumentSource", DoNotGenerateAcw=true)]
	internal class IDocumentSourceInvoker : global::Java.Lang.Object, IDocumentSource {

		/// <summary>
		/// Resolved when the type initializes and used by Validate to check incoming handles.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/github/evdalix/pdfviewer/source/DocumentSource");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IDocumentSourceInvoker); }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, not to the interface;
		/// ThresholdClass and the method ID lookup use it, and Dispose frees it.
		/// </summary>
		IntPtr class_ref;

		public static IDocumentSource GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDocumentSource> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle that does not implement DocumentSource
		/// throws InvalidCastException, naming its real class, before this wrapper takes it over.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.github.evdalix.pdfviewer.source.DocumentSource"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference before base disposal; setting it to zero makes a repeated
		/// Dispose skip the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDocumentSourceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame, so it is promoted to a global reference and the local one is deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_;
		/// <summary>
		/// Built on first request and cached; Java uses it to call a managed implementation of
		/// createDocument.
		/// </summary>
		static Delegate GetCreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_Handler ()
		{
			if (cb_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ == null)
				cb_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> (n_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_));
			return cb_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_;
		}

		/// <summary>
		/// Wraps each reference without taking ownership, calls the interface method and returns
		/// its result to Java as a local reference.
		/// </summary>
		static IntPtr n_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			IDocumentSource __this = global::Java.Lang.Object.GetObject<IDocumentSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Shockwave.Pdfium.PdfiumCore p1 = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateDocument (p0, p1, p2));
			return __ret;
		}

		/// <summary>
		/// An instance field rather than a static one, because each wrapped object may have a
		/// different class_ref and IDs are resolved against it.
		/// </summary>
		IntPtr id_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_;
		public unsafe global::Com.Shockwave.Pdfium.PdfDocument CreateDocument (global::Android.Content.Context p0, global::Com.Shockwave.Pdfium.PdfiumCore p1, string p2)
		{
			if (id_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ == IntPtr.Zero)
				id_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "createDocument", "(Landroid/content/Context;Lcom/shockwave/pdfium/PdfiumCore;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;");
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			// The invoker has no managed override to step around, so it calls the Java method with
			// a virtual call only.
			global::Com.Shockwave.Pdfium.PdfDocument __ret = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (JNIEnv.CallObjectMethod (Handle, id_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}
	}
}
