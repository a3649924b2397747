/*
 * Exposes the Java StampManager class to C# as a Xamarin.Android binding: each public member packs
 * its arguments into JNI values, calls the Java method by name and signature through the shared
 * _members table, and turns the returned handle back into a managed object, string, array or bool.
 * Each virtual member also has a static n_ callback and a lazily built delegate, found by the
 * runtime through the third argument of its Register attribute, so a managed subclass can override
 * the member and be called from Java. Instances come from the static Instance property or from the
 * protected handle constructor, never from a public constructor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='StampManager']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/utils/StampManager", DoNotGenerateAcw=true)]
	public class StampManager : global::Java.Lang.Object {

		/// <summary>
		/// Cached delegate for the Java-to-managed getter callback; it stays null until the runtime
		/// first asks for the handler.
		/// </summary>
		static Delegate cb_getDefaultSignatureFile;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given in the getter's Register attribute, and
		/// only when a managed subclass has to stand in for the Java method.
		/// </summary>
		static Delegate GetGetDefaultSignatureFileHandler ()
		{
			// The delegate is built on first request and then reused.
			// JNINativeWrapper.CreateDelegate wraps n_GetDefaultSignatureFile so that a managed
			// exception is handled at the JNI boundary instead of unwinding through Java frames.
			if (cb_getDefaultSignatureFile == null)
				cb_getDefaultSignatureFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDefaultSignatureFile);
			return cb_getDefaultSignatureFile;
		}

		/// <summary>
		/// Called from Java with the JNI environment and a handle to the Java object. It returns a
		/// new Java string handle built from the managed property value, so any override of
		/// DefaultSignatureFile is the one that runs.
		/// </summary>
		static IntPtr n_GetDefaultSignatureFile (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the handle owned by the Java caller. It is looked up or
			// wrapped, but never released here.
			global::pdftron.PDF.Tools.Utils.StampManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.StampManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString builds a Java string from the managed value and returns it as a local
			// reference for Java to own.
			return JNIEnv.NewString (__this.DefaultSignatureFile);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setter callback, filled by the handler below on first use.
		/// </summary>
		static Delegate cb_setDefaultSignatureFile_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDefaultSignatureFile_Ljava_lang_String_Handler ()
		{
			if (cb_setDefaultSignatureFile_Ljava_lang_String_ == null)
				cb_setDefaultSignatureFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDefaultSignatureFile_Ljava_lang_String_);
			return cb_setDefaultSignatureFile_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry for setDefaultSignatureFile: it converts the incoming Java string and
		/// assigns it through the managed property, so an overriding setter runs.
		/// </summary>
		static void n_SetDefaultSignatureFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Utils.StampManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.StampManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string handle belongs to the Java caller, so it is read into a managed string
			// without deleting the reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DefaultSignatureFile = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Marked obsolete, so every C# use produces a compiler warning. Both accessors go through
		/// the Java getter and setter, so the value lives on the Java object and nothing is cached
		/// on the managed side.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe string DefaultSignatureFile {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='StampManager']/method[@name='getDefaultSignatureFile' and count(parameter)=0]"
			[Register ("getDefaultSignatureFile", "()Ljava/lang/String;", "GetGetDefaultSignatureFileHandler")]
			get {
				// TransferLocalRef makes GetString release the returned local reference after
				// copying its text. A null Java string yields a null C# string.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDefaultSignatureFile.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='StampManager']/method[@name='setDefaultSignatureFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDefaultSignatureFile", "(Ljava/lang/String;)V", "GetSetDefaultSignatureFile_Ljava_lang_String_Handler")]
			set {
				// A new local reference is made for the value. The finally block below frees it
				// even if the Java call throws, so repeated sets do not fill the local reference
				// table.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					// The single argument slot is allocated on the stack for this call only, so it
					// must not be kept after the method returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setDefaultSignatureFile.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Releases the string created above. Java has already received the value
					// during the call, so deleting the reference here does not affect it.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='StampManager']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::pdftron.PDF.Tools.Utils.StampManager Instance {
			// Static property, so no managed callback handler is generated for it. The handler
			// name in the attribute is not defined in this class.
			[Register ("getInstance", "()Lcom/pdftron/pdf/utils/StampManager;", "GetGetInstanceHandler")]
			get {
				// Calls the static Java getInstance method with no arguments. GetObject then
				// returns the managed peer already registered for that Java object, or wraps a new
				// one, and takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.StampManager> (_members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/pdftron/pdf/utils/StampManager;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the createSignature callback. Its Func type lists env, this, three
		/// object handles, an int and a float, and returns a handle.
		/// </summary>
		static Delegate cb_createSignature_Ljava_lang_String_Landroid_graphics_RectF_Ljava_util_LinkedList_IF;
#pragma warning disable 0169
		static Delegate GetCreateSignature_Ljava_lang_String_Landroid_graphics_RectF_Ljava_util_LinkedList_IFHandler ()
		{
			if (cb_createSignature_Ljava_lang_String_Landroid_graphics_RectF_Ljava_util_LinkedList_IF == null)
				cb_createSignature_Ljava_lang_String_Landroid_graphics_RectF_Ljava_util_LinkedList_IF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, float, IntPtr>) n_CreateSignature_Ljava_lang_String_Landroid_graphics_RectF_Ljava_util_LinkedList_IF);
			return cb_createSignature_Ljava_lang_String_Landroid_graphics_RectF_Ljava_util_LinkedList_IF;
		}

		/// <summary>
		/// Java-to-managed entry for createSignature. The string, RectF and LinkedList handles are
		/// wrapped without taking ownership, while the int and float arrive as plain values and are
		/// passed through unchanged.
		/// </summary>
		static IntPtr n_CreateSignature_Ljava_lang_String_Landroid_graphics_RectF_Ljava_util_LinkedList_IF (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3, float p4)
		{
			global::pdftron.PDF.Tools.Utils.StampManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.StampManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.RectF p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.LinkedList p2 = global::Java.Lang.Object.GetObject<global::Java.Util.LinkedList> (native_p2, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the returned Page, or a null
			// handle when the managed result is null.
			return JNIEnv.ToLocalJniHandle (__this.CreateSignature (p0, p1, p2, p3, p4));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='StampManager']/method[@name='createSignature' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.graphics.RectF'] and parameter[3][@type='java.util.LinkedList'] and parameter[4][@type='int'] and parameter[5][@type='float']]"
		[Register ("createSignature", "(Ljava/lang/String;Landroid/graphics/RectF;Ljava/util/LinkedList;IF)Lcom/pdftron/pdf/Page;", "GetCreateSignature_Ljava_lang_String_Landroid_graphics_RectF_Ljava_util_LinkedList_IFHandler")]
		public virtual unsafe global::ixratra.PDF.Page CreateSignature (string p0, global::Android.Graphics.RectF p1, global::Java.Util.LinkedList p2, int p3, float p4)
		{
			// Only the string argument needs a new Java object. The RectF and LinkedList already
			// have Java handles, which are passed as they are.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::ixratra.PDF.Page __ret;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				// A null managed argument is sent as IntPtr.Zero, which Java receives as null. Any
				// null checks are left to the Java method.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				// The order of the five slots must match the signature string exactly, because JNI
				// reads them by position. GetObject wraps the returned Page and releases the local
				// reference.
				__ret = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page>(_members.InstanceMethods.InvokeVirtualObjectMethod ("createSignature.(Ljava/lang/String;Landroid/graphics/RectF;Ljava/util/LinkedList;IF)Lcom/pdftron/pdf/Page;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the Java string for the first argument whether the call returned or threw.
				JNIEnv.DeleteLocalRef (native_p0);
			}
			// Keeps the RectF and LinkedList wrappers reachable until the Java call is over, so
			// the garbage collector cannot finalize them and release their handles while Java is
			// still using those handles.
			GC.KeepAlive (p1);
			GC.KeepAlive (p2);
			return __ret;
		}

		static Delegate cb_createSignatureFromImage_Landroid_content_Context_Landroid_net_Uri_;
#pragma warning disable 0169
		static Delegate GetCreateSignatureFromImage_Landroid_content_Context_Landroid_net_Uri_Handler ()
		{
			if (cb_createSignatureFromImage_Landroid_content_Context_Landroid_net_Uri_ == null)
				cb_createSignatureFromImage_Landroid_content_Context_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateSignatureFromImage_Landroid_content_Context_Landroid_net_Uri_);
			return cb_createSignatureFromImage_Landroid_content_Context_Landroid_net_Uri_;
		}

		/// <summary>
		/// Java-to-managed entry for createSignatureFromImage. It wraps the Context and Uri handles
		/// without taking ownership and returns the managed string result as a new Java string.
		/// </summary>
		static IntPtr n_CreateSignatureFromImage_Landroid_content_Context_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Tools.Utils.StampManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.StampManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Net.Uri p1 = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_p1, JniHandleOwnership.DoNotTransfer);
			// If the managed override returns null, NewString gives a null handle, which Java sees
			// as a null string.
			return JNIEnv.NewString (__this.CreateSignatureFromImage (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='StampManager']/method[@name='createSignatureFromImage' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.net.Uri']]"
		[Register ("createSignatureFromImage", "(Landroid/content/Context;Landroid/net/Uri;)Ljava/lang/String;", "GetCreateSignatureFromImage_Landroid_content_Context_Landroid_net_Uri_Handler")]
		public virtual unsafe string CreateSignatureFromImage (global::Android.Content.Context p0, global::Android.Net.Uri p1)
		{
			// Two stack-allocated slots, in the order of the signature: Context first, then Uri.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The Java method returns a string handle, which GetString copies into a managed
			// string and then releases.
			string __ret = JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("createSignatureFromImage.(Landroid/content/Context;Landroid/net/Uri;)Ljava/lang/String;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __ret;
		}

		static Delegate cb_deleteDefaultSignature_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetDeleteDefaultSignature_Landroid_content_Context_Handler ()
		{
			if (cb_deleteDefaultSignature_Landroid_content_Context_ == null)
				cb_deleteDefaultSignature_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteDefaultSignature_Landroid_content_Context_);
			return cb_deleteDefaultSignature_Landroid_content_Context_;
		}

		/// <summary>
		/// Java-to-managed entry for deleteDefaultSignature. It returns nothing, so the delegate
		/// type is an Action and not a Func.
		/// </summary>
		static void n_DeleteDefaultSignature_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Utils.StampManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.StampManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DeleteDefaultSignature (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='StampManager']/method[@name='deleteDefaultSignature' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::System.Obsolete ("deprecated")]
		[Register ("deleteDefaultSignature", "(Landroid/content/Context;)V", "GetDeleteDefaultSignature_Landroid_content_Context_Handler")]
		public virtual unsafe void DeleteDefaultSignature (global::Android.Content.Context p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// A void Java call, so no handle comes back to convert or release.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("deleteDefaultSignature.(Landroid/content/Context;)V", this, __args);
			// Keeps the Context wrapper alive until after the Java call, for the same reason as in
			// CreateSignature.
			GC.KeepAlive (p0);
		}

		static Delegate cb_getDefaultSignature_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetDefaultSignature_Landroid_content_Context_Handler ()
		{
			if (cb_getDefaultSignature_Landroid_content_Context_ == null)
				cb_getDefaultSignature_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDefaultSignature_Landroid_content_Context_);
			return cb_getDefaultSignature_Landroid_content_Context_;
		}

		/// <summary>
		/// Java-to-managed entry for getDefaultSignature. The Page returned by the managed method
		/// goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetDefaultSignature_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Utils.StampManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.StampManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetDefaultSignature (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='StampManager']/method[@name='getDefaultSignature' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::System.Obsolete ("deprecated")]
		[Register ("getDefaultSignature", "(Landroid/content/Context;)Lcom/pdftron/pdf/Page;", "GetGetDefaultSignature_Landroid_content_Context_Handler")]
		public virtual unsafe global::ixratra.PDF.Page GetDefaultSignature (global::Android.Content.Context p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The Java result is wrapped as ixratra.PDF.Page. GetObject reuses an existing managed
			// peer for the same Java object if one is registered.
			global::ixratra.PDF.Page __ret = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page>(_members.InstanceMethods.InvokeVirtualObjectMethod ("getDefaultSignature.(Landroid/content/Context;)Lcom/pdftron/pdf/Page;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __ret;
		}

		static Delegate cb_getSavedSignatureBitmap_Landroid_content_Context_Ljava_io_File_;
#pragma warning disable 0169
		static Delegate GetGetSavedSignatureBitmap_Landroid_content_Context_Ljava_io_File_Handler ()
		{
			if (cb_getSavedSignatureBitmap_Landroid_content_Context_Ljava_io_File_ == null)
				cb_getSavedSignatureBitmap_Landroid_content_Context_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSavedSignatureBitmap_Landroid_content_Context_Ljava_io_File_);
			return cb_getSavedSignatureBitmap_Landroid_content_Context_Ljava_io_File_;
		}

		/// <summary>
		/// Java-to-managed entry for getSavedSignatureBitmap. It converts the Context and File
		/// handles, calls the virtual method and hands the resulting Bitmap back as a local
		/// reference.
		/// </summary>
		static IntPtr n_GetSavedSignatureBitmap_Landroid_content_Context_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Tools.Utils.StampManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.StampManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File p1 = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetSavedSignatureBitmap (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='StampManager']/method[@name='getSavedSignatureBitmap' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.io.File']]"
		[Register ("getSavedSignatureBitmap", "(Landroid/content/Context;Ljava/io/File;)Landroid/graphics/Bitmap;", "GetGetSavedSignatureBitmap_Landroid_content_Context_Ljava_io_File_Handler")]
		public virtual unsafe global::Android.Graphics.Bitmap GetSavedSignatureBitmap (global::Android.Content.Context p0, global::Java.IO.File p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The returned Bitmap handle is wrapped as an Android.Graphics.Bitmap, and the local
			// reference passes to that wrapper. A null Java result gives null.
			global::Android.Graphics.Bitmap __ret = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap>(_members.InstanceMethods.InvokeVirtualObjectMethod ("getSavedSignatureBitmap.(Landroid/content/Context;Ljava/io/File;)Landroid/graphics/Bitmap;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __ret;
		}

		static Delegate cb_getSavedSignatureFolder_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetSavedSignatureFolder_Landroid_content_Context_Handler ()
		{
			if (cb_getSavedSignatureFolder_Landroid_content_Context_ == null)
				cb_getSavedSignatureFolder_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSavedSignatureFolder_Landroid_content_Context_);
			return cb_getSavedSignatureFolder_Landroid_content_Context_;
		}

		/// <summary>
		/// Java-to-managed entry for getSavedSignatureFolder. It takes a single Context and returns
		/// a File handle.
		/// </summary>
		static IntPtr n_GetSavedSignatureFolder_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Utils.StampManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.StampManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetSavedSignatureFolder (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='StampManager']/method[@name='getSavedSignatureFolder' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getSavedSignatureFolder", "(Landroid/content/Context;)Ljava/io/File;", "GetGetSavedSignatureFolder_Landroid_content_Context_Handler")]
		public virtual unsafe global::Java.IO.File GetSavedSignatureFolder (global::Android.Content.Context p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The File wrapper takes over the returned local reference. Its contents are not
			// checked here.
			global::Java.IO.File __ret = global::Java.Lang.Object.GetObject<global::Java.IO.File>(_members.InstanceMethods.InvokeVirtualObjectMethod ("getSavedSignatureFolder.(Landroid/content/Context;)Ljava/io/File;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __ret;
		}

		static Delegate cb_getSavedSignatureJpgFolder_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetSavedSignatureJpgFolder_Landroid_content_Context_Handler ()
		{
			if (cb_getSavedSignatureJpgFolder_Landroid_content_Context_ == null)
				cb_getSavedSignatureJpgFolder_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSavedSignatureJpgFolder_Landroid_content_Context_);
			return cb_getSavedSignatureJpgFolder_Landroid_content_Context_;
		}

		/// <summary>
		/// Java-to-managed entry for getSavedSignatureJpgFolder. It is built the same way as the
		/// folder callback above, with a different Java method behind it.
		/// </summary>
		static IntPtr n_GetSavedSignatureJpgFolder_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Utils.StampManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.StampManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetSavedSignatureJpgFolder (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='StampManager']/method[@name='getSavedSignatureJpgFolder' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getSavedSignatureJpgFolder", "(Landroid/content/Context;)Ljava/io/File;", "GetGetSavedSignatureJpgFolder_Landroid_content_Context_Handler")]
		public virtual unsafe global::Java.IO.File GetSavedSignatureJpgFolder (global::Android.Content.Context p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The Java method name is part of the lookup key, so it must stay exactly as
			// registered, or the method lookup fails at runtime.
			global::Java.IO.File __ret = global::Java.Lang.Object.GetObject<global::Java.IO.File>(_members.InstanceMethods.InvokeVirtualObjectMethod ("getSavedSignatureJpgFolder.(Landroid/content/Context;)Ljava/io/File;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __ret;
		}

		static Delegate cb_getSavedSignatures_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetSavedSignatures_Landroid_content_Context_Handler ()
		{
			if (cb_getSavedSignatures_Landroid_content_Context_ == null)
				cb_getSavedSignatures_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSavedSignatures_Landroid_content_Context_);
			return cb_getSavedSignatures_Landroid_content_Context_;
		}

		/// <summary>
		/// Java-to-managed entry for getSavedSignatures, which returns an array and not a single
		/// object.
		/// </summary>
		static IntPtr n_GetSavedSignatures_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Utils.StampManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.StampManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the managed File[] into a new Java File array. A null managed array
			// becomes a null handle.
			return JNIEnv.NewArray (__this.GetSavedSignatures (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='StampManager']/method[@name='getSavedSignatures' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getSavedSignatures", "(Landroid/content/Context;)[Ljava/io/File;", "GetGetSavedSignatures_Landroid_content_Context_Handler")]
		public virtual unsafe global::Java.IO.File[] GetSavedSignatures (global::Android.Content.Context p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// GetArray reads the Java array into a managed File[] with element type Java.IO.File,
			// then releases the array's local reference. An empty Java array gives a zero-length
			// managed array, and a null handle gives null.
			global::Java.IO.File[] __ret = (global::Java.IO.File[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSavedSignatures.(Landroid/content/Context;)[Ljava/io/File;", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.IO.File));
			GC.KeepAlive (p0);
			return __ret;
		}

		static Delegate cb_getSignature_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetSignature_Ljava_lang_String_Handler ()
		{
			if (cb_getSignature_Ljava_lang_String_ == null)
				cb_getSignature_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSignature_Ljava_lang_String_);
			return cb_getSignature_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for getSignature. It reads the Java string argument without taking
		/// ownership and returns the Page as a new local reference.
		/// </summary>
		static IntPtr n_GetSignature_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Utils.StampManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.StampManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetSignature (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='StampManager']/method[@name='getSignature' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getSignature", "(Ljava/lang/String;)Lcom/pdftron/pdf/Page;", "GetGetSignature_Ljava_lang_String_Handler")]
		public virtual unsafe global::ixratra.PDF.Page GetSignature (string p0)
		{
			// Unlike CreateSignature, there are no object arguments here, so no GC.KeepAlive calls
			// follow. Only the string created here needs cleaning up.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The result is wrapped and returned from inside the try block, and the finally
				// block still runs afterwards to delete the argument string.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page>(_members.InstanceMethods.InvokeVirtualObjectMethod ("getSignature.(Ljava/lang/String;)Lcom/pdftron/pdf/Page;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the local reference for the argument after the call, whether the call
				// returned normally or threw.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_getSignatureFilePath_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetSignatureFilePath_Landroid_content_Context_Handler ()
		{
			if (cb_getSignatureFilePath_Landroid_content_Context_ == null)
				cb_getSignatureFilePath_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSignatureFilePath_Landroid_content_Context_);
			return cb_getSignatureFilePath_Landroid_content_Context_;
		}

		/// <summary>
		/// Java-to-managed entry for getSignatureFilePath. The managed string result is turned into
		/// a new Java string for the caller.
		/// </summary>
		static IntPtr n_GetSignatureFilePath_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Utils.StampManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.StampManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetSignatureFilePath (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='StampManager']/method[@name='getSignatureFilePath' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getSignatureFilePath", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetSignatureFilePath_Landroid_content_Context_Handler")]
		public virtual unsafe string GetSignatureFilePath (global::Android.Content.Context p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Copies the Java string result and releases its local reference. A null Java result
			// gives a null C# string.
			string __ret = JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSignatureFilePath.(Landroid/content/Context;)Ljava/lang/String;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __ret;
		}

		static Delegate cb_hasDefaultSignature_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetHasDefaultSignature_Landroid_content_Context_Handler ()
		{
			if (cb_hasDefaultSignature_Landroid_content_Context_ == null)
				cb_hasDefaultSignature_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HasDefaultSignature_Landroid_content_Context_);
			return cb_hasDefaultSignature_Landroid_content_Context_;
		}

		/// <summary>
		/// The boolean from the managed method goes straight back to Java with no handle
		/// conversion.
		/// </summary>
		static bool n_HasDefaultSignature_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Utils.StampManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.StampManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.HasDefaultSignature (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='StampManager']/method[@name='hasDefaultSignature' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::System.Obsolete ("deprecated")]
		[Register ("hasDefaultSignature", "(Landroid/content/Context;)Z", "GetHasDefaultSignature_Landroid_content_Context_Handler")]
		public virtual unsafe bool HasDefaultSignature (global::Android.Content.Context p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// InvokeVirtualBooleanMethod returns a primitive, so there is no local reference to
			// release.
			bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasDefaultSignature.(Landroid/content/Context;)Z", this, __args);
			GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Peer member table for the Java class "com/pdftron/pdf/utils/StampManager". Every method
		/// above looks up its JNI method through it using a "name.signature" key.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/utils/StampManager", typeof (global::pdftron.PDF.Tools.Utils.StampManager));
		/// <summary>
		/// The JNI class handle, read from the peer table. It hides the inherited class_ref of
		/// Java.Lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's member table, so inherited calls resolve
		/// against StampManager and not against java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this lets the runtime tell whether an instance is exactly
		/// this bound type or a managed subclass of it. That check decides whether a Java call is
		/// dispatched virtually or made directly to StampManager's own implementation, which stops
		/// a subclass that calls the base member from looping back into its own override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. The transfer value says whether the
		/// new wrapper takes over the given reference. C# callers get instances through Instance,
		/// because there is no public constructor.
		/// </summary>
		protected StampManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='StampManager']/class[@name='StampManager.LazyHolder']"
		[global::Android.Runtime.Register ("com/pdftron/pdf/utils/StampManager$LazyHolder", DoNotGenerateAcw=true)]
		public class LazyHolder : global::Java.Lang.Object {

			/// <summary>
			/// Peer table for the nested Java class StampManager$LazyHolder, which is bound with no
			/// members other than this plumbing, so C# can refer to the type but call nothing on
			/// it.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/utils/StampManager$LazyHolder", typeof (global::pdftron.PDF.Tools.Utils.StampManager.LazyHolder));
			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing LazyHolder Java object from its handle. This is the only
			/// constructor, so C# cannot create a new LazyHolder.
			/// </summary>
			protected LazyHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
