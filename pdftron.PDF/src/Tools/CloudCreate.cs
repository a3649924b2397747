/*
 * Wraps a Java cloud-annotation tool, a subclass of the polygon tool, and exposes its static
 * geometry helpers to C#. Each helper packs its arguments into a stack-allocated JNI argument
 * array in the order of the Java signature, calls the Java static method by name and signature,
 * and wraps the result. Point lists cross as Java ArrayLists: a temporary local reference is made
 * for each list and deleted in a finally block, so it is released even when the Java call throws.
 * PointF results are wrappers that own the returned reference. The helpers are static and need no
 * tool instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Java.Interop;
using Android.Runtime;
using ixratra.PDF;

namespace pdftron.PDF.Tools {
	/// <summary>
	///  <para>Tool class for creating sharp polygon cloud annotations. </para>
	/// </summary>
	/// <remarks>
	///  <para>Tool class for creating sharp polygon cloud annotations. </para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/CloudCreate", DoNotGenerateAcw=true)]
	public class CloudCreate : global::pdftron.PDF.Tools.PolygonCreate {

		/// <summary>
		///  <para>outside tickness.</para>
		/// </summary>
		/// <java-name>
		///  BORDER_INTENSITY
		/// </java-name>
		[Register ("BORDER_INTENSITY")]
		public const int BorderIntensity = (int) 2;

		/// <summary>
		/// Peer table for this class; the static helpers below call through its StaticMethods.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/CloudCreate", typeof (CloudCreate));

		/// <summary>
		/// new hides the polygon tool's class_ref, so this type reports its own JNI class handle.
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
		/// Runtime wrapping path for an existing Java object.
		/// </summary>
		protected CloudCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe CloudCreate (global::ixratra.PDF.PDFViewCtrl p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached, so a second one is never
			// created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Creates the Java object for the actual managed type, binds it, then runs the Java
			// constructor with the view control.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
			GC.KeepAlive (p0);
		}

		/// <summary>
		///  <para>Checks if a polygon wraps clockwise or counter-clockwise.</para>
		/// </summary>
		/// <returns>
		///  <para>True clockwise</para>
		/// </returns>
		/// <java-name>
		///  IsPolyWrapClockwise
		/// </java-name>
		[Register ("IsPolyWrapClockwise", "(Ljava/util/ArrayList;)Z", "")]
		public static unsafe bool IsPolyWrapClockwise (global::System.Collections.Generic.IList<global::Android.Graphics.PointF> p0)
		{
			const string __id = "IsPolyWrapClockwise.(Ljava/util/ArrayList;)Z";
			// The Java signature takes an ArrayList, so the managed list is turned into a local
			// Java list reference that must be deleted after the call.
			var p0_ref = JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0_ref);
				// A static call with no instance, and the Java boolean is returned unchanged.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				// Runs on return and on exception alike, so the local reference is always freed;
				// KeepAlive keeps the managed list reachable until this point.
				JNIEnv.DeleteLocalRef (p0_ref);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		///  <para>Adds two 'vectors'.</para>
		/// </summary>
		/// <returns>
		///  <para>a new PointF</para>
		/// </returns>
		/// <java-name>
		///  add
		/// </java-name>
		[Register ("add", "(Landroid/graphics/PointF;Landroid/graphics/PointF;)Landroid/graphics/PointF;", "")]
		public static unsafe global::Android.Graphics.PointF Add (global::Android.Graphics.PointF p0, global::Android.Graphics.PointF p1)
		{
			const string __id = "add.(Landroid/graphics/PointF;Landroid/graphics/PointF;)Landroid/graphics/PointF;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Null points cross as null Java references, and the Java method decides how to handle
			// them.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The sum comes back as a wrapper that owns the returned reference, separate from the
			// two inputs.
			var __r = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __r;
		}

		/// <summary>
		///  <para>Appends an arc to a path given its center and angles then returns the end points.</para>
		/// </summary>
		/// <returns>
		///  <para>end point of the arc</para>
		/// </returns>
		/// <java-name>
		///  arcTo
		/// </java-name>
		[Register ("arcTo", "(Landroid/graphics/Path;FFDDDZZDD)Landroid/graphics/PointF;", "")]
		public static unsafe global::Android.Graphics.PointF ArcTo (global::Android.Graphics.Path p0, float p1, float p2, double p3, double p4, double p5, bool p6, bool p7, double p8, double p9)
		{
			const string __id = "arcTo.(Landroid/graphics/Path;FFDDDZZDD)Landroid/graphics/PointF;";
			// Ten slots follow the signature (Path;FFDDDZZDD): a path, two floats, three doubles,
			// two booleans, then two doubles. Reordering them would send values to the wrong Java
			// parameters.
			JniArgumentValue* __args = stackalloc JniArgumentValue [10];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			__args [5] = new JniArgumentValue (p5);
			__args [6] = new JniArgumentValue (p6);
			__args [7] = new JniArgumentValue (p7);
			__args [8] = new JniArgumentValue (p8);
			__args [9] = new JniArgumentValue (p9);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Only p0 is an object, so the primitive arguments need no KeepAlive.
			GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		///  <para>Converts an arc to BCP points describing the cureve</para>
		/// </summary>
		/// <java-name>
		///  arcToCurves
		/// </java-name>
		[Register ("arcToCurves", "(DDLjava/util/ArrayList;Ljava/util/ArrayList;DDDZZDD)V", "")]
		public static unsafe void ArcToCurves (double p0, double p1, global::System.Collections.Generic.IList<global::Java.Lang.Double> p2, global::System.Collections.Generic.IList<global::Java.Lang.Character> p3, double p4, double p5, double p6, bool p7, bool p8, double p9, double p10)
		{
			const string __id = "arcToCurves.(DDLjava/util/ArrayList;Ljava/util/ArrayList;DDDZZDD)V";
			// Signature DD, ArrayList, ArrayList, DDD, ZZ, DD: two doubles, the Double list, the
			// Character list, three doubles, two booleans and two doubles, which the eleven slots
			// below follow in order. Both list references are made before the try block so the
			// finally block can delete them.
			var p2_ref = JavaList<global::Java.Lang.Double>.ToLocalJniHandle (p2);
			var p3_ref = JavaList<global::Java.Lang.Character>.ToLocalJniHandle (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [11];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2_ref);
				__args [3] = new JniArgumentValue (p3_ref);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (p6);
				__args [7] = new JniArgumentValue (p7);
				__args [8] = new JniArgumentValue (p8);
				__args [9] = new JniArgumentValue (p9);
				__args [10] = new JniArgumentValue (p10);
				// A void call, so the Java method's side effects are its only result.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Deletes both temporary list references and keeps both managed lists alive until
				// the Java call is over.
				JNIEnv.DeleteLocalRef (p2_ref);
				JNIEnv.DeleteLocalRef (p3_ref);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
			}
		}

		/// <summary>
		///  <para>Checks the winding order on two 'vectors'.</para>
		/// </summary>
		/// <returns>
		///  <para>&lt; 0 if CCW, &gt; 0 if CW.</para>
		/// </returns>
		/// <java-name>
		///  cross
		/// </java-name>
		[Register ("cross", "(Landroid/graphics/PointF;Landroid/graphics/PointF;)D", "")]
		public static unsafe double Cross (global::Android.Graphics.PointF p0, global::Android.Graphics.PointF p1)
		{
			const string __id = "cross.(Landroid/graphics/PointF;Landroid/graphics/PointF;)D";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// A primitive double comes back directly, with no reference to wrap or release.
			var __rm = _members.StaticMethods.InvokeDoubleMethod (__id, __args);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __rm;
		}

		/// <summary>
		///  <para>Divides a 'vector' by a scalar.</para>
		/// </summary>
		/// <returns>
		///  <para>a new PointF</para>
		/// </returns>
		/// <java-name>
		///  divide
		/// </java-name>
		[Register ("divide", "(Landroid/graphics/PointF;D)Landroid/graphics/PointF;", "")]
		public static unsafe global::Android.Graphics.PointF Divide (global::Android.Graphics.PointF p0, double p1)
		{
			const string __id = "divide.(Landroid/graphics/PointF;D)Landroid/graphics/PointF;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The scalar crosses as a JNI double.
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The result is a wrapper that owns the returned point's local reference.
			var __r = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		///  <para>Gets a closed form of a list of points.</para>
		/// </summary>
		/// <returns>
		///  <para>a list of points with the start appended at the end</para>
		/// </returns>
		/// <java-name>
		///  getClosedPoly
		/// </java-name>
		[Register ("getClosedPoly", "(Ljava/util/ArrayList;)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Android.Graphics.PointF> GetClosedPoly (global::System.Collections.Generic.IList<global::Android.Graphics.PointF> p0)
		{
			const string __id = "getClosedPoly.(Ljava/util/ArrayList;)Ljava/util/ArrayList;";
			// A local Java list reference is made for the input; it is deleted only after the
			// result has been wrapped, because the finally block runs after the return expression.
			var p0_ref = JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0_ref);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// FromJniHandle takes over the returned list reference with TransferLocalRef, so
				// the caller gets an IList without a reference to free.
				return JavaList<global::Android.Graphics.PointF>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (p0_ref);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		///  <para>Multiplies a 'vector' by a scalar.</para>
		/// </summary>
		/// <returns>
		///  <para>a new PointF</para>
		/// </returns>
		/// <java-name>
		///  multiply
		/// </java-name>
		[Register ("multiply", "(Landroid/graphics/PointF;D)Landroid/graphics/PointF;", "")]
		public static unsafe global::Android.Graphics.PointF Multiply (global::Android.Graphics.PointF p0, double p1)
		{
			const string __id = "multiply.(Landroid/graphics/PointF;D)Landroid/graphics/PointF;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The scalar crosses as a JNI double; like Divide, the result wraps a returned PointF
			// reference.
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		///  <para>Subtracts two 'vectors'.</para>
		/// </summary>
		/// <returns>
		///  <para>a new PointF</para>
		/// </returns>
		/// <java-name>
		///  subtract
		/// </java-name>
		[Register ("subtract", "(Landroid/graphics/PointF;Landroid/graphics/PointF;)Landroid/graphics/PointF;", "")]
		public static unsafe global::Android.Graphics.PointF Subtract (global::Android.Graphics.PointF p0, global::Android.Graphics.PointF p1)
		{
			const string __id = "subtract.(Landroid/graphics/PointF;Landroid/graphics/PointF;)Landroid/graphics/PointF;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The argument order matters: p0 is the first operand of the Java subtraction and p1
			// the second.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __r;
		}

		/// <java-name>
		///  toDegreesMod360
		/// </java-name>
		[Register ("toDegreesMod360", "(D)D", "")]
		public static unsafe double ToDegreesMod360 (double p0)
		{
			const string __id = "toDegreesMod360.(D)D";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A double in and a double out, so no references or KeepAlive calls are needed.
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeDoubleMethod (__id, __args);
			return __rm;
		}

	}
}
