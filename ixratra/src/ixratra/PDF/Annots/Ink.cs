/*
 * Exposes a Java ink annotation to managed code: its paths and their points, smoothing, blend
 * mode, erasing, creation on a Doc, and a static helper that passes a double array through Java's
 * getBezierControlPoints, while the nested BlendMode wraps the Java enum of blend modes. Outgoing
 * calls pack arguments into stack-allocated JniArgumentValue arrays and invoke Java through the
 * shared _members table by JNI signature. For each virtual member of Ink, a lazily cached delegate
 * in a cb_ field, built by the Get...Handler method named in its Register attribute, wraps a
 * static n_ method so Java calls on a managed subclass reach the managed override. Object
 * arguments travel as handles, and GC.KeepAlive holds them until each call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ixratra.PDF.Annots
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink']"
	[global::Android.Runtime.RegisterAttribute("com/pdftron/pdf/annots/Ink", DoNotGenerateAcw=true)]
	public class Ink : global::ixratra.PDF.Annots.Markup
	{
		/// <summary>
		/// JNI handle of the Java class that _members resolved, for code that needs the class
		/// itself rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// These three overrides report this class's Java handle and managed type so the base
		/// Java.Lang.Object dispatches calls against Ink rather than a base annotation class.
		/// </summary>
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
		/// Runtime entry for wrapping an Ink that already exists in Java, for example a result of
		/// GetObject; transfer decides whether javaReference is taken over.
		/// </summary>
		protected Ink (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink']/constructor[@name='Ink' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Annot']]"
		[Android.Runtime.RegisterAttribute (".ctor", "(Lcom/pdftron/pdf/Annot;)V", "")]
		public unsafe Ink (global::ixratra.PDF.Annot p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle set before this body runs means Java started the construction of a managed
			// subclass; returning keeps that peer instead of creating another Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Annot's handle is passed as is; a null p0 becomes a Java null argument.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/Annot;)V", ((object) this).GetType (), __args);
				// The wrapper owns the local reference from StartCreateInstance before
				// FinishCreateInstance invokes the Java constructor taking the Annot.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/Annot;)V", this, __args);
			} finally {
				// p0 stays reachable until the constructor call has finished with its handle.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink']/constructor[@name='Ink' and count(parameter)=0]"
		[Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe Ink ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the Annot constructor: a handle set by a Java-side activation is kept.
			if (Handle != IntPtr.Zero)
				return;

			// The parameterless Java constructor takes no argument block, so null is passed.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate for n_GetPathCount; null until GetGetPathCountHandler first runs, then
		/// reused.
		/// </summary>
		static Delegate cb_getPathCount;
#pragma warning disable 0169
#pragma warning restore 0169

		/// <summary>
		/// Named in the Register attribute on PathCount's getter; the runtime looks it up by that
		/// name when it binds Java's getPathCount for a managed subclass.
		/// </summary>
		static Delegate GetGetPathCountHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetPathCount so a managed exception is
			// handled at the JNI boundary instead of unwinding into Java.
			if (cb_getPathCount == null)
				cb_getPathCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPathCount);
			return cb_getPathCount;
		}

		/// <summary>
		/// Called from Java with the JNI environment and the Java object; it reads the managed
		/// PathCount, so a subclass override supplies the answer Java sees.
		/// </summary>
		static int n_GetPathCount (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the Java caller, and the wrapper must
			// not delete it.
			global::ixratra.PDF.Annots.Ink __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PathCount;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink']/method[@name='getPathCount' and count(parameter)=0]"
		public virtual unsafe int PathCount {
			[Register ("getPathCount", "()I", "GetGetPathCountHandler")]
			get {
				const string __id = "getPathCount.()I";
				// On a plain Ink this is a virtual Java call; when this is a managed subclass the
				// runtime calls Ink.getPathCount nonvirtually, so the call does not loop back
				// through n_GetPathCount into the override.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for n_GetSmoothing, filled on first use of GetGetSmoothingHandler.
		/// </summary>
		static Delegate cb_getSmoothing;
#pragma warning disable 0169
#pragma warning restore 0169

		static Delegate GetGetSmoothingHandler ()
		{
			if (cb_getSmoothing == null)
				cb_getSmoothing = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetSmoothing);
			return cb_getSmoothing;
		}

		/// <summary>
		/// Java reading smoothing on a managed subclass lands here and gets the managed Smoothing
		/// getter's value.
		/// </summary>
		static bool n_GetSmoothing (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Ink __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Smoothing;
		}

		/// <summary>
		/// Cached delegate for the setter path, kept apart from the getter's so each Java method
		/// binds its own entry point.
		/// </summary>
		static Delegate cb_setSmoothing_Z;
#pragma warning disable 0169
#pragma warning restore 0169

		static Delegate GetSetSmoothing_ZHandler ()
		{
			if (cb_setSmoothing_Z == null)
				cb_setSmoothing_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSmoothing_Z);
			return cb_setSmoothing_Z;
		}

		/// <summary>
		/// Java's setSmoothing reaches the managed setter here, so a subclass overriding Smoothing
		/// also sees writes made from Java.
		/// </summary>
		static void n_SetSmoothing_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::ixratra.PDF.Annots.Ink __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Smoothing = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink']/method[@name='getSmoothing' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink']/method[@name='setSmoothing' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public virtual unsafe bool Smoothing {
			[Register ("getSmoothing", "()Z", "GetGetSmoothingHandler")]
			get {
				const string __id = "getSmoothing.()Z";
				// Returns the Java boolean as a C# bool with no further check.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[Register ("setSmoothing", "(Z)V", "GetSetSmoothing_ZHandler")]
			set {
				const string __id = "setSmoothing.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// value is marshalled as a JNI boolean in a one-element argument block.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for n_GetPoint_II, built once by GetGetPoint_IIHandler.
		/// </summary>
		static Delegate cb_GetPoint_II;
#pragma warning disable 0169
#pragma warning restore 0169

		static Delegate GetGetPoint_IIHandler ()
		{
			if (cb_GetPoint_II == null)
				cb_GetPoint_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_GetPoint_II);
			return cb_GetPoint_II;
		}

		static IntPtr n_GetPoint_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::ixratra.PDF.Annots.Ink __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands Java a new local reference to the returned Point; a null
			// Point becomes a null reference.
			return JNIEnv.ToLocalJniHandle (__this.GetPoint (p0, p1));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink']/method[@name='GetPoint' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("GetPoint", "(II)Lcom/pdftron/pdf/Point;", "GetGetPoint_IIHandler")]
		public virtual unsafe global::ixratra.PDF.Point GetPoint (int p0, int p1)
		{
			// p0 and p1 go to Java as ints unchanged; no range check is made here, so out-of-range
			// values are left to the Java method.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("GetPoint.(II)Lcom/pdftron/pdf/Point;", this, __args);
			// The Point wrapper takes over the local reference the Java method returned; a null
			// Java result yields null.
			return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink']/method[@name='create' and count(parameter)=2 and parameter[1][@type='com.pdftron.sdf.Doc'] and parameter[2][@type='com.pdftron.pdf.Rect']]"
		[Android.Runtime.RegisterAttribute ("create", "(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/annots/Ink;", "")]
		public static unsafe global::ixratra.PDF.Annots.Ink Create (global::ixratra.SDF.Doc p0, global::ixratra.PDF.Rect p1)
		{
			// Static call, so no instance is needed; both object arguments map null to a Java
			// null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/annots/Ink;", __args);
			// The new Ink wrapper owns the returned local reference, and p0 and p1 are kept alive
			// until after the call.
			var __r = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
			return __r;
		}

		/// <summary>
		/// Cached delegate for n_Erase_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_D, whose name
		/// spells out the JNI parameter types.
		/// </summary>
		static Delegate cb_erase_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_D;
#pragma warning disable 0169
#pragma warning restore 0169

		static Delegate GetErase_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_DHandler ()
		{
			if (cb_erase_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_D == null)
				cb_erase_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, double, bool>) n_Erase_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_D);
			return cb_erase_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_D;
		}

		/// <summary>
		/// Java's erase on a managed subclass comes here; both Point handles are wrapped with
		/// DoNotTransfer since Java still owns them, and the managed Erase result goes back as a
		/// JNI boolean.
		/// </summary>
		static bool n_Erase_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, double p2)
		{
			global::ixratra.PDF.Annots.Ink __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Point p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Point> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Point p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Point> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Erase (p0, p1, p2);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink']/method[@name='erase' and count(parameter)=3 and parameter[1][@type='com.pdftron.pdf.Point'] and parameter[2][@type='com.pdftron.pdf.Point'] and parameter[3][@type='double']]"
		[Android.Runtime.RegisterAttribute ("erase", "(Lcom/pdftron/pdf/Point;Lcom/pdftron/pdf/Point;D)Z", "GetErase_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_DHandler")]
		public virtual unsafe bool Erase (global::ixratra.PDF.Point p0, global::ixratra.PDF.Point p1, double p2)
		{
			// Three arguments in order: two Point handles, each null mapped to a Java null, then
			// p2 as a double.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("erase.(Lcom/pdftron/pdf/Point;Lcom/pdftron/pdf/Point;D)Z", this, __args);
			// Only the two object arguments need KeepAlive; p2 is a value copied into the argument
			// block.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink']/method[@name='getBezierControlPoints' and count(parameter)=1 and parameter[1][@type='double[]']]"
		[Android.Runtime.RegisterAttribute ("getBezierControlPoints", "([D)[D", "")]
		public static unsafe double[] GetBezierControlPoints (double[] p0)
		{
			// NewArray copies p0 into a new Java double array and returns a local reference to it.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getBezierControlPoints.([D)[D", __args);
				// The Java result array is copied into a new managed double[] and its local
				// reference released.
				return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
				// After the call the Java array is copied back into p0, so changes Java made to
				// its argument show up in the caller's array, and its local reference is then
				// deleted; with null p0 there is nothing to copy back.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for n_GetBlendMode.
		/// </summary>
		static Delegate cb_getBlendMode;
#pragma warning disable 0169
#pragma warning restore 0169

		static Delegate GetGetBlendModeHandler ()
		{
			if (cb_getBlendMode == null)
				cb_getBlendMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBlendMode);
			return cb_getBlendMode;
		}

		/// <summary>
		/// Returns the managed GetBlendMode result to Java, so a subclass override decides the int
		/// Java receives.
		/// </summary>
		static int n_GetBlendMode (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Ink __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetBlendMode ();
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink']/method[@name='getBlendMode' and count(parameter)=0]"
		[Register ("getBlendMode", "()I", "GetGetBlendModeHandler")]
		public virtual unsafe int GetBlendMode ()
		{
			// Java's int is returned as is; this getter yields an int, while SetBlendMode takes a
			// BlendMode object.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getBlendMode.()I", this, null);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for n_GetPointCount_I, built once by its handler.
		/// </summary>
		static Delegate cb_getPointCount_I;
#pragma warning disable 0169
#pragma warning restore 0169

		static Delegate GetGetPointCount_IHandler ()
		{
			if (cb_getPointCount_I == null)
				cb_getPointCount_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetPointCount_I);
			return cb_getPointCount_I;
		}

		/// <summary>
		/// Passes Java's int argument straight to the managed GetPointCount and returns its result.
		/// </summary>
		static int n_GetPointCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.Annots.Ink __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetPointCount (p0);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the setBlendMode path.
		/// </summary>
		static Delegate cb_setBlendMode_Lcom_pdftron_pdf_annots_Ink_BlendMode_;
#pragma warning disable 0169
#pragma warning restore 0169

		static Delegate GetSetBlendMode_Lcom_pdftron_pdf_annots_Ink_BlendMode_Handler ()
		{
			if (cb_setBlendMode_Lcom_pdftron_pdf_annots_Ink_BlendMode_ == null)
				cb_setBlendMode_Lcom_pdftron_pdf_annots_Ink_BlendMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBlendMode_Lcom_pdftron_pdf_annots_Ink_BlendMode_);
			return cb_setBlendMode_Lcom_pdftron_pdf_annots_Ink_BlendMode_;
		}

		/// <summary>
		/// The Java enum constant is wrapped without taking ownership and handed to the managed
		/// SetBlendMode.
		/// </summary>
		static void n_SetBlendMode_Lcom_pdftron_pdf_annots_Ink_BlendMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Annots.Ink __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Annots.Ink.BlendMode p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink.BlendMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetBlendMode (p0);
		}

		/// <summary>
		/// Cached delegate for n_SetPoint_IILcom_pdftron_pdf_Point_.
		/// </summary>
		static Delegate cb_setPoint_IILcom_pdftron_pdf_Point_;
#pragma warning disable 0169
#pragma warning restore 0169

		static Delegate GetSetPoint_IILcom_pdftron_pdf_Point_Handler ()
		{
			if (cb_setPoint_IILcom_pdftron_pdf_Point_ == null)
				cb_setPoint_IILcom_pdftron_pdf_Point_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr>) n_SetPoint_IILcom_pdftron_pdf_Point_);
			return cb_setPoint_IILcom_pdftron_pdf_Point_;
		}

		/// <summary>
		/// Unpacks Java's two ints and Point handle, wrapping the Point with DoNotTransfer because
		/// Java keeps it, then calls the managed SetPoint.
		/// </summary>
		static void n_SetPoint_IILcom_pdftron_pdf_Point_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			global::ixratra.PDF.Annots.Ink __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Point p2 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Point> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.SetPoint (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink']/method[@name='getPointCount' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getPointCount", "(I)I", "GetGetPointCount_IHandler")]
		public virtual unsafe int GetPointCount (int p0)
		{
			// p0 is sent unchanged as a JNI int and the Java int result is returned directly.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getPointCount.(I)I", this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink']/method[@name='setBlendMode' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.annots.Ink.BlendMode']]"
		[Register ("setBlendMode", "(Lcom/pdftron/pdf/annots/Ink$BlendMode;)V", "GetSetBlendMode_Lcom_pdftron_pdf_annots_Ink_BlendMode_Handler")]
		public virtual unsafe void SetBlendMode (global::ixratra.PDF.Annots.Ink.BlendMode p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null p0 is passed to Java as null; KeepAlive holds the enum wrapper until the call
			// returns.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setBlendMode.(Lcom/pdftron/pdf/annots/Ink$BlendMode;)V", this, __args);
			global::System.GC.KeepAlive (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink']/method[@name='setPoint' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='com.pdftron.pdf.Point']]"
		[Register ("setPoint", "(IILcom/pdftron/pdf/Point;)V", "GetSetPoint_IILcom_pdftron_pdf_Point_Handler")]
		public virtual unsafe void SetPoint (int p0, int p1, global::ixratra.PDF.Point p2)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// p0 and p1 go as ints and p2 as a handle; only p2 is an object and needs KeepAlive.
			__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setPoint.(IILcom/pdftron/pdf/Point;)V", this, __args);
			global::System.GC.KeepAlive (p2);
		}

		/// <summary>
		/// Shared by every member of Ink: it resolves and caches Java member ids keyed by the
		/// name.signature strings used above, so each string must match the Java member exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/annots/Ink", typeof (Ink));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink.BlendMode']"
		[global::Android.Runtime.RegisterAttribute ("com/pdftron/pdf/annots/Ink$BlendMode", DoNotGenerateAcw=true)]
		public sealed class BlendMode : global::Java.Lang.Enum
		{

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink.BlendMode']/field[@name='COLOR']"
			[Register ("COLOR")]
			public static global::ixratra.PDF.Annots.Ink.BlendMode Color {
				// Each read fetches the Java static field COLOR anew through JNI and wraps the
				// returned local reference; no value is cached on the managed side.
				get {
					const string __id = "COLOR.Lcom/pdftron/pdf/annots/Ink$BlendMode;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink.BlendMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink.BlendMode']/field[@name='COLOR_BURN']"
			[Register ("COLOR_BURN")]
			public static global::ixratra.PDF.Annots.Ink.BlendMode ColorBurn {
				// Same pattern as Color: one JNI static field read per access, with the wrapper
				// owning the local reference.
				get {
					const string __id = "COLOR_BURN.Lcom/pdftron/pdf/annots/Ink$BlendMode;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink.BlendMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink.BlendMode']/field[@name='COLOR_DODGE']"
			[Register ("COLOR_DODGE")]
			public static global::ixratra.PDF.Annots.Ink.BlendMode ColorDodge {
				get {
					const string __id = "COLOR_DODGE.Lcom/pdftron/pdf/annots/Ink$BlendMode;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink.BlendMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink.BlendMode']/field[@name='COMPATIBLE']"
			[Register ("COMPATIBLE")]
			public static global::ixratra.PDF.Annots.Ink.BlendMode Compatible {
				get {
					const string __id = "COMPATIBLE.Lcom/pdftron/pdf/annots/Ink$BlendMode;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink.BlendMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink.BlendMode']/field[@name='DARKEN']"
			[Register ("DARKEN")]
			public static global::ixratra.PDF.Annots.Ink.BlendMode Darken {
				get {
					const string __id = "DARKEN.Lcom/pdftron/pdf/annots/Ink$BlendMode;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink.BlendMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink.BlendMode']/field[@name='DIFFERENCE']"
			[Register ("DIFFERENCE")]
			public static global::ixratra.PDF.Annots.Ink.BlendMode Difference {
				get {
					const string __id = "DIFFERENCE.Lcom/pdftron/pdf/annots/Ink$BlendMode;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink.BlendMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink.BlendMode']/field[@name='EXCLUSION']"
			[Register ("EXCLUSION")]
			public static global::ixratra.PDF.Annots.Ink.BlendMode Exclusion {
				get {
					const string __id = "EXCLUSION.Lcom/pdftron/pdf/annots/Ink$BlendMode;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink.BlendMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink.BlendMode']/field[@name='HARD_LIGHT']"
			[Register ("HARD_LIGHT")]
			public static global::ixratra.PDF.Annots.Ink.BlendMode HardLight {
				get {
					const string __id = "HARD_LIGHT.Lcom/pdftron/pdf/annots/Ink$BlendMode;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink.BlendMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink.BlendMode']/field[@name='HUE']"
			[Register ("HUE")]
			public static global::ixratra.PDF.Annots.Ink.BlendMode Hue {
				get {
					const string __id = "HUE.Lcom/pdftron/pdf/annots/Ink$BlendMode;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink.BlendMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink.BlendMode']/field[@name='LIGHTEN']"
			[Register ("LIGHTEN")]
			public static global::ixratra.PDF.Annots.Ink.BlendMode Lighten {
				get {
					const string __id = "LIGHTEN.Lcom/pdftron/pdf/annots/Ink$BlendMode;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink.BlendMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink.BlendMode']/field[@name='LUMINOSITY']"
			[Register ("LUMINOSITY")]
			public static global::ixratra.PDF.Annots.Ink.BlendMode Luminosity {
				get {
					const string __id = "LUMINOSITY.Lcom/pdftron/pdf/annots/Ink$BlendMode;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink.BlendMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink.BlendMode']/field[@name='MULTIPLY']"
			[Register ("MULTIPLY")]
			public static global::ixratra.PDF.Annots.Ink.BlendMode Multiply {
				get {
					const string __id = "MULTIPLY.Lcom/pdftron/pdf/annots/Ink$BlendMode;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink.BlendMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink.BlendMode']/field[@name='NORMAL']"
			[Register ("NORMAL")]
			public static global::ixratra.PDF.Annots.Ink.BlendMode Normal {
				// Like every constant here, reading Normal costs a JNI call, so a caller using it
				// often can hold the value in a local.
				get {
					const string __id = "NORMAL.Lcom/pdftron/pdf/annots/Ink$BlendMode;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink.BlendMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink.BlendMode']/field[@name='OVERLAY']"
			[Register ("OVERLAY")]
			public static global::ixratra.PDF.Annots.Ink.BlendMode Overlay {
				get {
					const string __id = "OVERLAY.Lcom/pdftron/pdf/annots/Ink$BlendMode;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink.BlendMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink.BlendMode']/field[@name='SATURATION']"
			[Register ("SATURATION")]
			public static global::ixratra.PDF.Annots.Ink.BlendMode Saturation {
				get {
					const string __id = "SATURATION.Lcom/pdftron/pdf/annots/Ink$BlendMode;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink.BlendMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink.BlendMode']/field[@name='SCREEN']"
			[Register ("SCREEN")]
			public static global::ixratra.PDF.Annots.Ink.BlendMode Screen {
				get {
					const string __id = "SCREEN.Lcom/pdftron/pdf/annots/Ink$BlendMode;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink.BlendMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink.BlendMode']/field[@name='SOFT_LIGHT']"
			[Register ("SOFT_LIGHT")]
			public static global::ixratra.PDF.Annots.Ink.BlendMode SoftLight {
				get {
					const string __id = "SOFT_LIGHT.Lcom/pdftron/pdf/annots/Ink$BlendMode;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink.BlendMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// JNI handle of the Java BlendMode class, read from this nested type's own _members.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// These overrides point the base Java.Lang.Enum at BlendMode's own class and managed
			/// type rather than Ink's.
			/// </summary>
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
			/// Internal, so code outside this assembly gets BlendMode values only through the
			/// static properties, ValueOf or Values.
			/// </summary>
			internal BlendMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink.BlendMode']/method[@name='getValue' and count(parameter)=0 and count(exception)=0]"
			public unsafe int Value {
				[Register ("getValue", "()I", "GetGetValueHandler")]
				get {
					const string __id = "getValue.()I";

					// Nonvirtual call: BlendMode is sealed, so no managed override can exist and
					// Java's getValue is called directly.
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					return __rm;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink.BlendMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/pdftron/pdf/annots/Ink$BlendMode;", "")]
			public static unsafe global::ixratra.PDF.Annots.Ink.BlendMode ValueOf (string p0)
			{
				// NewString makes a local Java string from p0; a name that matches no constant
				// makes Java's valueOf throw, and the finally still deletes the string.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/pdftron/pdf/annots/Ink$BlendMode;", __args);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Ink.BlendMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Ink.BlendMode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/pdftron/pdf/annots/Ink$BlendMode;", "")]
			public static unsafe global::ixratra.PDF.Annots.Ink.BlendMode[] Values ()
			{
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/pdftron/pdf/annots/Ink$BlendMode;", null);
				// GetArray copies the Java array into a new managed BlendMode[], wrapping each
				// element, and releases the array's local reference.
				return (global::ixratra.PDF.Annots.Ink.BlendMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::ixratra.PDF.Annots.Ink.BlendMode));
			}

			/// <summary>
			/// Separate peer-member table for the nested Java class, used only by BlendMode's
			/// members.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/annots/Ink$BlendMode", typeof (global::ixratra.PDF.Annots.Ink.BlendMode));
		}
	}
}
