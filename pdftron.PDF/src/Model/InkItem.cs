/*
 * Wraps the Java class com.pdftron.pdf.model.InkItem so .NET code can create instances and read or
 * write the fields of each one. Each field property goes through _members.InstanceFields with a
 * key made of the Java field name and its JNI type signature, so every access is a live JNI read
 * or write on the Java object rather than a managed copy. List fields cross over as JavaList
 * wrappers, and the Paint field crosses as a managed peer. The three public constructors each
 * choose a Java constructor by signature and bind the new Java object to this wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='InkItem']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/model/InkItem", DoNotGenerateAcw=true)]
	public class InkItem : global::Java.Lang.Object {

		/// <summary>
		/// XAPeerMembers for the Java InkItem class; the field keys and constructor signatures
		/// below resolve through it, and it is also the value returned as JniPeerMembers.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/model/InkItem", typeof (InkItem));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='InkItem']/field[@name='mColor']"
		[Register ("mColor")]
		public int MColor {
			get {
				return _members.InstanceFields.GetInt32Value ("mColor.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("mColor.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='InkItem']/field[@name='mCommittedAnnot']"
		[Register ("mCommittedAnnot")]
		public bool MCommittedAnnot {
			get {
				// In the key, Z marks a Java boolean field.
				return _members.InstanceFields.GetBooleanValue ("mCommittedAnnot.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("mCommittedAnnot.Z", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='InkItem']/field[@name='mDirtyDrawingPts']"
		[Register ("mDirtyDrawingPts")]
		public bool MDirtyDrawingPts {
			get {
				return _members.InstanceFields.GetBooleanValue ("mDirtyDrawingPts.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("mDirtyDrawingPts.Z", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='InkItem']/field[@name='mDirtyPaths']"
		[Register ("mDirtyPaths")]
		public bool MDirtyPaths {
			get {
				return _members.InstanceFields.GetBooleanValue ("mDirtyPaths.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("mDirtyPaths.Z", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='InkItem']/field[@name='mDrawingStrokes']"
		[Register ("mDrawingStrokes")]
		public global::System.Collections.IList? MDrawingStrokes {
			get {
				// Reads the field as an object reference and wraps it as a JavaList that takes
				// over the returned local reference; the list operates on the Java ArrayList
				// through JNI, so changes made through it reach the Java object.
				return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("mDrawingStrokes.Ljava/util/ArrayList;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The managed list becomes a local JNI reference, which is stored in the field and
				// then deleted in finally even if SetValue throws; once stored, the Java field
				// holds its own reference to the list.
				var __v = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try { _members.InstanceFields.SetValue ("mDrawingStrokes.Ljava/util/ArrayList;", this, new JniObjectReference (__v)); }
			finally { global::Android.Runtime.JNIEnv.DeleteLocalRef (__v); }
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='InkItem']/field[@name='mIsFirstPath']"
		[Register ("mIsFirstPath")]
		public bool MIsFirstPath {
			get {
				return _members.InstanceFields.GetBooleanValue ("mIsFirstPath.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("mIsFirstPath.Z", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='InkItem']/field[@name='mOpacity']"
		[Register ("mOpacity")]
		public float MOpacity {
			get {
				// In the key, F marks a Java float field, which is read with GetSingleValue.
				return _members.InstanceFields.GetSingleValue ("mOpacity.F", this);
			}
			set {
				_members.InstanceFields.SetValue ("mOpacity.F", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='InkItem']/field[@name='mPageForFreehandAnnot']"
		[Register ("mPageForFreehandAnnot")]
		public int MPageForFreehandAnnot {
			get {
				return _members.InstanceFields.GetInt32Value ("mPageForFreehandAnnot.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("mPageForFreehandAnnot.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='InkItem']/field[@name='mPageStrokePoints']"
		[Register ("mPageStrokePoints")]
		public global::System.Collections.IList? MPageStrokePoints {
			get {
				return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("mPageStrokePoints.Ljava/util/ArrayList;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __v = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try { _members.InstanceFields.SetValue ("mPageStrokePoints.Ljava/util/ArrayList;", this, new JniObjectReference (__v)); }
			finally { global::Android.Runtime.JNIEnv.DeleteLocalRef (__v); }
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='InkItem']/field[@name='mPageStrokes']"
		[Register ("mPageStrokes")]
		public global::System.Collections.IList? MPageStrokes {
			get {
				return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("mPageStrokes.Ljava/util/ArrayList;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __v = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try { _members.InstanceFields.SetValue ("mPageStrokes.Ljava/util/ArrayList;", this, new JniObjectReference (__v)); }
			finally { global::Android.Runtime.JNIEnv.DeleteLocalRef (__v); }
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='InkItem']/field[@name='mPaint']"
		[Register ("mPaint")]
		public global::Android.Graphics.Paint? MPaint {
			get {
				// Wraps the stored Paint reference as a managed Android.Graphics.Paint peer that
				// takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (_members.InstanceFields.GetObjectValue ("mPaint.Landroid/graphics/Paint;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A Paint is already a Java peer, so no list conversion is needed;
				// JNIEnv.ToLocalJniHandle only makes a local reference to it, which is released in
				// finally once the field has been set.
				var __v = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try { _members.InstanceFields.SetValue ("mPaint.Landroid/graphics/Paint;", this, new JniObjectReference (__v)); }
			finally { global::Android.Runtime.JNIEnv.DeleteLocalRef (__v); }
					}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='InkItem']/field[@name='mPaths']"
		[Register ("mPaths")]
		public global::System.Collections.IList? MPaths {
			get {
				return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("mPaths.Ljava/util/ArrayList;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __v = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try { _members.InstanceFields.SetValue ("mPaths.Ljava/util/ArrayList;", this, new JniObjectReference (__v)); }
			finally { global::Android.Runtime.JNIEnv.DeleteLocalRef (__v); }
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='InkItem']/field[@name='mStylusUsed']"
		[Register ("mStylusUsed")]
		public bool MStylusUsed {
			get {
				return _members.InstanceFields.GetBooleanValue ("mStylusUsed.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("mStylusUsed.Z", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='InkItem']/field[@name='mThickness']"
		[Register ("mThickness")]
		public float MThickness {
			get {
				return _members.InstanceFields.GetSingleValue ("mThickness.F", this);
			}
			set {
				_members.InstanceFields.SetValue ("mThickness.F", this, value);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='InkItem']/constructor[@name='InkItem' and count(parameter)=5 and parameter[1][@type='android.graphics.Paint'] and parameter[2][@type='int'] and parameter[3][@type='float'] and parameter[4][@type='float'] and parameter[5][@type='boolean']]"
		[Register (".ctor", "(Landroid/graphics/Paint;IFFZ)V", "")]
		public unsafe InkItem (global::Android.Graphics.Paint? p0, int p1, float p2, float p3, bool p4) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves Handle at zero, so a non-zero Handle here means this wrapper is
			// already bound to a Java object and no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Arguments are packed in the order of (Landroid/graphics/Paint;IFFZ)V: Paint,
				// int, two floats, then a boolean; a null Paint is passed as a zero handle, which
				// Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				// StartCreateInstance creates the Java object for GetType(), SetHandle binds the
				// returned reference to this wrapper, and FinishCreateInstance completes
				// construction with the same signature and arguments; binding comes before
				// completion so the Java object already has its managed peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/graphics/Paint;IFFZ)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/graphics/Paint;IFFZ)V", this, __args);
			} finally {
				// Keeps the Paint peer reachable until the JNI calls that use its handle have
				// finished, so it cannot be collected and its reference released while
				// construction is still under way.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='InkItem']/constructor[@name='InkItem' and count(parameter)=3 and parameter[1][@type='android.graphics.Paint'] and parameter[2][@type='float'] and parameter[3][@type='boolean']]"
		[Register (".ctor", "(Landroid/graphics/Paint;FZ)V", "")]
		public unsafe InkItem (global::Android.Graphics.Paint? p0, float p1, bool p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early for the same reason as the five-argument constructor when the wrapper
			// is already bound.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Three arguments for (Landroid/graphics/Paint;FZ)V: the Paint, one float and a
				// boolean, with no int argument as the five-argument form has.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/graphics/Paint;FZ)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/graphics/Paint;FZ)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='InkItem']/constructor[@name='InkItem' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.model.InkItem']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/model/InkItem;)V", "")]
		public unsafe InkItem (global::pdftron.PDF.Model.InkItem? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Copy-style constructor that takes another InkItem; a null source is passed to
				// Java as a zero handle, and the KeepAlive below keeps the source wrapper alive
				// through the call.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/model/InkItem;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/model/InkItem;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Static handle of the Java InkItem class from _members, shared by every instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the same class handle as class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java InkItem; transfer says whether this wrapper
		/// takes over javaReference.
		/// </summary>
		protected InkItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
