/*
 * Wraps three Java tool classes for use from .NET: the abstract TextMarkupCreate, its two concrete
 * subclasses TextLinkCreate and TextRedactionCreate, and an invoker that stands in for Java
 * instances known only by the abstract type. Each managed call looks up a Java method or field by
 * a "name.signature" key in the calling class's own JniPeerMembers table, packs its arguments as
 * JNI values, and turns any returned handle back into a managed wrapper. Calls that Java makes
 * into overridable methods arrive at static n_* callbacks. The delegates for these callbacks are
 * built lazily by the Get*Handler methods named in the Register attributes, and each callback
 * forwards to the managed virtual member. Constructing an instance needs StartCreateInstance, then
 * SetHandle, then FinishCreateInstance, in that order.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='TextLinkCreate']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/TextLinkCreate", DoNotGenerateAcw=true)]
	public class TextLinkCreate : global::pdftron.PDF.Tools.TextMarkupCreate {
		/// <summary>
		/// Hides the base class's table with new because method IDs are resolved against the Java
		/// class named here. The table caches each lookup by its key, so each "name.signature"
		/// string is resolved only once per class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/TextLinkCreate", typeof (TextLinkCreate));

		/// <summary>
		/// Handle of the Java class object, read from this class's own member table rather than the
		/// base's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base Java.Lang.Object sends its field and method lookups through this property, so
		/// inherited calls resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// InvokeVirtual* calls compare the instance's runtime type with ThresholdType. On a match
		/// the Java method is called virtually. For a managed subclass the call is made
		/// non-virtually on this Java class, so a managed override that calls base does not loop
		/// back into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type that the threshold check above compares against.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists. The runtime passes its reference
		/// and says whether this wrapper takes ownership of it; no Java constructor runs.
		/// </summary>
		protected TextLinkCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='TextLinkCreate']/constructor[@name='TextLinkCreate' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe TextLinkCreate (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and only its managed peer is
			// being built, so a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Key for the Java constructor that takes one PDFViewCtrl and returns void; it must
			// match that signature exactly for the lookup to succeed.
			const string __id = "(Lcom/pdftron/pdf/PDFViewCtrl;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is passed as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Passing the runtime type lets this call allocate the Java class that matches a
				// managed subclass instead of always allocating TextLinkCreate.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object)this).GetType (), __args);
				// Must come before FinishCreateInstance. For a managed subclass, the Java
				// constructor runs there, and any callback it makes into an overridden method
				// needs this peer's handle already set.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps p0 reachable until the JNI calls above have finished, so its Java
				// reference is not released while they still use the raw handle.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for getToolMode; it stays null until GetGetToolModeHandler
		/// first runs and is reused afterwards.
		/// </summary>
		static Delegate cb_getToolMode;
#pragma warning disable 0169
		/// <summary>
		/// Reached only by name, through the third argument of the Register attribute on ToolMode.
		/// The runtime asks for it when a managed subclass overrides ToolMode, which is why the
		/// unused-member warning is turned off around it.
		/// </summary>
		static Delegate GetGetToolModeHandler ()
		{
			// Built on first request; JNINativeWrapper wraps n_GetToolMode so a managed exception
			// is passed back to the Java caller rather than crossing the native boundary.
			if (cb_getToolMode == null)
				cb_getToolMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToolMode);
			return cb_getToolMode;
		}

		/// <summary>
		/// Java calls this with the JNI environment and its own this reference. GetObject finds the
		/// managed peer without taking ownership and reads ToolMode, possibly a managed override.
		/// ToLocalJniHandle then hands Java a fresh local reference, or IntPtr.Zero for a null
		/// result.
		/// </summary>
		static IntPtr n_GetToolMode (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.TextLinkCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ToolMode);
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter for the Java tool mode, dispatched through the threshold rule so a managed
		/// override of this property is honoured.
		/// </summary>
		public override unsafe global::pdftron.PDF.Tools.ToolManager.IToolModeBase ToolMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='TextLinkCreate']/method[@name='getToolMode' and count(parameter)=0]"
			[Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
			get {
				const string __id = "getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;";
				try {
					// Passes null arguments because getToolMode takes no parameters.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef makes the returned wrapper own the local reference from the
					// call. A zero handle yields null.
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for createMarkup, filled on first use by the handler method
		/// below.
		/// </summary>
		static Delegate cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on CreateMarkup and requested by the runtime when a
		/// managed subclass overrides it.
		/// </summary>
		static Delegate GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler ()
		{
			if (cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ == null)
				cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_);
			return cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
		}

		/// <summary>
		/// Entry point for Java calling createMarkup on an instance whose managed class overrides
		/// it.
		/// </summary>
		static IntPtr n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer here and on the two arguments because those references belong to the
			// Java caller's frame and must not be released by the wrappers.
			global::pdftron.PDF.Tools.TextLinkCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.TextLinkCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.PDFDoc p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Rect p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The Annot from the managed CreateMarkup goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.CreateMarkup (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='TextLinkCreate']/method[@name='createMarkup' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.PDFDoc'] and parameter[2][@type='com.pdftron.pdf.Rect']]"
		[Register ("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler")]
		protected override unsafe global::ixratra.PDF.Annot CreateMarkup (global::ixratra.PDF.PDFDoc p0, global::ixratra.PDF.Rect p1)
		{
			// Key for createMarkup taking a PDFDoc and a Rect and returning an Annot.
			const string __id = "createMarkup.(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;";
			try {
				// Two argument slots on the stack; they are valid only for the duration of this
				// call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The virtual form applies the threshold rule, so a call from a managed override's
				// base reaches TextLinkCreate's own Java body.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The wrapper takes ownership of the returned local reference; a null Java result
				// gives null.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both arguments stay reachable until the JNI call has returned, since only their
				// raw handles were passed.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='TextMarkupCreate']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/TextMarkupCreate", DoNotGenerateAcw=true)]
	public abstract class TextMarkupCreate : global::pdftron.PDF.Tools.Tool {
		/// <summary>
		/// Member table for the abstract base, keyed by its own Java class name. Subclasses hide it
		/// with their own table but still inherit members that use this one.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/TextMarkupCreate", typeof (TextMarkupCreate));

		/// <summary>
		/// Cached callback delegate for getCreateAnnotType.
		/// </summary>
		static Delegate cb_getCreateAnnotType;
#pragma warning disable 0169
		/// <summary>
		/// Requested by name through the Register attribute on CreateAnnotType when a managed
		/// subclass overrides it.
		/// </summary>
		static Delegate GetGetCreateAnnotTypeHandler ()
		{
			if (cb_getCreateAnnotType == null)
				cb_getCreateAnnotType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCreateAnnotType);
			return cb_getCreateAnnotType;
		}

		/// <summary>
		/// Returns the int straight to Java; a primitive needs no handle conversion.
		/// </summary>
		static int n_GetCreateAnnotType (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.TextMarkupCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.TextMarkupCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CreateAnnotType;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the Java int from getCreateAnnotType through a virtual call governed by the
		/// threshold rule.
		/// </summary>
		public override unsafe int CreateAnnotType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='TextMarkupCreate']/method[@name='getCreateAnnotType' and count(parameter)=0]"
			[Register ("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]
			get {
				const string __id = "getCreateAnnotType.()I";
				try {
					// The Int32 variant returns the JNI int directly, so no wrapper or ownership
					// transfer is involved.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='TextMarkupCreate']/field[@name='mIsPointOutsidePage']"
		[Register ("mIsPointOutsidePage")]
		protected bool MIsPointOutsidePage {
			// Reads the Java field on every access. "Z" is the JNI signature for boolean, and no
			// copy is kept on the managed side.
			get {
				const string __id = "mIsPointOutsidePage.Z";
				try {
					var __rm = _members.InstanceFields.GetBooleanValue (__id, this);
					return __rm;
				} finally {
				}
			}
			// Writes straight into the Java field, so Java code reading it sees the new value at
			// once.
			set {
				const string __id = "mIsPointOutsidePage.Z";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Class handle of the abstract Java class, from this class's table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes inherited lookups on a TextMarkupCreate resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Feeds the same threshold rule used by the virtual calls in this class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java object; the invoker below relies on it.
		/// </summary>
		protected TextMarkupCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='TextMarkupCreate']/constructor[@name='TextMarkupCreate' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe TextMarkupCreate (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the Java object already exists and only the peer is being built.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/pdftron/pdf/PDFViewCtrl;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Because the class is abstract, the runtime type passed here is always a
				// subclass, so the Java class allocated comes from that subclass.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object)this).GetType (), __args);
				// Set before FinishCreateInstance so callbacks made during the Java constructor
				// find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='TextMarkupCreate']/method[@name='getAnnotIndexForAddingMarkup' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Page']]"
		[Register ("getAnnotIndexForAddingMarkup", "(Lcom/pdftron/pdf/Page;)I", "")]
		protected static unsafe int GetAnnotIndexForAddingMarkup (global::ixratra.PDF.Page p0)
		{
			// Static call: there is no instance, threshold check or virtual dispatch, and the
			// method is resolved against TextMarkupCreate's Java class.
			const string __id = "getAnnotIndexForAddingMarkup.(Lcom/pdftron/pdf/Page;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null page is passed to Java as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for selectText, built on first request.
		/// </summary>
		static Delegate cb_selectText_FFFFZ;
#pragma warning disable 0169
		/// <summary>
		/// Requested by name when a managed subclass overrides SelectText.
		/// </summary>
		static Delegate GetSelectText_FFFFZHandler ()
		{
			if (cb_selectText_FFFFZ == null)
				cb_selectText_FFFFZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, float, float, bool, bool>) n_SelectText_FFFFZ);
			return cb_selectText_FFFFZ;
		}

		/// <summary>
		/// The four floats and the bool arrive as JNI primitives and are forwarded unchanged; only
		/// this needs a peer lookup.
		/// </summary>
		static bool n_SelectText_FFFFZ (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2, float p3, bool p4)
		{
			global::pdftron.PDF.Tools.TextMarkupCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.TextMarkupCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SelectText (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='TextMarkupCreate']/method[@name='selectText' and count(parameter)=5 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float'] and parameter[5][@type='boolean']]"
		[Register ("selectText", "(FFFFZ)Z", "GetSelectText_FFFFZHandler")]
		protected virtual unsafe bool SelectText (float p0, float p1, float p2, float p3, bool p4)
		{
			const string __id = "selectText.(FFFFZ)Z";
			try {
				// Five primitive slots; no KeepAlive is needed because none of them is an object
				// reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				// Virtual call under the threshold rule; the Java boolean is returned as is.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for setAnnotRect.
		/// </summary>
		static Delegate cb_setAnnotRect_Lcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_Rect_I;
#pragma warning disable 0169
		/// <summary>
		/// Requested by name when a managed subclass overrides SetAnnotRect.
		/// </summary>
		static Delegate GetSetAnnotRect_Lcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_Rect_IHandler ()
		{
			if (cb_setAnnotRect_Lcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_Rect_I == null)
				cb_setAnnotRect_Lcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_Rect_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_SetAnnotRect_Lcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_Rect_I);
			return cb_setAnnotRect_Lcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_Rect_I;
		}

		/// <summary>
		/// Wraps both object arguments without taking ownership and forwards the int unchanged;
		/// there is no return value to convert.
		/// </summary>
		static void n_SetAnnotRect_Lcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_Rect_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::pdftron.PDF.Tools.TextMarkupCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.TextMarkupCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Rect p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetAnnotRect (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='TextMarkupCreate']/method[@name='setAnnotRect' and count(parameter)=3 and parameter[1][@type='com.pdftron.pdf.Annot'] and parameter[2][@type='com.pdftron.pdf.Rect'] and parameter[3][@type='int']]"
		[Register ("setAnnotRect", "(Lcom/pdftron/pdf/Annot;Lcom/pdftron/pdf/Rect;I)V", "GetSetAnnotRect_Lcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_Rect_IHandler")]
		protected virtual unsafe void SetAnnotRect (global::ixratra.PDF.Annot p0, global::ixratra.PDF.Rect p1, int p2)
		{
			const string __id = "setAnnotRect.(Lcom/pdftron/pdf/Annot;Lcom/pdftron/pdf/Rect;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The int goes by value beside the two object handles.
				__args [2] = new JniArgumentValue (p2);
				// Void call under the threshold rule; any Java exception it raises surfaces to the
				// managed caller.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for createTextMarkup.
		/// </summary>
		static Delegate cb_createTextMarkup;
#pragma warning disable 0169
		/// <summary>
		/// Requested by name when a managed subclass overrides CreateTextMarkup.
		/// </summary>
		static Delegate GetCreateTextMarkupHandler ()
		{
			if (cb_createTextMarkup == null)
				cb_createTextMarkup = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CreateTextMarkup);
			return cb_createTextMarkup;
		}

		/// <summary>
		/// Forwards a Java call with no arguments to the managed CreateTextMarkup on the peer.
		/// </summary>
		static void n_CreateTextMarkup (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.TextMarkupCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.TextMarkupCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CreateTextMarkup ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='TextMarkupCreate']/method[@name='createTextMarkup' and count(parameter)=0]"
		[Register ("createTextMarkup", "()V", "GetCreateTextMarkupHandler")]
		protected virtual unsafe void CreateTextMarkup ()
		{
			const string __id = "createTextMarkup.()V";
			try {
				// Virtual call with null arguments, since createTextMarkup takes none.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for the abstract createMarkup.
		/// </summary>
		static Delegate cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
#pragma warning disable 0169
		/// <summary>
		/// Requested by name when a managed subclass implements CreateMarkup.
		/// </summary>
		static Delegate GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler ()
		{
			if (cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ == null)
				cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_);
			return cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
		}

		/// <summary>
		/// Calls the abstract member, so the call lands on whichever concrete override the peer's
		/// managed class supplies.
		/// </summary>
		static IntPtr n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Tools.TextMarkupCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.TextMarkupCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.PDFDoc p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Rect p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The resulting Annot goes back to Java as a new local reference, or IntPtr.Zero for
			// null.
			return JNIEnv.ToLocalJniHandle (__this.CreateMarkup (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='TextMarkupCreate']/method[@name='createMarkup' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.PDFDoc'] and parameter[2][@type='com.pdftron.pdf.Rect']]"
		[Register ("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler")]
		protected abstract global::ixratra.PDF.Annot CreateMarkup (global::ixratra.PDF.PDFDoc p0, global::ixratra.PDF.Rect p1);

	}

	/// <summary>
	/// Registered under the same Java class name so the runtime can wrap a Java TextMarkupCreate
	/// whose concrete class has no managed type. Its abstract members forward to Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/TextMarkupCreate", DoNotGenerateAcw=true)]
	internal class TextMarkupCreateInvoker : global::pdftron.PDF.Tools.TextMarkupCreate {
		/// <summary>
		/// The only constructor; it wraps an existing reference and never creates a Java object.
		/// </summary>
		public TextMarkupCreateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Plain JniPeerMembers keyed to the abstract Java class, with the invoker as its managed
		/// peer type.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/tools/TextMarkupCreate", typeof (TextMarkupCreateInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the invoker type, so threshold checks against an invoker instance treat it as
		/// the plain Java type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Gives the abstract base a body for getToolMode that calls Java.
		/// </summary>
		public override unsafe global::pdftron.PDF.Tools.ToolManager.IToolModeBase ToolMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='TextMarkupCreate']/method[@name='getToolMode' and count(parameter)=0]"
			[Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
			get {
				const string __id = "getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;";
				try {
					// The abstract form always dispatches virtually in Java, reaching the concrete
					// Java class's implementation.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='TextMarkupCreate']/method[@name='createMarkup' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.PDFDoc'] and parameter[2][@type='com.pdftron.pdf.Rect']]"
		[Register ("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler")]
		protected override unsafe global::ixratra.PDF.Annot CreateMarkup (global::ixratra.PDF.PDFDoc p0, global::ixratra.PDF.Rect p1)
		{
			// Same key as the abstract declaration, resolved against the abstract Java class.
			const string __id = "createMarkup.(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Virtual dispatch reaches the concrete Java subclass's createMarkup, since the
				// abstract class has no body of its own.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both arguments stay reachable until Java has returned.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='TextRedactionCreate']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/TextRedactionCreate", DoNotGenerateAcw=true)]
	public class TextRedactionCreate : global::pdftron.PDF.Tools.TextMarkupCreate {
		/// <summary>
		/// Own member table so redaction method IDs resolve against TextRedactionCreate's Java
		/// class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/TextRedactionCreate", typeof (TextRedactionCreate));

		/// <summary>
		/// Class handle from this class's table, hiding the base's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Routes inherited lookups through this class's table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Supports the threshold rule described for TextLinkCreate.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object without running a Java constructor.
		/// </summary>
		protected TextRedactionCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='TextRedactionCreate']/constructor[@name='TextRedactionCreate' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe TextRedactionCreate (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the Java object already exists.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/pdftron/pdf/PDFViewCtrl;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Passes the runtime type so a managed subclass gets its matching Java class
				// allocated.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object)this).GetType (), __args);
				// Set before FinishCreateInstance for the same constructor-callback reason as in
				// TextLinkCreate.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps p0 alive until construction has finished.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// This class's own cached getToolMode delegate, separate from TextLinkCreate's.
		/// </summary>
		static Delegate cb_getToolMode;
#pragma warning disable 0169
		/// <summary>
		/// Requested by name through the Register attribute on this class's ToolMode.
		/// </summary>
		static Delegate GetGetToolModeHandler ()
		{
			if (cb_getToolMode == null)
				cb_getToolMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToolMode);
			return cb_getToolMode;
		}

		/// <summary>
		/// Finds the TextRedactionCreate peer, reads ToolMode, and returns a new local reference,
		/// or IntPtr.Zero for null.
		/// </summary>
		static IntPtr n_GetToolMode (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.TextRedactionCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ToolMode);
		}
#pragma warning restore 0169

		/// <summary>
		/// Redaction tool mode, read from Java under the threshold rule.
		/// </summary>
		public override unsafe global::pdftron.PDF.Tools.ToolManager.IToolModeBase ToolMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='TextRedactionCreate']/method[@name='getToolMode' and count(parameter)=0]"
			[Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
			get {
				const string __id = "getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;";
				try {
					// Resolved in this class's table, so the method ID belongs to
					// TextRedactionCreate.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Takes ownership of the returned local reference; a null result gives null.
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached createMarkup callback delegate for this class.
		/// </summary>
		static Delegate cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
#pragma warning disable 0169
		/// <summary>
		/// Requested by name when a managed subclass of TextRedactionCreate overrides CreateMarkup.
		/// </summary>
		static Delegate GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler ()
		{
			if (cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ == null)
				cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_);
			return cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
		}

		/// <summary>
		/// Wraps the peer and both arguments without ownership, then calls the managed
		/// CreateMarkup.
		/// </summary>
		static IntPtr n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Tools.TextRedactionCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.TextRedactionCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.PDFDoc p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Rect p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateMarkup (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='TextRedactionCreate']/method[@name='createMarkup' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.PDFDoc'] and parameter[2][@type='com.pdftron.pdf.Rect']]"
		[Register ("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler")]
		protected override unsafe global::ixratra.PDF.Annot CreateMarkup (global::ixratra.PDF.PDFDoc p0, global::ixratra.PDF.Rect p1)
		{
			// Key resolved against TextRedactionCreate, giving the redaction class's createMarkup.
			const string __id = "createMarkup.(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// A call from a managed override's base runs this class's Java body non-virtually.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both arguments stay reachable until the Java call has returned.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

	}
}
