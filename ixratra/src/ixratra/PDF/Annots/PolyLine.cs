/*
 * Wraps a Java annotation class that extends the one behind Line. It exposes an integer intent
 * value, the vertex count, reads and writes of single vertices by index, and a static factory.
 * Managed calls resolve Java methods by name-and-signature ids through this class's own _members
 * table, passing ints directly and objects as handles. Cached delegate handlers let Java call back
 * into managed overrides of IntentName, VertexCount, GetVertex and SetVertex. Objects come from
 * one of two public constructors, from Create, or from the runtime wrapping an existing reference
 * through the protected constructor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.OS;
using Java.Interop;
using ixratra.SDF;

namespace ixratra.PDF.Annots {
	[global::Android.Runtime.Register ("com/pdftron/pdf/annots/PolyLine", DoNotGenerateAcw=true)]
	public partial class PolyLine : global::ixratra.PDF.Annots.Line {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='PolyLine']/field[@name='e_PolyLineDimension']"
		[Register ("e_PolyLineDimension")]
		public const int EPolyLineDimension = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='PolyLine']/field[@name='e_PolygonCloud']"
		[Register ("e_PolygonCloud")]
		public const int EPolygonCloud = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='PolyLine']/field[@name='e_PolygonDimension']"
		[Register ("e_PolygonDimension")]
		public const int EPolygonDimension = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='PolyLine']/field[@name='e_Unknown']"
		[Register ("e_Unknown")]
		public const int EUnknown = (int) 3;

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='PolyLine']"
		internal static new IntPtr class_ref {
			// Returns the JNI class handle for this class, hiding the one inherited from Line.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Overrides the inherited member table so base wrapper code resolves against this Java
		/// class.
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
		/// Wraps an existing Java reference for the runtime; transfer says whether ownership of
		/// that reference passes to this wrapper.
		/// </summary>
		protected PolyLine (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='PolyLine']/constructor[@name='PolyLine' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Annot']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/Annot;)V", "")]
		public unsafe PolyLine (global::ixratra.PDF.Annot p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If Java code built the object first, the handle is already bound and creating a
			// second Java object is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);

				// The handle must be set from the returned local reference before
				// FinishCreateInstance runs the Java constructor with this.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/Annot;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/Annot;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='PolyLine']/constructor[@name='PolyLine' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PolyLine ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Follows the same guard and two-step creation with no argument array; its empty
			// finally has nothing to keep alive.
			if (Handle != IntPtr.Zero)
				return;

			try {

				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_getIntentName;
#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate Java uses to reach a managed override of the IntentName getter. Its
		/// name must match the one in the Register attribute on that getter.
		/// </summary>
		static Delegate GetGetIntentNameHandler ()
		{
			if (cb_getIntentName == null)
				cb_getIntentName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetIntentName);
			return cb_getIntentName;
		}

		static int n_GetIntentName (IntPtr jnienv, IntPtr native__this)
		{
			// The managed int goes back to Java unchanged as the return value.
			global::ixratra.PDF.Annots.PolyLine __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.PolyLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IntentName;
		}
#pragma warning restore 0169

		static Delegate cb_setIntentName_I;
#pragma warning disable 0169
		static Delegate GetSetIntentName_IHandler ()
		{
			if (cb_setIntentName_I == null)
				cb_setIntentName_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetIntentName_I);
			return cb_setIntentName_I;
		}

		static void n_SetIntentName_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.Annots.PolyLine __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.PolyLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.IntentName = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='PolyLine']/method[@name='getIntentName' and count(parameter)=0]"
		public virtual unsafe int IntentName {
			[Register ("getIntentName", "()I", "GetGetIntentNameHandler")]
			get {
				const string __id = "getIntentName.()I";
				// Invokes getIntentName as a virtual Java method, so an override further down the
				// Java class hierarchy is the one that runs.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setIntentName", "(I)V", "GetSetIntentName_IHandler")]
			set {
				// The value is sent as is; no range check is made on the managed side.
				const string __id = "setIntentName.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getVertexCount;
#pragma warning disable 0169
		/// <summary>
		/// VertexCount is read-only, so there is a getter handler but no setter handler.
		/// </summary>
		static Delegate GetGetVertexCountHandler ()
		{
			if (cb_getVertexCount == null)
				cb_getVertexCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVertexCount);
			return cb_getVertexCount;
		}

		static int n_GetVertexCount (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.PolyLine __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.PolyLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VertexCount;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='PolyLine']/method[@name='getVertexCount' and count(parameter)=0]"
		public virtual unsafe int VertexCount {
			[Register ("getVertexCount", "()I", "GetGetVertexCountHandler")]
			get {
				const string __id = "getVertexCount.()I";
				// The count is fetched from Java on every access, not cached, so it reflects
				// vertices changed through other references.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='PolyLine']/method[@name='create' and count(parameter)=2 and parameter[1][@type='com.pdftron.sdf.Doc'] and parameter[2][@type='com.pdftron.pdf.Rect']]"
		[Register ("create", "(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/annots/PolyLine;", "")]
		public static unsafe global::ixratra.PDF.Annots.PolyLine Create (global::ixratra.SDF.Doc p0, global::ixratra.PDF.Rect p1)
		{
			// Static factory: asks the Java create method for a new object in the given document
			// and rectangle.
			const string __id = "create.(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/annots/PolyLine;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// GetObject reuses an existing managed peer or makes a PolyLine wrapper, and takes
			// over the local reference.
			var __r = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.PolyLine> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps both arguments alive until the static call has finished with their handles.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __r;
		}

		static Delegate cb_getVertex_I;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate that lets Java call a managed override of
		/// GetVertex.
		/// </summary>
		static Delegate GetGetVertex_IHandler ()
		{
			if (cb_getVertex_I == null)
				cb_getVertex_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetVertex_I);
			return cb_getVertex_I;
		}

		static IntPtr n_GetVertex_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.Annots.PolyLine __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.PolyLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the Point's Java object; a null
			// Point becomes a null handle.
			return JNIEnv.ToLocalJniHandle (__this.GetVertex (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='PolyLine']/method[@name='getVertex' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getVertex", "(I)Lcom/pdftron/pdf/Point;", "GetGetVertex_IHandler")]
		public virtual unsafe global::ixratra.PDF.Point GetVertex (int p0)
		{
			// No bounds check is done here; p0 is sent to Java as a plain int.
			const string __id = "getVertex.(I)Lcom/pdftron/pdf/Point;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// GetObject wraps the returned Java Point and releases the local reference through
			// TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_setVertex_ILcom_pdftron_pdf_Point_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate that lets Java call a managed override of
		/// SetVertex.
		/// </summary>
		static Delegate GetSetVertex_ILcom_pdftron_pdf_Point_Handler ()
		{
			if (cb_setVertex_ILcom_pdftron_pdf_Point_ == null)
				cb_setVertex_ILcom_pdftron_pdf_Point_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_SetVertex_ILcom_pdftron_pdf_Point_);
			return cb_setVertex_ILcom_pdftron_pdf_Point_;
		}

		static void n_SetVertex_ILcom_pdftron_pdf_Point_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::ixratra.PDF.Annots.PolyLine __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.PolyLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Point argument is borrowed from the JNI call, so it is wrapped without taking
			// ownership of its reference.
			global::ixratra.PDF.Point p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Point> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetVertex (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='PolyLine']/method[@name='setVertex' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.pdftron.pdf.Point']]"
		[Register ("setVertex", "(ILcom/pdftron/pdf/Point;)V", "GetSetVertex_ILcom_pdftron_pdf_Point_Handler")]
		public virtual unsafe void SetVertex (int p0, global::ixratra.PDF.Point p1)
		{
			const string __id = "setVertex.(ILcom/pdftron/pdf/Point;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			// A null point is passed to Java as a null reference.
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps p1 alive until the Java call has finished with its handle; p0 is a plain value
			// and needs no such guard.
			GC.KeepAlive (p1);
		}

		/// <summary>
		/// The new modifier hides Line's table, so the ids in this class are looked up on this Java
		/// class rather than the base one.
		/// </summary>
		internal static readonly new JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/annots/PolyLine", typeof (PolyLine));
	}
}
