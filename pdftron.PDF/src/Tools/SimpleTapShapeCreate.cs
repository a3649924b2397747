/*
 * Binds the abstract Java tool class com/pdftron/pdf/tools/SimpleTapShapeCreate to a managed peer,
 * so C# code can call its members and C# subclasses can override them. Managed calls go through
 * the shared _members table. That table finds each Java member by a name-plus-JNI-signature string
 * and invokes it on the Java object behind Handle. Calls from Java arrive at the static n_
 * methods, whose delegates the Get...Handler methods named in each Register attribute build
 * lazily. Each n_ method looks up the managed peer for the Java object and forwards to the virtual
 * or abstract member, so a C# override runs. The public constructor must create and bind the Java
 * object before any of these calls can work.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools {
	/// <summary>
	/// <para>A simple PDFViewCtrl tool that creates a shape on tap </para>
	/// </summary>
	/// <java-name>
	/// com/pdftron/pdf/tools/SimpleTapShapeCreate
	/// </java-name>
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/SimpleTapShapeCreate", DoNotGenerateAcw=true)]
	public abstract class SimpleTapShapeCreate : global::pdftron.PDF.Tools.SimpleShapeCreate {
		/// <summary>
		/// Returns the Java class handle held by this type's own _members. The new modifier hides
		/// the parent's value, so lookups through this type resolve on SimpleTapShapeCreate and not
		/// on SimpleShapeCreate.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's table makes the inherited base-class helpers resolve members on
		/// this Java class instead of on the parent's.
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
		/// One table shared by all instances of this type. It holds the Java class reference and
		/// resolves member IDs from strings such as
		/// "createAnnotation.(Landroid/graphics/PointF;I)Z" used below.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/SimpleTapShapeCreate", typeof (SimpleTapShapeCreate));

		/// <summary>
		/// Wraps an existing Java object. The transfer value decides whether this peer takes over
		/// the given JNI reference or leaves it with the caller.
		/// </summary>
		protected SimpleTapShapeCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='SimpleTapShapeCreate']/constructor[@name='SimpleTapShapeCreate' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe SimpleTapShapeCreate (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java object may already be bound, for instance through the wrapping constructor
			// path. In that case no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// The order matters. StartCreateInstance builds the Java object, and passing GetType()
			// lets a C# subclass get its own Java class, since this abstract one cannot be
			// instantiated. SetHandle then binds the object and takes over its local reference.
			// FinishCreateInstance completes construction only once the peer is bound.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null PDFViewCtrl is sent to Java as a null reference (IntPtr.Zero) instead of
				// failing here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
			} finally {
			}
		}

		static Delegate cb_addAnnotation;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request and reuses it afterwards. The runtime asks for it
		/// by the name in AddAnnotation's Register attribute when it hooks up a C# subclass.
		/// </summary>
		static Delegate GetAddAnnotationHandler ()
		{
			if (cb_addAnnotation == null)
				cb_addAnnotation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AddAnnotation);
			return cb_addAnnotation;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed object for native__this without taking over
		/// the reference, then calls the abstract AddAnnotation, which lands in the subclass
		/// override.
		/// </summary>
		static void n_AddAnnotation (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.SimpleTapShapeCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.SimpleTapShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AddAnnotation ();
		}
#pragma warning restore 0169

		static Delegate cb_createAnnotation_Landroid_graphics_PointF_I;
#pragma warning disable 0169
		static Delegate GetCreateAnnotation_Landroid_graphics_PointF_IHandler ()
		{
			if (cb_createAnnotation_Landroid_graphics_PointF_I == null)
				cb_createAnnotation_Landroid_graphics_PointF_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool>) n_CreateAnnotation_Landroid_graphics_PointF_I);
			return cb_createAnnotation_Landroid_graphics_PointF_I;
		}

		/// <summary>
		/// Wraps the Java PointF without taking ownership, calls CreateAnnotation (possibly
		/// overridden), and returns its bool to Java.
		/// </summary>
		static bool n_CreateAnnotation_Landroid_graphics_PointF_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::pdftron.PDF.Tools.SimpleTapShapeCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.SimpleTapShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CreateAnnotation (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		[Register ("createAnnotation", "(Landroid/graphics/PointF;I)Z", "GetCreateAnnotation_Landroid_graphics_PointF_IHandler")]
		protected virtual unsafe bool CreateAnnotation (global::Android.Graphics.PointF p0, int p1)
		{
			// The id must match the Java method name and signature exactly, or the member lookup
			// fails at run time.
			const string __id = "createAnnotation.(Landroid/graphics/PointF;I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// A virtual JNI call, so Java's own override chain decides which createAnnotation
				// body runs.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_getBBox_Landroid_graphics_PointF_I;
#pragma warning disable 0169
		static Delegate GetGetBBox_Landroid_graphics_PointF_IHandler ()
		{
			if (cb_getBBox_Landroid_graphics_PointF_I == null)
				cb_getBBox_Landroid_graphics_PointF_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_GetBBox_Landroid_graphics_PointF_I);
			return cb_getBBox_Landroid_graphics_PointF_I;
		}

		static IntPtr n_GetBBox_Landroid_graphics_PointF_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::pdftron.PDF.Tools.SimpleTapShapeCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.SimpleTapShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_p0, JniHandleOwnership.DoNotTransfer);
			// A managed Rect result must go back to Java as a new local JNI reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetBBox (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		[Register ("getBBox", "(Landroid/graphics/PointF;I)Lcom/pdftron/pdf/Rect;", "GetGetBBox_Landroid_graphics_PointF_IHandler")]
		protected virtual unsafe global::ixratra.PDF.Rect GetBBox (global::Android.Graphics.PointF p0, int p1)
		{
			const string __id = "getBBox.(Landroid/graphics/PointF;I)Lcom/pdftron/pdf/Rect;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives the returned local reference to the wrapper, which then
				// owns its release. A null result from Java comes back as null.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("addAnnotation", "()V", "GetAddAnnotationHandler")]
		public abstract void AddAnnotation ();

		/// <summary>
		/// Reads and writes the Java instance field mIconSize directly through JNI on each access.
		/// No copy of the value is kept on the managed side.
		/// </summary>
		[Register ("mIconSize")]
		protected int MIconSize {
			get {
				const string __id = "mIconSize.I";

				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "mIconSize.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		static Delegate cb_setTargetPoint_Landroid_graphics_PointF_Z;
#pragma warning disable 0169
		static Delegate GetSetTargetPoint_Landroid_graphics_PointF_ZHandler ()
		{
			if (cb_setTargetPoint_Landroid_graphics_PointF_Z == null)
				cb_setTargetPoint_Landroid_graphics_PointF_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_SetTargetPoint_Landroid_graphics_PointF_Z);
			return cb_setTargetPoint_Landroid_graphics_PointF_Z;
		}

		/// <summary>
		/// Forwards Java's setTargetPoint call, with its PointF and boolean, to the possibly
		/// overridden managed SetTargetPoint.
		/// </summary>
		static void n_SetTargetPoint_Landroid_graphics_PointF_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::pdftron.PDF.Tools.SimpleTapShapeCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.SimpleTapShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetTargetPoint (p0, p1);
		}
#pragma warning restore 0169

		[Register ("setTargetPoint", "(Landroid/graphics/PointF;Z)V", "GetSetTargetPoint_Landroid_graphics_PointF_ZHandler")]
		public virtual unsafe void SetTargetPoint (global::Android.Graphics.PointF p0, bool p1)
		{
			const string __id = "setTargetPoint.(Landroid/graphics/PointF;Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The bool travels as a JNI boolean argument.
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}
