/*
 * Binds a Java dialog fragment class to C# through JNI, so every member here forwards to the Java
 * method with the matching signature, resolved through the shared _members table. NewInstance
 * converts a point and two appearance arrays into Java values, calls the static Java factory, then
 * copies the arrays back and releases the local references. TargetPoint and
 * SetOnDialogDismissListener also have static native handlers that let Java reach managed
 * overrides. The DialogDismiss event is layered on SetOnDialogDismissListener through one listener
 * implementor held by a weak reference.
 */
using Android.Runtime;
using Android.Graphics;
using Java.Interop;

using pdftron.PDF.Model;
using pdftron.PDF.Interfaces;
using System;

namespace pdftron.PDF.Controls
{
    [global::Android.Runtime.Register ("com/pdftron/pdf/controls/RubberStampDialogFragment", DoNotGenerateAcw=true)]
    public class RubberStampDialogFragment : CustomSizeDialogFragment
    {
        /// <summary>
        /// Peer-member table keyed by the Java class name; every method call and the class
        /// reference below look up their Java IDs through it, so the name must match the Java class
        /// exactly.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/controls/RubberStampDialogFragment", typeof (RubberStampDialogFragment));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer says whether this wrapper takes over the given
        /// JNI reference or leaves it with the caller.
        /// </summary>
        protected RubberStampDialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe RubberStampDialogFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java instance is already bound to this wrapper, return instead of creating a
            // second one.
            if (Handle != IntPtr.Zero)
                return;

            // Passing this.GetType() lets a managed subclass get its own Java peer type; the three
            // steps must run in this order: create, bind the local reference to this wrapper, then
            // run the Java no-argument constructor.
            var __id = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
            SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }
        /// <summary>
        /// Cached delegate for the native getTargetPoint handler, created on first request and
        /// reused afterwards.
        /// </summary>
        static Delegate cb_getTargetPoint;
        #pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute of the TargetPoint getter, so Java can call back into
        /// managed code when a subclass overrides it.
        /// </summary>
        static Delegate GetGetTargetPointHandler ()
        {
            if (cb_getTargetPoint == null)
                cb_getTargetPoint = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTargetPoint);
            return cb_getTargetPoint;
        }

        /// <summary>
        /// Looks up the managed wrapper for the Java object without taking ownership, reads the
        /// virtual TargetPoint so any override runs, and returns a new local reference to Java.
        /// </summary>
        static IntPtr n_GetTargetPoint (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Controls.RubberStampDialogFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.RubberStampDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.TargetPoint);
        }
        #pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='RubberStampDialogFragment']/method[@name='getTargetPoint' and count(parameter)=0]"
		public unsafe virtual global::Android.Graphics.PointF TargetPoint {
			[Register ("getTargetPoint", "()Landroid/graphics/PointF;", "GetGetTargetPointHandler")]
			get {
				// JNI name plus signature: no arguments, returns android.graphics.PointF.
				const string __id = "getTargetPoint.()Landroid/graphics/PointF;";
				
				// The returned local reference is handed over to the PointF wrapper, which then
				// owns it.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='RubberStampDialogFragment']/method[@name='newInstance' and count(parameter)=3 and parameter[1][@type='android.graphics.PointF'] and parameter[2][@type='com.pdftron.pdf.model.StandardStampPreviewAppearance[]'] and parameter[3][@type='com.pdftron.pdf.model.CustomStampPreviewAppearance[]']]"
		[Register ("newInstance", "(Landroid/graphics/PointF;[Lcom/pdftron/pdf/model/StandardStampPreviewAppearance;[Lcom/pdftron/pdf/model/CustomStampPreviewAppearance;)Lcom/pdftron/pdf/controls/RubberStampDialogFragment;", "")]
		public unsafe static global::pdftron.PDF.Controls.RubberStampDialogFragment NewInstance (global::Android.Graphics.PointF p0, global::pdftron.PDF.Model.StandardStampPreviewAppearance[] p1, global::pdftron.PDF.Model.CustomStampPreviewAppearance[] p2)
		{
			// Converts each managed array into a new Java array; a null array is skipped by the
			// copy-back and release steps below.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			global::pdftron.PDF.Controls.RubberStampDialogFragment __result;
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// A null point is passed to Java as a null reference.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (native_p1);
			__args [2] = new JniArgumentValue (native_p2);
			JniObjectReference __result1 = _members.StaticMethods.InvokeObjectMethod ("newInstance.(Landroid/graphics/PointF;[Lcom/pdftron/pdf/model/StandardStampPreviewAppearance;[Lcom/pdftron/pdf/model/CustomStampPreviewAppearance;)Lcom/pdftron/pdf/controls/RubberStampDialogFragment;", __args);
			__result = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.RubberStampDialogFragment> (__result1.Handle, JniHandleOwnership.TransferLocalRef);
			// Copies the Java array contents back into the caller's array, so any change made on
			// the Java side becomes visible, then frees the local reference.
			if (p1 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
			if (p2 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
			// Keeps the arguments and their Java peers from being collected before the call has
			// finished using their handles.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			GC.KeepAlive (p2);
			return __result;
		}

		/// <summary>
		/// Cached delegate for the native setOnDialogDismissListener handler, built once on first
		/// request.
		/// </summary>
		static Delegate cb_setOnDialogDismissListener_Lcom_pdftron_pdf_interfaces_OnDialogDismissListener_;
		#pragma warning disable 0169
		static Delegate GetSetOnDialogDismissListener_Lcom_pdftron_pdf_interfaces_OnDialogDismissListener_Handler ()
		{
			if (cb_setOnDialogDismissListener_Lcom_pdftron_pdf_interfaces_OnDialogDismissListener_ == null)
				cb_setOnDialogDismissListener_Lcom_pdftron_pdf_interfaces_OnDialogDismissListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnDialogDismissListener_Lcom_pdftron_pdf_interfaces_OnDialogDismissListener_);
			return cb_setOnDialogDismissListener_Lcom_pdftron_pdf_interfaces_OnDialogDismissListener_;
		}

		/// <summary>
		/// Java calls this when it invokes setOnDialogDismissListener; both the fragment and the
		/// listener are wrapped without taking ownership of their references.
		/// </summary>
		static void n_SetOnDialogDismissListener_Lcom_pdftron_pdf_interfaces_OnDialogDismissListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.RubberStampDialogFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.RubberStampDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Interfaces.IOnDialogDismissListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Interfaces.IOnDialogDismissListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnDialogDismissListener (p0);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Holds the single implementor that carries every DialogDismiss handler; being weak, it
		/// does not keep that implementor alive by itself.
		/// </summary>
		WeakReference weak_implementor_SetOnDialogDismissListener;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='RubberStampDialogFragment']/method[@name='setOnDialogDismissListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.interfaces.OnDialogDismissListener']]"
		[Register ("setOnDialogDismissListener", "(Lcom/pdftron/pdf/interfaces/OnDialogDismissListener;)V", "GetSetOnDialogDismissListener_Lcom_pdftron_pdf_interfaces_OnDialogDismissListener_Handler")]
		public unsafe virtual void SetOnDialogDismissListener (global::pdftron.PDF.Interfaces.IOnDialogDismissListener p0)
		{
			const string __id = "setOnDialogDismissListener.(Lcom/pdftron/pdf/interfaces/OnDialogDismissListener;)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener becomes a Java null, which the DialogDismiss remove accessor relies
			// on to detach the listener.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
		}

		public event global::System.EventHandler DialogDismiss {
			add {
				// Reuses the implementor from the weak reference or creates one and installs it
				// with SetOnDialogDismissListener, then adds the handler; two subscribers thus
				// share one Java listener.
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Interfaces.IOnDialogDismissListener, global::pdftron.PDF.Interfaces.IOnDialogDismissListenerImplementor> (
						ref weak_implementor_SetOnDialogDismissListener,
						__CreateIOnDialogDismissListenerImplementor,
						SetOnDialogDismissListener,
						__h => __h.Handler += value);
			}
			remove {
				// Removes the handler; once the implementor reports no handlers left, the Java
				// listener is cleared by passing null.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Interfaces.IOnDialogDismissListener, global::pdftron.PDF.Interfaces.IOnDialogDismissListenerImplementor>(
						ref weak_implementor_SetOnDialogDismissListener,
						global::pdftron.PDF.Interfaces.IOnDialogDismissListenerImplementor.__IsEmpty,
						__v => SetOnDialogDismissListener (null),
						__h => __h.Handler -= value);
}
		}

		/// <summary>
		/// The implementor gets this fragment, so its handlers are tied to this instance.
		/// </summary>
		global::pdftron.PDF.Interfaces.IOnDialogDismissListenerImplementor __CreateIOnDialogDismissListenerImplementor ()
		{
			return new global::pdftron.PDF.Interfaces.IOnDialogDismissListenerImplementor (this);
		}

		/// <summary>
		/// Java class reference the base wrapper compares against to choose between virtual and
		/// non-virtual dispatch for subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RubberStampDialogFragment); }
		}

		/// <summary>
		/// Global handle of the Java class, taken from the peer-member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
	}
}
