/*
 * Lets C# code create, drive and subclass the Java annotation-editing tool class registered as
 * com/pdftron/pdf/tools/AnnotEdit, which extends Tool and listens for text edits, style changes,
 * note dialogs and inline text editing. Each field property reads or writes one Java field by a
 * "name.descriptor" key through the shared _members table. Each method packs its arguments into a
 * stack array of JNI values and calls the Java method by name and signature. In the other
 * direction, each overridable Java method has a lazily cached delegate and an n_ entry point, so
 * Java calls on an instance backed by a C# subclass reach the C# override. The constants name
 * eight control-point indices 0 to 7 plus -1 and -2. Across all of this, C# wrappers passed as
 * arguments are kept alive until the Java call returns, and local references this code creates for
 * arguments are deleted in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/AnnotEdit", DoNotGenerateAcw=true)]
	public class AnnotEdit : global::pdftron.PDF.Tools.Tool, global::Android.Text.ITextWatcher, global::Android.Text.INoCopySpan, global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListener, DialogAnnotNote.IDialogAnnotNoteListener, global::pdftron.PDF.Tools.Utils.InlineEditText.IInlineEditTextListener {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='RECTANGULAR_CTRL_PTS_CNT']"
		[Register ("RECTANGULAR_CTRL_PTS_CNT")]
		public const  int RectangularCtrlPtsCnt = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='e_ll']"
		[Register ("e_ll")]
		public const  int ELl = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='e_lm']"
		[Register ("e_lm")]
		public const  int ELm = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='e_lr']"
		[Register ("e_lr")]
		public const  int ELr = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='e_ml']"
		[Register ("e_ml")]
		public const  int EMl = (int) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='e_moving']"
		[Register ("e_moving")]
		public const  int EMoving = (int) -2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='e_mr']"
		[Register ("e_mr")]
		public const  int EMr = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='e_ul']"
		[Register ("e_ul")]
		public const  int EUl = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='e_um']"
		[Register ("e_um")]
		public const  int EUm = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='e_unknown']"
		[Register ("e_unknown")]
		public const  int EUnknown = (int) -1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='e_ur']"
		[Register ("e_ur")]
		public const  int EUr = (int) 2;

		/// <summary>
		/// Each cb_ field caches the delegate that its matching Get...Handler builds on first use.
		/// It starts null and is filled at most once in the common case, so later registrations of
		/// the same native method reuse one delegate instead of wrapping the n_ method again.
		/// </summary>
		static Delegate cb_getAnnotScreenBBox;
		/// <summary>
		/// Like every cb_ slot, this is static, so one delegate serves every AnnotEdit instance;
		/// the instance is found from the JNI handle at call time, not stored in the delegate.
		/// </summary>
		static Delegate cb_getAnnotScreenContentBox;
		static Delegate cb_getCreateAnnotType;
		static Delegate cb_hasAnnotSelected;
		/// <summary>
		/// Field names here follow the Java method names, and where a method has parameters its JNI
		/// parameter descriptor is appended, which keeps each slot unique per Java signature.
		/// </summary>
		static Delegate cb_getInlineEditTextPosition;
		static Delegate cb_isCtrlPtsHidden;
		static Delegate cb_isFreeTextEditing;
		static Delegate cb_getNewAnnotPagePosition;
		static Delegate cb_getNewContentRectPagePosition;
		static Delegate cb_getOldAnnotScreenPosition;
		static Delegate cb_getToolMode;
		/// <summary>
		/// The suffix spells the two parameters of adjustExtraFreeTextProps, both Java objects of
		/// the Rect type named in the descriptor.
		/// </summary>
		static Delegate cb_adjustExtraFreeTextProps_Lcom_pdftron_pdf_Rect_Lcom_pdftron_pdf_Rect_;
		static Delegate cb_afterTextChanged_Landroid_text_Editable_;
		/// <summary>
		/// III after the CharSequence marks three int parameters, matching Android's TextWatcher
		/// beforeTextChanged(s, start, count, after).
		/// </summary>
		static Delegate cb_beforeTextChanged_Ljava_lang_CharSequence_III;
		static Delegate cb_changeAnnotAppearance;
		static Delegate cb_editAnnotSize_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_;
		static Delegate cb_enterText;
		static Delegate cb_getEffectCtrlPointId_FF;
		static Delegate cb_getMenuResByAnnot_Lcom_pdftron_pdf_Annot_;
		static Delegate cb_getScreenRect_Lcom_pdftron_pdf_Rect_;
		static Delegate cb_onAnnotButtonPressed_I;
		static Delegate cb_onChangeAnnotFillColor_I;
		static Delegate cb_onChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_;
		static Delegate cb_onChangeAnnotIcon_Ljava_lang_String_;
		/// <summary>
		/// FZ encodes a float followed by a boolean; onChangeAnnotTextSize and
		/// onChangeAnnotThickness use the same shape.
		/// </summary>
		static Delegate cb_onChangeAnnotOpacity_FZ;
		static Delegate cb_onChangeAnnotStrokeColor_I;
		static Delegate cb_onChangeAnnotTextColor_I;
		static Delegate cb_onChangeAnnotTextSize_FZ;
		static Delegate cb_onChangeAnnotThickness_FZ;
		static Delegate cb_onChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_;
		static Delegate cb_onTextChanged_Ljava_lang_CharSequence_III;
		static Delegate cb_resizeCallout_Lcom_pdftron_pdf_annots_FreeText_Lcom_pdftron_pdf_Rect_Lcom_pdftron_pdf_Rect_;
		static Delegate cb_rotateStamperAnnot;
		static Delegate cb_saveAndQuitInlineEditText_Z;
		static Delegate cb_setCtrlPts;
		static Delegate cb_setOriginalCtrlPtsDisabled_Z;
		static Delegate cb_setUpFromFreeTextCreate_Z;
		static Delegate cb_setUpFromStickyCreate_Z;
		static Delegate cb_toggleToFreeTextDialog_Ljava_lang_String_;
		static Delegate cb_updateAnnot;
		/// <summary>
		/// ZFFFF followed by a RectF spells the six parameters of updateCtrlPts in order: one
		/// boolean, four floats and an android.graphics.RectF.
		/// </summary>
		static Delegate cb_updateCtrlPts_ZFFFFLandroid_graphics_RectF_;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='CTRL_PTS_CNT']"
		[Register ("CTRL_PTS_CNT")]
		protected int CtrlPtsCnt {
			get { return _members.InstanceFields.GetInt32Value ("CTRL_PTS_CNT.I", this); }
			// A primitive goes straight into the Java field; unlike the object-valued setters
			// below, no local reference has to be created and freed.
			set { _members.InstanceFields.SetValue ("CTRL_PTS_CNT.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='mAnnotIsTextMarkup']"
		[Register ("mAnnotIsTextMarkup")]
		protected bool MAnnotIsTextMarkup {
			// Z is the JNI descriptor for boolean, so this key addresses the Java boolean field
			// mAnnotIsTextMarkup.
			get { return _members.InstanceFields.GetBooleanValue ("mAnnotIsTextMarkup.Z", this); }
			set { _members.InstanceFields.SetValue ("mAnnotIsTextMarkup.Z", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='mBBox']"
		[Register ("mBBox")]
		protected global::Android.Graphics.RectF MBBox {
			// GetObjectValue returns a new local reference to the RectF the Java field currently
			// holds. TransferLocalRef gives that reference to the returned wrapper, which takes
			// ownership of it, so the getter itself never deletes it.
			get {
				const string __id = "mBBox.Landroid/graphics/RectF;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Android.Graphics.RectF> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// The new RectF is turned into a local JNI handle, stored in the field, and the handle
			// is deleted in finally. The Java field keeps its own reference to the object, so
			// dropping the local one does not clear the field, and a failing SetValue still frees
			// it.
			set {
				const string __id = "mBBox.Landroid/graphics/RectF;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='mBBoxOnDown']"
		[Register ("mBBoxOnDown")]
		protected global::Android.Graphics.RectF MBBoxOnDown {
			// Reads mBBoxOnDown with the same ownership rules as MBBox; the two are separate Java
			// fields, so writing one never changes the other.
			get {
				const string __id = "mBBoxOnDown.Landroid/graphics/RectF;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Android.Graphics.RectF> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Deleting the local reference in finally keeps the JNI local table from growing when
			// this setter runs many times in one native frame.
			set {
				const string __id = "mBBoxOnDown.Landroid/graphics/RectF;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='mContentBox']"
		[Register ("mContentBox")]
		protected global::Android.Graphics.RectF MContentBox {
			// The descriptor Landroid/graphics/RectF; names the Java class with slashes and a
			// trailing semicolon, which is how JNI writes object types in field keys.
			get {
				const string __id = "mContentBox.Landroid/graphics/RectF;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Android.Graphics.RectF> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Same create, set, delete sequence as the MBBox setter, applied to mContentBox.
			set {
				const string __id = "mContentBox.Landroid/graphics/RectF;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='mContentBoxOnDown']"
		[Register ("mContentBoxOnDown")]
		protected global::Android.Graphics.RectF MContentBoxOnDown {
			// Reads mContentBoxOnDown; the returned wrapper owns the local reference it was built
			// from.
			get {
				const string __id = "mContentBoxOnDown.Landroid/graphics/RectF;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Android.Graphics.RectF> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Writes mContentBoxOnDown; the local handle for the value is released whether or not
			// SetValue succeeds.
			set {
				const string __id = "mContentBoxOnDown.Landroid/graphics/RectF;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='mCtrlPts']"
		[Register ("mCtrlPts")]
		protected global::System.Collections.Generic.IList<global::Android.Graphics.PointF> MCtrlPts {
			// The leading [ in the descriptor marks a Java array, so this field is a PointF[].
			// JavaArray<PointF>.FromJniHandle turns that array reference into an IList and, with
			// TransferLocalRef, takes over the local reference.
			get {
				const string __id = "mCtrlPts.[Landroid/graphics/PointF;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaArray<global::Android.Graphics.PointF>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// To store a list, it is first turned into a Java PointF[] through
			// JavaArray.ToLocalJniHandle; the local reference to that array is dropped in finally
			// once the field holds the array.
			set {
				const string __id = "mCtrlPts.[Landroid/graphics/PointF;";
				IntPtr native_value = global::Android.Runtime.JavaArray<global::Android.Graphics.PointF>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='mCtrlPtsOnDown']"
		[Register ("mCtrlPtsOnDown")]
		protected global::System.Collections.Generic.IList<global::Android.Graphics.PointF> MCtrlPtsOnDown {
			// Same array handling as MCtrlPts, reading mCtrlPtsOnDown instead.
			get {
				const string __id = "mCtrlPtsOnDown.[Landroid/graphics/PointF;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaArray<global::Android.Graphics.PointF>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Writes a new PointF[] into mCtrlPtsOnDown; MCtrlPts is a separate field and is left
			// as it was.
			set {
				const string __id = "mCtrlPtsOnDown.[Landroid/graphics/PointF;";
				IntPtr native_value = global::Android.Runtime.JavaArray<global::Android.Graphics.PointF>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='mCtrlPtsSet']"
		[Register ("mCtrlPtsSet")]
		protected bool MCtrlPtsSet {
			// Reads the Java boolean mCtrlPtsSet through the "mCtrlPtsSet.Z" key.
			get { return _members.InstanceFields.GetBooleanValue ("mCtrlPtsSet.Z", this); }
			set { _members.InstanceFields.SetValue ("mCtrlPtsSet.Z", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='mCtrlRadius']"
		[Register ("mCtrlRadius")]
		protected float MCtrlRadius {
			// F is the JNI descriptor for float, so GetSingleValue reads a 32-bit float field.
			get { return _members.InstanceFields.GetSingleValue ("mCtrlRadius.F", this); }
			set { _members.InstanceFields.SetValue ("mCtrlRadius.F", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='mDashPathEffect']"
		[Register ("mDashPathEffect")]
		protected global::Android.Graphics.DashPathEffect MDashPathEffect {
			// The Paint effect object is read as an Android DashPathEffect wrapper; ownership of
			// the local reference passes to that wrapper.
			get {
				const string __id = "mDashPathEffect.Landroid/graphics/DashPathEffect;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Android.Graphics.DashPathEffect> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Storing a new effect follows the usual local-handle, set, delete sequence; the Java
			// field holds its own reference afterwards.
			set {
				const string __id = "mDashPathEffect.Landroid/graphics/DashPathEffect;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='mEffCtrlPtId']"
		[Register ("mEffCtrlPtId")]
		protected int MEffCtrlPtId {
			// Int field read by the "mEffCtrlPtId.I" key.
			get { return _members.InstanceFields.GetInt32Value ("mEffCtrlPtId.I", this); }
			set { _members.InstanceFields.SetValue ("mEffCtrlPtId.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='mHideCtrlPts']"
		[Register ("mHideCtrlPts")]
		protected bool MHideCtrlPts {
			// Boolean field mHideCtrlPts; the public IsCtrlPtsHidden property further down does
			// not read this key, it calls the Java method isCtrlPtsHidden, so an override of that
			// method can answer differently.
			get { return _members.InstanceFields.GetBooleanValue ("mHideCtrlPts.Z", this); }
			set { _members.InstanceFields.SetValue ("mHideCtrlPts.Z", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='mModifiedAnnot']"
		[Register ("mModifiedAnnot")]
		protected bool MModifiedAnnot {
			// Boolean field mModifiedAnnot, read and written directly in the Java object on each
			// access.
			get { return _members.InstanceFields.GetBooleanValue ("mModifiedAnnot.Z", this); }
			set { _members.InstanceFields.SetValue ("mModifiedAnnot.Z", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='mPageCropOnClientF']"
		[Register ("mPageCropOnClientF")]
		protected global::Android.Graphics.RectF MPageCropOnClientF {
			// RectF field read with TransferLocalRef, like the other RectF properties.
			get {
				const string __id = "mPageCropOnClientF.Landroid/graphics/RectF;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Android.Graphics.RectF> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// The setter frees its temporary local handle in finally after storing the value.
			set {
				const string __id = "mPageCropOnClientF.Landroid/graphics/RectF;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='mPaint']"
		[Register ("mPaint")]
		protected global::Android.Graphics.Paint MPaint {
			// Returns the Paint the Java field refers to; its descriptor is
			// Landroid/graphics/Paint;.
			get {
				const string __id = "mPaint.Landroid/graphics/Paint;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Android.Graphics.Paint> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Replaces the Java field's Paint; the temporary JNI handle is released afterwards.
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

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/field[@name='mScaled']"
		[Register ("mScaled")]
		protected bool MScaled {
			// Boolean field mScaled, addressed as "mScaled.Z".
			get { return _members.InstanceFields.GetBooleanValue ("mScaled.Z", this); }
			set { _members.InstanceFields.SetValue ("mScaled.Z", this, value); }
		}

		/// <summary>
		/// Shared lookup table for the Java class com/pdftron/pdf/tools/AnnotEdit tied to this C#
		/// type; every field key and method id string in this class is resolved through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/AnnotEdit", typeof (AnnotEdit));

		/// <summary>
		/// Raw JNI handle of the Java class object held by the peer table; it is a class reference,
		/// not an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's table, so members resolved through the
		/// instance use AnnotEdit rather than Tool.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and C# type at which this binding
		/// sits, so the base class can tell an exact AnnotEdit from a C# subclass of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer says whether the new wrapper takes
		/// over the reference in javaReference or leaves it with the caller.
		/// </summary>
		protected AnnotEdit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/constructor[@name='AnnotEdit' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe AnnotEdit (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI constructor signature: one PDFViewCtrl argument, V for a void result.
			const string __id = "(Lcom/pdftron/pdf/PDFViewCtrl;)V";

			// A non-zero handle means the peer is already tied to a Java object, which is the case
			// when the Java side created it. Returning here avoids building a second Java object
			// for the same peer.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// One stack slot holds the single argument; a null view is passed as a null JNI
			// reference, and what Java does with it is up to its constructor.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// StartCreateInstance yields the Java object for the runtime type, so a C# subclass
			// gets an instance of its own Java class. SetHandle then links it to this peer, with
			// TransferLocalRef handing over the local reference, before FinishCreateInstance
			// completes construction.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps the view wrapper alive until Java construction finishes, so its handle stays
			// valid while it is in use as an argument.
			GC.KeepAlive (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Runs when the runtime registers getAnnotScreenBBox for a C# subclass; the third argument
		/// of its Register attribute names this method. JNINativeWrapper.CreateDelegate wraps
		/// n_GetAnnotScreenBBox so a C# exception is passed back to Java instead of unwinding
		/// through native frames.
		/// </summary>
		static Delegate GetGetAnnotScreenBBoxHandler ()
		{
			if (cb_getAnnotScreenBBox == null)
				cb_getAnnotScreenBBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAnnotScreenBBox);
			return cb_getAnnotScreenBBox;
		}

		/// <summary>
		/// Entry point Java calls for getAnnotScreenBBox. jnienv is the calling thread's JNI
		/// environment and native__this the Java instance; the result goes back to Java as a JNI
		/// handle.
		/// </summary>
		static IntPtr n_GetAnnotScreenBBox (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the JNI caller; the peer lookup must
			// not take over or free it.
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the C# property, which a subclass may override, and returns a new local
			// reference to Java; the JVM releases it when this native call returns.
			return JNIEnv.ToLocalJniHandle (__this.AnnotScreenBBox);
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected and virtual, so subclasses can supply their own box; the Register attribute on
		/// the getter ties it to the Java method getAnnotScreenBBox.
		/// </summary>
		protected virtual unsafe global::ixratra.PDF.Rect AnnotScreenBBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='getAnnotScreenBBox' and count(parameter)=0]"
			[Register ("getAnnotScreenBBox", "()Lcom/pdftron/pdf/Rect;", "GetGetAnnotScreenBBoxHandler")]
			get {
				// Signature ()Lcom/pdftron/pdf/Rect;: no parameters, returns a Rect object.
				const string __id = "getAnnotScreenBBox.()Lcom/pdftron/pdf/Rect;";

			// InvokeVirtualObjectMethod calls Java virtually when this instance is exactly
			// AnnotEdit. For a C# subclass it calls AnnotEdit's own Java implementation
			// non-virtually, so an override calling base does not bounce back into itself. null
			// means no arguments.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The returned wrapper takes ownership of the local reference from the call.
			return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy cache pattern, for getAnnotScreenContentBox.
		/// </summary>
		static Delegate GetGetAnnotScreenContentBoxHandler ()
		{
			if (cb_getAnnotScreenContentBox == null)
				cb_getAnnotScreenContentBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAnnotScreenContentBox);
			return cb_getAnnotScreenContentBox;
		}

		/// <summary>
		/// Java's call to getAnnotScreenContentBox lands here and is forwarded to the C# property
		/// so an override can answer.
		/// </summary>
		static IntPtr n_GetAnnotScreenContentBox (IntPtr jnienv, IntPtr native__this)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Rect returned by the property is handed back to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.AnnotScreenContentBox);
		}
#pragma warning restore 0169

		/// <summary>
		/// Content box counterpart of AnnotScreenBBox, also returning the Rect type from the
		/// ixratra.PDF namespace.
		/// </summary>
		protected virtual unsafe global::ixratra.PDF.Rect AnnotScreenContentBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='getAnnotScreenContentBox' and count(parameter)=0]"
			[Register ("getAnnotScreenContentBox", "()Lcom/pdftron/pdf/Rect;", "GetGetAnnotScreenContentBoxHandler")]
			get {
				const string __id = "getAnnotScreenContentBox.()Lcom/pdftron/pdf/Rect;";

			// No arguments, so null is passed in place of an argument array.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for getCreateAnnotType, whose Java result is a plain int.
		/// </summary>
		static Delegate GetGetCreateAnnotTypeHandler ()
		{
			if (cb_getCreateAnnotType == null)
				cb_getCreateAnnotType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCreateAnnotType);
			return cb_getCreateAnnotType;
		}

		/// <summary>
		/// Returns the int unchanged; primitives need no reference handling across JNI.
		/// </summary>
		static int n_GetCreateAnnotType (IntPtr jnienv, IntPtr native__this)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CreateAnnotType;
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the base Tool member, so code holding this object as a Tool reaches
		/// AnnotEdit's Java getCreateAnnotType.
		/// </summary>
		public override unsafe int CreateAnnotType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='getCreateAnnotType' and count(parameter)=0]"
			[Register ("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]
			get {
				const string __id = "getCreateAnnotType.()I";

			// InvokeVirtualInt32Method returns the int directly, with the same virtual or
			// non-virtual choice as the object-returning calls.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for hasAnnotSelected, which returns a JNI boolean.
		/// </summary>
		static Delegate GetHasAnnotSelectedHandler ()
		{
			if (cb_hasAnnotSelected == null)
				cb_hasAnnotSelected = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasAnnotSelected);
			return cb_hasAnnotSelected;
		}

		/// <summary>
		/// Forwards Java's hasAnnotSelected call to the C# property and returns its bool.
		/// </summary>
		static bool n_HasAnnotSelected (IntPtr jnienv, IntPtr native__this)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasAnnotSelected;
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected, so only subclasses and the Java side reach it.
		/// </summary>
		protected virtual unsafe bool HasAnnotSelected {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='hasAnnotSelected' and count(parameter)=0]"
			[Register ("hasAnnotSelected", "()Z", "GetHasAnnotSelectedHandler")]
			get {
				const string __id = "hasAnnotSelected.()Z";

			// Z in the signature means the Java method returns boolean.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for getInlineEditTextPosition.
		/// </summary>
		static Delegate GetGetInlineEditTextPositionHandler ()
		{
			if (cb_getInlineEditTextPosition == null)
				cb_getInlineEditTextPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInlineEditTextPosition);
			return cb_getInlineEditTextPosition;
		}

		/// <summary>
		/// Hands Java the RectF from the C# property as a new local reference.
		/// </summary>
		static IntPtr n_GetInlineEditTextPosition (IntPtr jnienv, IntPtr native__this)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.InlineEditTextPosition);
		}
#pragma warning restore 0169

		/// <summary>
		/// Public, unlike the Rect-typed members, and returns an Android RectF rather than the PDF
		/// Rect type.
		/// </summary>
		public virtual unsafe global::Android.Graphics.RectF InlineEditTextPosition {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='getInlineEditTextPosition' and count(parameter)=0]"
			[Register ("getInlineEditTextPosition", "()Landroid/graphics/RectF;", "GetGetInlineEditTextPositionHandler")]
			get {
				const string __id = "getInlineEditTextPosition.()Landroid/graphics/RectF;";

			// The Java method takes no arguments and returns an android.graphics.RectF.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<Android.Graphics.RectF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for isCtrlPtsHidden.
		/// </summary>
		static Delegate GetIsCtrlPtsHiddenHandler ()
		{
			if (cb_isCtrlPtsHidden == null)
				cb_isCtrlPtsHidden = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCtrlPtsHidden);
			return cb_isCtrlPtsHidden;
		}

		/// <summary>
		/// Forwards to the C# IsCtrlPtsHidden property, so an override decides what Java sees.
		/// </summary>
		static bool n_IsCtrlPtsHidden (IntPtr jnienv, IntPtr native__this)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsCtrlPtsHidden;
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks the Java method isCtrlPtsHidden rather than reading the mHideCtrlPts field
		/// directly.
		/// </summary>
		public virtual unsafe bool IsCtrlPtsHidden {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='isCtrlPtsHidden' and count(parameter)=0]"
			[Register ("isCtrlPtsHidden", "()Z", "GetIsCtrlPtsHiddenHandler")]
			get {
				const string __id = "isCtrlPtsHidden.()Z";

			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for isFreeTextEditing.
		/// </summary>
		static Delegate GetIsFreeTextEditingHandler ()
		{
			if (cb_isFreeTextEditing == null)
				cb_isFreeTextEditing = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFreeTextEditing);
			return cb_isFreeTextEditing;
		}

		/// <summary>
		/// Returns the C# property's bool to the Java caller.
		/// </summary>
		static bool n_IsFreeTextEditing (IntPtr jnienv, IntPtr native__this)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsFreeTextEditing;
		}
#pragma warning restore 0169

		/// <summary>
		/// Public read of the Java isFreeTextEditing result; each read is a JNI call.
		/// </summary>
		public virtual unsafe bool IsFreeTextEditing {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='isFreeTextEditing' and count(parameter)=0]"
			[Register ("isFreeTextEditing", "()Z", "GetIsFreeTextEditingHandler")]
			get {
				const string __id = "isFreeTextEditing.()Z";

			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for getNewAnnotPagePosition.
		/// </summary>
		static Delegate GetGetNewAnnotPagePositionHandler ()
		{
			if (cb_getNewAnnotPagePosition == null)
				cb_getNewAnnotPagePosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNewAnnotPagePosition);
			return cb_getNewAnnotPagePosition;
		}

		/// <summary>
		/// Converts the C# Rect result to a JNI handle for Java.
		/// </summary>
		static IntPtr n_GetNewAnnotPagePosition (IntPtr jnienv, IntPtr native__this)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.NewAnnotPagePosition);
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected virtual Rect getter backed by Java getNewAnnotPagePosition.
		/// </summary>
		protected virtual unsafe global::ixratra.PDF.Rect NewAnnotPagePosition {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='getNewAnnotPagePosition' and count(parameter)=0]"
			[Register ("getNewAnnotPagePosition", "()Lcom/pdftron/pdf/Rect;", "GetGetNewAnnotPagePositionHandler")]
			get {
				const string __id = "getNewAnnotPagePosition.()Lcom/pdftron/pdf/Rect;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for getNewContentRectPagePosition.
		/// </summary>
		static Delegate GetGetNewContentRectPagePositionHandler ()
		{
			if (cb_getNewContentRectPagePosition == null)
				cb_getNewContentRectPagePosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNewContentRectPagePosition);
			return cb_getNewContentRectPagePosition;
		}

		/// <summary>
		/// Forwards Java's call to the C# property so an override can supply the rectangle.
		/// </summary>
		static IntPtr n_GetNewContentRectPagePosition (IntPtr jnienv, IntPtr native__this)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.NewContentRectPagePosition);
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected virtual Rect getter backed by Java getNewContentRectPagePosition.
		/// </summary>
		protected virtual unsafe global::ixratra.PDF.Rect NewContentRectPagePosition {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='getNewContentRectPagePosition' and count(parameter)=0]"
			[Register ("getNewContentRectPagePosition", "()Lcom/pdftron/pdf/Rect;", "GetGetNewContentRectPagePositionHandler")]
			get {
				const string __id = "getNewContentRectPagePosition.()Lcom/pdftron/pdf/Rect;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for getOldAnnotScreenPosition.
		/// </summary>
		static Delegate GetGetOldAnnotScreenPositionHandler ()
		{
			if (cb_getOldAnnotScreenPosition == null)
				cb_getOldAnnotScreenPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOldAnnotScreenPosition);
			return cb_getOldAnnotScreenPosition;
		}

		/// <summary>
		/// Converts the property's Rect into a local JNI handle for the caller.
		/// </summary>
		static IntPtr n_GetOldAnnotScreenPosition (IntPtr jnienv, IntPtr native__this)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OldAnnotScreenPosition);
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected virtual Rect getter backed by Java getOldAnnotScreenPosition.
		/// </summary>
		protected virtual unsafe global::ixratra.PDF.Rect OldAnnotScreenPosition {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='getOldAnnotScreenPosition' and count(parameter)=0]"
			[Register ("getOldAnnotScreenPosition", "()Lcom/pdftron/pdf/Rect;", "GetGetOldAnnotScreenPositionHandler")]
			get {
				const string __id = "getOldAnnotScreenPosition.()Lcom/pdftron/pdf/Rect;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for getToolMode.
		/// </summary>
		static Delegate GetGetToolModeHandler ()
		{
			if (cb_getToolMode == null)
				cb_getToolMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToolMode);
			return cb_getToolMode;
		}

		/// <summary>
		/// The C# result is an interface wrapper; ToLocalJniHandle passes Java the underlying
		/// object's reference.
		/// </summary>
		static IntPtr n_GetToolMode (IntPtr jnienv, IntPtr native__this)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ToolMode);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the base Tool member; the Java return type is the nested
		/// ToolManager$ToolModeBase, written with $ as JNI writes nested types.
		/// </summary>
		public override unsafe global::pdftron.PDF.Tools.ToolManager.IToolModeBase ToolMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='getToolMode' and count(parameter)=0]"
			[Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
			get {
				const string __id = "getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetObject wraps the returned Java object as the IToolModeBase interface and owns the
			// local reference.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for adjustExtraFreeTextProps, whose Java form takes two Rect objects
		/// and returns void.
		/// </summary>
		static Delegate GetAdjustExtraFreeTextProps_Lcom_pdftron_pdf_Rect_Lcom_pdftron_pdf_Rect_Handler ()
		{
			if (cb_adjustExtraFreeTextProps_Lcom_pdftron_pdf_Rect_Lcom_pdftron_pdf_Rect_ == null)
				cb_adjustExtraFreeTextProps_Lcom_pdftron_pdf_Rect_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AdjustExtraFreeTextProps_Lcom_pdftron_pdf_Rect_Lcom_pdftron_pdf_Rect_);
			return cb_adjustExtraFreeTextProps_Lcom_pdftron_pdf_Rect_Lcom_pdftron_pdf_Rect_;
		}

		/// <summary>
		/// Entry point for Java's adjustExtraFreeTextProps; both Rect arguments arrive as JNI
		/// handles.
		/// </summary>
		static void n_AdjustExtraFreeTextProps_Lcom_pdftron_pdf_Rect_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Arguments are wrapped with DoNotTransfer because they are the caller's local
			// references, valid only during this call and freed by JNI afterwards.
			ixratra.PDF.Rect p0 = global::Java.Lang.Object.GetObject<ixratra.PDF.Rect> (native_p0, JniHandleOwnership.DoNotTransfer);
			ixratra.PDF.Rect p1 = global::Java.Lang.Object.GetObject<ixratra.PDF.Rect> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Calls the C# virtual method, so a subclass override runs instead of the Java body.
			__this.AdjustExtraFreeTextProps (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='adjustExtraFreeTextProps' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.Rect'] and parameter[2][@type='com.pdftron.pdf.Rect']]"
		[global::Android.Runtime.Register ("adjustExtraFreeTextProps", "(Lcom/pdftron/pdf/Rect;Lcom/pdftron/pdf/Rect;)V", "GetAdjustExtraFreeTextProps_Lcom_pdftron_pdf_Rect_Lcom_pdftron_pdf_Rect_Handler")]
		protected virtual unsafe void AdjustExtraFreeTextProps (global::ixratra.PDF.Rect p0, global::ixratra.PDF.Rect p1)
		{
			// V at the end marks a void Java method.
			const string __id = "adjustExtraFreeTextProps.(Lcom/pdftron/pdf/Rect;Lcom/pdftron/pdf/Rect;)V";
			// The argument array lives on the stack, so it is only valid inside this method and
			// the Java call must happen here.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null Rect is sent as a null JNI reference; otherwise the wrapper's existing handle
			// is used, with no new reference to free.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Both wrappers are kept alive until the Java call has returned, so their handles stay
			// valid while Java reads them.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for afterTextChanged from Android's TextWatcher, which this class
		/// implements.
		/// </summary>
		static Delegate GetAfterTextChanged_Landroid_text_Editable_Handler ()
		{
			if (cb_afterTextChanged_Landroid_text_Editable_ == null)
				cb_afterTextChanged_Landroid_text_Editable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AfterTextChanged_Landroid_text_Editable_);
			return cb_afterTextChanged_Landroid_text_Editable_;
		}

		/// <summary>
		/// When an Android text view notifies this watcher from Java, this entry point hands the
		/// Editable to the C# method.
		/// </summary>
		static void n_AfterTextChanged_Landroid_text_Editable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Editable is wrapped as the IEditable interface without taking over the caller's
			// reference.
			global::Android.Text.IEditable p0 = global::Java.Lang.Object.GetObject<global::Android.Text.IEditable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AfterTextChanged (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='afterTextChanged' and count(parameter)=1 and parameter[1][@type='android.text.Editable']]"
		[Register ("afterTextChanged", "(Landroid/text/Editable;)V", "GetAfterTextChanged_Landroid_text_Editable_Handler")]
		public virtual unsafe void AfterTextChanged (global::Android.Text.IEditable p0)
		{
			// The Java method takes one android.text.Editable and returns nothing.
			const string __id = "afterTextChanged.(Landroid/text/Editable;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A non-null argument is cast to Java.Lang.Object to reach its JNI handle; null
			// becomes a null reference.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for beforeTextChanged(CharSequence, int, int, int).
		/// </summary>
		static Delegate GetBeforeTextChanged_Ljava_lang_CharSequence_IIIHandler ()
		{
			if (cb_beforeTextChanged_Ljava_lang_CharSequence_III == null)
				cb_beforeTextChanged_Ljava_lang_CharSequence_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_BeforeTextChanged_Ljava_lang_CharSequence_III);
			return cb_beforeTextChanged_Ljava_lang_CharSequence_III;
		}

		/// <summary>
		/// The three ints are Android's start, count and after values and pass through unchanged;
		/// only the CharSequence needs wrapping.
		/// </summary>
		static void n_BeforeTextChanged_Ljava_lang_CharSequence_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.ICharSequence p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards to the ICharSequence overload, which a subclass may override.
			__this.BeforeTextChanged (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='beforeTextChanged' and count(parameter)=4 and parameter[1][@type='java.lang.CharSequence'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("beforeTextChanged", "(Ljava/lang/CharSequence;III)V", "GetBeforeTextChanged_Ljava_lang_CharSequence_IIIHandler")]
		public virtual unsafe void BeforeTextChanged (global::Java.Lang.ICharSequence p0, int p1, int p2, int p3)
		{
			const string __id = "beforeTextChanged.(Ljava/lang/CharSequence;III)V";
			// CharSequence.ToLocalJniHandle builds a local JNI reference for the text, which this
			// method then owns and must delete.
			IntPtr native_p0 = global::Android.Runtime.CharSequence.ToLocalJniHandle (p0);
			try {
				// Four stack slots: the text handle followed by the three ints in Java parameter
				// order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The text's local reference is deleted in finally so a failing Java call does not
				// leak it, and the C# object is kept alive until here.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Convenience form taking a C# string: it wraps the text in a Java.Lang.String and calls
		/// the CharSequence overload. For BeforeTextChanged("abc", 0, 0, 3) one temporary Java
		/// string holding "abc" is created and disposed afterwards.
		/// </summary>
		public void BeforeTextChanged (string p0, int p1, int p2, int p3)
		{
			var jls_p0 = p0 == null ? null : new Java.Lang.String (p0);
			BeforeTextChanged ((Java.Lang.ICharSequence) jls_p0, p1, p2, p3);
			// Disposing releases the temporary Java string at once instead of waiting for
			// collection; a null input had no wrapper to dispose.
			if (jls_p0 != null) jls_p0.Dispose ();
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for changeAnnotAppearance, a no-argument void method.
		/// </summary>
		static Delegate GetChangeAnnotAppearanceHandler ()
		{
			if (cb_changeAnnotAppearance == null)
				cb_changeAnnotAppearance = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ChangeAnnotAppearance);
			return cb_changeAnnotAppearance;
		}

		/// <summary>
		/// With no arguments, the entry point only finds the peer and calls the C# method.
		/// </summary>
		static void n_ChangeAnnotAppearance (IntPtr jnienv, IntPtr native__this)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ChangeAnnotAppearance ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='changeAnnotAppearance' and count(parameter)=0]"
		[Register ("changeAnnotAppearance", "()V", "GetChangeAnnotAppearanceHandler")]
		protected virtual unsafe void ChangeAnnotAppearance ()
		{
			// null stands for the empty argument list of ()V.
			const string __id = "changeAnnotAppearance.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for editAnnotSize, which takes one PDFViewCtrl$PriorEventMode object
		/// and returns boolean.
		/// </summary>
		static Delegate GetEditAnnotSize_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_Handler ()
		{
			if (cb_editAnnotSize_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ == null)
				cb_editAnnotSize_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_EditAnnotSize_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_);
			return cb_editAnnotSize_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_;
		}

		/// <summary>
		/// Wraps the mode object from Java and returns the C# method's bool to the Java caller.
		/// </summary>
		static bool n_EditAnnotSize_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The C# type used for the argument is PDFViewCtrl.PriorEventType in the ixratra.PDF
			// namespace; the Java side sees the Java object passed by the caller.
			ixratra.PDF.PDFViewCtrl.PriorEventType p0 = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl.PriorEventType> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.EditAnnotSize (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='editAnnotSize' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl.PriorEventMode']]"
		[Register ("editAnnotSize", "(Lcom/pdftron/pdf/PDFViewCtrl$PriorEventMode;)Z", "GetEditAnnotSize_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_Handler")]
		protected virtual unsafe bool EditAnnotSize (global::ixratra.PDF.PDFViewCtrl.PriorEventType p0)
		{
			// $ in the descriptor marks PriorEventMode as a nested class of PDFViewCtrl.
			const string __id = "editAnnotSize.(Lcom/pdftron/pdf/PDFViewCtrl$PriorEventMode;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The boolean result is read from the Java call, then the argument is kept alive until
			// after the call before returning.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			GC.KeepAlive (p0);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for enterText.
		/// </summary>
		static Delegate GetEnterTextHandler ()
		{
			if (cb_enterText == null)
				cb_enterText = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EnterText);
			return cb_enterText;
		}

		/// <summary>
		/// Forwards Java's enterText call to the C# virtual method.
		/// </summary>
		static void n_EnterText (IntPtr jnienv, IntPtr native__this)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnterText ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='enterText' and count(parameter)=0]"
		[Register ("enterText", "()V", "GetEnterTextHandler")]
		public virtual unsafe void EnterText ()
		{
			// Public no-argument void call into Java enterText.
			const string __id = "enterText.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for getEffectCtrlPointId, which takes two floats and returns an int.
		/// </summary>
		static Delegate GetGetEffectCtrlPointId_FFHandler ()
		{
			if (cb_getEffectCtrlPointId_FF == null)
				cb_getEffectCtrlPointId_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, int>) n_GetEffectCtrlPointId_FF);
			return cb_getEffectCtrlPointId_FF;
		}

		/// <summary>
		/// The two floats and the int result cross JNI as plain values, so no reference conversion
		/// is needed either way.
		/// </summary>
		static int n_GetEffectCtrlPointId_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetEffectCtrlPointId (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='getEffectCtrlPointId' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("getEffectCtrlPointId", "(FF)I", "GetGetEffectCtrlPointId_FFHandler")]
		public virtual unsafe int GetEffectCtrlPointId (float p0, float p1)
		{
			// Signature (FF)I: two float parameters, int result.
			const string __id = "getEffectCtrlPointId.(FF)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// No object arguments, so no GC.KeepAlive is needed after the call.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for getMenuResByAnnot, taking an Annot and returning an int.
		/// </summary>
		static Delegate GetGetMenuResByAnnot_Lcom_pdftron_pdf_Annot_Handler ()
		{
			if (cb_getMenuResByAnnot_Lcom_pdftron_pdf_Annot_ == null)
				cb_getMenuResByAnnot_Lcom_pdftron_pdf_Annot_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetMenuResByAnnot_Lcom_pdftron_pdf_Annot_);
			return cb_getMenuResByAnnot_Lcom_pdftron_pdf_Annot_;
		}

		/// <summary>
		/// Wraps the Annot handle from Java, calls the C# method and returns its int.
		/// </summary>
		static int n_GetMenuResByAnnot_Lcom_pdftron_pdf_Annot_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the caller's reference to the Annot with JNI.
			ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetMenuResByAnnot (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='getMenuResByAnnot' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Annot']]"
		[Register ("getMenuResByAnnot", "(Lcom/pdftron/pdf/Annot;)I", "GetGetMenuResByAnnot_Lcom_pdftron_pdf_Annot_Handler")]
		protected virtual unsafe int GetMenuResByAnnot (global::ixratra.PDF.Annot p0)
		{
			// The Java method takes a com.pdftron.pdf.Annot and returns an int.
			const string __id = "getMenuResByAnnot.(Lcom/pdftron/pdf/Annot;)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The result is stored first so the Annot can be kept alive until after the call.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			GC.KeepAlive (p0);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for getScreenRect, which maps a Rect to a RectF.
		/// </summary>
		static Delegate GetGetScreenRect_Lcom_pdftron_pdf_Rect_Handler ()
		{
			if (cb_getScreenRect_Lcom_pdftron_pdf_Rect_ == null)
				cb_getScreenRect_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetScreenRect_Lcom_pdftron_pdf_Rect_);
			return cb_getScreenRect_Lcom_pdftron_pdf_Rect_;
		}

		/// <summary>
		/// Converts both ways: the incoming Rect is wrapped without ownership, and the outgoing
		/// RectF becomes a new local reference for Java.
		/// </summary>
		static IntPtr n_GetScreenRect_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			ixratra.PDF.Rect p0 = global::Java.Lang.Object.GetObject<ixratra.PDF.Rect> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetScreenRect (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='getScreenRect' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Rect']]"
		[Register ("getScreenRect", "(Lcom/pdftron/pdf/Rect;)Landroid/graphics/RectF;", "GetGetScreenRect_Lcom_pdftron_pdf_Rect_Handler")]
		protected virtual unsafe global::Android.Graphics.RectF GetScreenRect (global::ixratra.PDF.Rect p0)
		{
			// Parameter type Rect from the PDF package, return type android.graphics.RectF.
			const string __id = "getScreenRect.(Lcom/pdftron/pdf/Rect;)Landroid/graphics/RectF;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The Java call's result handle is wrapped at once with TransferLocalRef, so the RectF
			// wrapper owns it before the argument is released.
			var __rm = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for onAnnotButtonPressed(int).
		/// </summary>
		static Delegate GetOnAnnotButtonPressed_IHandler ()
		{
			if (cb_onAnnotButtonPressed_I == null)
				cb_onAnnotButtonPressed_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnAnnotButtonPressed_I);
			return cb_onAnnotButtonPressed_I;
		}

		/// <summary>
		/// The int argument passes through to the C# method unchanged.
		/// </summary>
		static void n_OnAnnotButtonPressed_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnAnnotButtonPressed (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='onAnnotButtonPressed' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onAnnotButtonPressed", "(I)V", "GetOnAnnotButtonPressed_IHandler")]
		public virtual unsafe void OnAnnotButtonPressed (int p0)
		{
			// One int argument, void result.
			const string __id = "onAnnotButtonPressed.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for onChangeAnnotFillColor(int), part of the style-change listener
		/// this class implements.
		/// </summary>
		static Delegate GetOnChangeAnnotFillColor_IHandler ()
		{
			if (cb_onChangeAnnotFillColor_I == null)
				cb_onChangeAnnotFillColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnChangeAnnotFillColor_I);
			return cb_onChangeAnnotFillColor_I;
		}

		/// <summary>
		/// The int value crosses JNI unchanged.
		/// </summary>
		static void n_OnChangeAnnotFillColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnChangeAnnotFillColor (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='onChangeAnnotFillColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onChangeAnnotFillColor", "(I)V", "GetOnChangeAnnotFillColor_IHandler")]
		public virtual unsafe void OnChangeAnnotFillColor (int p0)
		{
			// Forwards the int to Java onChangeAnnotFillColor; the method returns nothing.
			const string __id = "onChangeAnnotFillColor.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for onChangeAnnotFont, taking a model FontResource.
		/// </summary>
		static Delegate GetOnChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_Handler ()
		{
			if (cb_onChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_ == null)
				cb_onChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_);
			return cb_onChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_;
		}

		/// <summary>
		/// Wraps the FontResource handle from Java for the C# listener method.
		/// </summary>
		static void n_OnChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Model.FontResource p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FontResource> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnChangeAnnotFont (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='onChangeAnnotFont' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.model.FontResource']]"
		[Register ("onChangeAnnotFont", "(Lcom/pdftron/pdf/model/FontResource;)V", "GetOnChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_Handler")]
		public virtual unsafe void OnChangeAnnotFont (global::pdftron.PDF.Model.FontResource p0)
		{
			// The Java parameter type is com.pdftron.pdf.model.FontResource.
			const string __id = "onChangeAnnotFont.(Lcom/pdftron/pdf/model/FontResource;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// FontResource exposes Handle directly, so no cast to Java.Lang.Object is needed here;
			// null still becomes a null reference.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for onChangeAnnotIcon(String).
		/// </summary>
		static Delegate GetOnChangeAnnotIcon_Ljava_lang_String_Handler ()
		{
			if (cb_onChangeAnnotIcon_Ljava_lang_String_ == null)
				cb_onChangeAnnotIcon_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnChangeAnnotIcon_Ljava_lang_String_);
			return cb_onChangeAnnotIcon_Ljava_lang_String_;
		}

		/// <summary>
		/// Java strings are copied into C# strings rather than wrapped, so the method gets an
		/// ordinary string value.
		/// </summary>
		static void n_OnChangeAnnotIcon_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.GetString reads the Java string's characters; DoNotTransfer leaves the
			// caller's reference untouched.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnChangeAnnotIcon (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='onChangeAnnotIcon' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onChangeAnnotIcon", "(Ljava/lang/String;)V", "GetOnChangeAnnotIcon_Ljava_lang_String_Handler")]
		public virtual unsafe void OnChangeAnnotIcon (string p0)
		{
			// The Java method takes one java.lang.String.
			const string __id = "onChangeAnnotIcon.(Ljava/lang/String;)V";
			// JNIEnv.NewString creates a Java string from the C# text as a local reference owned
			// by this method.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting the string's local reference in finally frees it whether or not the
				// Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for onChangeAnnotOpacity(float, boolean).
		/// </summary>
		static Delegate GetOnChangeAnnotOpacity_FZHandler ()
		{
			if (cb_onChangeAnnotOpacity_FZ == null)
				cb_onChangeAnnotOpacity_FZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, bool>) n_OnChangeAnnotOpacity_FZ);
			return cb_onChangeAnnotOpacity_FZ;
		}

		/// <summary>
		/// Float and boolean arrive as JNI primitives and go straight to the C# method.
		/// </summary>
		static void n_OnChangeAnnotOpacity_FZ (IntPtr jnienv, IntPtr native__this, float p0, bool p1)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnChangeAnnotOpacity (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='onChangeAnnotOpacity' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='boolean']]"
		[Register ("onChangeAnnotOpacity", "(FZ)V", "GetOnChangeAnnotOpacity_FZHandler")]
		public virtual unsafe void OnChangeAnnotOpacity (float p0, bool p1)
		{
			// FZ: a float then a boolean, in that order in the argument array.
			const string __id = "onChangeAnnotOpacity.(FZ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for onChangeAnnotStrokeColor(int).
		/// </summary>
		static Delegate GetOnChangeAnnotStrokeColor_IHandler ()
		{
			if (cb_onChangeAnnotStrokeColor_I == null)
				cb_onChangeAnnotStrokeColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnChangeAnnotStrokeColor_I);
			return cb_onChangeAnnotStrokeColor_I;
		}

		/// <summary>
		/// Forwards the int from Java to the C# listener method.
		/// </summary>
		static void n_OnChangeAnnotStrokeColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnChangeAnnotStrokeColor (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='onChangeAnnotStrokeColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onChangeAnnotStrokeColor", "(I)V", "GetOnChangeAnnotStrokeColor_IHandler")]
		public virtual unsafe void OnChangeAnnotStrokeColor (int p0)
		{
			// One int argument, void result, same shape as the fill and text color methods.
			const string __id = "onChangeAnnotStrokeColor.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for onChangeAnnotTextColor(int).
		/// </summary>
		static Delegate GetOnChangeAnnotTextColor_IHandler ()
		{
			if (cb_onChangeAnnotTextColor_I == null)
				cb_onChangeAnnotTextColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnChangeAnnotTextColor_I);
			return cb_onChangeAnnotTextColor_I;
		}

		/// <summary>
		/// Forwards the int to the C# method, which a subclass can override.
		/// </summary>
		static void n_OnChangeAnnotTextColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnChangeAnnotTextColor (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='onChangeAnnotTextColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onChangeAnnotTextColor", "(I)V", "GetOnChangeAnnotTextColor_IHandler")]
		public virtual unsafe void OnChangeAnnotTextColor (int p0)
		{
			// Passes the int through to Java onChangeAnnotTextColor.
			const string __id = "onChangeAnnotTextColor.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for onChangeAnnotTextSize(float, boolean).
		/// </summary>
		static Delegate GetOnChangeAnnotTextSize_FZHandler ()
		{
			if (cb_onChangeAnnotTextSize_FZ == null)
				cb_onChangeAnnotTextSize_FZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, bool>) n_OnChangeAnnotTextSize_FZ);
			return cb_onChangeAnnotTextSize_FZ;
		}

		/// <summary>
		/// Primitive arguments only, so the entry point needs no wrapping beyond finding the peer.
		/// </summary>
		static void n_OnChangeAnnotTextSize_FZ (IntPtr jnienv, IntPtr native__this, float p0, bool p1)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnChangeAnnotTextSize (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='onChangeAnnotTextSize' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='boolean']]"
		[Register ("onChangeAnnotTextSize", "(FZ)V", "GetOnChangeAnnotTextSize_FZHandler")]
		public virtual unsafe void OnChangeAnnotTextSize (float p0, bool p1)
		{
			// Float first, boolean second, matching the Java parameter order.
			const string __id = "onChangeAnnotTextSize.(FZ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for onChangeAnnotThickness(float, boolean).
		/// </summary>
		static Delegate GetOnChangeAnnotThickness_FZHandler ()
		{
			if (cb_onChangeAnnotThickness_FZ == null)
				cb_onChangeAnnotThickness_FZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, bool>) n_OnChangeAnnotThickness_FZ);
			return cb_onChangeAnnotThickness_FZ;
		}

		/// <summary>
		/// Forwards the float and boolean to the C# method unchanged.
		/// </summary>
		static void n_OnChangeAnnotThickness_FZ (IntPtr jnienv, IntPtr native__this, float p0, bool p1)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnChangeAnnotThickness (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='onChangeAnnotThickness' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='boolean']]"
		[Register ("onChangeAnnotThickness", "(FZ)V", "GetOnChangeAnnotThickness_FZHandler")]
		public virtual unsafe void OnChangeAnnotThickness (float p0, bool p1)
		{
			// Same (FZ)V shape as opacity and text size.
			const string __id = "onChangeAnnotThickness.(FZ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for onChangeRulerProperty, taking a model RulerItem.
		/// </summary>
		static Delegate GetOnChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_Handler ()
		{
			if (cb_onChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_ == null)
				cb_onChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_);
			return cb_onChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_;
		}

		/// <summary>
		/// Wraps the RulerItem handle from Java and calls the C# method.
		/// </summary>
		static void n_OnChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Model.RulerItem p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.RulerItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnChangeRulerProperty (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='onChangeRulerProperty' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.model.RulerItem']]"
		[Register ("onChangeRulerProperty", "(Lcom/pdftron/pdf/model/RulerItem;)V", "GetOnChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_Handler")]
		public virtual unsafe void OnChangeRulerProperty (global::pdftron.PDF.Model.RulerItem p0)
		{
			// The Java parameter type is com.pdftron.pdf.model.RulerItem.
			const string __id = "onChangeRulerProperty.(Lcom/pdftron/pdf/model/RulerItem;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the RulerItem wrapper alive until Java has finished with its handle.
			GC.KeepAlive (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for onTextChanged(CharSequence, int, int, int) from Android's
		/// TextWatcher.
		/// </summary>
		static Delegate GetOnTextChanged_Ljava_lang_CharSequence_IIIHandler ()
		{
			if (cb_onTextChanged_Ljava_lang_CharSequence_III == null)
				cb_onTextChanged_Ljava_lang_CharSequence_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_OnTextChanged_Ljava_lang_CharSequence_III);
			return cb_onTextChanged_Ljava_lang_CharSequence_III;
		}

		/// <summary>
		/// The ints are Android's start, before and count values, passed unchanged; only the text
		/// is wrapped.
		/// </summary>
		static void n_OnTextChanged_Ljava_lang_CharSequence_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.ICharSequence p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnTextChanged (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='onTextChanged' and count(parameter)=4 and parameter[1][@type='java.lang.CharSequence'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("onTextChanged", "(Ljava/lang/CharSequence;III)V", "GetOnTextChanged_Ljava_lang_CharSequence_IIIHandler")]
		public virtual unsafe void OnTextChanged (global::Java.Lang.ICharSequence p0, int p1, int p2, int p3)
		{
			// Same argument handling as BeforeTextChanged: a local reference for the text plus
			// three ints.
			const string __id = "onTextChanged.(Ljava/lang/CharSequence;III)V";
			// The text's local reference is created here and owned by this method until the
			// finally block.
			IntPtr native_p0 = global::Android.Runtime.CharSequence.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleted in finally so the local reference does not outlive the call even if Java
				// throws.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// String convenience form: for OnTextChanged("ab", 1, 0, 1) a temporary Java.Lang.String
		/// holding "ab" is passed to the CharSequence overload and disposed afterwards.
		/// </summary>
		public void OnTextChanged (string p0, int p1, int p2, int p3)
		{
			var jls_p0 = p0 == null ? null : new Java.Lang.String (p0);
			OnTextChanged ((Java.Lang.ICharSequence) jls_p0, p1, p2, p3);
			// Only a created wrapper is disposed; a null string passed null through.
			if (jls_p0 != null) jls_p0.Dispose ();
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for resizeCallout, which takes a FreeText annotation and two Rect
		/// objects.
		/// </summary>
		static Delegate GetResizeCallout_Lcom_pdftron_pdf_annots_FreeText_Lcom_pdftron_pdf_Rect_Lcom_pdftron_pdf_Rect_Handler ()
		{
			if (cb_resizeCallout_Lcom_pdftron_pdf_annots_FreeText_Lcom_pdftron_pdf_Rect_Lcom_pdftron_pdf_Rect_ == null)
				cb_resizeCallout_Lcom_pdftron_pdf_annots_FreeText_Lcom_pdftron_pdf_Rect_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ResizeCallout_Lcom_pdftron_pdf_annots_FreeText_Lcom_pdftron_pdf_Rect_Lcom_pdftron_pdf_Rect_);
			return cb_resizeCallout_Lcom_pdftron_pdf_annots_FreeText_Lcom_pdftron_pdf_Rect_Lcom_pdftron_pdf_Rect_;
		}

		/// <summary>
		/// All three object arguments arrive as the caller's JNI references and are wrapped without
		/// ownership.
		/// </summary>
		static void n_ResizeCallout_Lcom_pdftron_pdf_annots_FreeText_Lcom_pdftron_pdf_Rect_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			ixratra.PDF.Annots.FreeText p0 = global::Java.Lang.Object.GetObject<ixratra.PDF.Annots.FreeText> (native_p0, JniHandleOwnership.DoNotTransfer);
			ixratra.PDF.Rect p1 = global::Java.Lang.Object.GetObject<ixratra.PDF.Rect> (native_p1, JniHandleOwnership.DoNotTransfer);
			ixratra.PDF.Rect p2 = global::Java.Lang.Object.GetObject<ixratra.PDF.Rect> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Calls the C# virtual method, so a subclass can change how the callout is resized.
			__this.ResizeCallout (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='resizeCallout' and count(parameter)=3 and parameter[1][@type='com.pdftron.pdf.annots.FreeText'] and parameter[2][@type='com.pdftron.pdf.Rect'] and parameter[3][@type='com.pdftron.pdf.Rect']]"
		[Register ("resizeCallout", "(Lcom/pdftron/pdf/annots/FreeText;Lcom/pdftron/pdf/Rect;Lcom/pdftron/pdf/Rect;)V", "GetResizeCallout_Lcom_pdftron_pdf_annots_FreeText_Lcom_pdftron_pdf_Rect_Lcom_pdftron_pdf_Rect_Handler")]
		protected virtual unsafe void ResizeCallout (global::ixratra.PDF.Annots.FreeText p0, global::ixratra.PDF.Rect p1, global::ixratra.PDF.Rect p2)
		{
			// The descriptor lists the FreeText type from the annots package followed by two Rect
			// parameters.
			const string __id = "resizeCallout.(Lcom/pdftron/pdf/annots/FreeText;Lcom/pdftron/pdf/Rect;Lcom/pdftron/pdf/Rect;)V";
			// Three stack slots in Java parameter order; each null argument becomes a null
			// reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// All three wrappers are kept alive until after the Java call returns.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			GC.KeepAlive (p2);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for rotateStamperAnnot.
		/// </summary>
		static Delegate GetRotateStamperAnnotHandler ()
		{
			if (cb_rotateStamperAnnot == null)
				cb_rotateStamperAnnot = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RotateStamperAnnot);
			return cb_rotateStamperAnnot;
		}

		/// <summary>
		/// No arguments; the entry point finds the peer and calls the C# method.
		/// </summary>
		static void n_RotateStamperAnnot (IntPtr jnienv, IntPtr native__this)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RotateStamperAnnot ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='rotateStamperAnnot' and count(parameter)=0]"
		[Register ("rotateStamperAnnot", "()V", "GetRotateStamperAnnotHandler")]
		protected virtual unsafe void RotateStamperAnnot ()
		{
			// Protected no-argument void call into Java rotateStamperAnnot.
			const string __id = "rotateStamperAnnot.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for saveAndQuitInlineEditText(boolean).
		/// </summary>
		static Delegate GetSaveAndQuitInlineEditText_ZHandler ()
		{
			if (cb_saveAndQuitInlineEditText_Z == null)
				cb_saveAndQuitInlineEditText_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SaveAndQuitInlineEditText_Z);
			return cb_saveAndQuitInlineEditText_Z;
		}

		/// <summary>
		/// The boolean from Java is passed to the C# method unchanged.
		/// </summary>
		static void n_SaveAndQuitInlineEditText_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SaveAndQuitInlineEditText (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='saveAndQuitInlineEditText' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("saveAndQuitInlineEditText", "(Z)V", "GetSaveAndQuitInlineEditText_ZHandler")]
		protected virtual unsafe void SaveAndQuitInlineEditText (bool p0)
		{
			// Single boolean argument, void result.
			const string __id = "saveAndQuitInlineEditText.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for setCtrlPts.
		/// </summary>
		static Delegate GetSetCtrlPtsHandler ()
		{
			if (cb_setCtrlPts == null)
				cb_setCtrlPts = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetCtrlPts);
			return cb_setCtrlPts;
		}

		/// <summary>
		/// Forwards Java's setCtrlPts call to the C# virtual method.
		/// </summary>
		static void n_SetCtrlPts (IntPtr jnienv, IntPtr native__this)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCtrlPts ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='setCtrlPts' and count(parameter)=0]"
		[Register ("setCtrlPts", "()V", "GetSetCtrlPtsHandler")]
		protected virtual unsafe void SetCtrlPts ()
		{
			// Protected no-argument call into Java setCtrlPts.
			const string __id = "setCtrlPts.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='setDebug' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDebug", "(Z)V", "")]
		public static unsafe void SetDebug (bool p0)
		{
			// Static Java method, so there is no handler or cb_ slot: a static cannot be
			// overridden from C#, and Java never needs to call back here.
			const string __id = "setDebug.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// StaticMethods.InvokeVoidMethod calls the method on the class itself; no instance is
			// involved.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for setOriginalCtrlPtsDisabled(boolean).
		/// </summary>
		static Delegate GetSetOriginalCtrlPtsDisabled_ZHandler ()
		{
			if (cb_setOriginalCtrlPtsDisabled_Z == null)
				cb_setOriginalCtrlPtsDisabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetOriginalCtrlPtsDisabled_Z);
			return cb_setOriginalCtrlPtsDisabled_Z;
		}

		/// <summary>
		/// Passes the boolean from Java to the C# method.
		/// </summary>
		static void n_SetOriginalCtrlPtsDisabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetOriginalCtrlPtsDisabled (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='setOriginalCtrlPtsDisabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setOriginalCtrlPtsDisabled", "(Z)V", "GetSetOriginalCtrlPtsDisabled_ZHandler")]
		protected virtual unsafe void SetOriginalCtrlPtsDisabled (bool p0)
		{
			// One boolean argument, void result.
			const string __id = "setOriginalCtrlPtsDisabled.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for setUpFromFreeTextCreate(boolean).
		/// </summary>
		static Delegate GetSetUpFromFreeTextCreate_ZHandler ()
		{
			if (cb_setUpFromFreeTextCreate_Z == null)
				cb_setUpFromFreeTextCreate_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUpFromFreeTextCreate_Z);
			return cb_setUpFromFreeTextCreate_Z;
		}

		/// <summary>
		/// Forwards the boolean to the C# method, which a subclass may override.
		/// </summary>
		static void n_SetUpFromFreeTextCreate_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetUpFromFreeTextCreate (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='setUpFromFreeTextCreate' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setUpFromFreeTextCreate", "(Z)V", "GetSetUpFromFreeTextCreate_ZHandler")]
		public virtual unsafe void SetUpFromFreeTextCreate (bool p0)
		{
			// Public call into Java setUpFromFreeTextCreate with one boolean.
			const string __id = "setUpFromFreeTextCreate.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for setUpFromStickyCreate(boolean).
		/// </summary>
		static Delegate GetSetUpFromStickyCreate_ZHandler ()
		{
			if (cb_setUpFromStickyCreate_Z == null)
				cb_setUpFromStickyCreate_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUpFromStickyCreate_Z);
			return cb_setUpFromStickyCreate_Z;
		}

		/// <summary>
		/// Forwards the boolean to the C# method.
		/// </summary>
		static void n_SetUpFromStickyCreate_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetUpFromStickyCreate (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='setUpFromStickyCreate' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setUpFromStickyCreate", "(Z)V", "GetSetUpFromStickyCreate_ZHandler")]
		public virtual unsafe void SetUpFromStickyCreate (bool p0)
		{
			// Public call into Java setUpFromStickyCreate with one boolean.
			const string __id = "setUpFromStickyCreate.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for toggleToFreeTextDialog(String).
		/// </summary>
		static Delegate GetToggleToFreeTextDialog_Ljava_lang_String_Handler ()
		{
			if (cb_toggleToFreeTextDialog_Ljava_lang_String_ == null)
				cb_toggleToFreeTextDialog_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ToggleToFreeTextDialog_Ljava_lang_String_);
			return cb_toggleToFreeTextDialog_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string into a C# string before calling the C# method.
		/// </summary>
		static void n_ToggleToFreeTextDialog_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ToggleToFreeTextDialog (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='toggleToFreeTextDialog' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("toggleToFreeTextDialog", "(Ljava/lang/String;)V", "GetToggleToFreeTextDialog_Ljava_lang_String_Handler")]
		public virtual unsafe void ToggleToFreeTextDialog (string p0)
		{
			// Same string handling as OnChangeAnnotIcon: a Java string is created, passed and then
			// deleted.
			const string __id = "toggleToFreeTextDialog.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the temporary Java string whether or not the call succeeded.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for updateAnnot.
		/// </summary>
		static Delegate GetUpdateAnnotHandler ()
		{
			if (cb_updateAnnot == null)
				cb_updateAnnot = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateAnnot);
			return cb_updateAnnot;
		}

		/// <summary>
		/// Forwards Java's updateAnnot call to the C# virtual method.
		/// </summary>
		static void n_UpdateAnnot (IntPtr jnienv, IntPtr native__this)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateAnnot ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='updateAnnot' and count(parameter)=0]"
		[Register ("updateAnnot", "()V", "GetUpdateAnnotHandler")]
		protected virtual unsafe void UpdateAnnot ()
		{
			// Protected no-argument call into Java updateAnnot.
			const string __id = "updateAnnot.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for updateCtrlPts, the widest signature here with six parameters.
		/// </summary>
		static Delegate GetUpdateCtrlPts_ZFFFFLandroid_graphics_RectF_Handler ()
		{
			if (cb_updateCtrlPts_ZFFFFLandroid_graphics_RectF_ == null)
				cb_updateCtrlPts_ZFFFFLandroid_graphics_RectF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, float, float, float, float, IntPtr>) n_UpdateCtrlPts_ZFFFFLandroid_graphics_RectF_);
			return cb_updateCtrlPts_ZFFFFLandroid_graphics_RectF_;
		}

		/// <summary>
		/// Five primitives pass through directly; only the RectF is wrapped, without taking over
		/// the caller's reference.
		/// </summary>
		static void n_UpdateCtrlPts_ZFFFFLandroid_graphics_RectF_ (IntPtr jnienv, IntPtr native__this, bool p0, float p1, float p2, float p3, float p4, IntPtr native_p5)
		{
			AnnotEdit __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.RectF p5 = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_p5, JniHandleOwnership.DoNotTransfer);
			// Argument order is kept exactly, so an override receives the boolean, the four
			// floats, then the RectF.
			__this.UpdateCtrlPts (p0, p1, p2, p3, p4, p5);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEdit']/method[@name='updateCtrlPts' and count(parameter)=6 and parameter[1][@type='boolean'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float'] and parameter[5][@type='float'] and parameter[6][@type='android.graphics.RectF']]"
		[Register ("updateCtrlPts", "(ZFFFFLandroid/graphics/RectF;)V", "GetUpdateCtrlPts_ZFFFFLandroid_graphics_RectF_Handler")]
		protected virtual unsafe void UpdateCtrlPts (bool p0, float p1, float p2, float p3, float p4, global::Android.Graphics.RectF p5)
		{
			// Signature (ZFFFFLandroid/graphics/RectF;)V: boolean, four floats, a RectF, void
			// result.
			const string __id = "updateCtrlPts.(ZFFFFLandroid/graphics/RectF;)V";
			// Six stack slots, one per parameter in Java order; only slot 5 holds a reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			// A null RectF is sent as a null reference; otherwise the wrapper's own handle is
			// used, with nothing extra to free.
			__args [5] = new JniArgumentValue ((p5 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Only the RectF needs keeping alive, since the other five arguments were copied as
			// values.
			GC.KeepAlive (p5);
		}
	}
}
