/*
 * Exposes a Java annotation-view class to managed code through JNI. Each property reads or writes
 * one Java instance field, found by a name-and-signature string. Each method forwards to the Java
 * method with the same signature through the shared _members peer table. Calls can also come from
 * Java: each virtual method's Register attribute names a static Get...Handler, which lazily builds
 * a delegate for the matching n_ callback, and that callback turns raw JNI handles back into
 * managed objects and calls the virtual method. Object arguments are kept alive until their JNI
 * call returns, and local references made here are deleted in finally blocks.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;

namespace pdftron.PDF.Widget
{
 // Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']"
 [global::Android.Runtime.Register("com/pdftron/pdf/widget/AnnotViewImpl", DoNotGenerateAcw=true)]
 public class AnnotViewImpl : global::Java.Lang.Object {
 
 	/// <summary>
 	/// Static, so all instances share one table. It is keyed on the Java class name and this
 	/// managed type, and it resolves and caches the field and method IDs named by the __id strings
 	/// below.
 	/// </summary>
 	internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/widget/AnnotViewImpl", typeof (AnnotViewImpl));
 
 	/// <summary>
 	/// Raw JNI class handle for the Java class, read from the peer table instead of being looked up
 	/// again.
 	/// </summary>
 	internal static IntPtr class_ref {
 		get {
 			return _members.JniPeerType.PeerReference.Handle;
 		}
 	}
 
 	/// <summary>
 	/// Hands the base Java.Lang.Object machinery this class's table, so member lookups resolve
 	/// against this Java class and not a base class.
 	/// </summary>
 	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
 		get { return _members; }
 	}
 
 	/// <summary>
 	/// Together with ThresholdType, this pairs the Java class with the managed type; the runtime
 	/// compares them with an instance's actual type when it decides how to dispatch calls.
 	/// </summary>
 	protected override IntPtr ThresholdClass {
 		get { return _members.JniPeerType.PeerReference.Handle; }
 	}
 
 	protected override global::System.Type ThresholdType {
 		get { return _members.ManagedPeerType; }
 	}
 
 	// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/field[@name='mAnnotStyle']"
 	[Register ("mAnnotStyle")]
 	public global::pdftron.PDF.Model.AnnotStyle MAnnotStyle {
 		// The __id is the Java field name, a dot, then the JNI type signature; the same string
 		// must be used in the getter and the setter.
 		get {
 			const string __id = "mAnnotStyle.Lcom/pdftron/pdf/model/AnnotStyle;";
 			// GetObjectValue returns a new local reference to whatever the Java field holds at
 			// this moment, so each read reflects the current Java state.
 			var __v = _members.InstanceFields.GetObjectValue (__id, this);
 			// TransferLocalRef gives the local reference to GetObject, which finds or creates the
 			// managed wrapper and releases the local reference; a Java null in the field yields
 			// null here.
 			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.AnnotStyle> (__v.Handle, JniHandleOwnership.TransferLocalRef);
 		}
 		set {
 			const string __id = "mAnnotStyle.Lcom/pdftron/pdf/model/AnnotStyle;";
 			// Converts the wrapper to a fresh local JNI reference; a null value becomes
 			// IntPtr.Zero, which stores Java null in the field.
 			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
 			try {
 				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
 			} finally {
 				// Runs even if SetValue throws, so repeated writes cannot fill the JNI local
 				// reference table.
 				JNIEnv.DeleteLocalRef (native_value);
 			}
 		}
 	}
 
 	// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/field[@name='mCanDrawCtrlPts']"
 	[Register ("mCanDrawCtrlPts")]
 	public bool MCanDrawCtrlPts {
 		get {
 			// Signature Z is a Java boolean; primitives pass by value, so there are no references
 			// to create or delete.
 			const string __id = "mCanDrawCtrlPts.Z";
 			return _members.InstanceFields.GetBooleanValue (__id, this);
 		}
 		set {
 			const string __id = "mCanDrawCtrlPts.Z";
 			_members.InstanceFields.SetValue (__id, this, value);
 		}
 	}
 
 	// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/field[@name='mCtrlPts']"
 	[Register ("mCtrlPts")]
 	public global::System.Collections.Generic.IList<global::Android.Graphics.PointF>? MCtrlPts {
 		get {
 			// The leading "[" in the signature marks a Java array of PointF, so the field holds an
 			// array and not a single point.
 			const string __id = "mCtrlPts.[Landroid/graphics/PointF;";
 			var __v = _members.InstanceFields.GetObjectValue (__id, this);
 			// Wraps the returned Java array handle as an IList; a Java null field gives null.
 			return global::Android.Runtime.JavaArray<global::Android.Graphics.PointF>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
 		}
 		set {
 			const string __id = "mCtrlPts.[Landroid/graphics/PointF;";
 			// Turns the managed list into a local JNI array reference before storing it; the
 			// finally block below releases that local reference after the store.
 			IntPtr native_value = global::Android.Runtime.JavaArray<global::Android.Graphics.PointF>.ToLocalJniHandle (value);
 			try {
 				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
 			} finally {
 				JNIEnv.DeleteLocalRef (native_value);
 			}
 		}
 	}
 
 	// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/field[@name='mCtrlPtsPaint']"
 	[Register ("mCtrlPtsPaint")]
 	public global::Android.Graphics.Paint? MCtrlPtsPaint {
 		get {
 			// Same object-field pattern as MAnnotStyle: read a local reference, then let GetObject
 			// wrap and release it.
 			const string __id = "mCtrlPtsPaint.Landroid/graphics/Paint;";
 			var __v = _members.InstanceFields.GetObjectValue (__id, this);
 			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (__v.Handle, JniHandleOwnership.TransferLocalRef);
 		}
 		set {
 			const string __id = "mCtrlPtsPaint.Landroid/graphics/Paint;";
 			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
 			try {
 				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
 			} finally {
 				JNIEnv.DeleteLocalRef (native_value);
 			}
 		}
 	}
 
 	// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/field[@name='mCtrlRadius']"
 	[Register ("mCtrlRadius")]
 	public float MCtrlRadius {
 		get {
 			// Signature F is a Java float, read with GetSingleValue to match the 32-bit size.
 			const string __id = "mCtrlRadius.F";
 			return _members.InstanceFields.GetSingleValue (__id, this);
 		}
 		set {
 			const string __id = "mCtrlRadius.F";
 			_members.InstanceFields.SetValue (__id, this, value);
 		}
 	}
 
 	// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/field[@name='mFillColor']"
 	[Register ("mFillColor")]
 	public int MFillColor {
 		get {
 			const string __id = "mFillColor.I";
 			return _members.InstanceFields.GetInt32Value (__id, this);
 		}
 		set {
 			const string __id = "mFillColor.I";
 			_members.InstanceFields.SetValue (__id, this, value);
 		}
 	}
 
 	// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/field[@name='mFillPaint']"
 	[Register ("mFillPaint")]
 	public global::Android.Graphics.Paint? MFillPaint {
 		get {
 			// Object field of type Paint; reading and writing follow the same local-reference
 			// handling as the other object fields.
 			const string __id = "mFillPaint.Landroid/graphics/Paint;";
 			var __v = _members.InstanceFields.GetObjectValue (__id, this);
 			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (__v.Handle, JniHandleOwnership.TransferLocalRef);
 		}
 		set {
 			const string __id = "mFillPaint.Landroid/graphics/Paint;";
 			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
 			try {
 				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
 			} finally {
 				JNIEnv.DeleteLocalRef (native_value);
 			}
 		}
 	}
 
 	// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/field[@name='mHasSelectionPermission']"
 	[Register ("mHasSelectionPermission")]
 	public bool MHasSelectionPermission {
 		get {
 			// A boolean field read straight from the Java object on each access.
 			const string __id = "mHasSelectionPermission.Z";
 			return _members.InstanceFields.GetBooleanValue (__id, this);
 		}
 		set {
 			const string __id = "mHasSelectionPermission.Z";
 			_members.InstanceFields.SetValue (__id, this, value);
 		}
 	}
 
 	// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/field[@name='mOpacity']"
 	[Register ("mOpacity")]
 	public float MOpacity {
 		get {
 			// Float field; a value written here goes straight into the Java field, with no range
 			// check on the managed side.
 			const string __id = "mOpacity.F";
 			return _members.InstanceFields.GetSingleValue (__id, this);
 		}
 		set {
 			const string __id = "mOpacity.F";
 			_members.InstanceFields.SetValue (__id, this, value);
 		}
 	}
 
 	// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/field[@name='mPaint']"
 	[Register ("mPaint")]
 	public global::Android.Graphics.Paint? MPaint {
 		get {
 			// Each get returns a wrapper for the Paint currently in the Java field, which may
 			// differ between calls if Java code reassigns it.
 			const string __id = "mPaint.Landroid/graphics/Paint;";
 			var __v = _members.InstanceFields.GetObjectValue (__id, this);
 			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (__v.Handle, JniHandleOwnership.TransferLocalRef);
 		}
 		set {
 			const string __id = "mPaint.Landroid/graphics/Paint;";
 			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
 			try {
 				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
 			} finally {
 				JNIEnv.DeleteLocalRef (native_value);
 			}
 		}
 	}
 
 	// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/field[@name='mPdfViewCtrl']"
 	[Register ("mPdfViewCtrl")]
 	public global::ixratra.PDF.PDFViewCtrl? MPdfViewCtrl {
 		get {
 			// The Java type is com.pdftron.pdf.PDFViewCtrl, even though the managed wrapper lives
 			// in the ixratra namespace.
 			const string __id = "mPdfViewCtrl.Lcom/pdftron/pdf/PDFViewCtrl;";
 			// The returned local reference is released inside GetObject through TransferLocalRef,
 			// as in the other object getters.
 			var __v = _members.InstanceFields.GetObjectValue (__id, this);
 			return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (__v.Handle, JniHandleOwnership.TransferLocalRef);
 		}
 		set {
 			const string __id = "mPdfViewCtrl.Lcom/pdftron/pdf/PDFViewCtrl;";
 			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
 			try {
 				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
 			} finally {
 				JNIEnv.DeleteLocalRef (native_value);
 			}
 		}
 	}
 
 	// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/field[@name='mPt1']"
 	[Register ("mPt1")]
 	public global::Android.Graphics.PointF? MPt1 {
 		get {
 			// The getter hands back a wrapper around the Java PointF object held in the field.
 			const string __id = "mPt1.Landroid/graphics/PointF;";
 			var __v = _members.InstanceFields.GetObjectValue (__id, this);
 			return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__v.Handle, JniHandleOwnership.TransferLocalRef);
 		}
 		set {
 			const string __id = "mPt1.Landroid/graphics/PointF;";
 			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
 			try {
 				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
 			} finally {
 				JNIEnv.DeleteLocalRef (native_value);
 			}
 		}
 	}
 
 	// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/field[@name='mPt2']"
 	[Register ("mPt2")]
 	public global::Android.Graphics.PointF? MPt2 {
 		get {
 			// Same pattern as MPt1, for a second point field.
 			const string __id = "mPt2.Landroid/graphics/PointF;";
 			var __v = _members.InstanceFields.GetObjectValue (__id, this);
 			return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__v.Handle, JniHandleOwnership.TransferLocalRef);
 		}
 		set {
 			const string __id = "mPt2.Landroid/graphics/PointF;";
 			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
 			try {
 				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
 			} finally {
 				JNIEnv.DeleteLocalRef (native_value);
 			}
 		}
 	}
 
 	// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/field[@name='mStrokeColor']"
 	[Register ("mStrokeColor")]
 	public int MStrokeColor {
 		get {
 			// Int field written and read by value through the int overloads of the field
 			// accessors.
 			const string __id = "mStrokeColor.I";
 			return _members.InstanceFields.GetInt32Value (__id, this);
 		}
 		set {
 			const string __id = "mStrokeColor.I";
 			_members.InstanceFields.SetValue (__id, this, value);
 		}
 	}
 
 	// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/field[@name='mThickness']"
 	[Register ("mThickness")]
 	public float MThickness {
 		get {
 			// Float field, accessed the same way as the other F-signature fields.
 			const string __id = "mThickness.F";
 			return _members.InstanceFields.GetSingleValue (__id, this);
 		}
 		set {
 			const string __id = "mThickness.F";
 			_members.InstanceFields.SetValue (__id, this, value);
 		}
 	}
 
 	// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/field[@name='mThicknessDraw']"
 	[Register ("mThicknessDraw")]
 	public float MThicknessDraw {
 		get {
 			// Float field; the getter and setter share one __id, so renaming must change both
 			// strings.
 			const string __id = "mThicknessDraw.F";
 			return _members.InstanceFields.GetSingleValue (__id, this);
 		}
 		set {
 			const string __id = "mThicknessDraw.F";
 			_members.InstanceFields.SetValue (__id, this, value);
 		}
 	}
 
 	// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/field[@name='mThicknessReserve']"
 	[Register ("mThicknessReserve")]
 	public float MThicknessReserve {
 		get {
 			// Float field, kept as a separate Java field from the other float fields that hold
 			// thickness values.
 			const string __id = "mThicknessReserve.F";
 			return _members.InstanceFields.GetSingleValue (__id, this);
 		}
 		set {
 			const string __id = "mThicknessReserve.F";
 			_members.InstanceFields.SetValue (__id, this, value);
 		}
 	}
 
 	// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/field[@name='mZoom']"
 	[Register ("mZoom")]
 	public double MZoom {
 		get {
 			// Signature D is a Java double, so this uses GetDoubleValue and the double overload of
 			// SetValue.
 			const string __id = "mZoom.D";
 			return _members.InstanceFields.GetDoubleValue (__id, this);
 		}
 		set {
 			const string __id = "mZoom.D";
 			_members.InstanceFields.SetValue (__id, this, value);
 		}
 	}
 
 	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/constructor[@name='AnnotViewImpl' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
 	[Register (".ctor", "(Landroid/content/Context;)V", "")]
 	public unsafe AnnotViewImpl (global::Android.Content.Context? p0)
 		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
 	{
 		// The base constructor leaves Handle at zero; if a Java peer is already attached when this
 		// body runs, no second Java object is created.
 		if (Handle != IntPtr.Zero)
 			return;
 
 		// JNI constructor signature: one Context argument and a void return.
 		const string __id = "(Landroid/content/Context;)V";
 
 		var __args = stackalloc JniArgumentValue [1];
 		// A null Context is passed as a null JNI reference; otherwise the wrapper's existing
 		// handle is used as is.
 		__args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
 		// Passes the runtime type, so a managed subclass creates its own Java peer class.
 		// SetHandle must bind the returned reference to this object between StartCreateInstance
 		// and FinishCreateInstance, and this order must be kept.
 		var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
 		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
 		_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
 		// Keeps p0, and so its Java reference, alive until after the constructor call has used its
 		// raw handle.
 		global::System.GC.KeepAlive (p0);
 	}
 
 	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/constructor[@name='AnnotViewImpl' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl'] and parameter[2][@type='com.pdftron.pdf.model.AnnotStyle']]"
 	[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/model/AnnotStyle;)V", "")]
 	public unsafe AnnotViewImpl (global::ixratra.PDF.PDFViewCtrl? p0, global::pdftron.PDF.Model.AnnotStyle? p1)
 		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
 	{
 		if (Handle != IntPtr.Zero)
 			return;
 
 		// Signature for the two-argument constructor; both arguments are objects and may be null.
 		const string __id = "(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/model/AnnotStyle;)V";
 
 		var __args = stackalloc JniArgumentValue [2];
 		__args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
 		__args [1] = new JniArgumentValue ((p1 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
 		// The same start, bind and finish order as the one-argument constructor.
 		var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
 		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
 		_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
 		// Both arguments are kept alive past the JNI call, because only their raw handles were
 		// stored in __args.
 		global::System.GC.KeepAlive (p0);
 		global::System.GC.KeepAlive (p1);
 	}
	// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/method[@name='init' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("init", "(Landroid/content/Context;)V", "GetInit_Landroid_content_Context_Handler")]
	public virtual unsafe void Init (global::Android.Content.Context? p0)
	{
		// The method __id is the Java method name, a dot, then the signature. It must match the
		// Java declaration exactly, or the lookup fails at call time.
		const string __id = "init.(Landroid/content/Context;)V";
		var __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		// If the instance is a managed subclass, InvokeVirtualVoidMethod calls this Java class's
		// implementation non-virtually, so an override that calls base does not re-enter itself
		// through Java.
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		global::System.GC.KeepAlive (p0);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/method[@name='removeCtrlPts' and count(parameter)=0]"
	[Register ("removeCtrlPts", "()V", "GetRemoveCtrlPtsHandler")]
	public virtual unsafe void RemoveCtrlPts ()
	{
		const string __id = "removeCtrlPts.()V";
		// The method takes no parameters, so no argument buffer is allocated and null is passed.
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/method[@name='setAnnotStyle' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl'] and parameter[2][@type='com.pdftron.pdf.model.AnnotStyle']]"
	[Register ("setAnnotStyle", "(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/model/AnnotStyle;)V", "GetSetAnnotStyle_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_model_AnnotStyle_Handler")]
	public virtual unsafe void SetAnnotStyle (global::ixratra.PDF.PDFViewCtrl? p0, global::pdftron.PDF.Model.AnnotStyle? p1)
	{
		const string __id = "setAnnotStyle.(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/model/AnnotStyle;)V";
		var __args = stackalloc JniArgumentValue [2];
		// Each object argument becomes its raw handle, or IntPtr.Zero for null, in declaration
		// order.
		__args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		__args [1] = new JniArgumentValue ((p1 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		// Both arguments stay reachable until the Java call has returned.
		global::System.GC.KeepAlive (p0);
		global::System.GC.KeepAlive (p1);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/method[@name='setCtrlPts' and count(parameter)=1 and parameter[1][@type='android.graphics.PointF[]']]"
	[Register ("setCtrlPts", "([Landroid/graphics/PointF;)V", "GetSetCtrlPts_arrayLandroid_graphics_PointF_Handler")]
	public virtual unsafe void SetCtrlPts (global::Android.Graphics.PointF[]? p0)
	{
		const string __id = "setCtrlPts.([Landroid/graphics/PointF;)V";
		// Builds a Java array from the managed PointF array for the call.
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		try {
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// After the call, the Java array's contents are copied back into p0, so element
			// changes made on the Java side show up in the caller's array. With a null p0 there is
			// nothing to copy back or delete.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			// Runs whether or not the call threw, keeping p0 alive until the native array work has
			// finished.
			global::System.GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/method[@name='setHasPermission' and count(parameter)=1 and parameter[1][@type='boolean']]"
	[Register ("setHasPermission", "(Z)V", "GetSetHasPermission_ZHandler")]
	public virtual unsafe void SetHasPermission (bool p0)
	{
		const string __id = "setHasPermission.(Z)V";
		var __args = stackalloc JniArgumentValue [1];
		// A bool is passed directly as a JNI boolean, so nothing needs to be kept alive.
		__args [0] = new JniArgumentValue (p0);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/method[@name='setZoom' and count(parameter)=1 and parameter[1][@type='double']]"
	[Register ("setZoom", "(D)V", "GetSetZoom_DHandler")]
	public virtual unsafe void SetZoom (double p0)
	{
		const string __id = "setZoom.(D)V";
		var __args = stackalloc JniArgumentValue [1];
		// A double argument passes by value, matching the D in the signature.
		__args [0] = new JniArgumentValue (p0);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/method[@name='updateColor' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("updateColor", "(I)V", "GetUpdateColor_IHandler")]
	public virtual unsafe void UpdateColor (int p0)
	{
		const string __id = "updateColor.(I)V";
		var __args = stackalloc JniArgumentValue [1];
		// An int argument passes by value; the method name differs from updateFillColor only in
		// the Java method it targets.
		__args [0] = new JniArgumentValue (p0);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/method[@name='updateFillColor' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("updateFillColor", "(I)V", "GetUpdateFillColor_IHandler")]
	public virtual unsafe void UpdateFillColor (int p0)
	{
		const string __id = "updateFillColor.(I)V";
		var __args = stackalloc JniArgumentValue [1];
		// The same int-argument pattern as UpdateColor, aimed at updateFillColor.
		__args [0] = new JniArgumentValue (p0);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/method[@name='updateOpacity' and count(parameter)=1 and parameter[1][@type='float']]"
	[Register ("updateOpacity", "(F)V", "GetUpdateOpacity_FHandler")]
	public virtual unsafe void UpdateOpacity (float p0)
	{
		const string __id = "updateOpacity.(F)V";
		var __args = stackalloc JniArgumentValue [1];
		// A float argument passes by value, matching the F in the signature.
		__args [0] = new JniArgumentValue (p0);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/method[@name='updateRulerItem' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.model.RulerItem']]"
	[Register ("updateRulerItem", "(Lcom/pdftron/pdf/model/RulerItem;)V", "GetUpdateRulerItem_Lcom_pdftron_pdf_model_RulerItem_Handler")]
	public virtual unsafe void UpdateRulerItem (global::pdftron.PDF.Model.RulerItem? p0)
	{
		const string __id = "updateRulerItem.(Lcom/pdftron/pdf/model/RulerItem;)V";
		var __args = stackalloc JniArgumentValue [1];
		// A RulerItem argument becomes its handle, or a null reference.
		__args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		// Keeps the RulerItem wrapper alive until after the call.
		global::System.GC.KeepAlive (p0);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotViewImpl']/method[@name='updateThickness' and count(parameter)=1 and parameter[1][@type='float']]"
	[Register ("updateThickness", "(F)V", "GetUpdateThickness_FHandler")]
	public virtual unsafe void UpdateThickness (float p0)
	{
		const string __id = "updateThickness.(F)V";
		var __args = stackalloc JniArgumentValue [1];
		// A float argument passes by value to updateThickness.
		__args [0] = new JniArgumentValue (p0);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
	}

	/// <summary>
	/// Caches the JNI callback delegate so it is built only on the first request and then reused.
	/// </summary>
	static Delegate? cb_init_Landroid_content_Context_;
	/// <summary>
	/// The runtime finds this method by the third string in Init's Register attribute when it
	/// registers native methods for a Java subclass.
	/// </summary>
	static Delegate GetInit_Landroid_content_Context_Handler ()
	{
		if (cb_init_Landroid_content_Context_ == null)
			cb_init_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Init_Landroid_content_Context_);
		return cb_init_Landroid_content_Context_;
	}

	/// <summary>
	/// Entry point for Java calls to init: it receives the JNI environment, the Java this, and the
	/// Context handle.
	/// </summary>
	static void n_Init_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		// DoNotTransfer, because the caller owns these references for the length of the callback.
		// The ! asserts that a managed peer exists for the Java object.
		var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Widget.AnnotViewImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
		// Calls the virtual method, so an override in a managed subclass is what runs.
		__this.Init (p0);
	}

	static Delegate? cb_removeCtrlPts;
	/// <summary>
	/// Lazily creates the delegate for removeCtrlPts on its first request.
	/// </summary>
	static Delegate GetRemoveCtrlPtsHandler ()
	{
		if (cb_removeCtrlPts == null)
			cb_removeCtrlPts = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveCtrlPts);
		return cb_removeCtrlPts;
	}

	/// <summary>
	/// Callback with no arguments beyond the environment and this.
	/// </summary>
	static void n_RemoveCtrlPts (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Widget.AnnotViewImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.RemoveCtrlPts ();
	}

	static Delegate? cb_setAnnotStyle_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_model_AnnotStyle_;
	static Delegate GetSetAnnotStyle_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_model_AnnotStyle_Handler ()
	{
		if (cb_setAnnotStyle_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_model_AnnotStyle_ == null)
			cb_setAnnotStyle_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_model_AnnotStyle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAnnotStyle_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_model_AnnotStyle_);
		return cb_setAnnotStyle_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_model_AnnotStyle_;
	}

	static void n_SetAnnotStyle_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_model_AnnotStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		// Both arguments below are also wrapped without taking ownership of their references.
		var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Widget.AnnotViewImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (native_p0, JniHandleOwnership.DoNotTransfer);
		var p1 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.AnnotStyle> (native_p1, JniHandleOwnership.DoNotTransfer);
		__this.SetAnnotStyle (p0, p1);
	}

	static Delegate? cb_setCtrlPts_arrayLandroid_graphics_PointF_;
	static Delegate GetSetCtrlPts_arrayLandroid_graphics_PointF_Handler ()
	{
		// Lazily creates the delegate for setCtrlPts.
		if (cb_setCtrlPts_arrayLandroid_graphics_PointF_ == null)
			cb_setCtrlPts_arrayLandroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCtrlPts_arrayLandroid_graphics_PointF_);
		return cb_setCtrlPts_arrayLandroid_graphics_PointF_;
	}

	static void n_SetCtrlPts_arrayLandroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Widget.AnnotViewImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// GetArray builds a managed PointF array from the Java array; a null Java array gives
		// null.
		var p0 = (global::Android.Graphics.PointF[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Android.Graphics.PointF));
		__this.SetCtrlPts (p0);
		// Copies the managed elements back into the Java array after the override returns, so the
		// Java caller sees any element changes.
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);
	}

	static Delegate? cb_setHasPermission_Z;
	static Delegate GetSetHasPermission_ZHandler ()
	{
		// Lazily creates the delegate for setHasPermission; the bool arrives already converted.
		if (cb_setHasPermission_Z == null)
			cb_setHasPermission_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetHasPermission_Z);
		return cb_setHasPermission_Z;
	}

	static void n_SetHasPermission_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		// Looks up the managed peer for the Java this and forwards the flag.
		var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Widget.AnnotViewImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.SetHasPermission (p0);
	}

	static Delegate? cb_setZoom_D;
	static Delegate GetSetZoom_DHandler ()
	{
		// Lazily creates the delegate for setZoom.
		if (cb_setZoom_D == null)
			cb_setZoom_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetZoom_D);
		return cb_setZoom_D;
	}

	static void n_SetZoom_D (IntPtr jnienv, IntPtr native__this, double p0)
	{
		// Forwards the double unchanged to the virtual SetZoom.
		var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Widget.AnnotViewImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.SetZoom (p0);
	}

	static Delegate? cb_updateColor_I;
	static Delegate GetUpdateColor_IHandler ()
	{
		// Lazily creates the delegate for updateColor.
		if (cb_updateColor_I == null)
			cb_updateColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_UpdateColor_I);
		return cb_updateColor_I;
	}

	static void n_UpdateColor_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		// Forwards the int unchanged to the virtual UpdateColor.
		var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Widget.AnnotViewImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.UpdateColor (p0);
	}

	static Delegate? cb_updateFillColor_I;
	static Delegate GetUpdateFillColor_IHandler ()
	{
		// Lazily creates the delegate for updateFillColor.
		if (cb_updateFillColor_I == null)
			cb_updateFillColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_UpdateFillColor_I);
		return cb_updateFillColor_I;
	}

	static void n_UpdateFillColor_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		// Forwards the int unchanged to the virtual UpdateFillColor.
		var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Widget.AnnotViewImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.UpdateFillColor (p0);
	}

	static Delegate? cb_updateOpacity_F;
	static Delegate GetUpdateOpacity_FHandler ()
	{
		// Lazily creates the delegate for updateOpacity.
		if (cb_updateOpacity_F == null)
			cb_updateOpacity_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_UpdateOpacity_F);
		return cb_updateOpacity_F;
	}

	static void n_UpdateOpacity_F (IntPtr jnienv, IntPtr native__this, float p0)
	{
		// Forwards the float unchanged to the virtual UpdateOpacity.
		var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Widget.AnnotViewImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.UpdateOpacity (p0);
	}

	static Delegate? cb_updateRulerItem_Lcom_pdftron_pdf_model_RulerItem_;
	static Delegate GetUpdateRulerItem_Lcom_pdftron_pdf_model_RulerItem_Handler ()
	{
		// Lazily creates the delegate for updateRulerItem.
		if (cb_updateRulerItem_Lcom_pdftron_pdf_model_RulerItem_ == null)
			cb_updateRulerItem_Lcom_pdftron_pdf_model_RulerItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateRulerItem_Lcom_pdftron_pdf_model_RulerItem_);
		return cb_updateRulerItem_Lcom_pdftron_pdf_model_RulerItem_;
	}

	static void n_UpdateRulerItem_Lcom_pdftron_pdf_model_RulerItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Widget.AnnotViewImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Wraps the RulerItem handle without taking ownership; a null handle yields null.
		var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.RulerItem> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.UpdateRulerItem (p0);
	}

	static Delegate? cb_updateThickness_F;
	static Delegate GetUpdateThickness_FHandler ()
	{
		// Lazily creates the delegate for updateThickness.
		if (cb_updateThickness_F == null)
			cb_updateThickness_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_UpdateThickness_F);
		return cb_updateThickness_F;
	}

	static void n_UpdateThickness_F (IntPtr jnienv, IntPtr native__this, float p0)
	{
		// Forwards the float unchanged to the virtual UpdateThickness.
		var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Widget.AnnotViewImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.UpdateThickness (p0);
	}

	/// <summary>
	/// The runtime uses this constructor to wrap an existing Java object, as GetObject does in the
	/// getters and callbacks; transfer says whether this wrapper takes over the given reference.
	/// </summary>
	protected AnnotViewImpl (IntPtr javaReference, JniHandleOwnership transfer)
		: base (javaReference, transfer)
	{}
 }
}
