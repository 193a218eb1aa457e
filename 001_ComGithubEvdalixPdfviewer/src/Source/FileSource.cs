/*
 * Wraps the Java FileSource class so managed code can build one from a Java File and ask it for a
 * PDF document. The constructor passes the File object directly to the Java constructor, so it
 * makes no temporary reference and needs no cleanup. CreateDocument sends context, core and
 * password to the Java method and wraps the returned PdfDocument. When Java calls createDocument
 * on a managed subclass, the handler delegate routes the call through the static n_ method to the
 * virtual CreateDocument. The class handle and method IDs are cached after first use.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Github.Evdalix.Pdfviewer.Source
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.source']/class[@name='FileSource']"
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/source/FileSource", DoNotGenerateAcw=true)]
	public class FileSource : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Source.IDocumentSource {

		/// <summary>
		/// Filled by FindClass when class_ref is first read; later reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/evdalix/pdfviewer/source/FileSource", ref java_class_handle);
			}
		}

		/// <summary>
		/// CreateDocument compares GetType() with ThresholdType to pick its dispatch path.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FileSource); }
		}

		/// <summary>
		/// Lets the runtime wrap an existing Java FileSource; transfer states who owns the
		/// reference.
		/// </summary>
		protected FileSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_io_File_;
		[Register (".ctor", "(Ljava/io/File;)V", "")]
		public unsafe FileSource (global::Java.IO.File file)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the Java peer already exists, for example because Java created it, the
			// constructor does nothing more.
			if (Handle != IntPtr.Zero)
				return;

			// The File wrapper is passed as its existing Java reference, so nothing has to be
			// released afterwards.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (file);
			// A managed subclass is instantiated through its own Java class, taken from GetType(),
			// and the cached constructor ID is not used.
			if (GetType () != typeof (FileSource)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Ljava/io/File;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/io/File;)V", __args);
				return;
			}

			// Cached after the first direct construction of an exact FileSource.
			if (id_ctor_Ljava_io_File_ == IntPtr.Zero)
				id_ctor_Ljava_io_File_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/io/File;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_io_File_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_io_File_, __args);
		}

		/// <summary>
		/// Delegate handed to Java so it can call a managed override of createDocument; built once
		/// and reused.
		/// </summary>
		static Delegate cb_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_;
		static Delegate GetCreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_Handler ()
		{
			if (cb_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ == null)
				cb_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> (n_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_));
			return cb_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry point. It wraps the incoming references without owning them, reads the
		/// password, calls the virtual CreateDocument and returns the document as a local JNI
		/// reference.
		/// </summary>
		static IntPtr n_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_core, IntPtr native_password)
		{
			global::Com.Github.Evdalix.Pdfviewer.Source.FileSource __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Source.FileSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Shockwave.Pdfium.PdfiumCore core = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (native_core, JniHandleOwnership.DoNotTransfer);
			string password = JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateDocument (context, core, password));
			return __ret;
		}

		static IntPtr id_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_;
		[Register ("createDocument", "(Landroid/content/Context;Lcom/shockwave/pdfium/PdfiumCore;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", "GetCreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument CreateDocument (global::Android.Content.Context context, global::Com.Shockwave.Pdfium.PdfiumCore core, string password)
		{
			// Looked up on first call and kept for reuse.
			if (id_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ == IntPtr.Zero)
				id_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "createDocument", "(Landroid/content/Context;Lcom/shockwave/pdfium/PdfiumCore;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;");
			// The Java string for the password is freed in the finally block whatever the outcome.
			IntPtr native_password = JNIEnv.NewString (password);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (context);
				__args [1] = new JValue (core);
				__args [2] = new JValue (native_password);

				global::Com.Shockwave.Pdfium.PdfDocument __ret;
				// An exact FileSource calls virtually. A subclass calls the Java implementation
				// nonvirtually, so its base call does not bounce back into its own override.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (JNIEnv.CallObjectMethod (Handle, id_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createDocument", "(Landroid/content/Context;Lcom/shockwave/pdfium/PdfiumCore;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_password);
			}
		}
	}
}
