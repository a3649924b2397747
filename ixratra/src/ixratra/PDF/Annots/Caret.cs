/*
 * Wraps a Java annotation class so managed code can construct it, create one from a Doc and a
 * Rect, and read or change its symbol string over JNI. Every call resolves through the shared
 * _members table by member name and signature. Outgoing calls pass arguments in a stackalloc
 * array. The static n_ callbacks, found through the handler names in the Register attributes, let
 * Java calls reach a managed override of Symbol.
 */
using System;
using System.Text;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace ixratra.PDF.Annots {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Caret']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/annots/Caret", DoNotGenerateAcw=true)]
	public class Caret : global::ixratra.PDF.Annots.Markup {
		/// <summary>
		/// Binds this type to its Java class. The new keyword hides the Markup table, so member
		/// lookups here resolve against this class.
		/// </summary>
		internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/annots/Caret", typeof (Caret));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's table, so inherited plumbing resolves
		/// members against the right Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which declared type this wrapper
		/// stands for. That lets calls on a managed subclass instance be told apart from calls on
		/// this exact type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for instance when GetObject turns a returned
		/// handle into a Caret. The transfer argument says whether the wrapper takes over that
		/// reference.
		/// </summary>
		protected Caret (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Caret']/constructor[@name='Caret' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Annot']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/pdftron/pdf/Annot;)V", "")]
		public unsafe Caret (global::ixratra.PDF.Annot p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, as when construction
			// began on the Java side, so a second object must not be made.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			const string __id = "(Lcom/pdftron/pdf/Annot;)V";
			// Passing GetType() lets a managed subclass get its own Java type. A null p0 crosses
			// as a Java null.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			// SetHandle must come before FinishCreateInstance, which runs the Java constructor on
			// the object this wrapper now owns.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps p0 reachable until the constructor returns, since only its raw handle was
			// copied into __args.
			GC.KeepAlive (p0);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Caret']/constructor[@name='Caret' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Caret () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for Java calls to getSymbol. GetGetSymbolHandler, named in the getter's
		/// Register attribute, builds it once on first request.
		/// </summary>
		static Delegate cb_getSymbol;
#pragma warning disable 0169
		static Delegate GetGetSymbolHandler ()
		{
			if (cb_getSymbol == null)
				cb_getSymbol = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSymbol);
			return cb_getSymbol;
		}

		static IntPtr n_GetSymbol (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the incoming reference belongs to the JNI call, so the wrapper must
			// not release it.
			global::ixratra.PDF.Annots.Caret __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Caret> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the managed, possibly overridden, getter and returns a new Java string
			// reference to the caller.
			return JNIEnv.NewString (__this.Symbol);
		}
#pragma warning restore 0169

		static Delegate cb_setSymbol_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSymbol_Ljava_lang_String_Handler ()
		{
			if (cb_setSymbol_Ljava_lang_String_ == null)
				cb_setSymbol_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSymbol_Ljava_lang_String_);
			return cb_setSymbol_Ljava_lang_String_;
		}

		static void n_SetSymbol_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Annots.Caret __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Caret> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning through the property lets a subclass override of the setter run when Java
			// calls setSymbol.
			__this.Symbol = p0;
		}
#pragma warning restore 0169

		public virtual unsafe string Symbol {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Caret']/method[@name='getSymbol' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSymbol", "()Ljava/lang/String;", "GetGetSymbolHandler")]
			get {
				const string __id = "getSymbol.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Caret']/method[@name='setSymbol' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setSymbol", "(Ljava/lang/String;)V", "GetSetSymbol_Ljava_lang_String_Handler")]
			set {
				// The local reference made here is deleted in the finally block even if the Java
				// call throws.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					const string __id = "setSymbol.(Ljava/lang/String;)V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Caret']/method[@name='create' and count(parameter)=2 and parameter[1][@type='com.pdftron.sdf.Doc'] and parameter[2][@type='com.pdftron.pdf.Rect']]"
		[global::Android.Runtime.Register ("create", "(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/annots/Caret;", "")]
		public static unsafe global::ixratra.PDF.Annots.Caret Create (global::ixratra.SDF.Doc p0, global::ixratra.PDF.Rect p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// A static call needs no instance. GetObject then builds or finds a wrapper that owns
			// the returned local reference.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/annots/Caret;", __args);
			global::ixratra.PDF.Annots.Caret __result = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Caret> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Both arguments stay alive until the call returns, because only their raw handles
			// were passed.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __result;
		}
	}
}
