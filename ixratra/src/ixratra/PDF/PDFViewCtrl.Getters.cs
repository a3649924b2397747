/*
 * Exposes query and navigation calls of the Java PDFViewCtrl view to C#, one group of members per
 * Java method. The public virtual method packs its arguments into a stack-allocated JNI argument
 * block and calls the Java method through _members, using a name-plus-signature key. It then wraps
 * the returned reference as a managed object, list or array. A static handler getter builds a
 * delegate over an n_ callback on first request and caches it. The Register attribute names that
 * getter, so Java calls into a managed subclass reach the callback, which finds the managed peer,
 * calls the virtual method and marshals the result back to a JNI handle.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ixratra.PDF
{
	public partial class PDFViewCtrl : global::Android.Views.ViewGroup
	{
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate Java uses for getAnnotTypeUnder; it is created on the first
		/// request and kept in the static field, so every later request returns the same delegate.
		/// </summary>
		static Delegate GetGetAnnotTypeUnder_DDHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetAnnotTypeUnder_DD in the runtime's
			// exception handling for native callbacks, so a managed exception is not thrown
			// straight back through JNI.
			if (cb_getAnnotTypeUnder_DD == null)
				cb_getAnnotTypeUnder_DD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, int>) n_GetAnnotTypeUnder_DD);
			return cb_getAnnotTypeUnder_DD;
		}

		static int n_GetAnnotTypeUnder_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
		{
			// DoNotTransfer is used because the JNI reference to the Java object belongs to the
			// caller, so the peer lookup must neither take ownership of it nor release it.
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually, so a managed override of GetAnnotTypeUnder decides the int
			// that Java receives.
			return __this.GetAnnotTypeUnder (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getAnnotTypeUnder' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[Register ("getAnnotTypeUnder", "(DD)I", "GetGetAnnotTypeUnder_DDHandler")]
		public virtual unsafe int GetAnnotTypeUnder (double p0, double p1)
		{
			const string __id = "getAnnotTypeUnder.(DD)I";
			// The argument block lives on the stack only for this call, and its slot count must
			// equal the number of Java parameters.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// The Int32 variant returns the primitive directly, so there is no reference to
			// release afterwards.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Separate delegate for the two-int overload of getAnnotationAt; each overload needs its
		/// own because the JNI signatures differ.
		/// </summary>
		static Delegate GetGetAnnotationAt_IIHandler ()
		{
			if (cb_getAnnotationAt_II == null)
				cb_getAnnotationAt_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_GetAnnotationAt_II);
			return cb_getAnnotationAt_II;
		}

		/// <summary>
		/// Returns an IntPtr rather than an Annot because a JNI callback can only hand Java a
		/// reference, not a managed object.
		/// </summary>
		static IntPtr n_GetAnnotationAt_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a fresh local reference to the Annot's Java object,
			// which Java then owns.
			return JNIEnv.ToLocalJniHandle (__this.GetAnnotationAt (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getAnnotationAt' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getAnnotationAt", "(II)Lcom/pdftron/pdf/Annot;", "GetGetAnnotationAt_IIHandler")]
		public virtual unsafe global::ixratra.PDF.Annot GetAnnotationAt (int p0, int p1)
		{
			// (II)Lcom/pdftron/pdf/Annot; means two int parameters and an Annot result; the
			// overload is picked by this signature, not by C# overload resolution.
			const string __id = "getAnnotationAt.(II)Lcom/pdftron/pdf/Annot;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// The object variant returns a reference whose handle is a local reference that this
			// method owns until it is wrapped.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef hands that local reference to GetObject, which takes ownership so
			// it is not leaked; a Java null result yields a null Annot.
			return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Same caching as the other handler getters, for the four-parameter overload of
		/// getAnnotationAt.
		/// </summary>
		static Delegate GetGetAnnotationAt_IIDDHandler ()
		{
			if (cb_getAnnotationAt_IIDD == null)
				cb_getAnnotationAt_IIDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, double, double, IntPtr>) n_GetAnnotationAt_IIDD);
			return cb_getAnnotationAt_IIDD;
		}

		/// <summary>
		/// The ints and doubles keep JNI positional order p0 to p3, matching the (IIDD) signature.
		/// </summary>
		static IntPtr n_GetAnnotationAt_IIDD (IntPtr jnienv, IntPtr native__this, int p0, int p1, double p2, double p3)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetAnnotationAt (p0, p1, p2, p3));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getAnnotationAt' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='double'] and parameter[4][@type='double']]"
		[Register ("getAnnotationAt", "(IIDD)Lcom/pdftron/pdf/Annot;", "GetGetAnnotationAt_IIDDHandler")]
		public virtual unsafe global::ixratra.PDF.Annot GetAnnotationAt (int p0, int p1, double p2, double p3)
		{
			// (IIDD) selects the four-parameter overload: int, int, double, double, in that order.
			const string __id = "getAnnotationAt.(IIDD)Lcom/pdftron/pdf/Annot;";
			// Slots are filled by position; putting a value in the wrong index would silently move
			// it to another Java parameter.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for getAnnotationListAt, whose four int parameters make the (IIII) signature.
		/// </summary>
		static Delegate GetGetAnnotationListAt_IIIIHandler ()
		{
			if (cb_getAnnotationListAt_IIII == null)
				cb_getAnnotationListAt_IIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int, IntPtr>) n_GetAnnotationListAt_IIII);
			return cb_getAnnotationListAt_IIII;
		}

		/// <summary>
		/// Called by Java with four ints; the result must go back as a Java list reference, not as
		/// a managed IList.
		/// </summary>
		static IntPtr n_GetAnnotationListAt_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList<Annot>.ToLocalJniHandle turns the IList returned by the managed method into
			// a local Java list reference for the caller.
			return JavaList<global::ixratra.PDF.Annot>.ToLocalJniHandle (__this.GetAnnotationListAt (p0, p1, p2, p3));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getAnnotationListAt' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("getAnnotationListAt", "(IIII)Ljava/util/ArrayList;", "GetGetAnnotationListAt_IIIIHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::ixratra.PDF.Annot> GetAnnotationListAt (int p0, int p1, int p2, int p3)
		{
			// The Java method declares ArrayList as its return type, so the signature must name
			// java/util/ArrayList, not java/util/List.
			const string __id = "getAnnotationListAt.(IIII)Ljava/util/ArrayList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// FromJniHandle presents the returned Java ArrayList as an IList<Annot> and takes
			// ownership of the local reference.
			return JavaList<global::ixratra.PDF.Annot>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for getAnnotationsOnPage, which takes a single int.
		/// </summary>
		static Delegate GetGetAnnotationsOnPage_IHandler ()
		{
			if (cb_getAnnotationsOnPage_I == null)
				cb_getAnnotationsOnPage_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetAnnotationsOnPage_I);
			return cb_getAnnotationsOnPage_I;
		}

		static IntPtr n_GetAnnotationsOnPage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed list returned by an override is converted to a Java list reference, just
			// as in n_GetAnnotationListAt_IIII.
			return JavaList<global::ixratra.PDF.Annot>.ToLocalJniHandle (__this.GetAnnotationsOnPage (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getAnnotationsOnPage' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getAnnotationsOnPage", "(I)Ljava/util/ArrayList;", "GetGetAnnotationsOnPage_IHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::ixratra.PDF.Annot> GetAnnotationsOnPage (int p0)
		{
			// (I)Ljava/util/ArrayList; means one int parameter and an ArrayList result.
			const string __id = "getAnnotationsOnPage.(I)Ljava/util/ArrayList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JavaList<global::ixratra.PDF.Annot>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate is an Action because getContentSize returns void; its results travel back
		/// through the array argument instead.
		/// </summary>
		static Delegate GetGetContentSize_arrayIHandler ()
		{
			if (cb_getContentSize_arrayI == null)
				cb_getContentSize_arrayI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContentSize_arrayI);
			return cb_getContentSize_arrayI;
		}

		/// <summary>
		/// Java passes its own int array; the managed override works on a copy, so this method must
		/// read the array in and write it back out.
		/// </summary>
		static void n_GetContentSize_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java array into a new managed int[]; DoNotTransfer applies
			// because the caller still owns native_p0.
			int[] p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
			// The override writes into the managed copy, not into the Java array.
			__this.GetContentSize (p0);
			// Copies the managed values back into the Java array so the Java caller sees what the
			// override wrote; this is skipped when no array came in.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getContentSize' and count(parameter)=1 and parameter[1][@type='int[]']]"
		[Register ("getContentSize", "([I)V", "GetGetContentSize_arrayIHandler")]
		public virtual unsafe void GetContentSize (int[] p0)
		{
			// ([I)V means one int-array parameter and no result; the array is read back after the
			// call.
			const string __id = "getContentSize.([I)V";
			// Builds a Java int array holding p0's current contents; Java writes into this array,
			// not into p0.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// try/finally makes sure the copy-back and the reference release run even if the Java
			// call throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// With a null p0 there is nothing to copy into, so the whole cleanup block is
				// skipped.
				if (p0 != null) {
					// Example: if p0 is new int[2] and Java stores 800 and 600, this copy leaves
					// p0 as {800, 600} when the method returns.
					JNIEnv.CopyArray (native_p0, p0);
					// Releases the local reference created by NewArray; local references are
					// limited, so skipping this would hold one per call.
					JNIEnv.DeleteLocalRef (native_p0);
					// Keeps p0 reachable until the copy-back above has finished.
					GC.KeepAlive (p0);
				}
			}
		}

#pragma warning disable 0169
		static Delegate GetGetLinkAt_IIHandler ()
		{
			if (cb_getLinkAt_II == null)
				cb_getLinkAt_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_GetLinkAt_II);
			return cb_getLinkAt_II;
		}

		/// <summary>
		/// Java-side entry for getLinkAt; the result is returned as a local reference to the
		/// LinkInfo's Java object.
		/// </summary>
		static IntPtr n_GetLinkAt_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetLinkAt (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getLinkAt' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getLinkAt", "(II)Lcom/pdftron/pdf/PDFViewCtrl$LinkInfo;", "GetGetLinkAt_IIHandler")]
		public virtual unsafe global::ixratra.PDF.PDFViewCtrl.LinkInfo GetLinkAt (int p0, int p1)
		{
			// PDFViewCtrl$LinkInfo is a nested Java class, marked by the $, and it maps to the
			// nested C# type PDFViewCtrl.LinkInfo.
			const string __id = "getLinkAt.(II)Lcom/pdftron/pdf/PDFViewCtrl$LinkInfo;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// As with Annot results, TransferLocalRef lets the wrapper own and later release the
			// returned reference.
			return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.LinkInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		static Delegate GetGetPageNumberFromScreenPt_DDHandler ()
		{
			if (cb_getPageNumberFromScreenPt_DD == null)
				cb_getPageNumberFromScreenPt_DD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, int>) n_GetPageNumberFromScreenPt_DD);
			return cb_getPageNumberFromScreenPt_DD;
		}

		/// <summary>
		/// The int result goes straight back to Java without any wrapping.
		/// </summary>
		static int n_GetPageNumberFromScreenPt_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetPageNumberFromScreenPt (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getPageNumberFromScreenPt' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[Register ("getPageNumberFromScreenPt", "(DD)I", "GetGetPageNumberFromScreenPt_DDHandler")]
		public virtual unsafe int GetPageNumberFromScreenPt (double p0, double p1)
		{
			const string __id = "getPageNumberFromScreenPt.(DD)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// The handler name spells out the parameter types (Annot, then int), which keeps it
		/// distinct from the getScreenRectForAnnot handler even though the shapes are equal.
		/// </summary>
		static Delegate GetGetPageRectForAnnot_Lcom_pdftron_pdf_Annot_IHandler ()
		{
			if (cb_getPageRectForAnnot_Lcom_pdftron_pdf_Annot_I == null)
				cb_getPageRectForAnnot_Lcom_pdftron_pdf_Annot_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_GetPageRectForAnnot_Lcom_pdftron_pdf_Annot_I);
			return cb_getPageRectForAnnot_Lcom_pdftron_pdf_Annot_I;
		}

		/// <summary>
		/// The Annot argument arrives as a raw reference and has to be wrapped before the managed
		/// method can use it.
		/// </summary>
		static IntPtr n_GetPageRectForAnnot_Lcom_pdftron_pdf_Annot_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java Annot argument without taking ownership, since the reference belongs
			// to the Java caller; a null reference gives a null p0.
			global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Rect returned by the managed method goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.GetPageRectForAnnot (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getPageRectForAnnot' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.Annot'] and parameter[2][@type='int']]"
		[Register ("getPageRectForAnnot", "(Lcom/pdftron/pdf/Annot;I)Lcom/pdftron/pdf/Rect;", "GetGetPageRectForAnnot_Lcom_pdftron_pdf_Annot_IHandler")]
		public virtual unsafe global::ixratra.PDF.Rect GetPageRectForAnnot (global::ixratra.PDF.Annot p0, int p1)
		{
			// Annot and int in, Rect out, as spelled by the signature.
			const string __id = "getPageRectForAnnot.(Lcom/pdftron/pdf/Annot;I)Lcom/pdftron/pdf/Rect;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null Annot is sent as IntPtr.Zero, which is a Java null; otherwise the wrapper's
			// handle is passed.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wraps the result before releasing hold of p0, so that both steps happen after the
			// Java call returns.
			var __r = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps p0 alive until after the call, so the GC cannot finalize the wrapper and free
			// its handle while Java is still using it.
			GC.KeepAlive (p0);
			return __r;
		}

#pragma warning disable 0169
		static Delegate GetGetPostProcessedColor_Lcom_pdftron_pdf_ColorPt_Handler ()
		{
			if (cb_getPostProcessedColor_Lcom_pdftron_pdf_ColorPt_ == null)
				cb_getPostProcessedColor_Lcom_pdftron_pdf_ColorPt_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetPostProcessedColor_Lcom_pdftron_pdf_ColorPt_);
			return cb_getPostProcessedColor_Lcom_pdftron_pdf_ColorPt_;
		}

		/// <summary>
		/// Handles ColorPt both ways: a reference comes in and is wrapped, and a reference goes
		/// out.
		/// </summary>
		static IntPtr n_GetPostProcessedColor_Lcom_pdftron_pdf_ColorPt_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.ColorPt p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.ColorPt> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetPostProcessedColor (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getPostProcessedColor' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.ColorPt']]"
		[Register ("getPostProcessedColor", "(Lcom/pdftron/pdf/ColorPt;)Lcom/pdftron/pdf/ColorPt;", "GetGetPostProcessedColor_Lcom_pdftron_pdf_ColorPt_Handler")]
		public virtual unsafe global::ixratra.PDF.ColorPt GetPostProcessedColor (global::ixratra.PDF.ColorPt p0)
		{
			// One ColorPt parameter and a ColorPt result.
			const string __id = "getPostProcessedColor.(Lcom/pdftron/pdf/ColorPt;)Lcom/pdftron/pdf/ColorPt;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Same null-to-IntPtr.Zero mapping used for the Annot arguments.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::ixratra.PDF.ColorPt> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// As in GetPageRectForAnnot, p0 is kept reachable until the result has been wrapped.
			GC.KeepAlive (p0);
			return __r;
		}

#pragma warning disable 0169
		static Delegate GetGetScreenRectForAnnot_Lcom_pdftron_pdf_Annot_IHandler ()
		{
			if (cb_getScreenRectForAnnot_Lcom_pdftron_pdf_Annot_I == null)
				cb_getScreenRectForAnnot_Lcom_pdftron_pdf_Annot_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_GetScreenRectForAnnot_Lcom_pdftron_pdf_Annot_I);
			return cb_getScreenRectForAnnot_Lcom_pdftron_pdf_Annot_I;
		}

		/// <summary>
		/// Same marshalling as n_GetPageRectForAnnot_Lcom_pdftron_pdf_Annot_I; only the managed
		/// method called differs.
		/// </summary>
		static IntPtr n_GetScreenRectForAnnot_Lcom_pdftron_pdf_Annot_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetScreenRectForAnnot (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getScreenRectForAnnot' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.Annot'] and parameter[2][@type='int']]"
		[Register ("getScreenRectForAnnot", "(Lcom/pdftron/pdf/Annot;I)Lcom/pdftron/pdf/Rect;", "GetGetScreenRectForAnnot_Lcom_pdftron_pdf_Annot_IHandler")]
		public virtual unsafe global::ixratra.PDF.Rect GetScreenRectForAnnot (global::ixratra.PDF.Annot p0, int p1)
		{
			// Same parameter and result shape as getPageRectForAnnot; only the Java method name
			// differs.
			const string __id = "getScreenRectForAnnot.(Lcom/pdftron/pdf/Annot;I)Lcom/pdftron/pdf/Rect;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __r;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate shape (IntPtr, IntPtr, int) to int: the env, the object and one int in, one int
		/// out.
		/// </summary>
		static Delegate GetGetScrollOffsetForCanvasId_IHandler ()
		{
			if (cb_getScrollOffsetForCanvasId_I == null)
				cb_getScrollOffsetForCanvasId_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetScrollOffsetForCanvasId_I);
			return cb_getScrollOffsetForCanvasId_I;
		}

		static int n_GetScrollOffsetForCanvasId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's int is returned to Java unchanged.
			return __this.GetScrollOffsetForCanvasId (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getScrollOffsetForCanvasId' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getScrollOffsetForCanvasId", "(I)I", "GetGetScrollOffsetForCanvasId_IHandler")]
		public virtual unsafe int GetScrollOffsetForCanvasId (int p0)
		{
			const string __id = "getScrollOffsetForCanvasId.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for getScrollXOffsetInTools, which has the same int-to-int shape as the
		/// scroll-offset getter above it.
		/// </summary>
		static Delegate GetGetScrollXOffsetInTools_IHandler ()
		{
			if (cb_getScrollXOffsetInTools_I == null)
				cb_getScrollXOffsetInTools_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetScrollXOffsetInTools_I);
			return cb_getScrollXOffsetInTools_I;
		}

		static int n_GetScrollXOffsetInTools_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetScrollXOffsetInTools (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getScrollXOffsetInTools' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getScrollXOffsetInTools", "(I)I", "GetGetScrollXOffsetInTools_IHandler")]
		public virtual unsafe int GetScrollXOffsetInTools (int p0)
		{
			const string __id = "getScrollXOffsetInTools.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		static Delegate GetGetScrollYOffsetInTools_IHandler ()
		{
			if (cb_getScrollYOffsetInTools_I == null)
				cb_getScrollYOffsetInTools_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetScrollYOffsetInTools_I);
			return cb_getScrollYOffsetInTools_I;
		}

		static int n_GetScrollYOffsetInTools_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetScrollYOffsetInTools (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getScrollYOffsetInTools' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getScrollYOffsetInTools", "(I)I", "GetGetScrollYOffsetInTools_IHandler")]
		public virtual unsafe int GetScrollYOffsetInTools (int p0)
		{
			// Counterpart of the X getter; the name in this key is the only thing that selects the
			// Y method.
			const string __id = "getScrollYOffsetInTools.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for getSelection, which takes one int and returns an object reference.
		/// </summary>
		static Delegate GetGetSelection_IHandler ()
		{
			if (cb_getSelection_I == null)
				cb_getSelection_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetSelection_I);
			return cb_getSelection_I;
		}

		static IntPtr n_GetSelection_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Selection goes back to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.GetSelection (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getSelection' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getSelection", "(I)Lcom/pdftron/pdf/PDFViewCtrl$Selection;", "GetGetSelection_IHandler")]
		public virtual unsafe global::ixratra.PDF.PDFViewCtrl.Selection GetSelection (int p0)
		{
			// PDFViewCtrl$Selection is the nested Java class mapped to PDFViewCtrl.Selection.
			const string __id = "getSelection.(I)Lcom/pdftron/pdf/PDFViewCtrl$Selection;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.Selection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		static Delegate GetGetThumbAsync_IHandler ()
		{
			if (cb_getThumbAsync_I == null)
				cb_getThumbAsync_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_GetThumbAsync_I);
			return cb_getThumbAsync_I;
		}

		/// <summary>
		/// This callback returns nothing to Java, so only the side effects of the managed override
		/// matter.
		/// </summary>
		static void n_GetThumbAsync_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GetThumbAsync (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getThumbAsync' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getThumbAsync", "(I)V", "GetGetThumbAsync_IHandler")]
		public virtual unsafe void GetThumbAsync (int p0)
		{
			// (I)V is a void method, so this call yields no value here; if the Java method throws,
			// the exception surfaces from the invoke call below.
			const string __id = "getThumbAsync.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate carries only the env and object pointers because getVisiblePages takes no
		/// parameters.
		/// </summary>
		static Delegate GetGetVisiblePagesHandler ()
		{
			if (cb_getVisiblePages == null)
				cb_getVisiblePages = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVisiblePages);
			return cb_getVisiblePages;
		}

		static IntPtr n_GetVisiblePages (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray builds a Java int array from the override's managed result, to hand back to
			// the caller.
			return JNIEnv.NewArray (__this.GetVisiblePages ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getVisiblePages' and count(parameter)=0]"
		[Register ("getVisiblePages", "()[I", "GetGetVisiblePagesHandler")]
		public virtual unsafe int[] GetVisiblePages ()
		{
			const string __id = "getVisiblePages.()[I";
			// A null argument pointer is passed because there are no parameters, so no stackalloc
			// is needed.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray copies the Java int array into a managed int[], and TransferLocalRef lets
			// it release the local reference afterwards.
			return (int[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
		}

#pragma warning disable 0169
		static Delegate GetGetVisiblePagesInTransitionHandler ()
		{
			if (cb_getVisiblePagesInTransition == null)
				cb_getVisiblePagesInTransition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVisiblePagesInTransition);
			return cb_getVisiblePagesInTransition;
		}

		static IntPtr n_GetVisiblePagesInTransition (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetVisiblePagesInTransition ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getVisiblePagesInTransition' and count(parameter)=0]"
		[Register ("getVisiblePagesInTransition", "()[I", "GetGetVisiblePagesInTransitionHandler")]
		public virtual unsafe int[] GetVisiblePagesInTransition ()
		{
			const string __id = "getVisiblePagesInTransition.()[I";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (int[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for getZoomForViewMode, which takes an object reference and returns a double.
		/// </summary>
		static Delegate GetGetZoomForViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_Handler ()
		{
			if (cb_getZoomForViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_ == null)
				cb_getZoomForViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, double>) n_GetZoomForViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_);
			return cb_getZoomForViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_;
		}

		/// <summary>
		/// The double result is a primitive and passes straight back to Java.
		/// </summary>
		static double n_GetZoomForViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java PageViewMode argument becomes a PageViewModes wrapper object, not a C# enum
			// value, so it can be null.
			global::ixratra.PDF.PDFViewCtrl.PageViewModes p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PageViewModes> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetZoomForViewMode (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getZoomForViewMode' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl.PageViewMode']]"
		[Register ("getZoomForViewMode", "(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;)D", "GetGetZoomForViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_Handler")]
		public virtual unsafe double GetZoomForViewMode (global::ixratra.PDF.PDFViewCtrl.PageViewModes p0)
		{
			// The Java type is PageViewMode while the C# type is PageViewModes; the signature must
			// use the Java name.
			const string __id = "getZoomForViewMode.(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;)D";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The Double variant returns the primitive directly.
			var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, __args);
			// p0 stays reachable until Java has finished reading its handle.
			GC.KeepAlive (p0);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate shape (IntPtr, IntPtr) to bool, for the parameterless gotoFirstPage.
		/// </summary>
		static Delegate GetGotoFirstPageHandler ()
		{
			if (cb_gotoFirstPage == null)
				cb_gotoFirstPage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GotoFirstPage);
			return cb_gotoFirstPage;
		}

		static bool n_GotoFirstPage (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed bool result is returned to Java as a JNI boolean.
			return __this.GotoFirstPage ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='gotoFirstPage' and count(parameter)=0]"
		[Register ("gotoFirstPage", "()Z", "GetGotoFirstPageHandler")]
		public virtual unsafe bool GotoFirstPage ()
		{
			// ()Z means no parameters and a result whose JNI type code Z stands for boolean.
			const string __id = "gotoFirstPage.()Z";
			// There are no parameters, so the argument pointer is null; the Java boolean comes
			// back as a C# bool.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

	}
}
