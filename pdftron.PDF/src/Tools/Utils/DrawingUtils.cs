/*
 * Exposes the static drawing and geometry helpers of a Java DrawingUtils class to C# by forwarding
 * each call through JNI. Every method follows the same path: it packs its arguments into a stack
 * array of JniArgumentValue, turning Java wrappers into their handles and null into a null
 * reference. It then invokes the Java static method named by a fixed name-and-descriptor string
 * through the shared _members table, and keeps its reference arguments alive until the call has
 * returned. Methods that take a list, an array or a string first build a temporary Java object
 * from it and release that local reference in a finally block, and the array method copies the
 * Java array back into the caller's array. Only Distance and Midpoint return values.
 */
using System;
using System.Collections.Generic;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using pdftron.PDF.Model;
using ixratra.PDF;

namespace pdftron.PDF.Tools.Utils
{
	/// <summary>
	/// Maps this managed class onto the existing Java class at the given JNI path; DoNotGenerateAcw
	/// means no Java wrapper class is emitted for it, so all behaviour lives on the Java side and
	/// this type only forwards calls.
	/// </summary>
	[Register("com/pdftron/pdf/utils/DrawingUtils", DoNotGenerateAcw = true)]
	public class DrawingUtils : Java.Lang.Object
	{
		/// <summary>
		/// Single table that every member of this class goes through: it resolves the Java class by
		/// its JNI name and caches the method IDs looked up from the descriptor strings below, so
		/// this name must match the Java class exactly or calls fail at lookup.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers("com/pdftron/pdf/utils/DrawingUtils", typeof(DrawingUtils));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same _members table.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the shared table to the Java.Lang.Object base, so instance-level invocations use
		/// the same cached class and method lookups as the static methods.
		/// </summary>
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the Java.Lang.Object runtime compare an instance's
		/// actual type with this declared type, which it uses to decide how calls made on
		/// subclasses are dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime when it wraps a Java object that already exists; transfer states
		/// whether this wrapper takes ownership of the passed reference.
		/// </summary>
		protected DrawingUtils(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "()V", "")]
		public unsafe DrawingUtils() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The descriptor of a constructor taking no arguments; the same string must be passed
			// to both StartCreateInstance and FinishCreateInstance.
			const string signature = "()V";
			// A handle is already present when the instance is being created from the Java side;
			// in that case the Java object exists and no second one is made.
			if (Handle != IntPtr.Zero)
				return;

			// Allocates the Java object for the runtime type, which may be a subclass of this one;
			// the null argument list matches the empty descriptor.
			JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
			// TransferLocalRef hands the local reference to this wrapper, which keeps its own
			// reference and releases the local one, so the handle stays valid after the current
			// JNI frame ends.
			SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor only after the handle is set, so the object is already
			// linked to this wrapper if Java calls back into it during construction.
			_members.InstanceMethods.FinishCreateInstance(signature, this, null);
		}

		/// <summary>
		/// Forwards four points, a float and a double to the Java static method; the Java method
		/// returns void, so any outcome reaches the caller only through side effects on the PointF
		/// objects passed in.
		/// </summary>
		[Register("calcArrow", "(Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;FD)V", "")]
		public static unsafe void CalcArrow(PointF p0, PointF p1, PointF p2, PointF p3, float p4, double p5)
		{
			// JNI key: the Java method name, a dot, then its descriptor, where each L...; is an
			// object class, F a float, D a double and V a void return; the order and types must
			// match the args array slot for slot.
			const string id = "calcArrow.(Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;FD)V";
			// Stack buffer with one slot per descriptor parameter, six here; it lives only for
			// this call, so no heap allocation is made and nothing outlives the invocation.
			JniArgumentValue* args = stackalloc JniArgumentValue[6];
			// A null PointF is sent as a zero handle, which Java receives as null; whether that is
			// accepted depends on the Java method.
			args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
			args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
			args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : p2.Handle);
			args[3] = new JniArgumentValue(p3 == null ? IntPtr.Zero : p3.Handle);
			args[4] = new JniArgumentValue(p4);
			args[5] = new JniArgumentValue(p5);
			_members.StaticMethods.InvokeVoidMethod(id, args);
			// Keeps each wrapper reachable until the call has returned; otherwise the collector
			// could finalize a wrapper after its handle was read and release the Java object while
			// Java is still using it.
			GC.KeepAlive(p0);
			GC.KeepAlive(p1);
			GC.KeepAlive(p2);
			GC.KeepAlive(p3);
		}

		/// <summary>
		/// Same pattern as CalcArrow with six points, a float and a double, eight slots in all;
		/// again void, so outcomes appear only in the passed objects.
		/// </summary>
		[Register("calcRuler", "(Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;FD)V", "")]
		public static unsafe void CalcRuler(PointF p0, PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, float p6, double p7)
		{
			const string id = "calcRuler.(Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;FD)V";
			JniArgumentValue* args = stackalloc JniArgumentValue[8];
			args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
			args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
			args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : p2.Handle);
			args[3] = new JniArgumentValue(p3 == null ? IntPtr.Zero : p3.Handle);
			args[4] = new JniArgumentValue(p4 == null ? IntPtr.Zero : p4.Handle);
			args[5] = new JniArgumentValue(p5 == null ? IntPtr.Zero : p5.Handle);
			// Primitive values are copied into their slots by value, so unlike the points they
			// need no KeepAlive afterwards.
			args[6] = new JniArgumentValue(p6);
			args[7] = new JniArgumentValue(p7);
			_members.StaticMethods.InvokeVoidMethod(id, args);
			GC.KeepAlive(p0);
			GC.KeepAlive(p1);
			GC.KeepAlive(p2);
			GC.KeepAlive(p3);
			GC.KeepAlive(p4);
			GC.KeepAlive(p5);
		}

		/// <summary>
		/// Returns the double produced by the Java method directly; no object crosses back, so the
		/// result needs no reference handling.
		/// </summary>
		[Register("distance", "(Landroid/graphics/PointF;Landroid/graphics/PointF;)D", "")]
		public static unsafe double Distance(PointF p0, PointF p1)
		{
			const string id = "distance.(Landroid/graphics/PointF;Landroid/graphics/PointF;)D";
			JniArgumentValue* args = stackalloc JniArgumentValue[2];
			args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
			args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
			// InvokeDoubleMethod matches the D return type in the descriptor; the value is stored
			// before the KeepAlive calls so both points stay reachable for the entire call.
			double result = _members.StaticMethods.InvokeDoubleMethod(id, args);
			GC.KeepAlive(p0);
			GC.KeepAlive(p1);
			return result;
		}

		/// <summary>
		/// Draws an arrow with the given start and end points on the provided canvas using the given paint.
		/// Start and end points are specified as PointFs in Android Screen space.
		/// </summary>
		[Register("drawArrow", "(Landroid/graphics/Canvas;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/Path;Landroid/graphics/Paint;)V", "")]
		public static unsafe void DrawArrow(global::Android.Graphics.Canvas p0, PointF p1, PointF p2, PointF p3, PointF p4, global::Android.Graphics.Path p5, global::Android.Graphics.Paint p6)
		{
			// Seven object arguments and no primitives, so every argument gets a KeepAlive after
			// the call.
			const string id = "drawArrow.(Landroid/graphics/Canvas;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/Path;Landroid/graphics/Paint;)V";
			JniArgumentValue* args = stackalloc JniArgumentValue[7];
			args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
			args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
			args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : p2.Handle);
			args[3] = new JniArgumentValue(p3 == null ? IntPtr.Zero : p3.Handle);
			args[4] = new JniArgumentValue(p4 == null ? IntPtr.Zero : p4.Handle);
			args[5] = new JniArgumentValue(p5 == null ? IntPtr.Zero : p5.Handle);
			args[6] = new JniArgumentValue(p6 == null ? IntPtr.Zero : p6.Handle);
			_members.StaticMethods.InvokeVoidMethod(id, args);
			GC.KeepAlive(p0);
			GC.KeepAlive(p1);
			GC.KeepAlive(p2);
			GC.KeepAlive(p3);
			GC.KeepAlive(p4);
			GC.KeepAlive(p5);
			GC.KeepAlive(p6);
		}

		/// <summary>
		/// Takes a view control, an int, a canvas, a point list, a path, two paints each followed
		/// by an int, and a double; the list parameter is a java.util.ArrayList on the Java side,
		/// so the managed IList has to be converted first.
		/// </summary>
		[Register("drawCloud", "(Lcom/pdftron/pdf/PDFViewCtrl;ILandroid/graphics/Canvas;Ljava/util/ArrayList;Landroid/graphics/Path;Landroid/graphics/Paint;ILandroid/graphics/Paint;ID)V", "")]
		public static unsafe void DrawCloud(global::ixratra.PDF.PDFViewCtrl p0, int p1, global::Android.Graphics.Canvas p2, global::System.Collections.Generic.IList<global::Android.Graphics.PointF> p3, global::Android.Graphics.Path p4, global::Android.Graphics.Paint p5, int p6, global::Android.Graphics.Paint p7, int p8, double p9)
		{
			const string id = "drawCloud.(Lcom/pdftron/pdf/PDFViewCtrl;ILandroid/graphics/Canvas;Ljava/util/ArrayList;Landroid/graphics/Path;Landroid/graphics/Paint;ILandroid/graphics/Paint;ID)V";
			// Produces a local JNI reference to a Java list holding the points; it is created
			// before the try so the finally can always release it.
			IntPtr nativePoints = global::Android.Runtime.JavaList<PointF>.ToLocalJniHandle(p3);
			try
			{
				// Ten slots, matching the ten parameters in the descriptor.
				JniArgumentValue* args = stackalloc JniArgumentValue[10];
				args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
				args[1] = new JniArgumentValue(p1);
				args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : p2.Handle);
				// The list slot takes the converted list handle, not anything taken from p3
				// directly.
				args[3] = new JniArgumentValue(nativePoints);
				args[4] = new JniArgumentValue(p4 == null ? IntPtr.Zero : p4.Handle);
				args[5] = new JniArgumentValue(p5 == null ? IntPtr.Zero : p5.Handle);
				args[6] = new JniArgumentValue(p6);
				args[7] = new JniArgumentValue(p7 == null ? IntPtr.Zero : p7.Handle);
				args[8] = new JniArgumentValue(p8);
				args[9] = new JniArgumentValue(p9);
				// If the Java method throws, the exception surfaces here and the finally still
				// runs, so the local list reference is never left behind.
				_members.StaticMethods.InvokeVoidMethod(id, args);
			}
			finally
			{
				// Local references are a limited per-thread resource not tied to any managed
				// object, so this one must be deleted explicitly; in a drawing path called for
				// every frame, skipping this would pile up references.
				global::Android.Runtime.JNIEnv.DeleteLocalRef(nativePoints);
				GC.KeepAlive(p0);
				GC.KeepAlive(p2);
				GC.KeepAlive(p3);
				GC.KeepAlive(p4);
				GC.KeepAlive(p5);
				GC.KeepAlive(p7);
			}
		}

		/// <summary>
		/// Passes resources, canvas, paint, four points, a float and two booleans; Z in the
		/// descriptor is a Java boolean, filled from a C# bool.
		/// </summary>
		[Register("drawCtrlPts", "(Landroid/content/res/Resources;Landroid/graphics/Canvas;Landroid/graphics/Paint;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;FZZ)V", "")]
		public static unsafe void DrawCtrlPts(global::Android.Content.Res.Resources p0, global::Android.Graphics.Canvas p1, global::Android.Graphics.Paint p2, global::Android.Graphics.PointF p3, global::Android.Graphics.PointF p4, global::Android.Graphics.PointF p5, global::Android.Graphics.PointF p6, float p7, bool p8, bool p9)
		{
			const string id = "drawCtrlPts.(Landroid/content/res/Resources;Landroid/graphics/Canvas;Landroid/graphics/Paint;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;FZZ)V";
			JniArgumentValue* args = stackalloc JniArgumentValue[10];
			args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
			args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
			args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : p2.Handle);
			args[3] = new JniArgumentValue(p3 == null ? IntPtr.Zero : p3.Handle);
			args[4] = new JniArgumentValue(p4 == null ? IntPtr.Zero : p4.Handle);
			args[5] = new JniArgumentValue(p5 == null ? IntPtr.Zero : p5.Handle);
			args[6] = new JniArgumentValue(p6 == null ? IntPtr.Zero : p6.Handle);
			args[7] = new JniArgumentValue(p7);
			args[8] = new JniArgumentValue(p8);
			args[9] = new JniArgumentValue(p9);
			_members.StaticMethods.InvokeVoidMethod(id, args);
			GC.KeepAlive(p0);
			GC.KeepAlive(p1);
			GC.KeepAlive(p2);
			GC.KeepAlive(p3);
			GC.KeepAlive(p4);
			GC.KeepAlive(p5);
			GC.KeepAlive(p6);
		}

		/// <summary>
		/// Draws the handles for an advanced shape
		/// </summary>
		[Register("drawCtrlPtsAdvancedShape", "(Landroid/content/res/Resources;Landroid/graphics/Canvas;Landroid/graphics/Paint;[Landroid/graphics/PointF;FZZ)V", "")]
		public static unsafe void DrawCtrlPtsAdvancedShape(global::Android.Content.Res.Resources p0, global::Android.Graphics.Canvas p1, global::Android.Graphics.Paint p2, global::Android.Graphics.PointF[] p3, float p4, bool p5, bool p6)
		{
			// The [ prefix in the descriptor marks a Java array of PointF, so the managed array is
			// passed as a fresh Java array rather than as a list.
			const string id = "drawCtrlPtsAdvancedShape.(Landroid/content/res/Resources;Landroid/graphics/Canvas;Landroid/graphics/Paint;[Landroid/graphics/PointF;FZZ)V";
			// Creates a local Java array holding p3's elements; for a null p3 no array is created
			// and a zero handle, read as null by Java, is passed.
			IntPtr nativePoints = global::Android.Runtime.JNIEnv.NewArray<PointF>(p3);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[7];
				args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
				args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
				args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : p2.Handle);
				args[3] = new JniArgumentValue(nativePoints);
				args[4] = new JniArgumentValue(p4);
				args[5] = new JniArgumentValue(p5);
				args[6] = new JniArgumentValue(p6);
				_members.StaticMethods.InvokeVoidMethod(id, args);
			}
			finally
			{
				// Everything in the finally depends on p3: with a null array nothing was created,
				// so there is nothing to copy back or delete.
				if (p3 != null)
				{
					// Copies the Java array's elements back into p3, so if the Java method stores
					// a different PointF in a slot, the caller's array holds that object
					// afterwards; for example a point replaced at index 2 in Java shows up as the
					// new object at p3[2].
					global::Android.Runtime.JNIEnv.CopyArray<PointF>(nativePoints, p3);
					// The local array is released only after the copy, since the copy reads from
					// it.
					global::Android.Runtime.JNIEnv.DeleteLocalRef(nativePoints);
					GC.KeepAlive(p0);
					GC.KeepAlive(p1);
					GC.KeepAlive(p2);
					GC.KeepAlive(p3);
				}
			}
		}

		/// <summary>
		/// Draws the handles for the start and end points of a line
		/// </summary>
		[Register("drawCtrlPtsLine", "(Landroid/content/res/Resources;Landroid/graphics/Canvas;Landroid/graphics/Paint;Landroid/graphics/PointF;Landroid/graphics/PointF;FZ)V", "")]
		public static unsafe void DrawCtrlPtsLine(global::Android.Content.Res.Resources p0, global::Android.Graphics.Canvas p1, global::Android.Graphics.Paint p2, global::Android.Graphics.PointF p3, global::Android.Graphics.PointF p4, float p5, bool p6)
		{
			// Like DrawCtrlPts but with two points and a single boolean, seven slots.
			const string id = "drawCtrlPtsLine.(Landroid/content/res/Resources;Landroid/graphics/Canvas;Landroid/graphics/Paint;Landroid/graphics/PointF;Landroid/graphics/PointF;FZ)V";
			JniArgumentValue* args = stackalloc JniArgumentValue[7];
			args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
			args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
			args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : p2.Handle);
			args[3] = new JniArgumentValue(p3 == null ? IntPtr.Zero : p3.Handle);
			args[4] = new JniArgumentValue(p4 == null ? IntPtr.Zero : p4.Handle);
			args[5] = new JniArgumentValue(p5);
			args[6] = new JniArgumentValue(p6);
			_members.StaticMethods.InvokeVoidMethod(id, args);
			GC.KeepAlive(p0);
			GC.KeepAlive(p1);
			GC.KeepAlive(p2);
			GC.KeepAlive(p3);
			GC.KeepAlive(p4);
		}

		/// <summary>
		/// Draws a ink with the given points on the provided canvas.
		/// </summary>
		[Register("drawInk", "(Lcom/pdftron/pdf/PDFViewCtrl;Landroid/graphics/Canvas;Ljava/util/ArrayList;Z)V", "")]
		public static unsafe void DrawInk(global::ixratra.PDF.PDFViewCtrl p0, global::Android.Graphics.Canvas p1, global::System.Collections.Generic.IList<global::pdftron.PDF.Model.InkItem> p2, bool p3)
		{
			const string id = "drawInk.(Lcom/pdftron/pdf/PDFViewCtrl;Landroid/graphics/Canvas;Ljava/util/ArrayList;Z)V";
			// The ArrayList in the descriptor holds InkItem objects; the managed list is converted
			// the same way as the point lists, and its local reference is released in the finally
			// even if drawing throws.
			IntPtr nativeItems = global::Android.Runtime.JavaList<global::pdftron.PDF.Model.InkItem>.ToLocalJniHandle(p2);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[4];
				args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
				args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
				args[2] = new JniArgumentValue(nativeItems);
				args[3] = new JniArgumentValue(p3);
				_members.StaticMethods.InvokeVoidMethod(id, args);
			}
			finally
			{
				global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeItems);
				GC.KeepAlive(p0);
				GC.KeepAlive(p1);
				GC.KeepAlive(p2);
			}
		}

		/// <summary>
		/// Draws an ink with the given points on the provided canvas.
		/// </summary>
		[Register("drawInk", "(Lcom/pdftron/pdf/PDFViewCtrl;Landroid/graphics/Canvas;Ljava/util/ArrayList;ZLandroid/graphics/PointF;FFZ)V", "")]
		public static unsafe void DrawInk(global::ixratra.PDF.PDFViewCtrl p0, global::Android.Graphics.Canvas p1, global::System.Collections.Generic.IList<global::pdftron.PDF.Model.InkItem> p2, bool p3, PointF p4, float p5, float p6, bool p7)
		{
			// This overload adds a PointF, two floats and a boolean after the list; the full
			// descriptor in the key tells it apart from the shorter drawInk, since both share the
			// Java name.
			const string id = "drawInk.(Lcom/pdftron/pdf/PDFViewCtrl;Landroid/graphics/Canvas;Ljava/util/ArrayList;ZLandroid/graphics/PointF;FFZ)V";
			IntPtr nativeItems = global::Android.Runtime.JavaList<global::pdftron.PDF.Model.InkItem>.ToLocalJniHandle(p2);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[8];
				args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
				args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
				args[2] = new JniArgumentValue(nativeItems);
				args[3] = new JniArgumentValue(p3);
				// The extra point may be null and is then sent as a null reference; it is kept
				// alive in the finally together with the other object arguments.
				args[4] = new JniArgumentValue(p4 == null ? IntPtr.Zero : p4.Handle);
				args[5] = new JniArgumentValue(p5);
				args[6] = new JniArgumentValue(p6);
				args[7] = new JniArgumentValue(p7);
				_members.StaticMethods.InvokeVoidMethod(id, args);
			}
			finally
			{
				global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeItems);
				GC.KeepAlive(p0);
				GC.KeepAlive(p1);
				GC.KeepAlive(p2);
				GC.KeepAlive(p4);
			}
		}

		/// <summary>
		/// Draws a line segment with the given start and end points on the provided canvas using the given paint.
		/// Start and end points are specified as PointFs in Android Screen space.
		/// </summary>
		[Register("drawLine", "(Landroid/graphics/Canvas;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/Paint;)V", "")]
		public static unsafe void DrawLine(global::Android.Graphics.Canvas p0, PointF p1, PointF p2, global::Android.Graphics.Paint p3)
		{
			// Four object arguments, each kept alive after the call.
			const string id = "drawLine.(Landroid/graphics/Canvas;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/Paint;)V";
			JniArgumentValue* args = stackalloc JniArgumentValue[4];
			args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
			args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
			args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : p2.Handle);
			args[3] = new JniArgumentValue(p3 == null ? IntPtr.Zero : p3.Handle);
			_members.StaticMethods.InvokeVoidMethod(id, args);
			GC.KeepAlive(p0);
			GC.KeepAlive(p1);
			GC.KeepAlive(p2);
			GC.KeepAlive(p3);
		}

		[Register("drawOval", "(Landroid/graphics/Canvas;Landroid/graphics/PointF;Landroid/graphics/PointF;FLandroid/graphics/RectF;IILandroid/graphics/Paint;Landroid/graphics/Paint;)V", "")]
		public static unsafe void DrawOval(global::Android.Graphics.Canvas p0, PointF p1, PointF p2, float p3, global::Android.Graphics.RectF p4, int p5, int p6, global::Android.Graphics.Paint p7, global::Android.Graphics.Paint p8)
		{
			const string id = "drawOval.(Landroid/graphics/Canvas;Landroid/graphics/PointF;Landroid/graphics/PointF;FLandroid/graphics/RectF;IILandroid/graphics/Paint;Landroid/graphics/Paint;)V";
			JniArgumentValue* args = stackalloc JniArgumentValue[9];
			args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
			args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
			args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : p2.Handle);
			args[3] = new JniArgumentValue(p3);
			args[4] = new JniArgumentValue(p4 == null ? IntPtr.Zero : p4.Handle);
			args[5] = new JniArgumentValue(p5);
			args[6] = new JniArgumentValue(p6);
			args[7] = new JniArgumentValue(p7 == null ? IntPtr.Zero : p7.Handle);
			args[8] = new JniArgumentValue(p8 == null ? IntPtr.Zero : p8.Handle);
			_members.StaticMethods.InvokeVoidMethod(id, args);
			// Only the object arguments p0, p1, p2, p4, p7 and p8 are kept alive; p3, p5 and p6
			// are primitives already copied into their slots.
			GC.KeepAlive(p0);
			GC.KeepAlive(p1);
			GC.KeepAlive(p2);
			GC.KeepAlive(p4);
			GC.KeepAlive(p7);
			GC.KeepAlive(p8);
		}

		/// <summary>
		/// Draws a polygon with the given points on the provided canvas using the given path and paint.
		/// </summary>
		[Register("drawPolygon", "(Lcom/pdftron/pdf/PDFViewCtrl;ILandroid/graphics/Canvas;Ljava/util/ArrayList;Landroid/graphics/Path;Landroid/graphics/Paint;ILandroid/graphics/Paint;I)V", "")]
		public static unsafe void DrawPolygon(global::ixratra.PDF.PDFViewCtrl p0, int p1, global::Android.Graphics.Canvas p2, global::System.Collections.Generic.IList<global::Android.Graphics.PointF> p3, global::Android.Graphics.Path p4, global::Android.Graphics.Paint p5, int p6, global::Android.Graphics.Paint p7, int p8)
		{
			// Same layout as DrawCloud without the trailing double, nine slots; the point list
			// goes through the same convert, call, delete sequence.
			const string id = "drawPolygon.(Lcom/pdftron/pdf/PDFViewCtrl;ILandroid/graphics/Canvas;Ljava/util/ArrayList;Landroid/graphics/Path;Landroid/graphics/Paint;ILandroid/graphics/Paint;I)V";
			IntPtr nativePoints = global::Android.Runtime.JavaList<PointF>.ToLocalJniHandle(p3);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[9];
				args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
				args[1] = new JniArgumentValue(p1);
				args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : p2.Handle);
				args[3] = new JniArgumentValue(nativePoints);
				args[4] = new JniArgumentValue(p4 == null ? IntPtr.Zero : p4.Handle);
				args[5] = new JniArgumentValue(p5 == null ? IntPtr.Zero : p5.Handle);
				args[6] = new JniArgumentValue(p6);
				args[7] = new JniArgumentValue(p7 == null ? IntPtr.Zero : p7.Handle);
				args[8] = new JniArgumentValue(p8);
				_members.StaticMethods.InvokeVoidMethod(id, args);
			}
			finally
			{
				global::Android.Runtime.JNIEnv.DeleteLocalRef(nativePoints);
				GC.KeepAlive(p0);
				GC.KeepAlive(p2);
				GC.KeepAlive(p3);
				GC.KeepAlive(p4);
				GC.KeepAlive(p5);
				GC.KeepAlive(p7);
			}
		}

		/// <summary>
		/// Like DrawPolygon without the second paint and its int, so seven slots.
		/// </summary>
		[Register("drawPolyline", "(Lcom/pdftron/pdf/PDFViewCtrl;ILandroid/graphics/Canvas;Ljava/util/ArrayList;Landroid/graphics/Path;Landroid/graphics/Paint;I)V", "")]
		public static unsafe void DrawPolyline(global::ixratra.PDF.PDFViewCtrl p0, int p1, global::Android.Graphics.Canvas p2, global::System.Collections.Generic.IList<global::Android.Graphics.PointF> p3, global::Android.Graphics.Path p4, global::Android.Graphics.Paint p5, int p6)
		{
			const string id = "drawPolyline.(Lcom/pdftron/pdf/PDFViewCtrl;ILandroid/graphics/Canvas;Ljava/util/ArrayList;Landroid/graphics/Path;Landroid/graphics/Paint;I)V";
			IntPtr nativePoints = global::Android.Runtime.JavaList<PointF>.ToLocalJniHandle(p3);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[7];
				args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
				args[1] = new JniArgumentValue(p1);
				args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : p2.Handle);
				args[3] = new JniArgumentValue(nativePoints);
				args[4] = new JniArgumentValue(p4 == null ? IntPtr.Zero : p4.Handle);
				args[5] = new JniArgumentValue(p5 == null ? IntPtr.Zero : p5.Handle);
				args[6] = new JniArgumentValue(p6);
				_members.StaticMethods.InvokeVoidMethod(id, args);
			}
			finally
			{
				global::Android.Runtime.JNIEnv.DeleteLocalRef(nativePoints);
				GC.KeepAlive(p0);
				GC.KeepAlive(p2);
				GC.KeepAlive(p3);
				GC.KeepAlive(p4);
				GC.KeepAlive(p5);
			}
		}

		/// <summary>
		/// Same layout as DrawOval without the RectF, so eight slots and four wrappers to keep
		/// alive.
		/// </summary>
		[Register("drawRectangle", "(Landroid/graphics/Canvas;Landroid/graphics/PointF;Landroid/graphics/PointF;FIILandroid/graphics/Paint;Landroid/graphics/Paint;)V", "")]
		public static unsafe void DrawRectangle(global::Android.Graphics.Canvas p0, PointF p1, PointF p2, float p3, int p4, int p5, global::Android.Graphics.Paint p6, global::Android.Graphics.Paint p7)
		{
			const string id = "drawRectangle.(Landroid/graphics/Canvas;Landroid/graphics/PointF;Landroid/graphics/PointF;FIILandroid/graphics/Paint;Landroid/graphics/Paint;)V";
			JniArgumentValue* args = stackalloc JniArgumentValue[8];
			args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
			args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
			args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : p2.Handle);
			args[3] = new JniArgumentValue(p3);
			args[4] = new JniArgumentValue(p4);
			args[5] = new JniArgumentValue(p5);
			args[6] = new JniArgumentValue(p6 == null ? IntPtr.Zero : p6.Handle);
			args[7] = new JniArgumentValue(p7 == null ? IntPtr.Zero : p7.Handle);
			_members.StaticMethods.InvokeVoidMethod(id, args);
			GC.KeepAlive(p0);
			GC.KeepAlive(p1);
			GC.KeepAlive(p2);
			GC.KeepAlive(p6);
			GC.KeepAlive(p7);
		}

		/// <summary>
		/// Draws an Ruler with the given start and end points and all control points on the provided canvas 
		/// using the given path and paint.
		/// Start and end points are specified as PointFs in Android Screen space.
		/// </summary>
		[Register("drawRuler", "(Landroid/graphics/Canvas;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/Path;Landroid/graphics/Paint;Ljava/lang/String;D)V", "")]
		public static unsafe void DrawRuler(global::Android.Graphics.Canvas p0, PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, PointF p6, global::Android.Graphics.Path p7, global::Android.Graphics.Paint p8, string p9, double p10)
		{
			const string id = "drawRuler.(Landroid/graphics/Canvas;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/Path;Landroid/graphics/Paint;Ljava/lang/String;D)V";
			// Converts the C# string into a new java.lang.String local reference; the String slot
			// of the descriptor receives this handle rather than a wrapper's Handle.
			IntPtr nativeText = global::Android.Runtime.JNIEnv.NewString(p9);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[11];
				args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
				args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
				args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : p2.Handle);
				args[3] = new JniArgumentValue(p3 == null ? IntPtr.Zero : p3.Handle);
				args[4] = new JniArgumentValue(p4 == null ? IntPtr.Zero : p4.Handle);
				args[5] = new JniArgumentValue(p5 == null ? IntPtr.Zero : p5.Handle);
				args[6] = new JniArgumentValue(p6 == null ? IntPtr.Zero : p6.Handle);
				args[7] = new JniArgumentValue(p7 == null ? IntPtr.Zero : p7.Handle);
				args[8] = new JniArgumentValue(p8 == null ? IntPtr.Zero : p8.Handle);
				args[9] = new JniArgumentValue(nativeText);
				args[10] = new JniArgumentValue(p10);
				_members.StaticMethods.InvokeVoidMethod(id, args);
			}
			finally
			{
				// The string's local reference is deleted here just like the list handles
				// elsewhere, while the nine object wrappers are kept alive; the double p10 needs
				// neither.
				global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeText);
				GC.KeepAlive(p0);
				GC.KeepAlive(p1);
				GC.KeepAlive(p2);
				GC.KeepAlive(p3);
				GC.KeepAlive(p4);
				GC.KeepAlive(p5);
				GC.KeepAlive(p6);
				GC.KeepAlive(p7);
				GC.KeepAlive(p8);
			}
		}

		/// <summary>
		/// The only method here that returns a Java object: the PointF comes back as a local
		/// reference that has to be wrapped before use.
		/// </summary>
		[Register("midpoint", "(Landroid/graphics/PointF;Landroid/graphics/PointF;)Landroid/graphics/PointF;", "")]
		public static unsafe global::Android.Graphics.PointF Midpoint(PointF p0, PointF p1)
		{
			const string id = "midpoint.(Landroid/graphics/PointF;Landroid/graphics/PointF;)Landroid/graphics/PointF;";
			JniArgumentValue* args = stackalloc JniArgumentValue[2];
			args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
			args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
			// The returned reference is a local reference owned by this call.
			JniObjectReference reference = _members.StaticMethods.InvokeObjectMethod(id, args);
			// TransferLocalRef makes the new wrapper take over that reference and release the
			// local one, so no separate DeleteLocalRef is needed; a null Java result yields a null
			// PointF.
			PointF result = Java.Lang.Object.GetObject<PointF>(reference.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive(p0);
			GC.KeepAlive(p1);
			return result;
		}
	}
}
