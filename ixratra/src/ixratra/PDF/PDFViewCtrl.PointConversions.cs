/*
 * Forwards calls between C# and a Java view class in both directions, covering the conversion
 * methods for page, canvas, screen and scrolling points, teardown, document locking, an external
 * annotation manager, undo/redo, action execution, text search and canvas pixel sizes. Each public
 * virtual method packs its arguments into JNI argument values, invokes the Java method by a
 * "name.(signature)return" string, and converts any returned array, string or object into managed
 * form. Beside each one sits a static getter that builds and caches a callback delegate, and an n_
 * method that delegate wraps. Java calls the n_ method with raw handles, and it finds the managed
 * instance and calls the same virtual method. The Register attribute on each method ties the Java
 * name, the JNI signature and the getter name together, so all three must change in step.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ixratra.PDF {
	public partial class PDFViewCtrl : global::Android.Views.ViewGroup {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='convPagePtToCanvasPt' and count(parameter)=3 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='int']]"
		[Register ("convPagePtToCanvasPt", "(DDI)[D", "GetConvPagePtToCanvasPt_DDIHandler")]
		public virtual unsafe global::System.Double[] ConvPagePtToCanvasPt (double p0, double p1, int p2)
		{
			// Sends a page point (two doubles) plus an int to the Java method with signature
			// (DDI)[D and copies the double array it returns into a new managed array. The finally
			// block is empty, so an exception from the Java call passes straight to the caller.
			try {
				// The argument block lives on the stack and is only valid during this call, which
				// is enough because the invoke below reads it synchronously; three slots match the
				// three parameters in the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Slot order must follow the signature exactly: two doubles, then the int;
				// swapping them would pass values to the wrong Java parameters.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// TransferLocalRef lets GetArray take ownership of the local reference returned by
				// the invoke and release it after copying, so no local reference builds up across
				// repeated conversions.
				return (double[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("convPagePtToCanvasPt.(DDI)[D", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Returns the callback for the obsolete misspelled "Horizonal" variant; the Register
		/// attribute on that method names this getter, which is how the runtime finds it.
		/// </summary>
		static Delegate GetConvPagePtToHorizonalScrollingPt_DDIHandler ()
		{
			// The first call creates the wrapped delegate and later calls return the cached one.
			// Keeping it in a static field also keeps it alive for as long as Java may call it.
			if (cb_convPagePtToHorizonalScrollingPt_DDI == null)
				cb_convPagePtToHorizonalScrollingPt_DDI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, int, IntPtr>) n_ConvPagePtToHorizonalScrollingPt_DDI);
			return cb_convPagePtToHorizonalScrollingPt_DDI;
		}

		/// <summary>
		/// Java calls this with the JNI environment, the Java object's handle and the raw
		/// arguments. It resolves the managed peer and calls the virtual method, so an override in
		/// a managed subclass is the one that runs.
		/// </summary>
		static IntPtr n_ConvPagePtToHorizonalScrollingPt_DDI (IntPtr jnienv, IntPtr native__this, double p0, double p1, int p2)
		{
			// DoNotTransfer because the handle belongs to the Java caller; the managed wrapper
			// must not delete it.
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the managed double[] into a new Java array whose local handle goes
			// back to Java as the return value.
			return JNIEnv.NewArray (__this.ConvPagePtToHorizonalScrollingPt (p0, p1, p2));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='convPagePtToHorizonalScrollingPt' and count(parameter)=3 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='int']]"
		[Register ("convPagePtToHorizonalScrollingPt", "(DDI)[D", "GetConvPagePtToHorizonalScrollingPt_DDIHandler")]
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe global::System.Double[] ConvPagePtToHorizonalScrollingPt (double p0, double p1, int p2)
		{
			// Same flow as the correctly spelled variant below; only the Java method name in the
			// string differs. The Obsolete attribute makes C# callers get a warning.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// The lookup string must match the Java method name exactly, misspelling included,
				// or the method lookup fails at run time.
				return (double[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("convPagePtToHorizonalScrollingPt.(DDI)[D", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter for the correctly spelled scrolling conversion, with the same delegate shape as
		/// the misspelled one: two doubles and an int in, an array handle out.
		/// </summary>
		static Delegate GetConvPagePtToHorizontalScrollingPt_DDIHandler ()
		{
			if (cb_convPagePtToHorizontalScrollingPt_DDI == null)
				cb_convPagePtToHorizontalScrollingPt_DDI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, int, IntPtr>) n_ConvPagePtToHorizontalScrollingPt_DDI);
			return cb_convPagePtToHorizontalScrollingPt_DDI;
		}

		/// <summary>
		/// Entry point from Java for the horizontal scrolling conversion, passing the page point
		/// and int through unchanged.
		/// </summary>
		static IntPtr n_ConvPagePtToHorizontalScrollingPt_DDI (IntPtr jnienv, IntPtr native__this, double p0, double p1, int p2)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Whatever array the managed method returns is copied back, including a managed
			// override's result.
			return JNIEnv.NewArray (__this.ConvPagePtToHorizontalScrollingPt (p0, p1, p2));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='convPagePtToHorizontalScrollingPt' and count(parameter)=3 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='int']]"
		[Register ("convPagePtToHorizontalScrollingPt", "(DDI)[D", "GetConvPagePtToHorizontalScrollingPt_DDIHandler")]
		public virtual unsafe global::System.Double[] ConvPagePtToHorizontalScrollingPt (double p0, double p1, int p2)
		{
			// Converts a page point with an int argument through the (DDI)[D Java method and
			// returns the resulting doubles as a managed array.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// The returned object's handle is consumed here; its local reference is released
				// once the values are copied.
				return (double[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("convPagePtToHorizontalScrollingPt.(DDI)[D", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback getter for the page-to-screen conversion, cached on first use like the others.
		/// </summary>
		static Delegate GetConvPagePtToScreenPt_DDIHandler ()
		{
			if (cb_convPagePtToScreenPt_DDI == null)
				cb_convPagePtToScreenPt_DDI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, int, IntPtr>) n_ConvPagePtToScreenPt_DDI);
			return cb_convPagePtToScreenPt_DDI;
		}

		/// <summary>
		/// Receives raw doubles and an int from Java; primitives need no conversion, unlike strings
		/// or objects.
		/// </summary>
		static IntPtr n_ConvPagePtToScreenPt_DDI (IntPtr jnienv, IntPtr native__this, double p0, double p1, int p2)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The array from the managed method goes back to Java as a new array handle.
			return JNIEnv.NewArray (__this.ConvPagePtToScreenPt (p0, p1, p2));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='convPagePtToScreenPt' and count(parameter)=3 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='int']]"
		[Register ("convPagePtToScreenPt", "(DDI)[D", "GetConvPagePtToScreenPt_DDIHandler")]
		public virtual unsafe global::System.Double[] ConvPagePtToScreenPt (double p0, double p1, int p2)
		{
			// Page-to-screen conversion: the two doubles and the int are passed in signature order
			// and the Java result is copied into a managed double[].
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// The method string pins the overload by signature, so only the three-argument
				// Java method is invoked.
				return (double[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("convPagePtToScreenPt.(DDI)[D", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter for the two-argument screen-to-canvas overload. It has its own cached delegate,
		/// distinct from the three-argument one, because the two Java overloads have different
		/// signatures.
		/// </summary>
		static Delegate GetConvScreenPtToCanvasPt_DDHandler ()
		{
			if (cb_convScreenPtToCanvasPt_DD == null)
				cb_convScreenPtToCanvasPt_DD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, IntPtr>) n_ConvScreenPtToCanvasPt_DD);
			return cb_convScreenPtToCanvasPt_DD;
		}

		/// <summary>
		/// Callback for the (DD)[D overload. It has no int parameter, so it dispatches to the
		/// two-argument managed overload.
		/// </summary>
		static IntPtr n_ConvScreenPtToCanvasPt_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The C# overload is picked by argument count, which mirrors the Java signature this
			// callback was registered for.
			return JNIEnv.NewArray (__this.ConvScreenPtToCanvasPt (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='convScreenPtToCanvasPt' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[Register ("convScreenPtToCanvasPt", "(DD)[D", "GetConvScreenPtToCanvasPt_DDHandler")]
		public virtual unsafe global::System.Double[] ConvScreenPtToCanvasPt (double p0, double p1)
		{
			// Two-argument screen-to-canvas conversion. Its argument block holds only two slots,
			// matching (DD)[D.
			try {
				// Allocating fewer slots than the signature needs would make the Java side read
				// past the block, so the count must track the parameter list.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// Same ownership handling as the other conversions: the returned local reference
				// passes to GetArray, which copies the elements and releases it.
				return (double[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("convScreenPtToCanvasPt.(DD)[D", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter for the three-argument screen-to-canvas overload; its separate cached field keeps
		/// it from being confused with the (DD) delegate.
		/// </summary>
		static Delegate GetConvScreenPtToCanvasPt_DDIHandler ()
		{
			if (cb_convScreenPtToCanvasPt_DDI == null)
				cb_convScreenPtToCanvasPt_DDI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, int, IntPtr>) n_ConvScreenPtToCanvasPt_DDI);
			return cb_convScreenPtToCanvasPt_DDI;
		}

		/// <summary>
		/// Java-side entry point for the (DDI) overload; the int argument is forwarded as is.
		/// </summary>
		static IntPtr n_ConvScreenPtToCanvasPt_DDI (IntPtr jnienv, IntPtr native__this, double p0, double p1, int p2)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the three-argument managed overload and returns its array to Java as a new
			// array handle.
			return JNIEnv.NewArray (__this.ConvScreenPtToCanvasPt (p0, p1, p2));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='convScreenPtToCanvasPt' and count(parameter)=3 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='int']]"
		[Register ("convScreenPtToCanvasPt", "(DDI)[D", "GetConvScreenPtToCanvasPt_DDIHandler")]
		public virtual unsafe global::System.Double[] ConvScreenPtToCanvasPt (double p0, double p1, int p2)
		{
			// Screen-to-canvas conversion with an extra int, passed third as the signature
			// requires.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// The method string holds the full signature, so this call cannot reach the
				// two-argument Java overload.
				return (double[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("convScreenPtToCanvasPt.(DDI)[D", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter for the two-argument screen-to-page callback.
		/// </summary>
		static Delegate GetConvScreenPtToPagePt_DDHandler ()
		{
			if (cb_convScreenPtToPagePt_DD == null)
				cb_convScreenPtToPagePt_DD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, IntPtr>) n_ConvScreenPtToPagePt_DD);
			return cb_convScreenPtToPagePt_DD;
		}

		/// <summary>
		/// Java calls this for the (DD)[D screen-to-page overload.
		/// </summary>
		static IntPtr n_ConvScreenPtToPagePt_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the two-argument managed overload and marshals its double[] result
			// back.
			return JNIEnv.NewArray (__this.ConvScreenPtToPagePt (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='convScreenPtToPagePt' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[Register ("convScreenPtToPagePt", "(DD)[D", "GetConvScreenPtToPagePt_DDHandler")]
		public virtual unsafe global::System.Double[] ConvScreenPtToPagePt (double p0, double p1)
		{
			// Two-argument screen-to-page conversion; the Java result array is copied into a new
			// managed double[].
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// The cast to double[] matches the element type given to GetArray; both must agree
				// with the [D return in the signature.
				return (double[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("convScreenPtToPagePt.(DD)[D", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter for the three-argument screen-to-page callback, cached separately from the
		/// two-argument one.
		/// </summary>
		static Delegate GetConvScreenPtToPagePt_DDIHandler ()
		{
			if (cb_convScreenPtToPagePt_DDI == null)
				cb_convScreenPtToPagePt_DDI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, int, IntPtr>) n_ConvScreenPtToPagePt_DDI);
			return cb_convScreenPtToPagePt_DDI;
		}

		/// <summary>
		/// Java entry point for the (DDI)[D screen-to-page overload.
		/// </summary>
		static IntPtr n_ConvScreenPtToPagePt_DDI (IntPtr jnienv, IntPtr native__this, double p0, double p1, int p2)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed overload's array to Java as a fresh array handle.
			return JNIEnv.NewArray (__this.ConvScreenPtToPagePt (p0, p1, p2));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='convScreenPtToPagePt' and count(parameter)=3 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='int']]"
		[Register ("convScreenPtToPagePt", "(DDI)[D", "GetConvScreenPtToPagePt_DDIHandler")]
		public virtual unsafe global::System.Double[] ConvScreenPtToPagePt (double p0, double p1, int p2)
		{
			// Screen-to-page conversion with an int argument, using the same pack, invoke and copy
			// flow as the other conversions.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// The returned handle is owned here and released after the copy.
				return (double[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("convScreenPtToPagePt.(DDI)[D", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter for the parameterless, void destroy callback; its delegate shape is an Action
		/// over just the environment and instance handles.
		/// </summary>
		static Delegate GetDestroyHandler ()
		{
			if (cb_destroy == null)
				cb_destroy = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Destroy);
			return cb_destroy;
		}

		/// <summary>
		/// Called from Java when it invokes destroy on an object with a managed peer; it forwards
		/// to the virtual Destroy.
		/// </summary>
		static void n_Destroy (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// No value is returned to Java, so nothing needs marshaling after the call.
			__this.Destroy ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='destroy' and count(parameter)=0]"
		[Register ("destroy", "()V", "GetDestroyHandler")]
		public virtual unsafe void Destroy ()
		{
			// With no parameters, null is passed instead of an argument block. The call only
			// forwards to Java; this method keeps no managed state.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("destroy.()V", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter for the callback taking one boolean; the delegate type encodes that boolean.
		/// </summary>
		static Delegate GetDocLock_ZHandler ()
		{
			if (cb_docLock_Z == null)
				cb_docLock_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_DocLock_Z);
			return cb_docLock_Z;
		}

		/// <summary>
		/// Boolean arguments arrive already converted by the callback, so the value is forwarded
		/// unchanged.
		/// </summary>
		static void n_DocLock_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the boolean to the virtual DocLock, which reaches a managed override if
			// there is one.
			__this.DocLock (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='docLock' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("docLock", "(Z)V", "GetDocLock_ZHandler")]
		public virtual unsafe void DocLock (bool p0)
		{
			// One slot holds the boolean, matching (Z)V.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The call blocks or returns as the Java method does; no lock state is recorded in
			// managed code, so pairing of lock and unlock calls is left to callers and the Java
			// object.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("docLock.(Z)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter for the parameterless read-lock callback.
		/// </summary>
		static Delegate GetDocLockReadHandler ()
		{
			if (cb_docLockRead == null)
				cb_docLockRead = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DocLockRead);
			return cb_docLockRead;
		}

		/// <summary>
		/// Java entry point for docLockRead; it forwards to the virtual method with no arguments.
		/// </summary>
		static void n_DocLockRead (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A void call, so nothing goes back to Java.
			__this.DocLockRead ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='docLockRead' and count(parameter)=0]"
		[Register ("docLockRead", "()V", "GetDocLockReadHandler")]
		public virtual unsafe void DocLockRead ()
		{
			// Forwards to Java with no argument block; like the other lock methods, it keeps no
			// managed state.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("docLockRead.()V", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter for a callback taking an int and returning a boolean, with a delegate shape of
		/// Func&lt;..., int, bool&gt;.
		/// </summary>
		static Delegate GetDocTryLock_IHandler ()
		{
			if (cb_docTryLock_I == null)
				cb_docTryLock_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_DocTryLock_I);
			return cb_docTryLock_I;
		}

		/// <summary>
		/// The boolean result is returned straight to Java with no array or handle conversion.
		/// </summary>
		static bool n_DocTryLock_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the int unchanged; any range rules on it are enforced by the Java method,
			// not here.
			return __this.DocTryLock (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='docTryLock' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("docTryLock", "(I)Z", "GetDocTryLock_IHandler")]
		public virtual unsafe bool DocTryLock (int p0)
		{
			// Packs the int into a single slot matching (I)Z.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The Java boolean comes back directly as a C# bool.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("docTryLock.(I)Z", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter for the read-side try-lock callback, with the same int-in, bool-out shape as
		/// DocTryLock.
		/// </summary>
		static Delegate GetDocTryLockRead_IHandler ()
		{
			if (cb_docTryLockRead_I == null)
				cb_docTryLockRead_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_DocTryLockRead_I);
			return cb_docTryLockRead_I;
		}

		/// <summary>
		/// Java entry point for docTryLockRead; it resolves the peer and forwards the int.
		/// </summary>
		static bool n_DocTryLockRead_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed method's boolean to Java unchanged.
			return __this.DocTryLockRead (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='docTryLockRead' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("docTryLockRead", "(I)Z", "GetDocTryLockRead_IHandler")]
		public virtual unsafe bool DocTryLockRead (int p0)
		{
			// One int argument, as the (I)Z signature requires.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Returns whatever boolean the Java method reports.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("docTryLockRead.(I)Z", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter for the parameterless unlock callback, which returns a boolean.
		/// </summary>
		static Delegate GetDocUnlockHandler ()
		{
			if (cb_docUnlock == null)
				cb_docUnlock = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DocUnlock);
			return cb_docUnlock;
		}

		/// <summary>
		/// Java entry point for docUnlock; it returns the managed method's boolean.
		/// </summary>
		static bool n_DocUnlock (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result passes through unchanged.
			return __this.DocUnlock ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='docUnlock' and count(parameter)=0]"
		[Register ("docUnlock", "()Z", "GetDocUnlockHandler")]
		public virtual unsafe bool DocUnlock ()
		{
			// No arguments are needed, so null is passed; the Java boolean is returned as is.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("docUnlock.()Z", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter for the read-unlock callback, shaped like the unlock one.
		/// </summary>
		static Delegate GetDocUnlockReadHandler ()
		{
			if (cb_docUnlockRead == null)
				cb_docUnlockRead = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DocUnlockRead);
			return cb_docUnlockRead;
		}

		/// <summary>
		/// Java entry point for docUnlockRead.
		/// </summary>
		static bool n_DocUnlockRead (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed boolean result to Java.
			return __this.DocUnlockRead ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='docUnlockRead' and count(parameter)=0]"
		[Register ("docUnlockRead", "()Z", "GetDocUnlockReadHandler")]
		public virtual unsafe bool DocUnlockRead ()
		{
			// Forwards to Java and returns its boolean; no managed lock bookkeeping happens here.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("docUnlockRead.()Z", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter for the callback that takes a Java string handle and returns an object handle.
		/// </summary>
		static Delegate GetEnableExternalAnnotManager_Ljava_lang_String_Handler ()
		{
			if (cb_enableExternalAnnotManager_Ljava_lang_String_ == null)
				cb_enableExternalAnnotManager_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_EnableExternalAnnotManager_Ljava_lang_String_);
			return cb_enableExternalAnnotManager_Ljava_lang_String_;
		}

		/// <summary>
		/// The string arrives as a raw handle and has to be turned into a managed string before the
		/// virtual method can be called.
		/// </summary>
		static IntPtr n_EnableExternalAnnotManager_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because the string's reference belongs to the Java caller; GetString
			// only copies its characters.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands Java a new local reference to the returned wrapper's Java
			// object, so returning the managed object does not give up the caller's own reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.EnableExternalAnnotManager (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='enableExternalAnnotManager' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("enableExternalAnnotManager", "(Ljava/lang/String;)Lcom/pdftron/pdf/ExternalAnnotManager;", "GetEnableExternalAnnotManager_Ljava_lang_String_Handler")]
		public virtual unsafe global::ixratra.PDF.ExternalAnnotManager EnableExternalAnnotManager (string p0)
		{
			// Creates a Java string holding a local reference that this method owns and must
			// delete.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The try ensures the string reference is deleted even if the Java call throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// TransferLocalRef gives ownership of the returned local reference to the new or
				// existing managed wrapper.
				global::ixratra.PDF.ExternalAnnotManager __ret = global::Java.Lang.Object.GetObject<global::ixratra.PDF.ExternalAnnotManager> (_members.InstanceMethods.InvokeVirtualObjectMethod ("enableExternalAnnotManager.(Ljava/lang/String;)Lcom/pdftron/pdf/ExternalAnnotManager;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Deleting here, after the call has finished, is in time because Java has already
				// used the string.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter for the parameterless void undo/redo callback.
		/// </summary>
		static Delegate GetEnableUndoRedoHandler ()
		{
			if (cb_enableUndoRedo == null)
				cb_enableUndoRedo = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EnableUndoRedo);
			return cb_enableUndoRedo;
		}

		/// <summary>
		/// Java entry point for enableUndoRedo; it forwards with no arguments.
		/// </summary>
		static void n_EnableUndoRedo (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A void call, so nothing is marshaled back.
			__this.EnableUndoRedo ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='enableUndoRedo' and count(parameter)=0]"
		[Register ("enableUndoRedo", "()V", "GetEnableUndoRedoHandler")]
		public virtual unsafe void EnableUndoRedo ()
		{
			// Forwards to Java with no argument block.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("enableUndoRedo.()V", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter for the executeAction overload taking an Action; its cached field is separate
		/// from the ActionParameter overload's.
		/// </summary>
		static Delegate GetExecuteAction_Lcom_pdftron_pdf_Action_Handler ()
		{
			if (cb_executeAction_Lcom_pdftron_pdf_Action_ == null)
				cb_executeAction_Lcom_pdftron_pdf_Action_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ExecuteAction_Lcom_pdftron_pdf_Action_);
			return cb_executeAction_Lcom_pdftron_pdf_Action_;
		}

		/// <summary>
		/// The Action arrives as a raw handle and is wrapped before dispatch.
		/// </summary>
		static void n_ExecuteAction_Lcom_pdftron_pdf_Action_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject finds or creates the managed wrapper for the handle; DoNotTransfer leaves
			// the caller's reference alone.
			global::ixratra.PDF.Action p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Action> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ExecuteAction (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='executeAction' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Action']]"
		[Register ("executeAction", "(Lcom/pdftron/pdf/Action;)V", "GetExecuteAction_Lcom_pdftron_pdf_Action_Handler")]
		public virtual unsafe void ExecuteAction (global::ixratra.PDF.Action p0)
		{
			// One object slot, matching (Lcom/pdftron/pdf/Action;)V.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null Action is passed as a zero handle, so Java receives null instead of the call
			// failing in managed code.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("executeAction.(Lcom/pdftron/pdf/Action;)V", this, __args);
			// KeepAlive keeps p0 reachable until the Java call returns, so its handle cannot be
			// released while Java is still using it.
			GC.KeepAlive (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter for the executeAction overload taking an ActionParameter.
		/// </summary>
		static Delegate GetExecuteAction_Lcom_pdftron_pdf_ActionParameter_Handler ()
		{
			if (cb_executeAction_Lcom_pdftron_pdf_ActionParameter_ == null)
				cb_executeAction_Lcom_pdftron_pdf_ActionParameter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ExecuteAction_Lcom_pdftron_pdf_ActionParameter_);
			return cb_executeAction_Lcom_pdftron_pdf_ActionParameter_;
		}

		/// <summary>
		/// Java entry point for the ActionParameter overload; overload choice is fixed by the
		/// signature it was registered with.
		/// </summary>
		static void n_ExecuteAction_Lcom_pdftron_pdf_ActionParameter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming handle as an ActionParameter without taking its reference.
			global::ixratra.PDF.ActionParameter p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.ActionParameter> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ExecuteAction (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='executeAction' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.ActionParameter']]"
		[Register ("executeAction", "(Lcom/pdftron/pdf/ActionParameter;)V", "GetExecuteAction_Lcom_pdftron_pdf_ActionParameter_Handler")]
		public virtual unsafe void ExecuteAction (global::ixratra.PDF.ActionParameter p0)
		{
			// Single object slot for the ActionParameter argument.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null maps to a zero handle; otherwise the wrapper's Java handle is passed.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("executeAction.(Lcom/pdftron/pdf/ActionParameter;)V", this, __args);
			// Keeps the argument alive through the Java call, as in the Action overload.
			GC.KeepAlive (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter for the five-argument findText callback: a string handle followed by four
		/// booleans.
		/// </summary>
		static Delegate GetFindText_Ljava_lang_String_ZZZZHandler ()
		{
			if (cb_findText_Ljava_lang_String_ZZZZ == null)
				cb_findText_Ljava_lang_String_ZZZZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool, bool, bool, bool>) n_FindText_Ljava_lang_String_ZZZZ);
			return cb_findText_Ljava_lang_String_ZZZZ;
		}

		/// <summary>
		/// The four booleans arrive ready to use; only the string handle needs conversion.
		/// </summary>
		static void n_FindText_Ljava_lang_String_ZZZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2, bool p3, bool p4)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string without taking the caller's reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FindText (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='findText' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean']]"
		[Register ("findText", "(Ljava/lang/String;ZZZZ)V", "GetFindText_Ljava_lang_String_ZZZZHandler")]
		public virtual unsafe void FindText (string p0, bool p1, bool p2, bool p3, bool p4)
		{
			// The search string becomes a local Java string reference that the finally block
			// deletes.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Five slots: the string handle first, then the four booleans in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				// Void call; results of the search, if any, are not returned through this method.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("findText.(Ljava/lang/String;ZZZZ)V", this, __args);
			} finally {
				// Deleted whether or not the Java call succeeded.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter for the six-argument findText overload, which adds an int after the four
		/// booleans.
		/// </summary>
		static Delegate GetFindText_Ljava_lang_String_ZZZZIHandler ()
		{
			if (cb_findText_Ljava_lang_String_ZZZZI == null)
				cb_findText_Ljava_lang_String_ZZZZI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool, bool, bool, bool, int>) n_FindText_Ljava_lang_String_ZZZZI);
			return cb_findText_Ljava_lang_String_ZZZZI;
		}

		/// <summary>
		/// Java entry point for (Ljava/lang/String;ZZZZI)V; it forwards all six values.
		/// </summary>
		static void n_FindText_Ljava_lang_String_ZZZZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2, bool p3, bool p4, int p5)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the six-argument managed overload, selected by argument count.
			__this.FindText (p0, p1, p2, p3, p4, p5);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='findText' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean'] and parameter[6][@type='int']]"
		[Register ("findText", "(Ljava/lang/String;ZZZZI)V", "GetFindText_Ljava_lang_String_ZZZZIHandler")]
		public virtual unsafe void FindText (string p0, bool p1, bool p2, bool p3, bool p4, int p5)
		{
			// Creates the Java string for the search text; it is owned here until the finally
			// block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Six slots: string, four booleans, then the int, in that exact order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("findText.(Ljava/lang/String;ZZZZI)V", this, __args);
			} finally {
				// Releases the string reference after the call, including when the call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter for the parameterless callback that returns a long array handle.
		/// </summary>
		static Delegate GetGetAllCanvasPixelSizesHandler ()
		{
			if (cb_getAllCanvasPixelSizes == null)
				cb_getAllCanvasPixelSizes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAllCanvasPixelSizes);
			return cb_getAllCanvasPixelSizes;
		}

		/// <summary>
		/// Java entry point for getAllCanvasPixelSizes.
		/// </summary>
		static IntPtr n_GetAllCanvasPixelSizes (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the managed long[] into a new Java long array for the caller.
			return JNIEnv.NewArray (__this.GetAllCanvasPixelSizes ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getAllCanvasPixelSizes' and count(parameter)=0]"
		[Register ("getAllCanvasPixelSizes", "()[J", "GetGetAllCanvasPixelSizesHandler")]
		public virtual unsafe global::System.Int64[] GetAllCanvasPixelSizes ()
		{
			// Invokes the Java method and copies its long array, signature [J, into a managed
			// long[]; the element type passed to GetArray must match that signature.
			return (long[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAllCanvasPixelSizes.()[J", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
		}
	}
}
