/*
 * Wraps a Java annotation object so managed code can read and change its title and its play flag,
 * and can create new instances in a document rectangle. Each managed call looks up a Java method
 * through _members, using a name-and-signature id, and invokes it over JNI. Strings and object
 * handles are converted on the way. In the other direction, the handler methods named in the
 * Register attributes build cached delegates that let Java call back into managed overrides of
 * Title and ToBePlayed. Instances either take over an existing Java reference through the
 * protected constructor or create a new Java object through the public one.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.OS;
using Java.Interop;
using ixratra.SDF;

namespace ixratra.PDF.Annots {
	[global::Android.Runtime.Register ("com/pdftron/pdf/annots/Movie", DoNotGenerateAcw=true)]
	public partial class Movie : global::ixratra.PDF.Annot {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Movie']"
		internal static new IntPtr class_ref {
			get {
				// Returns the JNI class handle that _members resolved for this Java class; being
				// static, it is shared by every instance.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class this type's member table, so inherited wrapper code resolves
		/// methods against this Java class rather than the base one.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This and ThresholdType both come from the same _members entry, so the Java class and the
		/// managed type they report stay in step.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java reference that already exists; transfer decides
		/// whether this wrapper takes ownership of that reference or only borrows it.
		/// </summary>
		protected Movie (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Movie']/constructor[@name='Movie' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Annot']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/Annot;)V", "")]
		public unsafe Movie (global::ixratra.PDF.Annot p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the Java side created the object first and activated
			// this managed peer, so a second Java object must not be made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A null p0 is passed on as a null Java reference rather than rejected here.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);

				// StartCreateInstance allocates the Java object for the runtime type, which may be
				// a managed subclass. SetHandle takes over the returned local reference. Only
				// after that does FinishCreateInstance run the Java constructor on this object
				// with the same arguments, so the order of these three calls must be kept.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/Annot;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/Annot;)V", this, __args);
			} finally {
				// Keeps p0, and with it the Java reference behind its handle, alive until the JNI
				// calls that used that handle have returned.
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_getTitle;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for Java's getTitle callback once and caches it in cb_getTitle. The
		/// runtime finds this method by the name given in the Register attribute on the Title
		/// getter, so renaming it breaks registration.
		/// </summary>
		static Delegate GetGetTitleHandler ()
		{
			if (cb_getTitle == null)
				cb_getTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTitle);
			return cb_getTitle;
		}

		static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
		{
			// native__this is borrowed from the JNI call frame, hence DoNotTransfer; the title
			// goes back to Java as a fresh Java string reference.
			global::ixratra.PDF.Annots.Movie __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Movie> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Title);
		}
#pragma warning restore 0169

		static Delegate cb_setTitle_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTitle_Ljava_lang_String_Handler ()
		{
			if (cb_setTitle_Ljava_lang_String_ == null)
				cb_setTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTitle_Ljava_lang_String_);
			return cb_setTitle_Ljava_lang_String_;
		}

		static void n_SetTitle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Annots.Movie __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Movie> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the incoming Java string without taking ownership of its reference, then
			// assigns it through the managed Title setter.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Title = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Movie']/method[@name='getTitle' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Movie']/method[@name='setTitle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public virtual unsafe string Title {
			[Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
			get {
				const string __id = "getTitle.()Ljava/lang/String;";
				// TransferLocalRef lets GetString release the local reference once the Java string
				// has been copied into a managed string.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTitle", "(Ljava/lang/String;)V", "GetSetTitle_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTitle.(Ljava/lang/String;)V";
				// NewString makes a local reference that the finally block deletes even if the
				// Java call throws, so repeated sets do not pile up local references.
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

		static Delegate cb_isToBePlayed;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as the title handlers, here for the boolean play flag, which crosses
		/// JNI as a plain bool.
		/// </summary>
		static Delegate GetIsToBePlayedHandler ()
		{
			if (cb_isToBePlayed == null)
				cb_isToBePlayed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsToBePlayed);
			return cb_isToBePlayed;
		}

		static bool n_IsToBePlayed (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Movie __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Movie> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ToBePlayed;
		}
#pragma warning restore 0169

		static Delegate cb_setToBePlayed_Z;
#pragma warning disable 0169
		static Delegate GetSetToBePlayed_ZHandler ()
		{
			if (cb_setToBePlayed_Z == null)
				cb_setToBePlayed_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetToBePlayed_Z);
			return cb_setToBePlayed_Z;
		}

		static void n_SetToBePlayed_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::ixratra.PDF.Annots.Movie __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Movie> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ToBePlayed = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Movie']/method[@name='isToBePlayed' and count(parameter)=0]"
		public virtual unsafe bool ToBePlayed {
			[Register ("isToBePlayed", "()Z", "GetIsToBePlayedHandler")]
			get {
				const string __id = "isToBePlayed.()Z";
				// The Java getter takes no arguments, so null is passed in place of an argument
				// array.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setToBePlayed", "(Z)V", "GetSetToBePlayed_ZHandler")]
			set {
				const string __id = "setToBePlayed.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Movie']/method[@name='create' and count(parameter)=2 and parameter[1][@type='com.pdftron.sdf.Doc'] and parameter[2][@type='com.pdftron.pdf.Rect']]"
		[Register ("create", "(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/annots/Movie;", "")]
		public static unsafe global::ixratra.PDF.Annots.Movie Create (global::ixratra.SDF.Doc p0, global::ixratra.PDF.Rect p1)
		{
			// Static factory: calls the Java create method with a document and a rectangle and
			// wraps the Java object it returns.
			const string __id = "create.(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/annots/Movie;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// GetObject returns an existing managed peer for that Java object if there is one,
			// otherwise a new Movie wrapper, and in either case takes over the local reference.
			var __r = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Movie> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// p0 and p1 are kept alive until after the static call, so their Java references stay
			// valid while it runs.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __r;
		}

		/// <summary>
		/// Member table keyed by the Java class name and this managed type. Every __id string in
		/// this class is resolved through it, so each one must match a Java method's name and
		/// signature exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/annots/Movie", typeof (Movie));
	}
}
