/*
 * Exposes a Java dialog fragment class, with its ApplyMode enum and LoadThumbnailTask async task,
 * to managed code through JNI. Calls go two ways. Each public or protected member forwards a
 * managed call to the Java method with the same registered name and signature. Each static n_
 * method turns a call coming from Java into a call on the managed virtual, so that an override in
 * a managed subclass runs. The Register attributes tie the two ways together: their third argument
 * names the Get...Handler method the runtime asks for the Java-to-managed delegate.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Dialog {
	/// <c>com.pdftron.pdf.dialog.RotateDialogFragment</c>
	[global::Android.Runtime.Register ("com/pdftron/pdf/dialog/RotateDialogFragment", DoNotGenerateAcw=true)]
	public class RotateDialogFragment : global::AndroidX.Fragment.App.DialogFragment, global::ixratra.PDF.PDFViewCtrl.IThumbAsyncListener {
		/// <summary>
		/// Per-class lookup table that resolves Java methods and fields by name plus JNI signature.
		/// Every instance and static call in the outer class goes through it, while each nested
		/// class declares its own.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/dialog/RotateDialogFragment", typeof (RotateDialogFragment));
		
		/// <summary>
		/// Hides the base member of the same name and returns this class's JNI class handle, taken
		/// from _members.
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
		/// Together with ThresholdType, tells the runtime which Java class and which managed type
		/// this wrapper stands for, so that calls made from a managed subclass can be told apart
		/// from calls on this class itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. The transfer value says
		/// whether the wrapper takes over the JNI reference or leaves it with the caller.
		/// </summary>
		protected RotateDialogFragment (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe RotateDialogFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this managed peer, so a
			// second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;
			
			const string __id = "()V";
			
			try {
								// GetType() is passed rather than this class so that a managed
								// subclass gets a Java object of its own registered type.
								// SetHandle binds the returned local reference to this peer before
								// FinishCreateInstance completes construction, so the peer already
								// exists if the Java side calls back into it during that step.
								var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}
		
		[global::Android.Runtime.Register ("newInstance", "()Lcom/pdftron/pdf/dialog/RotateDialogFragment;", "")]
		public static unsafe global::pdftron.PDF.Dialog.RotateDialogFragment? NewInstance ()
		{
			const string __id = "newInstance.()Lcom/pdftron/pdf/dialog/RotateDialogFragment;";
			// Calls the static Java factory. TransferLocalRef hands the returned local reference
			// to GetObject, which yields the managed peer for it; the result is null when the Java
			// method returns null.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.RotateDialogFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		/// <summary>
		/// Delegate for the Java-to-managed onThumbReceived path. It is created on the first
		/// request and reused afterwards.
		/// </summary>
		static Delegate cb_onThumbReceived_IarrayIII;
		#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on OnThumbReceived names this method. The runtime calls it to get
		/// the delegate it binds to the Java method when a managed subclass overrides
		/// OnThumbReceived.
		/// </summary>
		static Delegate GetOnThumbReceived_IarrayIIIHandler ()
		{
			if (cb_onThumbReceived_IarrayIII == null)
				cb_onThumbReceived_IarrayIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, int, int>) n_OnThumbReceived_IarrayIII);
			return cb_onThumbReceived_IarrayIII;
		}
		
		/// <summary>
		/// Entry point from Java. The Java int array is copied into a new managed int[] for the
		/// call, and after the override returns its elements are copied back, so changes the
		/// override makes reach the Java caller. When the array converts to null, the write-back is
		/// skipped.
		/// </summary>
		static void n_OnThumbReceived_IarrayIII (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, int p3)
		{
			global::pdftron.PDF.Dialog.RotateDialogFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.RotateDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves the array reference owned by the Java caller, so it is not
			// released here.
			int[] p1 = (int[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (int));
			__this.OnThumbReceived (p0, p1, p2, p3);
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
		}
		#pragma warning restore 0169
		
		[global::Android.Runtime.Register ("onThumbReceived", "(I[III)V", "GetOnThumbReceived_IarrayIIIHandler")]
		public unsafe virtual void OnThumbReceived (int p0, int[]? p1, int p2, int p3)
		{
			const string __id = "onThumbReceived.(I[III)V";
			// Makes a Java copy of p1 to pass as the int-array argument of the (I[III)V signature:
			// int, int array, int, int, returning void.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			try {
				// Four slots, one per parameter, in the same order as the JNI signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				// When this runs as the base call of a managed subclass's override, the Java
				// method of this class is reached without re-entering the override, which would
				// otherwise recurse.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Writes back elements the Java method changed, then frees the temporary Java
				// array. Both steps happen only for a non-null p1, and the finally block runs them
				// even if the call throws.
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps p1 reachable until the copy-back has finished.
				GC.KeepAlive (p1);
			}
		}
		/// <summary>
		/// Delegate cache for setDebug, filled on first request in the same way as the
		/// onThumbReceived cache.
		/// </summary>
		static Delegate cb_setDebug_Z;
		#pragma warning disable 0169
		static Delegate GetSetDebug_ZHandler ()
		{
			if (cb_setDebug_Z == null)
				cb_setDebug_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDebug_Z);
			return cb_setDebug_Z;
		}
		
		/// <summary>
		/// Maps the Java receiver to its managed peer and forwards the boolean, so an override of
		/// SetDebug sees calls made from Java.
		/// </summary>
		static void n_SetDebug_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Dialog.RotateDialogFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.RotateDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetDebug (p0);
		}
		#pragma warning restore 0169
		
		[global::Android.Runtime.Register ("setDebug", "(Z)V", "GetSetDebug_ZHandler")]
		public unsafe virtual void SetDebug (bool p0)
		{
			const string __id = "setDebug.(Z)V";
			// One slot for the single boolean argument matching the (Z)V signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
		static Delegate cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_;
		#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on SetPdfViewCtrl. The delegate type has a pointer
		/// return because the Java method returns an object.
		/// </summary>
		static Delegate GetSetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_Handler ()
		{
			if (cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_ == null)
				cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_);
			return cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_;
		}
		
		/// <summary>
		/// Both the receiver and the control argument are looked up as managed peers without taking
		/// over their references. The managed result is turned into a new local reference that Java
		/// receives as the return value.
		/// </summary>
		static IntPtr n_SetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Dialog.RotateDialogFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.RotateDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ixratra.PDF.PDFViewCtrl p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetPdfViewCtrl (p0));
		}
		#pragma warning restore 0169
		
		[global::Android.Runtime.Register ("setPdfViewCtrl", "(Lcom/pdftron/pdf/PDFViewCtrl;)Lcom/pdftron/pdf/dialog/RotateDialogFragment;", "GetSetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_Handler")]
		public unsafe virtual global::pdftron.PDF.Dialog.RotateDialogFragment SetPdfViewCtrl (global::ixratra.PDF.PDFViewCtrl? p0)
		{
			const string __id = "setPdfViewCtrl.(Lcom/pdftron/pdf/PDFViewCtrl;)Lcom/pdftron/pdf/dialog/RotateDialogFragment;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null control is sent as a zero handle, which Java receives as null.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef lets GetObject own and release the returned local reference. The
			// method returns whatever fragment the Java method returns.
			var __r = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.RotateDialogFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps p0 alive so its Java object is not released while the call is still using its
			// handle.
			GC.KeepAlive (p0);
			return __r;
		}

		/// <c>com.pdftron.pdf.dialog.RotateDialogFragment.ApplyMode</c>
		[global::Android.Runtime.Register ("com/pdftron/pdf/dialog/RotateDialogFragment$ApplyMode", DoNotGenerateAcw=true)]
		public sealed class ApplyMode : global::Java.Lang.Enum {
			
			/// <c>com.pdftron.pdf.dialog.RotateDialogFragment.ApplyMode.AllPages</c>
			[global::Android.Runtime.Register ("AllPages")]
			public static global::pdftron.PDF.Dialog.RotateDialogFragment.ApplyMode AllPages {
				// Each read fetches the Java static field anew and maps it to its managed peer.
				// The four properties differ only in the field name inside the id string.
				get {
					const string __id = "AllPages.Lcom/pdftron/pdf/dialog/RotateDialogFragment$ApplyMode;";
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.RotateDialogFragment.ApplyMode> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}
			
			/// <c>com.pdftron.pdf.dialog.RotateDialogFragment.ApplyMode.CurrentPage</c>
			[global::Android.Runtime.Register ("CurrentPage")]
			public static global::pdftron.PDF.Dialog.RotateDialogFragment.ApplyMode CurrentPage {
				get {
					const string __id = "CurrentPage.Lcom/pdftron/pdf/dialog/RotateDialogFragment$ApplyMode;";
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.RotateDialogFragment.ApplyMode> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}
			
			/// <c>com.pdftron.pdf.dialog.RotateDialogFragment.ApplyMode.EvenPages</c>
			[global::Android.Runtime.Register ("EvenPages")]
			public static global::pdftron.PDF.Dialog.RotateDialogFragment.ApplyMode EvenPages {
				get {
					const string __id = "EvenPages.Lcom/pdftron/pdf/dialog/RotateDialogFragment$ApplyMode;";
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.RotateDialogFragment.ApplyMode> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}
			
			/// <c>com.pdftron.pdf.dialog.RotateDialogFragment.ApplyMode.OddPages</c>
			[global::Android.Runtime.Register ("OddPages")]
			public static global::pdftron.PDF.Dialog.RotateDialogFragment.ApplyMode OddPages {
				get {
					const string __id = "OddPages.Lcom/pdftron/pdf/dialog/RotateDialogFragment$ApplyMode;";
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.RotateDialogFragment.ApplyMode> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}
			
			/// <summary>
			/// Same pattern as the outer class, but _members here refers to ApplyMode's own table
			/// declared below, because the nested declaration hides the outer one.
			/// </summary>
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
			
			/// <summary>
			/// Internal, so managed code gets values only through the four static properties and
			/// never creates new ones.
			/// </summary>
			internal ApplyMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
			
			/// <summary>
			/// Lookup table for the enum class. The four properties read their static fields
			/// through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/dialog/RotateDialogFragment$ApplyMode", typeof (ApplyMode));
		}
		
		/// <c>com.pdftron.pdf.dialog.RotateDialogFragment.LoadThumbnailTask</c>
		[global::Android.Runtime.Register ("com/pdftron/pdf/dialog/RotateDialogFragment$LoadThumbnailTask", DoNotGenerateAcw=true)]
		public class LoadThumbnailTask : global::Android.OS.AsyncTask {
		
			/// <summary>
			/// Returns the JNI class handle of the nested task class from its own _members, not the
			/// outer class's table.
			/// </summary>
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
			
			/// <summary>
			/// The only constructor, used when the runtime wraps a Java task object that already
			/// exists.
			/// </summary>
			protected LoadThumbnailTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
			/// <summary>
			/// Delegate cache for the doInBackground overload with the Object[] parameter, which is
			/// the signature of the base AsyncTask method.
			/// </summary>
			static Delegate cb_doInBackground_arrayLjava_lang_Object_;
			#pragma warning disable 0169
			static Delegate GetDoInBackground_arrayLjava_lang_Object_Handler ()
			{
				if (cb_doInBackground_arrayLjava_lang_Object_ == null)
					cb_doInBackground_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DoInBackground_arrayLjava_lang_Object_);
				return cb_doInBackground_arrayLjava_lang_Object_;
			}
			
			/// <summary>
			/// Converts the Java argument array into a managed Object[], runs the override, and
			/// copies the elements back into the Java array. The result is returned to Java as a
			/// new local reference.
			/// </summary>
			static IntPtr n_DoInBackground_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::pdftron.PDF.Dialog.RotateDialogFragment.LoadThumbnailTask __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.RotateDialogFragment.LoadThumbnailTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Object[] p0 = (global::Java.Lang.Object[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
				IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.DoInBackground (p0));
				if (p0 != null)
					global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}
			#pragma warning restore 0169
			
			[global::Android.Runtime.Register ("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Object;", "GetDoInBackground_arrayLjava_lang_Object_Handler")]
			protected override unsafe global::Java.Lang.Object? DoInBackground (params global::Java.Lang.Object[]? p0)
			{
				const string __id = "doInBackground.([Ljava/lang/Object;)Ljava/lang/Object;";
				// A params call with no arguments passes an empty array, not null, so with zero
				// arguments a zero-length Java array is still built and the copy-back branch still
				// runs.
				var p0_ = global::Android.Runtime.JNIEnv.NewArray (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0_);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The result may be null, matching the nullable return type.
					var __r = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					return __r;
				} finally {
					if (p0 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (p0_, p0);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (p0_);
					}
					GC.KeepAlive (p0);
				}
			}
			
			/// <summary>
			/// Delegate cache for the typed overload, which takes Void[] and returns a Pair.
			/// </summary>
			static Delegate cb_doInBackground_arrayLjava_lang_Void_;
			#pragma warning disable 0169
			static Delegate GetDoInBackground_arrayLjava_lang_Void_Handler ()
			{
				if (cb_doInBackground_arrayLjava_lang_Void_ == null)
					cb_doInBackground_arrayLjava_lang_Void_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DoInBackground_arrayLjava_lang_Void_);
				return cb_doInBackground_arrayLjava_lang_Void_;
			}
			
			/// <summary>
			/// Same flow as the Object[] handler, but the array elements are converted as Void and
			/// the result is a Pair.
			/// </summary>
			static IntPtr n_DoInBackground_arrayLjava_lang_Void_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::pdftron.PDF.Dialog.RotateDialogFragment.LoadThumbnailTask __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.RotateDialogFragment.LoadThumbnailTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Void[] p0 = (global::Java.Lang.Void[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Void));
				IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.DoInBackground (p0));
				if (p0 != null)
					global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}
			#pragma warning restore 0169
			
			/// <summary>
			/// Overloads the Object[] form by parameter type. The two are kept apart by the JNI
			/// signature in each id string, not by the C# name.
			/// </summary>
			[global::Android.Runtime.Register ("doInBackground", "([Ljava/lang/Void;)Landroid/util/Pair;", "GetDoInBackground_arrayLjava_lang_Void_Handler")]
			protected unsafe virtual global::Android.Util.Pair? DoInBackground (params global::Java.Lang.Void[]? p0)
			{
				const string __id = "doInBackground.([Ljava/lang/Void;)Landroid/util/Pair;";
				// Copies the params array into a new Java array. The finally block copies it back
				// and frees it only when p0 is non-null.
				var p0_ = global::Android.Runtime.JNIEnv.NewArray (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0_);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					var __r = global::Java.Lang.Object.GetObject<global::Android.Util.Pair> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					return __r;
				} finally {
					if (p0 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (p0_, p0);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (p0_);
					}
					GC.KeepAlive (p0);
				}
			}
			/// <summary>
			/// Delegate cache for the Pair-typed onCancelled callback.
			/// </summary>
			static Delegate cb_onCancelled_Landroid_util_Pair_;
			#pragma warning disable 0169
			static Delegate GetOnCancelled_Landroid_util_Pair_Handler ()
			{
				if (cb_onCancelled_Landroid_util_Pair_ == null)
					cb_onCancelled_Landroid_util_Pair_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCancelled_Landroid_util_Pair_);
				return cb_onCancelled_Landroid_util_Pair_;
			}
			
			/// <summary>
			/// Converts the Java Pair to its managed peer, which may be null, and forwards it to
			/// the override.
			/// </summary>
			static void n_OnCancelled_Landroid_util_Pair_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::pdftron.PDF.Dialog.RotateDialogFragment.LoadThumbnailTask __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.RotateDialogFragment.LoadThumbnailTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Util.Pair? p0 = global::Java.Lang.Object.GetObject<global::Android.Util.Pair> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnCancelled (p0);
			}
			#pragma warning restore 0169
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='RotateDialogFragment.LoadThumbnailTask']/method[@name='onCancelled' and count(parameter)=1 and parameter[1][@type='android.util.Pair']]"
			[global::Android.Runtime.Register ("onCancelled", "(Landroid/util/Pair;)V", "GetOnCancelled_Landroid_util_Pair_Handler")]
			protected unsafe virtual void OnCancelled (global::Android.Util.Pair? p0)
			{
				const string __id = "onCancelled.(Landroid/util/Pair;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Pair is passed to Java as a zero handle.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				GC.KeepAlive (p0);
			}
			/// <summary>
			/// Delegate cache for the Pair-typed onPostExecute callback.
			/// </summary>
			static Delegate cb_onPostExecute_Landroid_util_Pair_;
			#pragma warning disable 0169
			static Delegate GetOnPostExecute_Landroid_util_Pair_Handler ()
			{
				if (cb_onPostExecute_Landroid_util_Pair_ == null)
					cb_onPostExecute_Landroid_util_Pair_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPostExecute_Landroid_util_Pair_);
				return cb_onPostExecute_Landroid_util_Pair_;
			}
			
			/// <summary>
			/// Java-to-managed entry for onPostExecute; a null Pair reaches the override as null.
			/// </summary>
			static void n_OnPostExecute_Landroid_util_Pair_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::pdftron.PDF.Dialog.RotateDialogFragment.LoadThumbnailTask __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.RotateDialogFragment.LoadThumbnailTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Util.Pair? p0 = global::Java.Lang.Object.GetObject<global::Android.Util.Pair> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnPostExecute (p0);
			}
			#pragma warning restore 0169
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='RotateDialogFragment.LoadThumbnailTask']/method[@name='onPostExecute' and count(parameter)=1 and parameter[1][@type='android.util.Pair']]"
			[global::Android.Runtime.Register ("onPostExecute", "(Landroid/util/Pair;)V", "GetOnPostExecute_Landroid_util_Pair_Handler")]
			protected unsafe virtual void OnPostExecute (global::Android.Util.Pair? p0)
			{
				const string __id = "onPostExecute.(Landroid/util/Pair;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Pair becomes a zero handle. KeepAlive below keeps the managed wrapper
				// reachable until the Java call returns.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				GC.KeepAlive (p0);
			}
			
			/// <summary>
			/// Lookup table for the task class, used by every call inside LoadThumbnailTask in
			/// place of the outer class's table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/dialog/RotateDialogFragment$LoadThumbnailTask", typeof (LoadThumbnailTask));
		}
	}
}
