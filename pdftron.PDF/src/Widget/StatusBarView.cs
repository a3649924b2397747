/*
 * Wraps the Java view class com/pdftron/pdf/widget/StatusBarView, which also implements the system
 * UI visibility listener, as a managed View peer. Its three constructors mirror the Java ones and
 * create the Java object through the shared _members table. When the runtime registers a managed
 * subclass, Java calls to onSystemUiVisibilityChange reach managed code through a lazily built
 * delegate. The handler maps the call back to the peer, casts the flags to StatusBarVisibility and
 * calls the virtual OnSystemUiVisibilityChange, whose base version calls into the Java
 * implementation.
 */
using System;
using Android.Runtime;

namespace pdftron.PDF.Widget {
	[global::Android.Runtime.Register ("com/pdftron/pdf/widget/StatusBarView", DoNotGenerateAcw=true)]
	public class StatusBarView : global::Android.Views.View, global::Android.Views.View.IOnSystemUiVisibilityChangeListener {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		protected StatusBarView (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='StatusBarView']/constructor[@name='StatusBarView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe StatusBarView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound, for instance because Java created this peer,
			// building another would orphan one of them, so the constructor returns early.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Three slots matching (Context, AttributeSet, int). A null Context or attribute set
			// is passed as a null JNI reference rather than rejected here.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new global::Java.Interop.JniArgumentValue (p2);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
			// Keeps the argument wrappers alive until the Java constructor has run. Only their raw
			// handles sit in the argument array, and a collected wrapper could free those
			// references mid-call.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='StatusBarView']/constructor[@name='StatusBarView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe StatusBarView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Two-argument form: the same create-and-bind sequence, with the int left out of both
			// the signature and the argument array.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='StatusBarView']/constructor[@name='StatusBarView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe StatusBarView (global::Android.Content.Context p0) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed callback. It is built on the first request and
		/// reused for every later call.
		/// </summary>
		static Delegate cb_onSystemUiVisibilityChange_I;
#pragma warning disable 0169
		/// <summary>
		/// This method is named in the Register attribute on OnSystemUiVisibilityChange, and the
		/// runtime calls it when registering native methods for a managed subclass. The handler
		/// methods in this block are reached only through that name.
		/// </summary>
		static Delegate GetOnSystemUiVisibilityChange_IHandler ()
		{
			if (cb_onSystemUiVisibilityChange_I == null)
				cb_onSystemUiVisibilityChange_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnSystemUiVisibilityChange_I);
			return cb_onSystemUiVisibilityChange_I;
		}

		static void n_OnSystemUiVisibilityChange_I (IntPtr jnienv, IntPtr native__this, int native_p0)
		{
			// Uses DoNotTransfer because the callback's this reference belongs to the JNI call
			// frame, so the wrapper must not delete it.
			StatusBarView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.StatusBarView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The raw int flags are cast to the enum unchanged, so values outside the declared
			// enum members still pass through.
			global::Android.Views.StatusBarVisibility p0 = (global::Android.Views.StatusBarVisibility) native_p0;
			// Calling through the virtual method lets a managed override run in place of the Java
			// implementation.
			__this.OnSystemUiVisibilityChange (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='StatusBarView']/method[@name='onSystemUiVisibilityChange' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("onSystemUiVisibilityChange", "(I)V", "GetOnSystemUiVisibilityChange_IHandler")]
		public virtual unsafe void OnSystemUiVisibilityChange ([global::Android.Runtime.GeneratedEnum] global::Android.Views.StatusBarVisibility p0)
		{
			const string __id = "onSystemUiVisibilityChange.(I)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((int) p0);
			// For an exact StatusBarView this calls the Java method virtually. For a managed
			// subclass it calls non-virtually, so an override that calls base reaches the Java
			// code instead of recursing into itself.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Member table for the Java StatusBarView class. All constructor and method signatures
		/// above resolve against it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/pdftron/pdf/widget/StatusBarView", typeof (StatusBarView));
	}
}
