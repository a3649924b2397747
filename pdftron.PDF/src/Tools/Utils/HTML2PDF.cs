/*
 * Binds a Java class to C# over JNI; its methods take HTML and URL strings, a WebView, print
 * margins and media size, DPI values, an output folder and a file name. Each public method turns
 * its arguments into JNI values, wraps strings as Java local references that it deletes
 * afterwards, and calls the Java method by a signature key through the shared _members table. The
 * n_ callbacks run the other way, so Java can reach managed overrides of the virtual methods.
 * Results come back through the nested listener interface. An invoker wraps listeners written in
 * Java, and an implementor turns the Java callbacks into the ConversionFailed and
 * ConversionFinished events; both events share one implementor held through a weak reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='HTML2PDF']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/utils/HTML2PDF", DoNotGenerateAcw=true)]
	public class HTML2PDF : global::Java.Lang.Object {
		/// <summary>
		/// Holds the one listener implementor that both events share. The reference is weak, and
		/// EventHelper makes a new implementor when this one is null or has been collected.
		/// </summary>
		WeakReference weak_implementor_SetHTML2PDFListener;

		public event EventHandler ConversionFailed {
			add {
				// The first subscription to either event creates an implementor through
				// __CreateIHTML2PDFListenerImplementor and hands it to Java with
				// SetHTML2PDFListener; later subscriptions only add to its delegate. Example:
				// adding ConversionFailed and then ConversionFinished registers a single Java
				// listener that carries both handlers.
				global::Java.Interop.EventHelper.AddEventHandler<IHTML2PDFListener, IHTML2PDFListenerImplementor>(
						ref weak_implementor_SetHTML2PDFListener,
						__CreateIHTML2PDFListenerImplementor,
						SetHTML2PDFListener,
						(__h) => __h.OnConversionFailedHandler += value);
			}
			remove {
				// Takes the handler off the implementor. Once __IsEmpty reports that no handler of
				// either event is left, the lambda clears the Java listener by passing null.
				// Example: with both events subscribed, removing only ConversionFailed keeps the
				// listener, because ConversionFinished is still set.
				global::Java.Interop.EventHelper.RemoveEventHandler<IHTML2PDFListener, IHTML2PDFListenerImplementor>(
						ref weak_implementor_SetHTML2PDFListener,
						IHTML2PDFListenerImplementor.__IsEmpty,
						(v) => SetHTML2PDFListener (null),
						(__h) => __h.OnConversionFailedHandler -= value);
			}
		}

		public event EventHandler<ConversionFinishedEventArgs> ConversionFinished {
			add {
				// Uses the same weak_implementor_SetHTML2PDFListener as ConversionFailed, so
				// whichever event is subscribed first installs the Java listener.
				global::Java.Interop.EventHelper.AddEventHandler<IHTML2PDFListener, IHTML2PDFListenerImplementor>(
						ref weak_implementor_SetHTML2PDFListener,
						__CreateIHTML2PDFListenerImplementor,
						SetHTML2PDFListener,
						(__h) => __h.OnConversionFinishedHandler += value);
			}
			remove {
				// Follows the same teardown rule as ConversionFailed: the Java listener is cleared
				// only after the last handler of either event is gone.
				global::Java.Interop.EventHelper.RemoveEventHandler<IHTML2PDFListener, IHTML2PDFListenerImplementor>(
						ref weak_implementor_SetHTML2PDFListener,
						IHTML2PDFListenerImplementor.__IsEmpty,
						(v) => SetHTML2PDFListener (null),
						(__h) => __h.OnConversionFinishedHandler -= value);
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='HTML2PDF']/field[@name='TAG']"
		[Register ("TAG")]
		public static string Tag {
			get {
				// The field key is the Java field name, a dot, and the type descriptor of a Java
				// String.
				const string __id = "TAG.Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The static field is read again on every get. TransferLocalRef lets the
				// conversion release the local reference once the Java string has been copied into
				// a .NET string.
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			// This is the handle of the Java class object resolved by _members, not of an
			// instance.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This property and ThresholdType tell the Java.Lang.Object base which Java class and
		/// which managed type this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object handle that already exists, for objects Java hands over that have no
		/// managed peer yet. The transfer argument tells the base whether to take over the
		/// reference.
		/// </summary>
		protected HTML2PDF (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Caches the delegate for the Java-to-managed path of doHtml2Pdf. It stays null until
		/// GetDoHtml2PdfHandler first runs.
		/// </summary>
		static Delegate cb_doHtml2Pdf;
#pragma warning disable 0169
		static Delegate GetDoHtml2PdfHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_DoHtml2Pdf so that a managed exception is
			// dealt with before control goes back to Java. The delegate is built once and then
			// reused.
			if (cb_doHtml2Pdf == null)
				cb_doHtml2Pdf = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DoHtml2Pdf);
			return cb_doHtml2Pdf;
		}

		static void n_DoHtml2Pdf (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the handle belongs to the Java caller, so the lookup
			// must not release it. The lookup returns the managed peer of the Java object.
			global::pdftron.PDF.Tools.Utils.HTML2PDF __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.HTML2PDF> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch sends the call on to the managed override, if there is one.
			__this.DoHtml2Pdf ();
		}
#pragma warning restore 0169

		static Delegate cb_fromHTMLDocument_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFromHTMLDocument_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_fromHTMLDocument_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_fromHTMLDocument_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_FromHTMLDocument_Ljava_lang_String_Ljava_lang_String_);
			return cb_fromHTMLDocument_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both Java string handles to .NET strings before calling the virtual method. The
		/// handles stay owned by Java.
		/// </summary>
		static void n_FromHTMLDocument_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_htmlDocument, IntPtr native_baseUrl)
		{
			global::pdftron.PDF.Tools.Utils.HTML2PDF __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.HTML2PDF> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string htmlDocument = global::Android.Runtime.JNIEnv.GetString (native_htmlDocument, JniHandleOwnership.DoNotTransfer);
			string baseUrl = global::Android.Runtime.JNIEnv.GetString (native_baseUrl, JniHandleOwnership.DoNotTransfer);
			// The override receives .NET copies of the strings, so changing them has no effect on
			// the Java objects.
			__this.FromHTMLDocument (htmlDocument, baseUrl);
		}
#pragma warning restore 0169

		static Delegate cb_fromUrl_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFromUrl_Ljava_lang_String_Handler ()
		{
			if (cb_fromUrl_Ljava_lang_String_ == null)
				cb_fromUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_FromUrl_Ljava_lang_String_);
			return cb_fromUrl_Ljava_lang_String_;
		}

		static void n_FromUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			global::pdftron.PDF.Tools.Utils.HTML2PDF __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.HTML2PDF> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string url = global::Android.Runtime.JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			__this.FromUrl (url);
		}
#pragma warning restore 0169

		static Delegate cb_setHTML2PDFListener_Lcom_pdftron_pdf_utils_HTML2PDF_HTML2PDFListener_;
#pragma warning disable 0169
		static Delegate GetSetHTML2PDFListener_Lcom_pdftron_pdf_utils_HTML2PDF_HTML2PDFListener_Handler ()
		{
			if (cb_setHTML2PDFListener_Lcom_pdftron_pdf_utils_HTML2PDF_HTML2PDFListener_ == null)
				cb_setHTML2PDFListener_Lcom_pdftron_pdf_utils_HTML2PDF_HTML2PDFListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHTML2PDFListener_Lcom_pdftron_pdf_utils_HTML2PDF_HTML2PDFListener_);
			return cb_setHTML2PDFListener_Lcom_pdftron_pdf_utils_HTML2PDF_HTML2PDFListener_;
		}

		static void n_SetHTML2PDFListener_Lcom_pdftron_pdf_utils_HTML2PDF_HTML2PDFListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::pdftron.PDF.Tools.Utils.HTML2PDF __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.HTML2PDF> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener arrives as a raw handle. GetObject returns its managed peer or, for a
			// listener written in Java, the invoker registered for the interface.
			global::pdftron.PDF.Tools.Utils.HTML2PDF.IHTML2PDFListener listener = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.HTML2PDF.IHTML2PDFListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetHTML2PDFListener (listener);
		}
#pragma warning restore 0169

		static Delegate cb_setHorizontalDpi_I;
#pragma warning disable 0169
		static Delegate GetSetHorizontalDpi_IHandler ()
		{
			if (cb_setHorizontalDpi_I == null)
				cb_setHorizontalDpi_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHorizontalDpi_I);
			return cb_setHorizontalDpi_I;
		}

		/// <summary>
		/// A Java int crosses JNI unchanged, so it needs neither a conversion nor a reference
		/// cleanup.
		/// </summary>
		static void n_SetHorizontalDpi_I (IntPtr jnienv, IntPtr native__this, int dpi)
		{
			global::pdftron.PDF.Tools.Utils.HTML2PDF __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.HTML2PDF> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetHorizontalDpi (dpi);
		}
#pragma warning restore 0169

		static Delegate cb_setMargins_Landroid_print_PrintAttributes_Margins_;
#pragma warning disable 0169
		static Delegate GetSetMargins_Landroid_print_PrintAttributes_Margins_Handler ()
		{
			if (cb_setMargins_Landroid_print_PrintAttributes_Margins_ == null)
				cb_setMargins_Landroid_print_PrintAttributes_Margins_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMargins_Landroid_print_PrintAttributes_Margins_);
			return cb_setMargins_Landroid_print_PrintAttributes_Margins_;
		}

		static void n_SetMargins_Landroid_print_PrintAttributes_Margins_ (IntPtr jnienv, IntPtr native__this, IntPtr native_margins)
		{
			global::pdftron.PDF.Tools.Utils.HTML2PDF __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.HTML2PDF> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The margins object arrives as a handle and is resolved to its managed peer without
			// taking ownership. The media size and folder callbacks below work in the same way.
			global::Android.Print.PrintAttributes.Margins margins = global::Java.Lang.Object.GetObject<global::Android.Print.PrintAttributes.Margins> (native_margins, JniHandleOwnership.DoNotTransfer);
			__this.SetMargins (margins);
		}
#pragma warning restore 0169

		static Delegate cb_setMediaSize_Landroid_print_PrintAttributes_MediaSize_;
#pragma warning disable 0169
		static Delegate GetSetMediaSize_Landroid_print_PrintAttributes_MediaSize_Handler ()
		{
			if (cb_setMediaSize_Landroid_print_PrintAttributes_MediaSize_ == null)
				cb_setMediaSize_Landroid_print_PrintAttributes_MediaSize_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMediaSize_Landroid_print_PrintAttributes_MediaSize_);
			return cb_setMediaSize_Landroid_print_PrintAttributes_MediaSize_;
		}

		static void n_SetMediaSize_Landroid_print_PrintAttributes_MediaSize_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mediaSize)
		{
			global::pdftron.PDF.Tools.Utils.HTML2PDF __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.HTML2PDF> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Print.PrintAttributes.MediaSize mediaSize = global::Java.Lang.Object.GetObject<global::Android.Print.PrintAttributes.MediaSize> (native_mediaSize, JniHandleOwnership.DoNotTransfer);
			__this.SetMediaSize (mediaSize);
		}
#pragma warning restore 0169

		static Delegate cb_setOutputFileName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetOutputFileName_Ljava_lang_String_Handler ()
		{
			if (cb_setOutputFileName_Ljava_lang_String_ == null)
				cb_setOutputFileName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOutputFileName_Ljava_lang_String_);
			return cb_setOutputFileName_Ljava_lang_String_;
		}

		static void n_SetOutputFileName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			global::pdftron.PDF.Tools.Utils.HTML2PDF __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.HTML2PDF> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = global::Android.Runtime.JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			__this.SetOutputFileName (name);
		}
#pragma warning restore 0169

		static Delegate cb_setOutputFolder_Ljava_io_File_;
#pragma warning disable 0169
		static Delegate GetSetOutputFolder_Ljava_io_File_Handler ()
		{
			if (cb_setOutputFolder_Ljava_io_File_ == null)
				cb_setOutputFolder_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOutputFolder_Ljava_io_File_);
			return cb_setOutputFolder_Ljava_io_File_;
		}

		static void n_SetOutputFolder_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_folder)
		{
			global::pdftron.PDF.Tools.Utils.HTML2PDF __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.HTML2PDF> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File folder = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_folder, JniHandleOwnership.DoNotTransfer);
			__this.SetOutputFolder (folder);
		}
#pragma warning restore 0169

		static Delegate cb_setVerticalDpi_I;
#pragma warning disable 0169
		static Delegate GetSetVerticalDpi_IHandler ()
		{
			if (cb_setVerticalDpi_I == null)
				cb_setVerticalDpi_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetVerticalDpi_I);
			return cb_setVerticalDpi_I;
		}

		static void n_SetVerticalDpi_I (IntPtr jnienv, IntPtr native__this, int dpi)
		{
			global::pdftron.PDF.Tools.Utils.HTML2PDF __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.HTML2PDF> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVerticalDpi (dpi);
		}
#pragma warning restore 0169

		IHTML2PDFListenerImplementor __CreateIHTML2PDFListenerImplementor ()
		{
			return new IHTML2PDFListenerImplementor (this);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='HTML2PDF']/constructor[@name='HTML2PDF' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe HTML2PDF (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists, as when Java creates a
			// managed subclass, so this constructor must not create a second Java instance.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Context is sent to Java as a null reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Passing GetType() lets a managed subclass get its own Java peer class instead of
				// the base class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Takes ownership of the new local reference, so the managed object keeps the Java
				// instance alive.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same arguments once the handle is attached.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps p0 reachable until Java has finished with its handle; without this the
				// wrapper could be collected during the call.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='HTML2PDF']/constructor[@name='HTML2PDF' and count(parameter)=1 and parameter[1][@type='android.webkit.WebView']]"
		[Register (".ctor", "(Landroid/webkit/WebView;)V", "")]
		public unsafe HTML2PDF (global::Android.Webkit.WebView p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Uses the same creation sequence as the Context constructor; only the JNI signature
			// and the argument type differ.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/webkit/WebView;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='HTML2PDF']/method[@name='doHtml2Pdf' and count(parameter)=0]"
		[Register ("doHtml2Pdf", "()V", "GetDoHtml2PdfHandler")]
		public virtual unsafe void DoHtml2Pdf ()
		{
			const string __id = "doHtml2Pdf.()V";
			// There are no arguments, so null is passed in place of an argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='HTML2PDF']/method[@name='fromHTMLDocument' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.pdftron.pdf.utils.HTML2PDF.HTML2PDFListener']]"
		[Register ("fromHTMLDocument", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/pdftron/pdf/utils/HTML2PDF$HTML2PDFListener;)V", "")]
		public static unsafe void FromHTMLDocument (global::Android.Content.Context p0, string p1, string p2, global::pdftron.PDF.Tools.Utils.HTML2PDF.IHTML2PDFListener p3)
		{
			// This method is static, and its Register attribute has no connector, so a managed
			// subclass cannot override it from the Java side.
			const string __id = "fromHTMLDocument.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/pdftron/pdf/utils/HTML2PDF$HTML2PDFListener;)V";
			// Both strings become Java local references before the try block, and the finally
			// block deletes them whether the Java call returns or throws.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// Slots 0 to 3 follow the order of the descriptor: Context, String, String,
				// listener. The string slots take the local references, and the object slots take
				// handles or a null reference.
				__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				// Only the wrapped objects need GC.KeepAlive, because the strings already live on
				// as local references until the deletes above.
				GC.KeepAlive (p0);
				GC.KeepAlive (p3);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='HTML2PDF']/method[@name='fromHTMLDocument' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("fromHTMLDocument", "(Ljava/lang/String;Ljava/lang/String;)V", "GetFromHTMLDocument_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void FromHTMLDocument (string p0, string p1)
		{
			// The key is the Java method name followed by its descriptor: two Strings and a void
			// return.
			const string __id = "fromHTMLDocument.(Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='HTML2PDF']/method[@name='fromUrl' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.pdftron.pdf.utils.HTML2PDF.HTML2PDFListener']]"
		[Register ("fromUrl", "(Landroid/content/Context;Ljava/lang/String;Lcom/pdftron/pdf/utils/HTML2PDF$HTML2PDFListener;)V", "")]
		public static unsafe void FromUrl (global::Android.Content.Context p0, string p1, global::pdftron.PDF.Tools.Utils.HTML2PDF.IHTML2PDFListener p2)
		{
			// In this three-argument form the Java method gets no File; the four-argument overload
			// below adds one between the URL string and the listener.
			const string __id = "fromUrl.(Landroid/content/Context;Ljava/lang/String;Lcom/pdftron/pdf/utils/HTML2PDF$HTML2PDFListener;)V";
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='HTML2PDF']/method[@name='fromUrl' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.io.File'] and parameter[4][@type='com.pdftron.pdf.utils.HTML2PDF.HTML2PDFListener']]"
		[Register ("fromUrl", "(Landroid/content/Context;Ljava/lang/String;Ljava/io/File;Lcom/pdftron/pdf/utils/HTML2PDF$HTML2PDFListener;)V", "")]
		public static unsafe void FromUrl (global::Android.Content.Context p0, string p1, global::Java.IO.File p2, global::pdftron.PDF.Tools.Utils.HTML2PDF.IHTML2PDFListener p3)
		{
			const string __id = "fromUrl.(Landroid/content/Context;Ljava/lang/String;Ljava/io/File;Lcom/pdftron/pdf/utils/HTML2PDF$HTML2PDFListener;)V";
			// Only the URL needs a local reference. The Context, File and listener are already
			// Java objects and only have to be kept alive.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='HTML2PDF']/method[@name='fromUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fromUrl", "(Ljava/lang/String;)V", "GetFromUrl_Ljava_lang_String_Handler")]
		public virtual unsafe void FromUrl (string p0)
		{
			const string __id = "fromUrl.(Ljava/lang/String;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The local reference is deleted even when the Java call throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='HTML2PDF']/method[@name='fromWebView' and count(parameter)=2 and parameter[1][@type='android.webkit.WebView'] and parameter[2][@type='com.pdftron.pdf.utils.HTML2PDF.HTML2PDFListener']]"
		[Register ("fromWebView", "(Landroid/webkit/WebView;Lcom/pdftron/pdf/utils/HTML2PDF$HTML2PDFListener;)V", "")]
		public static unsafe void FromWebView (global::Android.Webkit.WebView p0, global::pdftron.PDF.Tools.Utils.HTML2PDF.IHTML2PDFListener p1)
		{
			// There are no strings here, so the finally block only keeps the WebView and the
			// listener reachable.
			const string __id = "fromWebView.(Landroid/webkit/WebView;Lcom/pdftron/pdf/utils/HTML2PDF$HTML2PDFListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='HTML2PDF']/method[@name='setHTML2PDFListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.utils.HTML2PDF.HTML2PDFListener']]"
		[Register ("setHTML2PDFListener", "(Lcom/pdftron/pdf/utils/HTML2PDF$HTML2PDFListener;)V", "GetSetHTML2PDFListener_Lcom_pdftron_pdf_utils_HTML2PDF_HTML2PDFListener_Handler")]
		public virtual unsafe void SetHTML2PDFListener (global::pdftron.PDF.Tools.Utils.HTML2PDF.IHTML2PDFListener p0)
		{
			// Passing null clears the Java listener; the remove accessors of the events rely on
			// this when the last handler goes.
			const string __id = "setHTML2PDFListener.(Lcom/pdftron/pdf/utils/HTML2PDF$HTML2PDFListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='HTML2PDF']/method[@name='setHorizontalDpi' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setHorizontalDpi", "(I)V", "GetSetHorizontalDpi_IHandler")]
		public virtual unsafe void SetHorizontalDpi (int p0)
		{
			const string __id = "setHorizontalDpi.(I)V";
			// There is no try/finally, because an int needs no local reference and no object has
			// to be kept alive. Example: SetHorizontalDpi(300) sends the value 300 as the single
			// argument.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='HTML2PDF']/method[@name='setMargins' and count(parameter)=1 and parameter[1][@type='android.print.PrintAttributes.Margins']]"
		[Register ("setMargins", "(Landroid/print/PrintAttributes$Margins;)V", "GetSetMargins_Landroid_print_PrintAttributes_Margins_Handler")]
		public virtual unsafe void SetMargins (global::Android.Print.PrintAttributes.Margins p0)
		{
			const string __id = "setMargins.(Landroid/print/PrintAttributes$Margins;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null margins object reaches Java as a null reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='HTML2PDF']/method[@name='setMediaSize' and count(parameter)=1 and parameter[1][@type='android.print.PrintAttributes.MediaSize']]"
		[Register ("setMediaSize", "(Landroid/print/PrintAttributes$MediaSize;)V", "GetSetMediaSize_Landroid_print_PrintAttributes_MediaSize_Handler")]
		public virtual unsafe void SetMediaSize (global::Android.Print.PrintAttributes.MediaSize p0)
		{
			const string __id = "setMediaSize.(Landroid/print/PrintAttributes$MediaSize;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null media size is passed on to Java as a null reference, as with margins.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='HTML2PDF']/method[@name='setOutputFileName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setOutputFileName", "(Ljava/lang/String;)V", "GetSetOutputFileName_Ljava_lang_String_Handler")]
		public virtual unsafe void SetOutputFileName (string p0)
		{
			// The file name crosses JNI as a Java string local reference, which the finally block
			// deletes.
			const string __id = "setOutputFileName.(Ljava/lang/String;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='HTML2PDF']/method[@name='setOutputFolder' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register ("setOutputFolder", "(Ljava/io/File;)V", "GetSetOutputFolder_Ljava_io_File_Handler")]
		public virtual unsafe void SetOutputFolder (global::Java.IO.File p0)
		{
			const string __id = "setOutputFolder.(Ljava/io/File;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null folder is sent to Java as a null reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='HTML2PDF']/method[@name='setVerticalDpi' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setVerticalDpi", "(I)V", "GetSetVerticalDpi_IHandler")]
		public virtual unsafe void SetVerticalDpi (int p0)
		{
			// Works the same way as SetHorizontalDpi, with its own Java method.
			const string __id = "setVerticalDpi.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Maps the Java class name to this managed type. The Tag field, the constructors and the
		/// instance and static method keys of HTML2PDF are all resolved through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/utils/HTML2PDF", typeof (HTML2PDF));

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='HTML2PDF']/interface[@name='HTML2PDF.HTML2PDFListener']"
		[Register ("com/pdftron/pdf/utils/HTML2PDF$HTML2PDFListener", "", "pdftron.PDF.Tools.Utils.HTML2PDF/IHTML2PDFListenerInvoker")]
		public interface IHTML2PDFListener : IJavaObject, IDisposable {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='HTML2PDF']/interface[@name='HTML2PDF.HTML2PDFListener']/method[@name='onConversionFailed' and count(parameter)=0]"
			[Register ("onConversionFailed", "()V", "GetOnConversionFailedHandler:pdftron.PDF.Tools.Utils.HTML2PDF/IHTML2PDFListenerInvoker, Tools")]
			void OnConversionFailed ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='HTML2PDF']/interface[@name='HTML2PDF.HTML2PDFListener']/method[@name='onConversionFinished' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("onConversionFinished", "(Ljava/lang/String;)V", "GetOnConversionFinished_Ljava_lang_String_Handler:pdftron.PDF.Tools.Utils.HTML2PDF/IHTML2PDFListenerInvoker, Tools")]
			void OnConversionFinished (string pdfOutput);

		}

		/// <summary>
		/// DoNotGenerateAcw is set because the Java interface already exists. This invoker only
		/// wraps Java objects that implement the listener.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/utils/HTML2PDF$HTML2PDFListener", DoNotGenerateAcw=true)]
		internal class IHTML2PDFListenerInvoker : global::Java.Lang.Object, IHTML2PDFListener {

			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/utils/HTML2PDF$HTML2PDFListener", typeof (IHTML2PDFListenerInvoker));
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Holds a global reference to the runtime class of the wrapped object. It is set in
			/// the constructor, deleted in Dispose, and used to look up method IDs.
			/// </summary>
			IntPtr class_ref;

			public static IHTML2PDFListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IHTML2PDFListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Rejects a handle whose object does not implement the Java listener interface.
				// The check runs before the base constructor takes over the handle.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.utils.HTML2PDF.HTML2PDFListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Deletes the global class reference only once; setting the field to zero stops a
				// second Dispose from deleting it again.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IHTML2PDFListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only in the current JNI
				// frame. A global reference is therefore made and the local one released.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onConversionFailed;
#pragma warning disable 0169
			static Delegate GetOnConversionFailedHandler ()
			{
				if (cb_onConversionFailed == null)
					cb_onConversionFailed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnConversionFailed);
				return cb_onConversionFailed;
			}

			static void n_OnConversionFailed (IntPtr jnienv, IntPtr native__this)
			{
				// Resolves the managed peer of the calling Java object and forwards the callback
				// to it.
				global::pdftron.PDF.Tools.Utils.HTML2PDF.IHTML2PDFListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.HTML2PDF.IHTML2PDFListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnConversionFailed ();
			}
#pragma warning restore 0169

			IntPtr id_onConversionFailed;
			public unsafe void OnConversionFailed ()
			{
				// The method ID is looked up the first time and then cached per invoker. It is
				// resolved on class_ref, the object's own class, so it matches this object.
				if (id_onConversionFailed == IntPtr.Zero)
					id_onConversionFailed = JNIEnv.GetMethodID (class_ref, "onConversionFailed", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_onConversionFailed);
			}

			static Delegate cb_onConversionFinished_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnConversionFinished_Ljava_lang_String_Handler ()
			{
				if (cb_onConversionFinished_Ljava_lang_String_ == null)
					cb_onConversionFinished_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnConversionFinished_Ljava_lang_String_);
				return cb_onConversionFinished_Ljava_lang_String_;
			}

			static void n_OnConversionFinished_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pdfOutput)
			{
				global::pdftron.PDF.Tools.Utils.HTML2PDF.IHTML2PDFListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.HTML2PDF.IHTML2PDFListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the Java string to a .NET string; the handle stays owned by the Java
				// caller.
				string pdfOutput = JNIEnv.GetString (native_pdfOutput, JniHandleOwnership.DoNotTransfer);
				__this.OnConversionFinished (pdfOutput);
			}
#pragma warning restore 0169

			IntPtr id_onConversionFinished_Ljava_lang_String_;
			public unsafe void OnConversionFinished (string pdfOutput)
			{
				// Uses the same lazy, per-instance method ID cache as OnConversionFailed.
				if (id_onConversionFinished_Ljava_lang_String_ == IntPtr.Zero)
					id_onConversionFinished_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onConversionFinished", "(Ljava/lang/String;)V");
				// The argument becomes a Java string local reference, which is deleted straight
				// after the call.
				IntPtr native_pdfOutput = JNIEnv.NewString (pdfOutput);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_pdfOutput);
				JNIEnv.CallVoidMethod  (Handle, id_onConversionFinished_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_pdfOutput);
			}

		}

		/// <summary>
		/// Carries the string that Java passes to onConversionFinished on to ConversionFinished
		/// handlers; PdfOutput returns it unchanged.
		/// </summary>
		public class ConversionFinishedEventArgs : global::System.EventArgs {

			string pdfOutput;

			public ConversionFinishedEventArgs (string pdfOutput)
			{
				this.pdfOutput = pdfOutput;
			}

			public string PdfOutput {
				get { return pdfOutput; }
			}
		}

		/// <summary>
		/// Registers the implementor under this Java name, which its constructor instantiates to
		/// get a Java object that implements the listener and forwards calls here.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/pdftron/pdf/utils/HTML2PDF_HTML2PDFListenerImplementor")]
		internal sealed class IHTML2PDFListenerImplementor : global::Java.Lang.Object, IHTML2PDFListener {

			/// <summary>
			/// Holds the object passed as sender to the handlers, which is the HTML2PDF that
			/// created this implementor.
			/// </summary>
			object sender;

			public IHTML2PDFListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/utils/HTML2PDF_HTML2PDFListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// StartCreateInstance allocates the Java object and hands over its local
				// reference; FinishCreateInstance then runs its no-argument constructor on that
				// handle.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// The handlers are public delegate fields, so the HTML2PDF event accessors can add and
			/// remove handlers on them directly.
			/// </summary>
			public global::System.EventHandler OnConversionFailedHandler;
			public void OnConversionFailed ()
			{
				// Copies the delegate first, so that a handler removed between the null check and
				// the call cannot leave a null to invoke.
				var __h = OnConversionFailedHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			/// <summary>
			/// Kept separate from OnConversionFailedHandler; __IsEmpty checks both fields.
			/// </summary>
			public global::System.EventHandler<global::pdftron.PDF.Tools.Utils.HTML2PDF.ConversionFinishedEventArgs> OnConversionFinishedHandler;
			public void OnConversionFinished (string pdfOutput)
			{
				var __h = OnConversionFinishedHandler;
				if (__h != null)
					__h (sender, new global::pdftron.PDF.Tools.Utils.HTML2PDF.ConversionFinishedEventArgs (pdfOutput));
			}

			internal static bool __IsEmpty (IHTML2PDFListenerImplementor value)
			{
				// Returns true only when both handlers are unset. RemoveEventHandler uses this to
				// decide when to clear the Java listener.
				return value.OnConversionFailedHandler == null && value.OnConversionFinishedHandler == null;
			}
		}

	}
}
