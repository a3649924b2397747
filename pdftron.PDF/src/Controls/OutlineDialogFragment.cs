/*
 * Exposes a Java outline dialog fragment to .NET through JNI. Each public method packs its
 * arguments into JNI values, calls the Java method named by a name-and-signature string through
 * the shared _members table, and wraps any returned Java reference as a managed peer. The static
 * n_ methods run the other way: they let Java reach managed overrides of the virtual setters,
 * using delegates that the Get...Handler methods create on first use. Outline clicks travel
 * through IOutlineDialogListener. The invoker wraps a listener that lives in Java, while the
 * implementor is a Java-visible listener that raises the OutlineClicked event, which
 * SetOutlineDialogListener installs or clears.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Controls {
	/// <summary>
	/// DoNotGenerateAcw=true maps this type onto the existing Java class instead of producing a new
	/// Java wrapper class for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/pdftron/pdf/controls/OutlineDialogFragment", DoNotGenerateAcw=true)]
	public class OutlineDialogFragment : global::pdftron.PDF.Controls.NavigationListDialogFragment {
		/// <summary>
		/// Each delegate is created once, by its Get...Handler method, and then shared by every
		/// instance; null means the runtime has not asked for it yet.
		/// </summary>
		static Delegate cb_setCurrentBookmark_Lcom_pdftron_pdf_Bookmark_;
		static Delegate cb_setOutlineDialogListener_Lcom_pdftron_pdf_controls_OutlineDialogFragment_OutlineDialogListener_;
		static Delegate cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_;
		/// <summary>
		/// Holds the listener implementor that OutlineClicked installed, so later subscriptions
		/// reuse it and removals can find it; being weak, it does not keep the implementor alive.
		/// </summary>
		WeakReference weak_implementor_SetOutlineDialogListener;

		/// <summary>
		/// Handle of the Java class, resolved through _members; new hides the base class's
		/// class_ref of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime tell calls on this exact type from
		/// calls on managed subclasses, which need virtual dispatch in Java.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the
		/// reference in javaReference.
		/// </summary>
		protected OutlineDialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public OutlineDialogFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when this instance is being built as the peer of an existing
			// Java object; in that case no second Java object may be created.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() rather than the fixed type lets a managed subclass get its own Java class.
			// The handle is set before FinishCreateInstance runs the Java "()V" constructor, so
			// callbacks made during that constructor can find this managed object.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Register ("newInstance", "()Lcom/pdftron/pdf/controls/OutlineDialogFragment;", "")]
		public static unsafe global::pdftron.PDF.Controls.OutlineDialogFragment NewInstance ()
		{
			const string __id = "newInstance.()Lcom/pdftron/pdf/controls/OutlineDialogFragment;";

			// Calls the static Java factory; GetObject takes over the returned local reference and
			// gives back the matching managed wrapper.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.OutlineDialogFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Named in the Register attribute of SetCurrentBookmark; the runtime asks for this
		/// delegate when Java must be able to call a managed override.
		/// </summary>
		static Delegate GetSetCurrentBookmark_Lcom_pdftron_pdf_Bookmark_Handler ()
		{
			if (cb_setCurrentBookmark_Lcom_pdftron_pdf_Bookmark_ == null)
				cb_setCurrentBookmark_Lcom_pdftron_pdf_Bookmark_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCurrentBookmark_Lcom_pdftron_pdf_Bookmark_);
			return cb_setCurrentBookmark_Lcom_pdftron_pdf_Bookmark_;
		}

		/// <summary>
		/// Java keeps ownership of the incoming references, hence DoNotTransfer. The call goes
		/// through the virtual method so any override runs, and the result is returned as a new
		/// local JNI handle that Java takes over.
		/// </summary>
		static IntPtr n_SetCurrentBookmark_Lcom_pdftron_pdf_Bookmark_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.OutlineDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Bookmark> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetCurrentBookmark (p0));
		}

		/// <summary>
		/// Returns whatever fragment the Java method returns, which allows calls to be chained; a
		/// null p0 is sent as a null reference.
		/// </summary>
		[Register ("setCurrentBookmark", "(Lcom/pdftron/pdf/Bookmark;)Lcom/pdftron/pdf/controls/OutlineDialogFragment;", "GetSetCurrentBookmark_Lcom_pdftron_pdf_Bookmark_Handler")]
		public virtual unsafe global::pdftron.PDF.Controls.OutlineDialogFragment SetCurrentBookmark (global::ixratra.PDF.Bookmark p0)
		{
			const string __id = "setCurrentBookmark.(Lcom/pdftron/pdf/Bookmark;)Lcom/pdftron/pdf/controls/OutlineDialogFragment;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.OutlineDialogFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps p0's wrapper, and with it the handle just passed, from being collected before
			// the Java call has finished.
			GC.KeepAlive (p0);
			return __r;
		}

		static Delegate GetSetOutlineDialogListener_Lcom_pdftron_pdf_controls_OutlineDialogFragment_OutlineDialogListener_Handler ()
		{
			if (cb_setOutlineDialogListener_Lcom_pdftron_pdf_controls_OutlineDialogFragment_OutlineDialogListener_ == null)
				cb_setOutlineDialogListener_Lcom_pdftron_pdf_controls_OutlineDialogFragment_OutlineDialogListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOutlineDialogListener_Lcom_pdftron_pdf_controls_OutlineDialogFragment_OutlineDialogListener_);
			return cb_setOutlineDialogListener_Lcom_pdftron_pdf_controls_OutlineDialogFragment_OutlineDialogListener_;
		}

		static void n_SetOutlineDialogListener_Lcom_pdftron_pdf_controls_OutlineDialogFragment_OutlineDialogListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.OutlineDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.OutlineDialogFragment.IOutlineDialogListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOutlineDialogListener (p0);
		}

		/// <summary>
		/// Java holds a single listener. A null p0 is passed on as a null reference, and
		/// OutlineClicked's remove accessor calls this with null to detach its implementor.
		/// </summary>
		[Register ("setOutlineDialogListener", "(Lcom/pdftron/pdf/controls/OutlineDialogFragment$OutlineDialogListener;)V", "GetSetOutlineDialogListener_Lcom_pdftron_pdf_controls_OutlineDialogFragment_OutlineDialogListener_Handler")]
		public virtual unsafe void SetOutlineDialogListener (global::pdftron.PDF.Controls.OutlineDialogFragment.IOutlineDialogListener p0)
		{
			const string __id = "setOutlineDialogListener.(Lcom/pdftron/pdf/controls/OutlineDialogFragment$OutlineDialogListener;)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
		}

		static Delegate GetSetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_Handler ()
		{
			if (cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_ == null)
				cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_);
			return cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_;
		}

		/// <summary>
		/// Same path as n_SetCurrentBookmark: borrowed references in, a new local handle for the
		/// returned fragment out.
		/// </summary>
		static IntPtr n_SetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.OutlineDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetPdfViewCtrl (p0));
		}

		/// <summary>
		/// Same marshalling as SetCurrentBookmark: a null view control becomes IntPtr.Zero, and the
		/// Java return value comes back as a managed wrapper.
		/// </summary>
		[Register ("setPdfViewCtrl", "(Lcom/pdftron/pdf/PDFViewCtrl;)Lcom/pdftron/pdf/controls/OutlineDialogFragment;", "GetSetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_Handler")]
		public virtual unsafe global::pdftron.PDF.Controls.OutlineDialogFragment SetPdfViewCtrl (global::ixratra.PDF.PDFViewCtrl p0)
		{
			const string __id = "setPdfViewCtrl.(Lcom/pdftron/pdf/PDFViewCtrl;)Lcom/pdftron/pdf/controls/OutlineDialogFragment;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.OutlineDialogFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// On add, EventHelper reuses the implementor held by the weak reference. If none is alive,
		/// it creates one through __CreateIOutlineDialogListenerImplementor and installs it with
		/// SetOutlineDialogListener, which takes Java's single listener slot. In both cases value
		/// is then appended to the implementor's Handler.
		/// </summary>
		public event EventHandler<global::pdftron.PDF.Controls.OutlineDialogFragment.OutlineDialogEventArgs> OutlineClicked {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.OutlineDialogFragment.IOutlineDialogListener, global::pdftron.PDF.Controls.OutlineDialogFragment.IOutlineDialogListenerImplementor>(
						ref weak_implementor_SetOutlineDialogListener,
						__CreateIOutlineDialogListenerImplementor,
						SetOutlineDialogListener,
						__h => __h.Handler += value);
			}
			// On remove, value is taken off Handler; once __IsEmpty reports no handlers left, the
			// Java listener is cleared by calling SetOutlineDialogListener(null).
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.OutlineDialogFragment.IOutlineDialogListener, global::pdftron.PDF.Controls.OutlineDialogFragment.IOutlineDialogListenerImplementor>(
						ref weak_implementor_SetOutlineDialogListener,
						global::pdftron.PDF.Controls.OutlineDialogFragment.IOutlineDialogListenerImplementor.__IsEmpty,
						__v => SetOutlineDialogListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Passes this fragment as the sender, so event handlers receive it as their first
		/// argument.
		/// </summary>
		global::pdftron.PDF.Controls.OutlineDialogFragment.IOutlineDialogListenerImplementor __CreateIOutlineDialogListenerImplementor ()
		{
			return new global::pdftron.PDF.Controls.OutlineDialogFragment.IOutlineDialogListenerImplementor (this);
		}

		/// <summary>
		/// Binds every member lookup in this class to the Java class name; the InstanceMethods and
		/// StaticMethods calls above resolve method IDs through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/controls/OutlineDialogFragment", typeof (OutlineDialogFragment));
		/// <summary>
		/// Wraps the Java adapter class; it can only be obtained by wrapping an existing Java
		/// object, since its one constructor is protected.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/controls/OutlineDialogFragment$OutlineAdapter", DoNotGenerateAcw=true)]
		public class OutlineAdapter : global::Android.Widget.ArrayAdapter {

			internal new static IntPtr class_ref {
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

			protected OutlineAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/controls/OutlineDialogFragment$OutlineAdapter", typeof (OutlineAdapter));
			/// <summary>
			/// Wrapper for the adapter's Java ViewHolder class, with no members beyond the peer
			/// plumbing.
			/// </summary>
			[global::Android.Runtime.Register ("com/pdftron/pdf/controls/OutlineDialogFragment$OutlineAdapter$ViewHolder", DoNotGenerateAcw=true)]
			public class ViewHolder : global::Java.Lang.Object {

				internal new static IntPtr class_ref {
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

				protected ViewHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
				internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/controls/OutlineDialogFragment$OutlineAdapter$ViewHolder", typeof (ViewHolder));
			}
		}

		/// <summary>
		/// Lets managed code call a listener implemented in Java; the interface's Register
		/// attribute names this type as its invoker.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/controls/OutlineDialogFragment$OutlineDialogListener", DoNotGenerateAcw=true)]
		internal class IOutlineDialogListenerInvoker : global::Java.Lang.Object, IOutlineDialogListener {
			/// <summary>
			/// Unlike the static class_ref of the other types, this is the concrete Java class of
			/// the wrapped object, held as a global reference and released in Dispose.
			/// </summary>
			IntPtr class_ref;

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

			public static new IOutlineDialogListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.OutlineDialogFragment.IOutlineDialogListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor takes over the handle, so an object that does not
			/// implement the Java listener interface is rejected with InvalidCastException.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.controls.OutlineDialogFragment.OutlineDialogListener"));
				return handle;
			}

			/// <summary>
			/// Zeroing class_ref after deleting it keeps a repeated Dispose from deleting the same
			/// global reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOutlineDialogListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The local class reference is only valid during the current JNI call, so it is
				// promoted to a global reference and the local one is freed right away.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_;
#pragma warning disable 0169
			static Delegate GetOnOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_Handler ()
			{
				if (cb_onOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_ == null)
					cb_onOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_);
				return cb_onOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_;
			}

			/// <summary>
			/// Entry point when Java calls onOutlineClicked on a managed listener: the borrowed
			/// references are wrapped without taking ownership and the call is forwarded to the
			/// managed implementation.
			/// </summary>
			static void n_OnOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parent, IntPtr native_bookmark)
			{
				global::pdftron.PDF.Controls.OutlineDialogFragment.IOutlineDialogListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.OutlineDialogFragment.IOutlineDialogListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::ixratra.PDF.Bookmark parent = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Bookmark> (native_parent, JniHandleOwnership.DoNotTransfer);
				global::ixratra.PDF.Bookmark bookmark = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Bookmark> (native_bookmark, JniHandleOwnership.DoNotTransfer);
				__this.OnOutlineClicked (parent, bookmark);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID cache; IntPtr.Zero means it has not been looked up on
			/// class_ref yet.
			/// </summary>
			IntPtr id_onOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_;
			public unsafe void OnOutlineClicked (global::ixratra.PDF.Bookmark parent, global::ixratra.PDF.Bookmark bookmark)
			{
				if (id_onOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_ == IntPtr.Zero)
					id_onOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_ = JNIEnv.GetMethodID (class_ref, "onOutlineClicked", "(Lcom/pdftron/pdf/Bookmark;Lcom/pdftron/pdf/Bookmark;)V");
				// Argument order matches the JNI signature, parent first and then bookmark; null
				// arguments become null references.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (parent == null ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
				__args [1] = new JValue (bookmark == null ? IntPtr.Zero : ((global::Java.Lang.Object) bookmark).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_, __args);
			}

			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/controls/OutlineDialogFragment$OutlineDialogListener", typeof (IOutlineDialogListenerInvoker));
		}

		/// <summary>
		/// Carries the two bookmarks from onOutlineClicked to OutlineClicked handlers; both values
		/// are set once in the constructor and only read afterwards.
		/// </summary>
		public class OutlineDialogEventArgs : global::System.EventArgs {

			public OutlineDialogEventArgs (global::ixratra.PDF.Bookmark parent, global::ixratra.PDF.Bookmark bookmark)
			{
				this.parent = parent;
				this.bookmark = bookmark;
			}

			global::ixratra.PDF.Bookmark parent;
			public global::ixratra.PDF.Bookmark Parent {
				get { return parent; }
			}

			global::ixratra.PDF.Bookmark bookmark;
			public global::ixratra.PDF.Bookmark Bookmark {
				get { return bookmark; }
			}
		}

		/// <summary>
		/// Java-side class under the mono/ prefix that forwards onOutlineClicked into this managed
		/// object; its Java instance is created with the "()V" constructor before sender is stored.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/pdftron/pdf/controls/OutlineDialogFragment_OutlineDialogListenerImplementor")]
		internal sealed class IOutlineDialogListenerImplementor : global::Java.Lang.Object, IOutlineDialogListener {
			object sender;

			public IOutlineDialogListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/controls/OutlineDialogFragment_OutlineDialogListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			#pragma warning disable 0649
			public EventHandler<global::pdftron.PDF.Controls.OutlineDialogFragment.OutlineDialogEventArgs> Handler;
			#pragma warning restore 0649

			public void OnOutlineClicked (global::ixratra.PDF.Bookmark parent, global::ixratra.PDF.Bookmark bookmark)
			{
				// Copying Handler first means a removal between the null check and the call cannot
				// cause a NullReferenceException. A new OutlineDialogEventArgs is built for every
				// click.
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::pdftron.PDF.Controls.OutlineDialogFragment.OutlineDialogEventArgs (parent, bookmark));
			}
			/// <summary>
			/// Used by OutlineClicked's remove accessor to decide when the Java listener should be
			/// cleared.
			/// </summary>
			internal static bool __IsEmpty (IOutlineDialogListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <summary>
		/// The third Register argument names IOutlineDialogListenerInvoker as the type used to wrap
		/// Java objects that implement this interface.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/controls/OutlineDialogFragment$OutlineDialogListener", "", "pdftron.PDF.Controls.OutlineDialogFragment/IOutlineDialogListenerInvoker")]
		public interface IOutlineDialogListener : IJavaObject {
			/// <summary>
			/// Names the handler method, its type and the Tools assembly; the runtime uses these to
			/// connect Java calls to managed implementations of OnOutlineClicked.
			/// </summary>
			[global::Android.Runtime.Register ("onOutlineClicked", "(Lcom/pdftron/pdf/Bookmark;Lcom/pdftron/pdf/Bookmark;)V", "GetOnOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_Handler:pdftron.PDF.Controls.OutlineDialogFragment/IOutlineDialogListenerInvoker, Tools")]
			void OnOutlineClicked (global::ixratra.PDF.Bookmark parent, global::ixratra.PDF.Bookmark bookmark);
		}
	}
}
