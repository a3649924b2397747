/*
 * Exposes properties of a Java view control to C# and lets Java call back into C# overrides of
 * them. Each getter or setter forwards to the matching Java method through _members, using a key
 * of method name, a dot and JNI signature, and converts object results under JNI
 * reference-ownership rules. Each Register attribute pairs a Java method with a static connector
 * method. The connector builds a delegate over an n_ callback once and caches it. That callback
 * finds the C# wrapper for the Java object and calls the virtual C# property, so a C# subclass
 * override runs when Java invokes the method.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;


namespace ixratra.PDF {
	public partial class PDFViewCtrl : global::Android.Views.ViewGroup {

#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on CurrentMousePosition; the runtime calls it
		/// when it binds the Java method to managed code. The delegate is created on the first call
		/// only and kept in cb_getCurrentMousePosition, so every later call hands back that same
		/// instance.
		/// </summary>
		static Delegate GetGetCurrentMousePositionHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetCurrentMousePosition so that a managed
			// exception thrown inside it is handled at the JNI boundary instead of unwinding
			// through native frames.
			if (cb_getCurrentMousePosition == null)
				cb_getCurrentMousePosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentMousePosition);
			return cb_getCurrentMousePosition;
		}

		/// <summary>
		/// Callback Java reaches through that delegate: jnienv is the calling thread's JNI
		/// environment and native__this is the handle of the Java object the method was invoked on;
		/// the IntPtr returned is a JNI reference handed to the Java caller.
		/// </summary>
		static IntPtr n_GetCurrentMousePosition (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the handle for this belongs to the JNI call frame, so the
			// wrapper must neither take it over nor release it; GetObject returns the C# peer
			// already tied to that Java object when there is one.
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property so a subclass override decides the point;
			// ToLocalJniHandle gives Java a fresh local reference of its own rather than the
			// handle the C# PointF wrapper keeps.
			return JNIEnv.ToLocalJniHandle (__this.CurrentMousePosition);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getCurrentMousePosition' and count(parameter)=0]"
		public virtual unsafe global::Android.Graphics.PointF CurrentMousePosition {
			// The signature "()Landroid/graphics/PointF;" reads as no parameters, returning an
			// android.graphics.PointF object; the third argument names the connector above.
			[Register ("getCurrentMousePosition", "()Landroid/graphics/PointF;", "GetGetCurrentMousePositionHandler")]
			get {
				// The key is the Java method name, a dot, then the same JNI signature as in
				// Register; _members looks the Java method up by this text, so a mismatch here
				// surfaces only when the getter runs.
				const string __id = "getCurrentMousePosition.()Landroid/graphics/PointF;";
			try {
				// Dispatches virtually in Java, so an override of getCurrentMousePosition in a
				// Java subclass is the one that answers; the argument pointer is null because the
				// method takes no parameters.
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the PointF wrapper, which
				// then owns and frees it; a null Java result comes back as a null C# value.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same connector pattern for getCurrentPage, with the callback returning a plain int, so
		/// no reference conversion is needed on the way back to Java.
		/// </summary>
		static Delegate GetGetCurrentPageHandler ()
		{
			if (cb_getCurrentPage == null)
				cb_getCurrentPage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCurrentPage);
			return cb_getCurrentPage;
		}

		/// <summary>
		/// No object handle is produced here: the int from the C# property travels back to Java as
		/// a JNI int by value.
		/// </summary>
		static int n_GetCurrentPage (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentPage;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getCurrentPage' and count(parameter)=0]"
		public virtual unsafe int CurrentPage {
			// "()I" reads as no parameters, int result.
			[Register ("getCurrentPage", "()I", "GetGetCurrentPageHandler")]
			get {
				// For example, this key splits into the name getCurrentPage and the signature ()I,
				// matching the Register attribute exactly.
				const string __id = "getCurrentPage.()I";
				// A primitive result carries no reference, so unlike the object getters there is
				// nothing to take ownership of or release.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the getter half of DirectionalLockEnabled; the setter is a separate Java
		/// method and so has its own connector and cached delegate below.
		/// </summary>
		static Delegate GetGetDirectionalLockEnabledHandler ()
		{
			if (cb_getDirectionalLockEnabled == null)
				cb_getDirectionalLockEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetDirectionalLockEnabled);
			return cb_getDirectionalLockEnabled;
		}

		/// <summary>
		/// The bool from the C# property is returned to Java as a JNI boolean.
		/// </summary>
		static bool n_GetDirectionalLockEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DirectionalLockEnabled;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Setter connector; the _Z suffix mirrors the single boolean parameter in the signature
		/// "(Z)V".
		/// </summary>
		static Delegate GetSetDirectionalLockEnabled_ZHandler ()
		{
			if (cb_setDirectionalLockEnabled_Z == null)
				cb_setDirectionalLockEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDirectionalLockEnabled_Z);
			return cb_setDirectionalLockEnabled_Z;
		}

		/// <summary>
		/// p0 is the boolean Java passed in; assigning it to the virtual property lets a C#
		/// override receive the value.
		/// </summary>
		static void n_SetDirectionalLockEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DirectionalLockEnabled = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getDirectionalLockEnabled' and count(parameter)=0]"
		public virtual unsafe bool DirectionalLockEnabled {
			// Getter and setter are each registered on their own accessor, each with its own Java
			// name, signature and connector.
			[Register ("getDirectionalLockEnabled", "()Z", "GetGetDirectionalLockEnabledHandler")]
			get {
				const string __id = "getDirectionalLockEnabled.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			// "(Z)V" reads as one boolean parameter and no return value.
			[Register ("setDirectionalLockEnabled", "(Z)V", "GetSetDirectionalLockEnabled_ZHandler")]
			set {
				const string __id = "setDirectionalLockEnabled.(Z)V";
				// stackalloc reserves the single argument slot on the stack for the length of this
				// call only, which is why the property is declared unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is stored in the slot as a JNI boolean; no conversion or reference
				// handling is needed for primitives.
				__args [0] = new JniArgumentValue (value);
				// Void Java call, so nothing comes back to convert.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for getExternalAnnotManager; its callback returns an object, so it goes
		/// through the handle conversion rather than a by-value return.
		/// </summary>
		static Delegate GetGetExternalAnnotManagerHandler ()
		{
			if (cb_getExternalAnnotManager == null)
				cb_getExternalAnnotManager = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExternalAnnotManager);
			return cb_getExternalAnnotManager;
		}

		/// <summary>
		/// Called from Java; it yields whatever the C# ExternalAnnotManager property returns, as a
		/// JNI handle.
		/// </summary>
		static IntPtr n_GetExternalAnnotManager (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the C# wrapper into a local reference that the Java caller
			// owns.
			return JNIEnv.ToLocalJniHandle (__this.ExternalAnnotManager);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getExternalAnnotManager' and count(parameter)=0]"
		public virtual unsafe global::ixratra.PDF.ExternalAnnotManager ExternalAnnotManager {
			// The JNI signature names the Java ExternalAnnotManager class, and
			// ixratra.PDF.ExternalAnnotManager is the C# type that wraps it.
			[Register ("getExternalAnnotManager", "()Lcom/pdftron/pdf/ExternalAnnotManager;", "GetGetExternalAnnotManagerHandler")]
			get {
				const string __id = "getExternalAnnotManager.()Lcom/pdftron/pdf/ExternalAnnotManager;";
			try {
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject reuses the wrapper already registered for that Java object if there is
				// one, otherwise it creates a new wrapper around the returned reference.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.ExternalAnnotManager> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the int getter getHScrollPos.
		/// </summary>
		static Delegate GetGetHScrollPosHandler ()
		{
			if (cb_getHScrollPos == null)
				cb_getHScrollPos = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHScrollPos);
			return cb_getHScrollPos;
		}

		static int n_GetHScrollPos (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HScrollPos;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for setHScrollPos; _I in the name reflects the single int parameter in "(I)V".
		/// </summary>
		static Delegate GetSetHScrollPos_IHandler ()
		{
			if (cb_setHScrollPos_I == null)
				cb_setHScrollPos_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHScrollPos_I);
			return cb_setHScrollPos_I;
		}

		/// <summary>
		/// p0 is the int from Java, handed unchanged to the virtual C# setter.
		/// </summary>
		static void n_SetHScrollPos_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HScrollPos = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getHScrollPos' and count(parameter)=0]"
		public virtual unsafe int HScrollPos {
			// HScrollPos has no C# backing field: every read asks Java and every write goes to
			// Java.
			[Register ("getHScrollPos", "()I", "GetGetHScrollPosHandler")]
			get {
				const string __id = "getHScrollPos.()I";
				// Example: after setting HScrollPos to 120, this read returns whatever Java's
				// getHScrollPos now reports, which need not be 120 if Java adjusts it.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setHScrollPos", "(I)V", "GetSetHScrollPos_IHandler")]
			set {
				const string __id = "setHScrollPos.(I)V";
				// One argument slot, as "(I)V" declares a single int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is stored by value in the JNI argument slot.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for hasSelection; the property has no setter, so there is no matching set
		/// connector.
		/// </summary>
		static Delegate GetHasSelectionHandler ()
		{
			if (cb_hasSelection == null)
				cb_hasSelection = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasSelection);
			return cb_hasSelection;
		}

		/// <summary>
		/// Returns the C# property's answer to Java as a JNI boolean.
		/// </summary>
		static bool n_HasSelection (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasSelection;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='hasSelection' and count(parameter)=0]"
		public virtual unsafe bool HasSelection {
			// Read-only: only the Java method hasSelection is bound here, with signature "()Z" for
			// no parameters and a boolean result.
			[Register ("hasSelection", "()Z", "GetHasSelectionHandler")]
			get {
				const string __id = "hasSelection.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the Java method getDoc; its delegate field is cb_getDoc, following the
		/// Java name, while the callback n_GetInnerDoc follows the C# property name InnerDoc. The
		/// Register attribute on the getter ties them together through the name
		/// GetGetInnerDocHandler.
		/// </summary>
		static Delegate GetGetInnerDocHandler ()
		{
			if (cb_getDoc == null)
				cb_getDoc = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInnerDoc);
			return cb_getDoc;
		}

		/// <summary>
		/// Hands Java a local reference to the document the C# InnerDoc property returns.
		/// </summary>
		static IntPtr n_GetInnerDoc (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.InnerDoc);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for setDoc; its name encodes the object parameter's JNI type, with the
		/// separators replaced by underscores.
		/// </summary>
		static Delegate GetSetInnerDoc_Lcom_pdftron_pdf_PDFDoc_Handler ()
		{
			if (cb_setDoc_Lcom_pdftron_pdf_PDFDoc_ == null)
				cb_setDoc_Lcom_pdftron_pdf_PDFDoc_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetInnerDoc_Lcom_pdftron_pdf_PDFDoc_);
			return cb_setDoc_Lcom_pdftron_pdf_PDFDoc_;
		}

		/// <summary>
		/// native_p0 is the handle of the Java document passed to setDoc; like native__this it
		/// belongs to the JNI call frame.
		/// </summary>
		static void n_SetInnerDoc_Lcom_pdftron_pdf_PDFDoc_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the caller's reference untouched; a zero handle, meaning Java
			// passed null, gives a null p0, which is then assigned as it is.
			global::ixratra.PDF.PDFDoc p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.InnerDoc = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getDoc' and count(parameter)=0]"
		public virtual unsafe global::ixratra.PDF.PDFDoc InnerDoc {
			// Getter bound to the Java method getDoc, which returns a Java PDFDoc; the C# property
			// is named InnerDoc.
			[Register ("getDoc", "()Lcom/pdftron/pdf/PDFDoc;", "GetGetInnerDocHandler")]
			get {
				const string __id = "getDoc.()Lcom/pdftron/pdf/PDFDoc;";
			try {
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference passes to the PDFDoc wrapper under
				// TransferLocalRef; a null document from Java becomes null here.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setDoc' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFDoc']]"
			[Register ("setDoc", "(Lcom/pdftron/pdf/PDFDoc;)V", "GetSetInnerDoc_Lcom_pdftron_pdf_PDFDoc_Handler")]
			set {
				// Key for setDoc: one PDFDoc parameter, void return.
				const string __id = "setDoc.(Lcom/pdftron/pdf/PDFDoc;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null document is sent to Java as a zero handle, which Java sees as null;
				// otherwise the wrapper's existing handle is passed as it is, with no new
				// reference made for the call.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// Keeps the C# wrapper reachable until the Java call has returned; without it the
				// wrapper could be collected, and its handle freed, while Java is still using the
				// argument.
				GC.KeepAlive (value);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for isFinishedRendering, a read-only boolean.
		/// </summary>
		static Delegate GetIsFinishedRenderingHandler ()
		{
			if (cb_isFinishedRendering == null)
				cb_isFinishedRendering = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFinishedRendering);
			return cb_isFinishedRendering;
		}

		/// <summary>
		/// Hands back to Java the C# property's value for IsFinishedRendering.
		/// </summary>
		static bool n_IsFinishedRendering (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsFinishedRendering;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='isFinishedRendering' and count(parameter)=0]"
		public virtual unsafe bool IsFinishedRendering {
			[Register ("isFinishedRendering", "()Z", "GetIsFinishedRenderingHandler")]
			get {
				const string __id = "isFinishedRendering.()Z";
				// Each read queries Java again, so polling this property reflects Java's current
				// state rather than a cached value.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for isSlidingWhileZoomed, another read-only boolean with no set connector.
		/// </summary>
		static Delegate GetIsSlidingWhileZoomedHandler ()
		{
			if (cb_isSlidingWhileZoomed == null)
				cb_isSlidingWhileZoomed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSlidingWhileZoomed);
			return cb_isSlidingWhileZoomed;
		}

		/// <summary>
		/// Hands back to Java the C# property's value for IsSlidingWhileZoomed.
		/// </summary>
		static bool n_IsSlidingWhileZoomed (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsSlidingWhileZoomed;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='isSlidingWhileZoomed' and count(parameter)=0]"
		public virtual unsafe bool IsSlidingWhileZoomed {
			[Register ("isSlidingWhileZoomed", "()Z", "GetIsSlidingWhileZoomedHandler")]
			get {
				const string __id = "isSlidingWhileZoomed.()Z";
				// Boolean result with no arguments, matching "()Z".
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for isUndoRedoEnabled; read-only, so it has no setter connector.
		/// </summary>
		static Delegate GetIsUndoRedoEnabledHandler ()
		{
			if (cb_isUndoRedoEnabled == null)
				cb_isUndoRedoEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUndoRedoEnabled);
			return cb_isUndoRedoEnabled;
		}

		/// <summary>
		/// Hands back to Java the C# property's value for IsUndoRedoEnabled.
		/// </summary>
		static bool n_IsUndoRedoEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsUndoRedoEnabled;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='isUndoRedoEnabled' and count(parameter)=0]"
		public virtual unsafe bool IsUndoRedoEnabled {
			[Register ("isUndoRedoEnabled", "()Z", "GetIsUndoRedoEnabledHandler")]
			get {
				const string __id = "isUndoRedoEnabled.()Z";
				// Read fresh from Java on every access.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the getter getLongPressEnabled; the setter's connector follows.
		/// </summary>
		static Delegate GetGetLongPressEnabledHandler ()
		{
			if (cb_getLongPressEnabled == null)
				cb_getLongPressEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetLongPressEnabled);
			return cb_getLongPressEnabled;
		}

		static bool n_GetLongPressEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LongPressEnabled;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for setLongPressEnabled, taking one boolean.
		/// </summary>
		static Delegate GetSetLongPressEnabled_ZHandler ()
		{
			if (cb_setLongPressEnabled_Z == null)
				cb_setLongPressEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLongPressEnabled_Z);
			return cb_setLongPressEnabled_Z;
		}

		/// <summary>
		/// Routes Java's boolean into the virtual C# setter.
		/// </summary>
		static void n_SetLongPressEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LongPressEnabled = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getLongPressEnabled' and count(parameter)=0]"
		public virtual unsafe bool LongPressEnabled {
			[Register ("getLongPressEnabled", "()Z", "GetGetLongPressEnabledHandler")]
			get {
				const string __id = "getLongPressEnabled.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setLongPressEnabled", "(Z)V", "GetSetLongPressEnabled_ZHandler")]
			set {
				// The key must match the Register signature "(Z)V" above exactly.
				const string __id = "setLongPressEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for isMaintainZoomEnabled; here the Java getter uses an is prefix while the
		/// setter uses set.
		/// </summary>
		static Delegate GetIsMaintainZoomEnabledHandler ()
		{
			if (cb_isMaintainZoomEnabled == null)
				cb_isMaintainZoomEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMaintainZoomEnabled);
			return cb_isMaintainZoomEnabled;
		}

		static bool n_IsMaintainZoomEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaintainZoomEnabled;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for setMaintainZoomEnabled.
		/// </summary>
		static Delegate GetSetMaintainZoomEnabled_ZHandler ()
		{
			if (cb_setMaintainZoomEnabled_Z == null)
				cb_setMaintainZoomEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetMaintainZoomEnabled_Z);
			return cb_setMaintainZoomEnabled_Z;
		}

		/// <summary>
		/// Passes Java's boolean to the C# MaintainZoomEnabled setter.
		/// </summary>
		static void n_SetMaintainZoomEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MaintainZoomEnabled = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='isMaintainZoomEnabled' and count(parameter)=0]"
		public virtual unsafe bool MaintainZoomEnabled {
			// The getter binds isMaintainZoomEnabled and the setter binds setMaintainZoomEnabled,
			// so each accessor names a different Java method.
			[Register ("isMaintainZoomEnabled", "()Z", "GetIsMaintainZoomEnabledHandler")]
			get {
				const string __id = "isMaintainZoomEnabled.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setMaintainZoomEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setMaintainZoomEnabled", "(Z)V", "GetSetMaintainZoomEnabled_ZHandler")]
			set {
				const string __id = "setMaintainZoomEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// The boolean is passed by value and there is no result.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for getNextRedoInfo, whose result is a Java string.
		/// </summary>
		static Delegate GetGetNextRedoInfoHandler ()
		{
			if (cb_getNextRedoInfo == null)
				cb_getNextRedoInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNextRedoInfo);
			return cb_getNextRedoInfo;
		}

		/// <summary>
		/// Returns a Java string built from the C# NextRedoInfo property.
		/// </summary>
		static IntPtr n_GetNextRedoInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewString creates a new Java string from the C# string and returns a local
			// reference to it for the Java caller.
			return JNIEnv.NewString (__this.NextRedoInfo);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getNextRedoInfo' and count(parameter)=0]"
		public virtual unsafe string NextRedoInfo {
			// "()Ljava/lang/String;" reads as no parameters, returning a java.lang.String.
			[Register ("getNextRedoInfo", "()Ljava/lang/String;", "GetGetNextRedoInfoHandler")]
			get {
				const string __id = "getNextRedoInfo.()Ljava/lang/String;";
			try {
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// JNIEnv.GetString copies the Java string into a C# string and, under
				// TransferLocalRef, releases the local reference afterwards; a null Java string
				// becomes null.
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for getNextUndoInfo; it has the same string handling as the redo counterpart
		/// above.
		/// </summary>
		static Delegate GetGetNextUndoInfoHandler ()
		{
			if (cb_getNextUndoInfo == null)
				cb_getNextUndoInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNextUndoInfo);
			return cb_getNextUndoInfo;
		}

		static IntPtr n_GetNextUndoInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The C# string is turned into a new Java string for the caller.
			return JNIEnv.NewString (__this.NextUndoInfo);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getNextUndoInfo' and count(parameter)=0]"
		public virtual unsafe string NextUndoInfo {
			[Register ("getNextUndoInfo", "()Ljava/lang/String;", "GetGetNextUndoInfoHandler")]
			get {
				const string __id = "getNextUndoInfo.()Ljava/lang/String;";
			try {
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java string is copied into C# and its local reference freed; a null Java
				// result gives null.
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the int getter getPageBox.
		/// </summary>
		static Delegate GetGetPageBoxHandler ()
		{
			if (cb_getPageBox == null)
				cb_getPageBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPageBox);
			return cb_getPageBox;
		}

		static int n_GetPageBox (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PageBox;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for setPageBox, taking one int.
		/// </summary>
		static Delegate GetSetPageBox_IHandler ()
		{
			if (cb_setPageBox_I == null)
				cb_setPageBox_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPageBox_I);
			return cb_setPageBox_I;
		}

		/// <summary>
		/// Forwards Java's int to the virtual C# PageBox setter.
		/// </summary>
		static void n_SetPageBox_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PageBox = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getPageBox' and count(parameter)=0]"
		public virtual unsafe int PageBox {
			// PageBox is a plain int on both sides; no range is checked here, so any int is passed
			// to Java as it stands.
			[Register ("getPageBox", "()I", "GetGetPageBoxHandler")]
			get {
				const string __id = "getPageBox.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setPageBox", "(I)V", "GetSetPageBox_IHandler")]
			set {
				const string __id = "setPageBox.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Example: setting PageBox to 2 places 2 in the one argument slot and calls
				// setPageBox(2) in Java.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for getPageCount; read-only, with no set connector.
		/// </summary>
		static Delegate GetGetPageCountHandler ()
		{
			if (cb_getPageCount == null)
				cb_getPageCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPageCount);
			return cb_getPageCount;
		}

		/// <summary>
		/// Hands back to Java the page count reported by the C# property.
		/// </summary>
		static int n_GetPageCount (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PageCount;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getPageCount' and count(parameter)=0]"
		public virtual unsafe int PageCount {
			[Register ("getPageCount", "()I", "GetGetPageCountHandler")]
			get {
				const string __id = "getPageCount.()I";
				// The count comes from Java on every read.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for getPagePresentationMode, whose result is a Java object rather than a
		/// primitive.
		/// </summary>
		static Delegate GetGetPagePresentationModeHandler ()
		{
			if (cb_getPagePresentationMode == null)
				cb_getPagePresentationMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPagePresentationMode);
			return cb_getPagePresentationMode;
		}

		/// <summary>
		/// Gives Java a local reference to the mode object returned by the C# property.
		/// </summary>
		static IntPtr n_GetPagePresentationMode (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PagePresentationMode);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for setPagePresentationMode; the name encodes the nested Java type, with $
		/// among the separators replaced by _.
		/// </summary>
		static Delegate GetSetPagePresentationMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_Handler ()
		{
			if (cb_setPagePresentationMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_ == null)
				cb_setPagePresentationMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPagePresentationMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_);
			return cb_setPagePresentationMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_;
		}

		static void n_SetPagePresentationMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The mode arrives as a Java object and is wrapped as the nested C# class
			// PagePresentationModes; a zero handle yields null.
			global::ixratra.PDF.PDFViewCtrl.PagePresentationModes p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PagePresentationModes> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PagePresentationMode = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getPagePresentationMode' and count(parameter)=0]"
		public virtual unsafe global::ixratra.PDF.PDFViewCtrl.PagePresentationModes PagePresentationMode {
			// The $ in the signature marks PagePresentationMode as a class nested in the Java
			// PDFViewCtrl.
			[Register ("getPagePresentationMode", "()Lcom/pdftron/pdf/PDFViewCtrl$PagePresentationMode;", "GetGetPagePresentationModeHandler")]
			get {
				const string __id = "getPagePresentationMode.()Lcom/pdftron/pdf/PDFViewCtrl$PagePresentationMode;";
			try {
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The mode object's local reference is handed to its wrapper, which owns and frees
				// it.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PagePresentationModes> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setPagePresentationMode' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl.PagePresentationMode']]"
			[Register ("setPagePresentationMode", "(Lcom/pdftron/pdf/PDFViewCtrl$PagePresentationMode;)V", "GetSetPagePresentationMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_Handler")]
			set {
				const string __id = "setPagePresentationMode.(Lcom/pdftron/pdf/PDFViewCtrl$PagePresentationMode;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The mode is a Java object wrapper, so null is possible and is sent as a zero
				// handle.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// Keeps the mode wrapper alive until the Java call has finished with its handle.
				GC.KeepAlive (value);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for getPageRefViewMode, which returns a PageViewMode object.
		/// </summary>
		static Delegate GetGetPageRefViewModeHandler ()
		{
			if (cb_getPageRefViewMode == null)
				cb_getPageRefViewMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPageRefViewMode);
			return cb_getPageRefViewMode;
		}

		/// <summary>
		/// Returns a local reference to the C# property's PageViewModes value.
		/// </summary>
		static IntPtr n_GetPageRefViewMode (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PageRefViewMode);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for setPageRefViewMode.
		/// </summary>
		static Delegate GetSetPageRefViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_Handler ()
		{
			if (cb_setPageRefViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_ == null)
				cb_setPageRefViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPageRefViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_);
			return cb_setPageRefViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_;
		}

		/// <summary>
		/// native_p0 is the Java PageViewMode object passed to setPageRefViewMode.
		/// </summary>
		static void n_SetPageRefViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java mode without taking over the caller's reference.
			global::ixratra.PDF.PDFViewCtrl.PageViewModes p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PageViewModes> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PageRefViewMode = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getPageRefViewMode' and count(parameter)=0]"
		public virtual unsafe global::ixratra.PDF.PDFViewCtrl.PageViewModes PageRefViewMode {
			// The C# type is PageViewModes, while the Java type in the signature is PageViewMode,
			// nested in PDFViewCtrl.
			[Register ("getPageRefViewMode", "()Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;", "GetGetPageRefViewModeHandler")]
			get {
				const string __id = "getPageRefViewMode.()Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;";
			try {
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PageViewModes> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setPageRefViewMode' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl.PageViewMode']]"
			[Register ("setPageRefViewMode", "(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;)V", "GetSetPageRefViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_Handler")]
			set {
				const string __id = "setPageRefViewMode.(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is sent as a zero handle; otherwise the wrapper's handle is passed
				// directly.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// The argument's wrapper must outlive the Java call that reads its handle.
				GC.KeepAlive (value);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for getPageRotation; read-only, so there is no setter connector.
		/// </summary>
		static Delegate GetGetPageRotationHandler ()
		{
			if (cb_getPageRotation == null)
				cb_getPageRotation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPageRotation);
			return cb_getPageRotation;
		}

		/// <summary>
		/// Returns the C# property's rotation value to Java as an int.
		/// </summary>
		static int n_GetPageRotation (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PageRotation;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getPageRotation' and count(parameter)=0]"
		public virtual unsafe int PageRotation {
			[Register ("getPageRotation", "()I", "GetGetPageRotationHandler")]
			get {
				const string __id = "getPageRotation.()I";
				// The rotation is whatever int Java reports; it is not converted or checked here.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}
	}
}
