/*
 * Wraps a Java file attachment annotation class so managed code can create one, read or change its
 * icon as an int code or as a name, and export it, all through JNI calls. Every call goes through
 * the shared _members table, which finds the Java method from the name-and-signature string held
 * in each __id. Managed strings become Java local references before a call and are deleted in
 * finally blocks, and GC.KeepAlive keeps managed arguments alive until Java has used their
 * handles. The static cb_ fields and Get...Handler methods work the other way: each builds, once,
 * a delegate that lets a Java call reach the matching managed virtual member, so a managed
 * subclass can override it.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace ixratra.PDF.Annots {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FileAttachment']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/annots/FileAttachment", DoNotGenerateAcw=true)]
	public class FileAttachment : global::ixratra.PDF.Annots.Markup {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FileAttachment']/field[@name='e_Graph']"
		[Register ("e_Graph")]
		public  const int EGraph = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FileAttachment']/field[@name='e_Paperclip']"
		[Register ("e_Paperclip")]
		public  const int EPaperclip = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FileAttachment']/field[@name='e_PushPin']"
		[Register ("e_PushPin")]
		public  const int EPushPin = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FileAttachment']/field[@name='e_Tag']"
		[Register ("e_Tag")]
		public  const int ETag = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FileAttachment']/field[@name='e_Unknown']"
		[Register ("e_Unknown")]
		public  const int EUnknown = (int) 4;

		/// <summary>
		/// Binds this managed type to its Java class name. Every constructor, property and method
		/// below looks up its Java method through this table, and new hides the base class's table
		/// so lookups resolve against this class.
		/// </summary>
		internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/annots/FileAttachment", typeof (FileAttachment));
		/// <summary>
		/// Raw JNI handle of the Java class, read from the same peer type that _members holds.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return FileAttachment._members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own table lets the runtime resolve calls against FileAttachment
		/// rather than Markup.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, marks this class as the boundary the runtime compares the
		/// object's real type against when it chooses how to dispatch a call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the wrapper takes over the passed
		/// reference or only borrows it.
		/// </summary>
		protected FileAttachment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FileAttachment']/constructor[@name='FileAttachment' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Annot']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/Annot;)V", "")]
		public unsafe FileAttachment (global::ixratra.PDF.Annot p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound, so a second Java object must
			// not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Creation has two steps, so the runtime can build either the Java class itself or,
			// when GetType() is a managed subclass, that subclass's Java counterpart.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is sent as a null Java reference rather than throwing here.
				__args [0] = new JniArgumentValue (((object) p0 != null) ? p0.Handle : IntPtr.Zero);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/Annot;)V", GetType (), __args);
				// The wrapper takes ownership of the new local reference and is bound before
				// FinishCreateInstance runs, so callbacks during construction find this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/Annot;)V", this, __args);
			} finally {
				// Keeps p0 reachable, so its handle stays valid until the Java constructor has
				// used it.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FileAttachment']/constructor[@name='FileAttachment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe FileAttachment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Same two-step creation as above, with the no-argument Java constructor and no
				// argument buffer.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate, built on first request and reused for every later registration.
		/// </summary>
		static Delegate cb_getIcon;
#pragma warning disable 0169
		/// <summary>
		/// Gives the runtime a delegate for Java getIcon, so a Java-side call lands in the managed
		/// Icon getter, including any override.
		/// </summary>
		static Delegate GetGetIconHandler ()
		{
			if (cb_getIcon == null)
				cb_getIcon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetIcon);
			return cb_getIcon;
		}

		static int n_GetIcon (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed wrapper for the Java object without taking ownership of the
			// borrowed reference.
			global::ixratra.PDF.Annots.FileAttachment __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.FileAttachment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Icon;
		}
#pragma warning restore 0169

		static Delegate cb_setIcon_I;
#pragma warning disable 0169
		/// <summary>
		/// Registration hook for Java setIcon; it follows the same create-once pattern as the
		/// getter.
		/// </summary>
		static Delegate GetSetIcon_IHandler ()
		{
			if (cb_setIcon_I == null)
				cb_setIcon_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetIcon_I);
			return cb_setIcon_I;
		}

		static void n_SetIcon_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.Annots.FileAttachment __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.FileAttachment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual setter, so a managed override also sees Java-side writes.
			__this.Icon = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Icon code as an int; the class constants give the known codes, for example EPaperclip is
		/// 2 and EUnknown is 4.
		/// </summary>
		public virtual unsafe int Icon {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FileAttachment']/method[@name='getIcon' and count(parameter)=0]"
			[Register ("getIcon", "()I", "GetGetIconHandler")]
			get {
				const string __id = "getIcon.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setIcon", "(I)V", "GetSetIcon_IHandler")]
			set {
				const string __id = "setIcon.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The int is passed by value as a JNI int, so no reference needs cleanup.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getIconName;
#pragma warning disable 0169
		/// <summary>
		/// Registration hook for Java getIconName, built once and cached in the field above.
		/// </summary>
		static Delegate GetGetIconNameHandler ()
		{
			if (cb_getIconName == null)
				cb_getIconName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIconName);
			return cb_getIconName;
		}

		static IntPtr n_GetIconName (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.FileAttachment __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.FileAttachment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects a Java string, so the managed name is converted into a new string
			// reference that is returned to the caller.
			return JNIEnv.NewString (__this.IconName);
		}
#pragma warning restore 0169

		static Delegate cb_SetIconName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetIconName_Ljava_lang_String_Handler ()
		{
			if (cb_SetIconName_Ljava_lang_String_ == null)
				cb_SetIconName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIconName_Ljava_lang_String_);
			return cb_SetIconName_Ljava_lang_String_;
		}

		static void n_SetIconName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Annots.FileAttachment __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.FileAttachment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer is used because the Java caller still owns native_p0.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.IconName = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Icon as a name string instead of a numeric code.
		/// </summary>
		public virtual unsafe string IconName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FileAttachment']/method[@name='getIconName' and count(parameter)=0]"
			[Register ("getIconName", "()Ljava/lang/String;", "GetGetIconNameHandler")]
			get {
				const string __id = "getIconName.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef frees the returned local reference once it has been
					// converted to a managed string.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("SetIconName", "(Ljava/lang/String;)V", "GetSetIconName_Ljava_lang_String_Handler")]
			set {
				const string __id = "SetIconName.(Ljava/lang/String;)V";
				// Created before try, so the finally block always deletes it, even when the Java
				// call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FileAttachment']/method[@name='create' and count(parameter)=3 and parameter[1][@type='com.pdftron.sdf.Doc'] and parameter[2][@type='com.pdftron.pdf.Rect'] and parameter[3][@type='java.lang.String']]"
		[Register ("create", "(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;Ljava/lang/String;)Lcom/pdftron/pdf/annots/FileAttachment;", "")]
		public static unsafe global::ixratra.PDF.Annots.FileAttachment Create (global::ixratra.SDF.Doc p0, global::ixratra.PDF.Rect p1, string p2)
		{
			// A static factory that calls Java create on a document and a rectangle with one
			// string, and needs no existing instance.
			const string __id = "create.(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;Ljava/lang/String;)Lcom/pdftron/pdf/annots/FileAttachment;";
			// Converted before try so the finally block can release it however the call ends.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null Doc or Rect is passed to Java as a null reference.
				__args [0] = new JniArgumentValue (((object) p0) != null ? p0.Handle : IntPtr.Zero);
				__args [1] = new JniArgumentValue (((object) p1) != null ? p1.Handle : IntPtr.Zero);
				__args [2] = new JniArgumentValue (native_p2);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned reference and takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.FileAttachment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the string and keeps p0 and p1 reachable until the Java call has returned.
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FileAttachment']/method[@name='create' and count(parameter)=4 and parameter[1][@type='com.pdftron.sdf.Doc'] and parameter[2][@type='com.pdftron.pdf.Rect'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("create", "(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;Ljava/lang/String;Ljava/lang/String;)Lcom/pdftron/pdf/annots/FileAttachment;", "")]
		public static unsafe global::ixratra.PDF.Annots.FileAttachment Create (global::ixratra.SDF.Doc p0, global::ixratra.PDF.Rect p1, string p2, string p3)
		{
			// Same as the three-argument Create, but it passes a second string as the fourth Java
			// argument.
			const string __id = "create.(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;Ljava/lang/String;Ljava/lang/String;)Lcom/pdftron/pdf/annots/FileAttachment;";
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (((object) p0) != null ? p0.Handle : IntPtr.Zero);
				__args [1] = new JniArgumentValue (((object) p1) != null ? p1.Handle : IntPtr.Zero);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.FileAttachment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both string references are released whether or not the call succeeds.
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		static Delegate cb_export;
#pragma warning disable 0169
		/// <summary>
		/// Registration hook for the no-argument Java export, which it routes to the managed
		/// Export.
		/// </summary>
		static Delegate GetExportHandler ()
		{
			if (cb_export == null)
				cb_export = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Export);
			return cb_export;
		}

		static void n_Export (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.FileAttachment __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.FileAttachment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual Export(), so a managed override runs when Java calls export.
			__this.Export ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FileAttachment']/method[@name='export' and count(parameter)=0]"
		[Register ("export", "()V", "GetExportHandler")]
		public virtual unsafe void Export ()
		{
			const string __id = "export.()V";
			try {
				// Passes null arguments because the ()V signature takes none.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_export_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Registration hook for the one-string export overload.
		/// </summary>
		static Delegate GetExport_Ljava_lang_String_Handler ()
		{
			if (cb_export_Ljava_lang_String_ == null)
				cb_export_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Export_Ljava_lang_String_);
			return cb_export_Ljava_lang_String_;
		}

		static void n_Export_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Annots.FileAttachment __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.FileAttachment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java caller still owns native_p0, so the string is read without taking
			// ownership.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Export (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FileAttachment']/method[@name='export' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("export", "(Ljava/lang/String;)V", "GetExport_Ljava_lang_String_Handler")]
		public virtual unsafe void Export (string p0)
		{
			const string __id = "export.(Ljava/lang/String;)V";
			// The managed string becomes a Java local reference, and the finally block releases it
			// after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
