/*
 * Binds the Java layout class com/pdftron/pdf/tools/CustomRelativeLayout to a managed
 * RelativeLayout subclass that also implements the viewer control's canvas-size listener
 * interface. Managed calls to the public virtual methods go to Java through the shared _members
 * table, keyed by method name plus JNI signature. When Java invokes one of those methods on an
 * instance whose managed type overrides it, the runtime reaches the override through the static n_
 * entry points. The Get...Handler methods named in each Register attribute supply those entry
 * points. The protected properties read and write the Java object's fields by name and type code,
 * and no copy of the values is kept on the managed side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='CustomRelativeLayout']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/CustomRelativeLayout", DoNotGenerateAcw=true)]
	public class NativeCustomRelativeLayout : global::Android.Widget.RelativeLayout, global::ixratra.PDF.PDFViewCtrl.IOnCanvasSizeChangeListener {
		/// <summary>
		/// Cached delegate for the Java-to-managed onCanvasSizeChanged callback. It stays null
		/// until the handler below is first requested.
		/// </summary>
		static Delegate cb_onCanvasSizeChanged;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on OnCanvasSizeChanged, so the runtime asks for it when
		/// wiring native methods for a managed subclass. The delegate is built on the first call
		/// and the same instance is returned afterwards; the static field keeps it reachable while
		/// Java may still call it.
		/// </summary>
		static Delegate GetOnCanvasSizeChangedHandler ()
		{
			if (cb_onCanvasSizeChanged == null)
				cb_onCanvasSizeChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCanvasSizeChanged);
			return cb_onCanvasSizeChanged;
		}

		/// <summary>
		/// Entry point Java calls with the JNI environment and a reference to the receiving Java
		/// object. It takes nothing else because onCanvasSizeChanged has no parameters.
		/// </summary>
		static void n_OnCanvasSizeChanged (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the reference belongs to the JNI call frame, so the wrapper found
			// here must not take ownership of it or release it.
			global::pdftron.PDF.Tools.NativeCustomRelativeLayout __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.NativeCustomRelativeLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch reaches a managed override if one exists. Otherwise it lands in
			// OnCanvasSizeChanged below, which calls the Java implementation.
			__this.OnCanvasSizeChanged ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setAnnot. The field name repeats the JNI signature, so each overload
		/// would get its own slot.
		/// </summary>
		static Delegate cb_setAnnot_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_Annot_I;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy create-and-reuse pattern as GetOnCanvasSizeChangedHandler, here for a callback
		/// that takes two object handles and an int.
		/// </summary>
		static Delegate GetSetAnnot_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_Annot_IHandler ()
		{
			if (cb_setAnnot_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_Annot_I == null)
				cb_setAnnot_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_Annot_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_SetAnnot_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_Annot_I);
			return cb_setAnnot_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_Annot_I;
		}

		/// <summary>
		/// native_p0 and native_p1 arrive as raw JNI references to the viewer control and the
		/// annotation. p2 is passed through unchanged as a Java int.
		/// </summary>
		static void n_SetAnnot_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_Annot_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::pdftron.PDF.Tools.NativeCustomRelativeLayout __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.NativeCustomRelativeLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each object argument is resolved to its managed wrapper without taking ownership. A
			// zero handle, which is how Java null arrives, gives a null wrapper.
			global::ixratra.PDF.PDFViewCtrl p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Annot p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetAnnot (p0, p1, p2);
		}
#pragma warning restore 0169

		static Delegate cb_setPagePosition_DDI;
#pragma warning disable 0169
		static Delegate GetSetPagePosition_DDIHandler ()
		{
			if (cb_setPagePosition_DDI == null)
				cb_setPagePosition_DDI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double, double, int>) n_SetPagePosition_DDI);
			return cb_setPagePosition_DDI;
		}

		/// <summary>
		/// Primitive arguments need no wrapper lookup: the doubles and the int come straight off
		/// the JNI call.
		/// </summary>
		static void n_SetPagePosition_DDI (IntPtr jnienv, IntPtr native__this, double p0, double p1, int p2)
		{
			global::pdftron.PDF.Tools.NativeCustomRelativeLayout __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.NativeCustomRelativeLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPagePosition (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setRect. Its callback has the same shape as setAnnot's, with a Rect
		/// in place of the Annot.
		/// </summary>
		static Delegate cb_setRect_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_Rect_I;
#pragma warning disable 0169
		static Delegate GetSetRect_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_Rect_IHandler ()
		{
			if (cb_setRect_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_Rect_I == null)
				cb_setRect_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_Rect_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_SetRect_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_Rect_I);
			return cb_setRect_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_Rect_I;
		}

		static void n_SetRect_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_Rect_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::pdftron.PDF.Tools.NativeCustomRelativeLayout __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.NativeCustomRelativeLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As in the setAnnot entry point, both object references stay owned by the JNI frame.
			global::ixratra.PDF.PDFViewCtrl p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Rect p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetRect (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setZoomWithParent; Z is the JNI type code for boolean.
		/// </summary>
		static Delegate cb_setZoomWithParent_Z;
#pragma warning disable 0169
		static Delegate GetSetZoomWithParent_ZHandler ()
		{
			if (cb_setZoomWithParent_Z == null)
				cb_setZoomWithParent_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetZoomWithParent_Z);
			return cb_setZoomWithParent_Z;
		}

		/// <summary>
		/// The boolean arrives already marshaled as a managed bool and is passed straight on.
		/// </summary>
		static void n_SetZoomWithParent_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Tools.NativeCustomRelativeLayout __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.NativeCustomRelativeLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetZoomWithParent (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Raw JNI class handle for CustomRelativeLayout, taken from the same member table as
		/// everything else in the class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object machinery this class's member table, so field and method
		/// lookups resolve against CustomRelativeLayout rather than RelativeLayout.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members name this binding's own Java class and managed type, not those of
		/// the base RelativeLayout.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance without running any Java constructor. transfer says
		/// whether this wrapper takes over the given reference.
		/// </summary>
		protected NativeCustomRelativeLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='CustomRelativeLayout']/constructor[@name='CustomRelativeLayout' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;II)V", "")]
		public unsafe NativeCustomRelativeLayout (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2, int p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, for example when Java
			// constructed it and the runtime is now building the managed peer. Returning here
			// avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// The argument buffer is stack-allocated with one slot per constructor parameter and
			// lasts only for this call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			// A null Context or attribute set is sent as a zero handle, which Java receives as
			// null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);

			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			// StartCreateInstance obtains the Java object, and SetHandle takes ownership of the
			// returned local reference. FinishCreateInstance then completes construction with the
			// same signature and arguments. It relies on the handle already being set, so this
			// order must stay.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;II)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;II)V", this, __args);
			// Keeps p0 and p1 reachable until this point, so their Java objects are not released
			// while the raw handles copied into __args are in use.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='CustomRelativeLayout']/constructor[@name='CustomRelativeLayout' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe NativeCustomRelativeLayout (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same existing-handle check as in the four-argument overload.
			if (Handle != IntPtr.Zero)
				return;

			// Three slots: the context, the attribute set and one int.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);

			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='CustomRelativeLayout']/constructor[@name='CustomRelativeLayout' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe NativeCustomRelativeLayout (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Two slots, both object handles; this overload has no int arguments.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);

			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='CustomRelativeLayout']/constructor[@name='CustomRelativeLayout' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe NativeCustomRelativeLayout (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// A single slot for the Context; the Java constructor receives no attribute set.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			global::System.GC.KeepAlive (p0);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='CustomRelativeLayout']/constructor[@name='CustomRelativeLayout' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.pdftron.pdf.PDFViewCtrl'] and parameter[3][@type='double'] and parameter[4][@type='double'] and parameter[5][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lcom/pdftron/pdf/PDFViewCtrl;DDI)V", "")]
		public unsafe NativeCustomRelativeLayout (global::Android.Content.Context p0, global::ixratra.PDF.PDFViewCtrl p1, double p2, double p3, int p4) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Unlike the other overloads, this one passes the viewer control, two doubles and an
			// int. The last three have the same types as setPagePosition's parameters.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The doubles and the int are copied into __args by value, so only p0 and p1 need the
			// KeepAlive calls below.
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/pdftron/pdf/PDFViewCtrl;DDI)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/pdftron/pdf/PDFViewCtrl;DDI)V", this, __args);
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='CustomRelativeLayout']/field[@name='mPageNum']"
		[Register ("mPageNum")]
		protected int MPageNum {
			// Reads the Java int field directly on every access. The key "mPageNum.I" is the field
			// name plus its JNI type code, and the lookup fails if either part does not match the
			// Java class.
			get {
				return _members.InstanceFields.GetInt32Value ("mPageNum.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("mPageNum.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='CustomRelativeLayout']/field[@name='mPagePosBottom']"
		[Register ("mPagePosBottom")]
		protected double MPagePosBottom {
			// Same direct field access, with D marking a double.
			get {
				return _members.InstanceFields.GetDoubleValue ("mPagePosBottom.D", this);
			}
			set {
				_members.InstanceFields.SetValue ("mPagePosBottom.D", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='CustomRelativeLayout']/field[@name='mPagePosLeft']"
		[Register ("mPagePosLeft")]
		protected double MPagePosLeft {
			get {
				return _members.InstanceFields.GetDoubleValue ("mPagePosLeft.D", this);
			}
			set {
				_members.InstanceFields.SetValue ("mPagePosLeft.D", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='CustomRelativeLayout']/field[@name='mParentView']"
		[Register ("mParentView")]
		protected global::ixratra.PDF.PDFViewCtrl MParentView {
			get {
				// GetObjectValue returns a new local reference, and TransferLocalRef hands it to
				// the wrapper lookup, which releases it. A null field comes back as a null
				// wrapper.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (_members.InstanceFields.GetObjectValue ("mParentView.Lcom/pdftron/pdf/PDFViewCtrl;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A local reference is created for the value, with null becoming a zero handle.
				// The finally block deletes it even if SetValue throws; the Java field keeps its
				// own reference to the object.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
				_members.InstanceFields.SetValue ("mParentView.Lcom/pdftron/pdf/PDFViewCtrl;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='CustomRelativeLayout']/field[@name='mScreenPt']"
		[Register ("mScreenPt")]
		protected global::System.Collections.Generic.IList<double> MScreenPt {
			get {
				// The JNI type code [D marks a double array. The Java array is returned wrapped as
				// a managed IList.
				return global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.InstanceFields.GetObjectValue ("mScreenPt.[D", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The list is turned into a local reference to a Java double array before it is
				// stored. The finally block frees that reference whatever SetValue does.
				IntPtr native_value = global::Android.Runtime.JavaArray<double>.ToLocalJniHandle (value);
				try {
				_members.InstanceFields.SetValue ("mScreenPt.[D", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='CustomRelativeLayout']/field[@name='mZoomWithParent']"
		[Register ("mZoomWithParent")]
		protected bool MZoomWithParent {
			get {
				// Z marks a boolean field.
				return _members.InstanceFields.GetBooleanValue ("mZoomWithParent.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("mZoomWithParent.Z", this, value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='CustomRelativeLayout']/method[@name='onCanvasSizeChanged' and count(parameter)=0]"
		[Register ("onCanvasSizeChanged", "()V", "GetOnCanvasSizeChangedHandler")]
		public virtual unsafe void OnCanvasSizeChanged ()
		{
			// The id is the method name plus its JNI signature. ()V means no parameters and no
			// result, so no argument buffer is passed.
			const string __id = "onCanvasSizeChanged.()V";
			// For a managed subclass the call is made non-virtually on CustomRelativeLayout. An
			// override that calls base therefore reaches the Java implementation instead of
			// looping back through n_OnCanvasSizeChanged.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='CustomRelativeLayout']/method[@name='setAnnot' and count(parameter)=3 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl'] and parameter[2][@type='com.pdftron.pdf.Annot'] and parameter[3][@type='int']]"
		[Register ("setAnnot", "(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/Annot;I)V", "GetSetAnnot_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_Annot_IHandler")]
		public virtual unsafe void SetAnnot (global::ixratra.PDF.PDFViewCtrl p0, global::ixratra.PDF.Annot p1, int p2)
		{
			// Both object arguments go across as raw handles, zero for null, followed by the int,
			// in signature order.
			const string __id = "setAnnot.(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/Annot;I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// KeepAlive holds the control and annotation wrappers until the Java call has
			// returned.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='CustomRelativeLayout']/method[@name='setPagePosition' and count(parameter)=3 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='int']]"
		[Register ("setPagePosition", "(DDI)V", "GetSetPagePosition_DDIHandler")]
		public virtual unsafe void SetPagePosition (double p0, double p1, int p2)
		{
			// Only primitives are passed here, so no KeepAlive calls follow the invocation.
			const string __id = "setPagePosition.(DDI)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='CustomRelativeLayout']/method[@name='setRect' and count(parameter)=3 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl'] and parameter[2][@type='com.pdftron.pdf.Rect'] and parameter[3][@type='int']]"
		[Register ("setRect", "(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/Rect;I)V", "GetSetRect_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_Rect_IHandler")]
		public virtual unsafe void SetRect (global::ixratra.PDF.PDFViewCtrl p0, global::ixratra.PDF.Rect p1, int p2)
		{
			const string __id = "setRect.(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/Rect;I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			// Same dispatch as SetAnnot; the Rect handle must stay valid until this call returns,
			// hence the KeepAlive calls after it.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='CustomRelativeLayout']/method[@name='setZoomWithParent' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setZoomWithParent", "(Z)V", "GetSetZoomWithParent_ZHandler")]
		public virtual unsafe void SetZoomWithParent (bool p0)
		{
			const string __id = "setZoomWithParent.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The boolean goes across as a JNI jboolean; there is no object to keep alive.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Member table shared by every accessor, constructor and method above. It binds the Java
		/// class name to this managed type and resolves the name-plus-signature keys to JNI ids.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/CustomRelativeLayout", typeof (NativeCustomRelativeLayout));
	}
}
