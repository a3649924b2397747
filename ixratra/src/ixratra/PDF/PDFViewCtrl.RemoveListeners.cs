/*
 * Binds Java methods of the underlying view class to managed code in both directions. Each public
 * virtual method goes from managed code to Java: it packs any arguments into a stack buffer of JNI
 * values, or passes null when there are none, and calls the Java method named by its
 * "name.signature" id through the shared _members table. Each static n_ method goes the other way:
 * Java calls it with raw JNI handles, it finds the managed peer for those handles and calls the
 * public virtual method, so an override in a managed subclass runs. Each static Get...Handler
 * method builds the matching n_ method into a delegate once, caches it in a static field and
 * returns it, and the Register attribute on the public method names that getter.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ixratra.PDF {

	public partial class PDFViewCtrl : global::Android.Views.ViewGroup {

				// void postCustomEvent (java.lang.Object arg0);
		static void n_PostCustomEvent_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// GetObject finds or creates the managed peer for the Java receiver; DoNotTransfer
			// leaves the JNI reference owned by the Java caller, so the wrapper does not delete it
			// when done.
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped the same way; a zero handle, which is Java null, yields a
			// null peer.
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a managed subclass that overrides PostCustomEvent receives the
			// Java-side call here.
			__this.PostCustomEvent (p0);
		}

		/// <summary>
		/// The JNI signature "(Ljava/lang/Object;)V" means one object argument and a void return;
		/// the third string names the static getter that supplies the Java-to-managed callback.
		/// </summary>
		[Register ("postCustomEvent", "(Ljava/lang/Object;)V", "GetPostCustomEvent_Ljava_lang_Object_Handler")]
		public virtual unsafe void PostCustomEvent (global::Java.Lang.Object p0)
		{
			// The id joins the Java name and JNI signature; _members resolves it to a Java method,
			// so it must match the Java declaration exactly or the lookup fails when called.
			const string __id = "postCustomEvent.(Ljava/lang/Object;)V";
			// stackalloc puts the single argument slot in this stack frame: no heap allocation,
			// and it is gone when the method returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null argument becomes IntPtr.Zero so Java receives null; otherwise the peer's JNI
			// handle is passed.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The Java method runs synchronously on this thread; any Java exception it throws
			// surfaces here as a managed exception.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps p0 reachable until the Java call has returned, so its handle stored in the
			// buffer cannot be released by collection mid-call.
			GC.KeepAlive (p0);
		}

		// void prepareAnnotsForMouse (int arg0);
		static void n_PrepareAnnotsForMouse_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Same peer lookup as the other callbacks; the int needs no conversion since JNI
			// passes it by value.
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the one-argument overload; the three-argument one has its own
			// callback.
			__this.PrepareAnnotsForMouse (p0);
		}

		/// <summary>
		/// "(I)V" is one int argument and a void return, which is what separates this overload from
		/// the "(IDD)V" one.
		/// </summary>
		[Register ("prepareAnnotsForMouse", "(I)V", "GetPrepareAnnotsForMouse_IHandler")]
		public virtual unsafe void PrepareAnnotsForMouse (int p0)
		{
			// Overloads share a Java name, so the signature part of the id is what selects this
			// one.
			const string __id = "prepareAnnotsForMouse.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A primitive is copied into the slot by value, so unlike object arguments no
			// GC.KeepAlive follows.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Returns the delegate the runtime registers as the Java native implementation for the
		/// one-int overload.
		/// </summary>
		static Delegate GetPrepareAnnotsForMouse_IHandler ()
		{
			// The delegate is created only on the first call; the static field then keeps it alive
			// for as long as Java may call through it, and later calls return the same instance.
			if (cb_prepareAnnotsForMouse_I == null)
				cb_prepareAnnotsForMouse_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_PrepareAnnotsForMouse_I);
			// Each overload has its own cache field, so the two prepareAnnotsForMouse getters
			// never hand out each other's delegate.
			return cb_prepareAnnotsForMouse_I;
		}

		// void prepareAnnotsForMouse (int arg0, double arg1, double arg2);
		static void n_PrepareAnnotsForMouse_IDD (IntPtr jnienv, IntPtr native__this, int p0, double p1, double p2)
		{
			// The int and two doubles arrive already unboxed from JNI.
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Argument order is kept as received: int first, then the two doubles.
			__this.PrepareAnnotsForMouse (p0, p1, p2);
		}

		/// <summary>
		/// "(IDD)V" is an int followed by two doubles, returning void.
		/// </summary>
		[Register ("prepareAnnotsForMouse", "(IDD)V", "GetPrepareAnnotsForMouse_IDDHandler")]
		public virtual unsafe void PrepareAnnotsForMouse (int p0, double p1, double p2)
		{
			const string __id = "prepareAnnotsForMouse.(IDD)V";
			// Three slots, filled in the same order as the signature; swapping them would pass the
			// values to the wrong Java parameters.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// Slot 2 is the second double, the last D in the signature.
			__args [2] = new JniArgumentValue (p2);
			// No GC.KeepAlive is needed because all three arguments are primitives.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Hands the runtime the callback for the three-argument overload.
		/// </summary>
		static Delegate GetPrepareAnnotsForMouse_IDDHandler ()
		{
			// The Action type lists the JNI environment and receiver pointers first, then the int
			// and two doubles, and has to match the n_ method's parameters for the cast to
			// compile.
			if (cb_prepareAnnotsForMouse_IDD == null)
				cb_prepareAnnotsForMouse_IDD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, double, double>) n_PrepareAnnotsForMouse_IDD);
			return cb_prepareAnnotsForMouse_IDD;
		}

		// void prepareWords (int arg0);
		static void n_PrepareWords_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Wraps the Java receiver without taking ownership of its reference.
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the int unchanged to the virtual PrepareWords.
			__this.PrepareWords (p0);
		}

		/// <summary>
		/// "(I)V": one int argument and a void return.
		/// </summary>
		[Register ("prepareWords", "(I)V", "GetPrepareWords_IHandler")]
		public virtual unsafe void PrepareWords (int p0)
		{
			const string __id = "prepareWords.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int is copied into the only slot.
			__args [0] = new JniArgumentValue (p0);
			// Returns once the Java prepareWords call completes.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Supplies the callback named in PrepareWords' Register attribute.
		/// </summary>
		static Delegate GetPrepareWords_IHandler ()
		{
			// Created once and then reused from the static field.
			if (cb_prepareWords_I == null)
				cb_prepareWords_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_PrepareWords_I);
			return cb_prepareWords_I;
		}

		// void purgeMemory ();
		static void n_PurgeMemory (IntPtr jnienv, IntPtr native__this)
		{
			// A call with no arguments: only the receiver has to be turned into a managed peer.
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A managed override of PurgeMemory runs here when Java calls purgeMemory on this
			// object.
			__this.PurgeMemory ();
		}

		/// <summary>
		/// "()V" is no arguments and a void return.
		/// </summary>
		[Register ("purgeMemory", "()V", "GetPurgeMemoryHandler")]
		public virtual unsafe void PurgeMemory ()
		{
			const string __id = "purgeMemory.()V";
			// With no arguments there is no buffer; null is passed in its place.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Returns the cached callback for purgeMemory, creating it on the first request.
		/// </summary>
		static Delegate GetPurgeMemoryHandler ()
		{
			if (cb_purgeMemory == null)
				cb_purgeMemory = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PurgeMemory);
			return cb_purgeMemory;
		}

		// void purgeMemoryDueToOOM ();
		static void n_PurgeMemoryDueToOOM (IntPtr jnienv, IntPtr native__this)
		{
			// Same peer lookup as PurgeMemory's callback; the two are separate Java methods with
			// separate callbacks.
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual PurgeMemoryDueToOOM.
			__this.PurgeMemoryDueToOOM ();
		}

		/// <summary>
		/// Also "()V", but a different Java name, so it resolves to a different method than
		/// purgeMemory.
		/// </summary>
		[Register ("purgeMemoryDueToOOM", "()V", "GetPurgeMemoryDueToOOMHandler")]
		public virtual unsafe void PurgeMemoryDueToOOM ()
		{
			const string __id = "purgeMemoryDueToOOM.()V";
			// No arguments, so null stands in for the argument buffer.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate for purgeMemoryDueToOOM, cached in its own static field.
		/// </summary>
		static Delegate GetPurgeMemoryDueToOOMHandler ()
		{
			if (cb_purgeMemoryDueToOOM == null)
				cb_purgeMemoryDueToOOM = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PurgeMemoryDueToOOM);
			return cb_purgeMemoryDueToOOM;
		}

		// java.lang.String redo ();
		static IntPtr n_Redo (IntPtr jnienv, IntPtr native__this)
		{
			// The only callback in this group that returns an object reference to Java.
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString copies the managed string into a new Java string and returns its handle as
			// the value Java receives.
			return JNIEnv.NewString (__this.Redo ());
		}

		/// <summary>
		/// "()Ljava/lang/String;" is no arguments and a String return.
		/// </summary>
		[Register ("redo", "()Ljava/lang/String;", "GetRedoHandler")]
		public virtual unsafe string Redo ()
		{
			const string __id = "redo.()Ljava/lang/String;";
			// The Java call returns a local reference; GetString copies its text into a managed
			// string and, because of TransferLocalRef, takes ownership of that reference and
			// releases it, so repeated calls do not fill the JNI local reference table.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetRedoHandler ()
		{
			// The Func type ends in IntPtr because the callback returns a JNI string handle, not a
			// managed string.
			if (cb_redo == null)
				cb_redo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Redo);
			return cb_redo;
		}

		// void refreshAndUpdate (com.pdftron.pdf.ViewChangeCollection arg0);
		static void n_RefreshAndUpdate_Lcom_pdftron_pdf_ViewChangeCollection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped as the ViewChangeCollection binding type, not plain
			// Java.Lang.Object, so the override gets a typed parameter.
			global::ixratra.PDF.ViewChangeCollection p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.ViewChangeCollection> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards the typed argument to the virtual RefreshAndUpdate.
			__this.RefreshAndUpdate (p0);
		}

		/// <summary>
		/// The signature names the Java class that ViewChangeCollection binds; the types must
		/// correspond or the id lookup fails.
		/// </summary>
		[Register ("refreshAndUpdate", "(Lcom/pdftron/pdf/ViewChangeCollection;)V", "GetRefreshAndUpdate_Lcom_pdftron_pdf_ViewChangeCollection_Handler")]
		public virtual unsafe void RefreshAndUpdate (global::ixratra.PDF.ViewChangeCollection p0)
		{
			const string __id = "refreshAndUpdate.(Lcom/pdftron/pdf/ViewChangeCollection;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null collection is sent as a zero handle, that is Java null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the collection's peer alive across the Java call so its handle stays valid.
			GC.KeepAlive (p0);
		}

		static Delegate GetRefreshAndUpdate_Lcom_pdftron_pdf_ViewChangeCollection_Handler ()
		{
			// Cached after the first call, like every getter here.
			if (cb_refreshAndUpdate_Lcom_pdftron_pdf_ViewChangeCollection_ == null)
				cb_refreshAndUpdate_Lcom_pdftron_pdf_ViewChangeCollection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RefreshAndUpdate_Lcom_pdftron_pdf_ViewChangeCollection_);
			return cb_refreshAndUpdate_Lcom_pdftron_pdf_ViewChangeCollection_;
		}

		// void removeDocumentDownloadListener (com.pdftron.pdf.PDFViewCtrl.DocumentDownloadListener arg0);
		static void n_RemoveDocumentDownloadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentDownloadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The peer is requested as the nested listener interface type, so the Java object only
			// has to implement that interface.
			global::ixratra.PDF.PDFViewCtrl.IDocumentDownloadListener p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.IDocumentDownloadListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveDocumentDownloadListener (p0);
		}

		/// <summary>
		/// The "$" in the signature marks DocumentDownloadListener as a type nested inside the Java
		/// PDFViewCtrl, matching the nested managed interface.
		/// </summary>
		[Register ("removeDocumentDownloadListener", "(Lcom/pdftron/pdf/PDFViewCtrl$DocumentDownloadListener;)V", "GetRemoveDocumentDownloadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentDownloadListener_Handler")]
		public virtual unsafe void RemoveDocumentDownloadListener (global::ixratra.PDF.PDFViewCtrl.IDocumentDownloadListener p0)
		{
			const string __id = "removeDocumentDownloadListener.(Lcom/pdftron/pdf/PDFViewCtrl$DocumentDownloadListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The parameter is typed as an interface, so it is cast to Java.Lang.Object to read
			// its handle; the cast throws InvalidCastException if the implementation does not
			// derive from Java.Lang.Object.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// The listener's peer stays reachable until Java has finished with the handle in the
			// buffer.
			GC.KeepAlive (p0);
		}

		static Delegate GetRemoveDocumentDownloadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentDownloadListener_Handler ()
		{
			// Returns the same delegate on every call after the first.
			if (cb_removeDocumentDownloadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentDownloadListener_ == null)
				cb_removeDocumentDownloadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentDownloadListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveDocumentDownloadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentDownloadListener_);
			return cb_removeDocumentDownloadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentDownloadListener_;
		}

		// void removeDocumentLoadListener (com.pdftron.pdf.PDFViewCtrl.DocumentLoadListener arg0);
		static void n_RemoveDocumentLoadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentLoadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wrapped as IDocumentLoadListener, following the same pattern as the
			// download-listener callback.
			global::ixratra.PDF.PDFViewCtrl.IDocumentLoadListener p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.IDocumentLoadListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveDocumentLoadListener (p0);
		}

		/// <summary>
		/// The signature names the nested Java DocumentLoadListener interface.
		/// </summary>
		[Register ("removeDocumentLoadListener", "(Lcom/pdftron/pdf/PDFViewCtrl$DocumentLoadListener;)V", "GetRemoveDocumentLoadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentLoadListener_Handler")]
		public virtual unsafe void RemoveDocumentLoadListener (global::ixratra.PDF.PDFViewCtrl.IDocumentLoadListener p0)
		{
			const string __id = "removeDocumentLoadListener.(Lcom/pdftron/pdf/PDFViewCtrl$DocumentLoadListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The handle passed to Java is the one behind the managed listener object, so the
			// listener given here must be a Java.Lang.Object-backed peer.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the listener alive until the call returns.
			GC.KeepAlive (p0);
		}

		static Delegate GetRemoveDocumentLoadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentLoadListener_Handler ()
		{
			// Lazily builds the callback for removeDocumentLoadListener.
			if (cb_removeDocumentLoadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentLoadListener_ == null)
				cb_removeDocumentLoadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentLoadListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveDocumentLoadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentLoadListener_);
			return cb_removeDocumentLoadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentLoadListener_;
		}

		// void removeOnCanvasSizeChangeListener (com.pdftron.pdf.PDFViewCtrl.OnCanvasSizeChangeListener arg0);
		static void n_RemoveOnCanvasSizeChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_OnCanvasSizeChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wrapped as IOnCanvasSizeChangeListener.
			global::ixratra.PDF.PDFViewCtrl.IOnCanvasSizeChangeListener p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.IOnCanvasSizeChangeListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveOnCanvasSizeChangeListener (p0);
		}

		[Register ("removeOnCanvasSizeChangeListener", "(Lcom/pdftron/pdf/PDFViewCtrl$OnCanvasSizeChangeListener;)V", "GetRemoveOnCanvasSizeChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_OnCanvasSizeChangeListener_Handler")]
		public virtual unsafe void RemoveOnCanvasSizeChangeListener (global::ixratra.PDF.PDFViewCtrl.IOnCanvasSizeChangeListener p0)
		{
			// Name and signature must match the Java declaration exactly for the lookup to
			// succeed.
			const string __id = "removeOnCanvasSizeChangeListener.(Lcom/pdftron/pdf/PDFViewCtrl$OnCanvasSizeChangeListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null becomes a zero handle; otherwise the cast gives access to the listener's JNI
			// handle.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the listener's peer alive through the Java call.
			GC.KeepAlive (p0);
		}

		static Delegate GetRemoveOnCanvasSizeChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_OnCanvasSizeChangeListener_Handler ()
		{
			// The delegate is created once and held in the static field.
			if (cb_removeOnCanvasSizeChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_OnCanvasSizeChangeListener_ == null)
				cb_removeOnCanvasSizeChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_OnCanvasSizeChangeListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveOnCanvasSizeChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_OnCanvasSizeChangeListener_);
			return cb_removeOnCanvasSizeChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_OnCanvasSizeChangeListener_;
		}

		// void removePageChangeListener (com.pdftron.pdf.PDFViewCtrl.PageChangeListener arg0);
		static void n_RemovePageChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_PageChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wrapped as IPageChangeListener before being passed to the managed method.
			global::ixratra.PDF.PDFViewCtrl.IPageChangeListener p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.IPageChangeListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemovePageChangeListener (p0);
		}

		/// <summary>
		/// The signature names the nested Java PageChangeListener interface.
		/// </summary>
		[Register ("removePageChangeListener", "(Lcom/pdftron/pdf/PDFViewCtrl$PageChangeListener;)V", "GetRemovePageChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_PageChangeListener_Handler")]
		public virtual unsafe void RemovePageChangeListener (global::ixratra.PDF.PDFViewCtrl.IPageChangeListener p0)
		{
			const string __id = "removePageChangeListener.(Lcom/pdftron/pdf/PDFViewCtrl$PageChangeListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Same conversion as the other listener removals: a zero handle for null, otherwise
			// the handle of the Java.Lang.Object behind the listener.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the listener alive until Java returns.
			GC.KeepAlive (p0);
		}

		static Delegate GetRemovePageChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_PageChangeListener_Handler ()
		{
			// Builds the removePageChangeListener callback only on the first request.
			if (cb_removePageChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_PageChangeListener_ == null)
				cb_removePageChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_PageChangeListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemovePageChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_PageChangeListener_);
			return cb_removePageChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_PageChangeListener_;
		}

		// void removeThumbAsyncListener (com.pdftron.pdf.PDFViewCtrl.ThumbAsyncListener arg0);
		static void n_RemoveThumbAsyncListener_Lcom_pdftron_pdf_PDFViewCtrl_ThumbAsyncListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wrapped as IThumbAsyncListener.
			global::ixratra.PDF.PDFViewCtrl.IThumbAsyncListener p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.IThumbAsyncListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveThumbAsyncListener (p0);
		}

		[Register ("removeThumbAsyncListener", "(Lcom/pdftron/pdf/PDFViewCtrl$ThumbAsyncListener;)V", "GetRemoveThumbAsyncListener_Lcom_pdftron_pdf_PDFViewCtrl_ThumbAsyncListener_Handler")]
		public virtual unsafe void RemoveThumbAsyncListener (global::ixratra.PDF.PDFViewCtrl.IThumbAsyncListener p0)
		{
			// The id has to match the Java name and signature character for character.
			const string __id = "removeThumbAsyncListener.(Lcom/pdftron/pdf/PDFViewCtrl$ThumbAsyncListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The interface-to-Java.Lang.Object cast here has the same precondition as in the
			// other removal methods.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the listener reachable across the Java call.
			GC.KeepAlive (p0);
		}

		static Delegate GetRemoveThumbAsyncListener_Lcom_pdftron_pdf_PDFViewCtrl_ThumbAsyncListener_Handler ()
		{
			// Cached delegate for removeThumbAsyncListener.
			if (cb_removeThumbAsyncListener_Lcom_pdftron_pdf_PDFViewCtrl_ThumbAsyncListener_ == null)
				cb_removeThumbAsyncListener_Lcom_pdftron_pdf_PDFViewCtrl_ThumbAsyncListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveThumbAsyncListener_Lcom_pdftron_pdf_PDFViewCtrl_ThumbAsyncListener_);
			return cb_removeThumbAsyncListener_Lcom_pdftron_pdf_PDFViewCtrl_ThumbAsyncListener_;
		}

		// void removeUniversalDocumentConversionListener (com.pdftron.pdf.PDFViewCtrl.UniversalDocumentConversionListener arg0);
		static void n_RemoveUniversalDocumentConversionListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentConversionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wrapped as IUniversalDocumentConversionListener.
			global::ixratra.PDF.PDFViewCtrl.IUniversalDocumentConversionListener p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.IUniversalDocumentConversionListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveUniversalDocumentConversionListener (p0);
		}

		/// <summary>
		/// The signature names the nested Java UniversalDocumentConversionListener interface.
		/// </summary>
		[Register ("removeUniversalDocumentConversionListener", "(Lcom/pdftron/pdf/PDFViewCtrl$UniversalDocumentConversionListener;)V", "GetRemoveUniversalDocumentConversionListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentConversionListener_Handler")]
		public virtual unsafe void RemoveUniversalDocumentConversionListener (global::ixratra.PDF.PDFViewCtrl.IUniversalDocumentConversionListener p0)
		{
			const string __id = "removeUniversalDocumentConversionListener.(Lcom/pdftron/pdf/PDFViewCtrl$UniversalDocumentConversionListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null is sent as a zero handle; any other listener passes the handle of its
			// Java.Lang.Object peer.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the listener alive until the Java call returns.
			GC.KeepAlive (p0);
		}

		static Delegate GetRemoveUniversalDocumentConversionListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentConversionListener_Handler ()
		{
			// Created on first use and then reused.
			if (cb_removeUniversalDocumentConversionListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentConversionListener_ == null)
				cb_removeUniversalDocumentConversionListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentConversionListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveUniversalDocumentConversionListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentConversionListener_);
			return cb_removeUniversalDocumentConversionListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentConversionListener_;
		}

		// void requestRendering ();
		static void n_RequestRendering (IntPtr jnienv, IntPtr native__this)
		{
			// No arguments, so only the receiver needs wrapping.
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Lets a managed override handle a Java-side requestRendering call.
			__this.RequestRendering ();
		}

		/// <summary>
		/// "()V": no arguments and a void return.
		/// </summary>
		[Register ("requestRendering", "()V", "GetRequestRenderingHandler")]
		public virtual unsafe void RequestRendering ()
		{
			const string __id = "requestRendering.()V";
			// No arguments, so null is passed instead of a buffer.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Returns the cached requestRendering callback.
		/// </summary>
		static Delegate GetRequestRenderingHandler ()
		{
			if (cb_requestRendering == null)
				cb_requestRendering = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RequestRendering);
			return cb_requestRendering;
		}

		// void resume ();
		static void n_Resume (IntPtr jnienv, IntPtr native__this)
		{
			// Wraps the receiver without taking ownership of its reference.
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual Resume.
			__this.Resume ();
		}

		/// <summary>
		/// "()V": no arguments and a void return.
		/// </summary>
		[Register ("resume", "()V", "GetResumeHandler")]
		public virtual unsafe void Resume ()
		{
			const string __id = "resume.()V";
			// Calls the Java resume with no argument buffer.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Builds the resume delegate once and caches it.
		/// </summary>
		static Delegate GetResumeHandler ()
		{
			if (cb_resume == null)
				cb_resume = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Resume);
			return cb_resume;
		}

		// void revertAllChanges ();
		static void n_RevertAllChanges (IntPtr jnienv, IntPtr native__this)
		{
			// Wraps the receiver for the revertAllChanges callback.
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual RevertAllChanges.
			__this.RevertAllChanges ();
		}

		/// <summary>
		/// "()V": no arguments and a void return.
		/// </summary>
		[Register ("revertAllChanges", "()V", "GetRevertAllChangesHandler")]
		public virtual unsafe void RevertAllChanges ()
		{
			const string __id = "revertAllChanges.()V";
			// Calls the Java revertAllChanges with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for revertAllChanges.
		/// </summary>
		static Delegate GetRevertAllChangesHandler ()
		{
			if (cb_revertAllChanges == null)
				cb_revertAllChanges = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RevertAllChanges);
			return cb_revertAllChanges;
		}

		// void rotateClockwise ();
		static void n_RotateClockwise (IntPtr jnienv, IntPtr native__this)
		{
			// Wraps the receiver for the rotateClockwise callback.
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A managed override of RotateClockwise runs when Java calls rotateClockwise.
			__this.RotateClockwise ();
		}

		/// <summary>
		/// "()V": no arguments and a void return.
		/// </summary>
		[Register ("rotateClockwise", "()V", "GetRotateClockwiseHandler")]
		public virtual unsafe void RotateClockwise ()
		{
			const string __id = "rotateClockwise.()V";
			// No arguments, so null stands in for the buffer.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Returns the rotateClockwise callback, created once.
		/// </summary>
		static Delegate GetRotateClockwiseHandler ()
		{
			if (cb_rotateClockwise == null)
				cb_rotateClockwise = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RotateClockwise);
			return cb_rotateClockwise;
		}

		// void rotateCounterClockwise ();
		static void n_RotateCounterClockwise (IntPtr jnienv, IntPtr native__this)
		{
			// Wraps the receiver for the counter-clockwise callback.
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual RotateCounterClockwise.
			__this.RotateCounterClockwise ();
		}

		/// <summary>
		/// A separate Java method from rotateClockwise, with its own id and callback.
		/// </summary>
		[Register ("rotateCounterClockwise", "()V", "GetRotateCounterClockwiseHandler")]
		public virtual unsafe void RotateCounterClockwise ()
		{
			const string __id = "rotateCounterClockwise.()V";
			// Calls the Java rotateCounterClockwise with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for rotateCounterClockwise.
		/// </summary>
		static Delegate GetRotateCounterClockwiseHandler ()
		{
			if (cb_rotateCounterClockwise == null)
				cb_rotateCounterClockwise = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RotateCounterClockwise);
			return cb_rotateCounterClockwise;
		}

		// boolean select (double arg0, double arg1, double arg2, double arg3);
		static bool n_Select_DDDD (IntPtr jnienv, IntPtr native__this, double p0, double p1, double p2, double p3)
		{
			// The four doubles arrive unboxed and are passed through in order.
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's bool is returned directly as the Java boolean result.
			return __this.Select (p0, p1, p2, p3);
		}

		/// <summary>
		/// "(DDDD)Z" is four doubles and a boolean return.
		/// </summary>
		[Register ("select", "(DDDD)Z", "GetSelect_DDDDHandler")]
		public virtual unsafe bool Select (double p0, double p1, double p2, double p3)
		{
			const string __id = "select.(DDDD)Z";
			// Four slots, filled in signature order.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			// InvokeVirtualBooleanMethod returns the Java method's boolean result as a managed
			// bool.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

		/// <summary>
		/// The Func type ends in bool, matching the "Z" return in the signature.
		/// </summary>
		static Delegate GetSelect_DDDDHandler ()
		{
			if (cb_select_DDDD == null)
				cb_select_DDDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double, double, bool>) n_Select_DDDD);
			return cb_select_DDDD;
		}

		// boolean select (double arg0, double arg1, int arg2, double arg3, double arg4, int arg5);
		static bool n_Select_DDIDDI (IntPtr jnienv, IntPtr native__this, double p0, double p1, int p2, double p3, double p4, int p5)
		{
			// Six primitive arguments in the mixed order double, double, int, double, double, int,
			// matching "(DDIDDI)Z".
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the six-argument Select overload with the arguments in their received order;
			// reordering the ints and doubles would not compile against that overload.
			return __this.Select (p0, p1, p2, p3, p4, p5);
		}

		/// <summary>
		/// Returns the callback for the six-argument select overload.
		/// </summary>
		static Delegate GetSelect_DDIDDIHandler ()
		{
			// The Func type parameters must follow the n_Select_DDIDDI parameters exactly, ending
			// in bool for the boolean result.
			if (cb_select_DDIDDI == null)
				cb_select_DDIDDI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, int, double, double, int, bool>) n_Select_DDIDDI);
			// Later calls get the same cached delegate, which stays referenced by the static
			// field.
			return cb_select_DDIDDI;
		}

	}
}
