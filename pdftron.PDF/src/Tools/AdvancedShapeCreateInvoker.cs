/*
 * Lets managed code call the abstract Java class's methods when a Java object of that class
 * reaches .NET without a more specific managed wrapper. Each member forwards to the Java
 * implementation by its JNI signature through the shared JniPeerMembers table. Managed arguments
 * are packed into a stack array of JNI values, and returned Java references are wrapped as managed
 * objects. Lists are copied into temporary local Java references that are released after each
 * call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools
{
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/AdvancedShapeCreate", DoNotGenerateAcw=true)]
	internal class AdvancedShapeCreateInvoker : global::pdftron.PDF.Tools.AdvancedShapeCreate
	{
		/// <summary>
		/// One lookup table keyed by the Java class name; every call below resolves its method
		/// through it, so each signature string must match the Java declaration exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/tools/AdvancedShapeCreate", typeof (AdvancedShapeCreateInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java handle; transfer decides whether this peer takes ownership of
		/// that reference.
		/// </summary>
		public AdvancedShapeCreateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}


		[global::Android.Runtime.Register ("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Ljava/util/ArrayList;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_Handler")]
		protected override unsafe global::ixratra.PDF.Annot CreateMarkup (global::ixratra.PDF.PDFDoc p0, global::System.Collections.Generic.IList<global::ixratra.PDF.Point> p1)
		{
			// Copies the point list into a new local Java list reference, which the finally block
			// deletes even if the call throws.
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::ixratra.PDF.Point>.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null document is passed to Java as a null reference (IntPtr.Zero).
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// Abstract dispatch runs the Java subclass's override, since this type has no
				// managed body of its own.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("createMarkup.(Lcom/pdftron/pdf/PDFDoc;Ljava/util/ArrayList;)Lcom/pdftron/pdf/Annot;", this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper so it is
				// released with it; a null handle gives null.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the arguments reachable until the Java call has finished, so their handles
				// stay valid during it.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		[global::Android.Runtime.Register ("drawMarkup", "(Landroid/graphics/Canvas;Landroid/graphics/Matrix;Ljava/util/ArrayList;)V", "GetDrawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_Handler")]
		protected override unsafe void DrawMarkup (global::Android.Graphics.Canvas p0, global::Android.Graphics.Matrix p1, global::System.Collections.Generic.IList<global::Android.Graphics.PointF> p2)
		{
			// Same list conversion and cleanup as CreateMarkup, here for the third of three
			// arguments.
			IntPtr native_p2 = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("drawMarkup.(Landroid/graphics/Canvas;Landroid/graphics/Matrix;Ljava/util/ArrayList;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}
		public override unsafe int CreateAnnotType {
			[global::Android.Runtime.Register ("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]
			get {
				// The getter takes no arguments, so null is passed instead of an argument array.
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getCreateAnnotType.()I", this, null);
			}
		}

		public override unsafe global::pdftron.PDF.Tools.ToolManager.IToolModeBase ToolMode {
			[global::Android.Runtime.Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
			get {
				// Wraps the returned object as the interface type and takes ownership of its local
				// reference.
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
	}
}
