/*
 * Exposes a Java annotation class to managed code as a peer that subclasses Annot and holds a JNI
 * reference to its Java object. Each property accessor or method packs its arguments into
 * JniArgumentValue slots and calls the Java method through the shared _members table, which is
 * keyed by a string that joins the method name and its signature. Calls from Java come in through
 * the static n_ methods. Each one finds the managed peer for the incoming handle and forwards to
 * the virtual member, so managed overrides take effect. The Get...Handler methods named in the
 * Register attributes build those callback delegates on first request and cache them.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
namespace ixratra.PDF.Annots {
	// Metadata.xml XPath class reference: path="/api/package[@name='ixratra.pdf.annots']/class[@name='Markup']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/annots/Markup", DoNotGenerateAcw=true)]
	public class Markup : global::ixratra.PDF.Annots.Annot {
		// Metadata.xml XPath field reference: path="/api/package[@name='ixratra.pdf.annots']/class[@name='Markup']/field[@name='e_Cloudy']"
		[Register ("e_Cloudy")]
		public const int ECloudy = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='ixratra.pdf.annots']/class[@name='Markup']/field[@name='e_None']"
		[Register ("e_None")]
		public const int ENone = 0;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ixratra.pdf.annots']/class[@name='Markup']/constructor[@name='Markup' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Annot']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/Annot;)V", "")]
		public Markup (global::ixratra.PDF.Annot p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached to this peer (a nonzero Handle), the
			// constructor returns at once and no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			unsafe {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null annotation is passed as IntPtr.Zero, which Java receives as null.
				// Otherwise the wrapped object's current JNI handle is passed.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// StartCreateInstance allocates the Java object for this constructor signature. It
				// is given GetType(), so the runtime type, which may be a managed subclass,
				// decides which Java class is instantiated.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/Annot;)V", GetType (), __args);
				// TransferLocalRef lets this peer take ownership of the returned local reference.
				// The handle must be set before FinishCreateInstance runs the constructor on it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor that matches the signature on the newly allocated
				// object, passing the same argument slots.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/Annot;)V", this, __args);
				// Keeps p0 reachable until the Java constructor has returned, so the handle placed
				// in the argument slot stays valid while Java uses it.
				GC.KeepAlive (p0);
			}
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ixratra.pdf.annots']/class[@name='Markup']/constructor[@name='Markup' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Markup () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the one-argument constructor: a peer that already has a Java object
			// does not get another.
			if (Handle != IntPtr.Zero)
				return;

			// There are no arguments, so null is passed for the argument pointer, and the ()V
			// signature selects the Java no-argument constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The peer takes over the local reference before the constructor runs on it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached callback delegate for getBorderEffect. It starts null and is filled the first
		/// time its handler is asked for it.
		/// </summary>
		static Delegate cb_getBorderEffect;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the BorderEffect getter names this method. The runtime calls
		/// it to get the delegate it binds as the native implementation of the Java getter.
		/// </summary>
		static Delegate GetGetBorderEffectHandler ()
		{
			// On the first call this wraps n_GetBorderEffect with JNINativeWrapper.CreateDelegate
			// and stores the result; later calls return the stored delegate.
			if (cb_getBorderEffect == null)
				cb_getBorderEffect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBorderEffect);
			return cb_getBorderEffect;
		}

		/// <summary>
		/// Entry point from Java: jnienv is the JNI environment, and native__this is the Java
		/// object whose managed peer must answer.
		/// </summary>
		static int n_GetBorderEffect (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the incoming reference belongs to the JNI call frame,
			// not to this method.
			global::ixratra.PDF.Annots.Markup __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Markup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property, so an override in a managed subclass supplies
			// the int returned to Java.
			return __this.BorderEffect;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same lazy cache as cb_getBorderEffect, but for the int setter callback.
		/// </summary>
		static Delegate cb_setBorderEffect_I;
#pragma warning disable 0169
		static Delegate GetSetBorderEffect_IHandler ()
		{
			if (cb_setBorderEffect_I == null)
				cb_setBorderEffect_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBorderEffect_I);
			return cb_setBorderEffect_I;
		}

		/// <summary>
		/// p0 arrives as a plain Java int and is assigned to the property without conversion.
		/// </summary>
		static void n_SetBorderEffect_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.Annots.Markup __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Markup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual property, so a managed override of the setter runs.
			__this.BorderEffect = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='ixratra.pdf.annots']/class[@name='Markup']/method[@name='getBorderEffect' and count(parameter)=0]"
		public virtual unsafe int BorderEffect {
			// The third Register argument names the handler method the runtime uses to build the
			// callback from Java into this getter.
			[Register ("getBorderEffect", "()I", "GetGetBorderEffectHandler")]
			get {
				// The id joins the Java method name and its JNI signature. _members looks up and
				// caches the method ID under this string, so it must match the Java declaration
				// exactly.
				const string __id = "getBorderEffect.()I";
				try {
					// A virtual call, so a Java subclass's override answers. There are no
					// arguments, so null is passed.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Bound to Java setBorderEffect by the (I)V signature; the handler named here supplies
			// the Java-to-managed callback for the setter.
			[Register ("setBorderEffect", "(I)V", "GetSetBorderEffect_IHandler")]
			set {
				const string __id = "setBorderEffect.(I)V";
				try {
					// One argument slot on the stack. The int goes by value, so nothing needs
					// releasing in the finally block.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the double getter of BorderEffectIntensity, built on first request.
		/// </summary>
		static Delegate cb_getBorderEffectIntensity;
#pragma warning disable 0169
		static Delegate GetGetBorderEffectIntensityHandler ()
		{
			if (cb_getBorderEffectIntensity == null)
				cb_getBorderEffectIntensity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetBorderEffectIntensity);
			return cb_getBorderEffectIntensity;
		}

		/// <summary>
		/// Returns the value of the virtual managed property to Java as a double.
		/// </summary>
		static double n_GetBorderEffectIntensity (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Markup __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Markup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BorderEffectIntensity;
		}
#pragma warning restore 0169

		static Delegate cb_setBorderEffectIntensity_D;
#pragma warning disable 0169
		static Delegate GetSetBorderEffectIntensity_DHandler ()
		{
			if (cb_setBorderEffectIntensity_D == null)
				cb_setBorderEffectIntensity_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetBorderEffectIntensity_D);
			return cb_setBorderEffectIntensity_D;
		}

		/// <summary>
		/// Assigns the incoming double unchanged through the virtual property.
		/// </summary>
		static void n_SetBorderEffectIntensity_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::ixratra.PDF.Annots.Markup __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Markup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BorderEffectIntensity = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='ixratra.pdf.annots']/class[@name='Markup']/method[@name='getBorderEffectIntensity' and count(parameter)=0]"
		public virtual unsafe double BorderEffectIntensity {
			[Register ("getBorderEffectIntensity", "()D", "GetGetBorderEffectIntensityHandler")]
			get {
				const string __id = "getBorderEffectIntensity.()D";
				try {
					// InvokeVirtualDoubleMethod matches the D return type in the signature. Using
					// a different return-type variant here would not match the Java method.
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// The value is forwarded unchanged; the managed side does no range check.
			[Register ("setBorderEffectIntensity", "(D)V", "GetSetBorderEffectIntensity_DHandler")]
			set {
				const string __id = "setBorderEffectIntensity.(D)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getContentRect. This callback returns an object handle rather than a
		/// primitive value.
		/// </summary>
		static Delegate cb_getContentRect;
#pragma warning disable 0169
		static Delegate GetGetContentRectHandler ()
		{
			if (cb_getContentRect == null)
				cb_getContentRect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContentRect);
			return cb_getContentRect;
		}

		/// <summary>
		/// Called from Java. It must return a JNI reference that Java can use.
		/// </summary>
		static IntPtr n_GetContentRect (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Markup __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Markup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the Java object behind the
			// managed Rect.
			return JNIEnv.ToLocalJniHandle (__this.ContentRect);
		}
#pragma warning restore 0169

		static Delegate cb_setContentRect_Lcom_pdftron_pdf_Rect_;
#pragma warning disable 0169
		static Delegate GetSetContentRect_Lcom_pdftron_pdf_Rect_Handler ()
		{
			if (cb_setContentRect_Lcom_pdftron_pdf_Rect_ == null)
				cb_setContentRect_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetContentRect_Lcom_pdftron_pdf_Rect_);
			return cb_setContentRect_Lcom_pdftron_pdf_Rect_;
		}

		/// <summary>
		/// Called from Java with the Rect argument as a raw handle in native_p0.
		/// </summary>
		static void n_SetContentRect_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Annots.Markup __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Markup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Rect argument is wrapped without taking ownership of native_p0, which still
			// belongs to the JNI call frame.
			global::ixratra.PDF.Rect p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ContentRect = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='ixratra.pdf.annots']/class[@name='Markup']/method[@name='getContentRect' and count(parameter)=0]"
		public virtual unsafe global::ixratra.PDF.Rect ContentRect {
			[Register ("getContentRect", "()Lcom/pdftron/pdf/Rect;", "GetGetContentRectHandler")]
			get {
				const string __id = "getContentRect.()Lcom/pdftron/pdf/Rect;";
				try {
					// Returns a reference to the Java Rect, or a null reference if Java returned
					// null.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// With TransferLocalRef the wrapper takes over the local reference. GetObject
					// yields null for a null handle.
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// The Rect overload of Java setPadding is a separate method; this setter is bound only
			// to setContentRect.
			[Register ("setContentRect", "(Lcom/pdftron/pdf/Rect;)V", "GetSetContentRect_Lcom_pdftron_pdf_Rect_Handler")]
			set {
				const string __id = "setContentRect.(Lcom/pdftron/pdf/Rect;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null becomes IntPtr.Zero, so Java receives null. Otherwise the Rect's handle
					// is passed.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// This runs in finally, so value stays reachable until the Java call has
					// ended, even if the call throws, and its handle stays valid for that whole
					// time.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getInteriorColor. Interior color has no setter callback in this
		/// group, because writing it goes through SetInteriorColor.
		/// </summary>
		static Delegate cb_getInteriorColor;
#pragma warning disable 0169
		static Delegate GetGetInteriorColorHandler ()
		{
			if (cb_getInteriorColor == null)
				cb_getInteriorColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInteriorColor);
			return cb_getInteriorColor;
		}

		static IntPtr n_GetInteriorColor (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Markup __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Markup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a local reference to the ColorPt returned by the virtual property.
			return JNIEnv.ToLocalJniHandle (__this.InteriorColor);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='ixratra.pdf.annots']/class[@name='Markup']/method[@name='getInteriorColor' and count(parameter)=0]"
		public virtual unsafe global::ixratra.PDF.ColorPt InteriorColor {
			// Read-only property. Writing the color takes a second int argument, so it is exposed
			// as the method SetInteriorColor.
			[Register ("getInteriorColor", "()Lcom/pdftron/pdf/ColorPt;", "GetGetInteriorColorHandler")]
			get {
				const string __id = "getInteriorColor.()Lcom/pdftron/pdf/ColorPt;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned ColorPt and takes ownership of the local reference. A
					// null result from Java gives null.
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.ColorPt> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getInteriorColorCompNum, a read-only int value.
		/// </summary>
		static Delegate cb_getInteriorColorCompNum;
#pragma warning disable 0169
		static Delegate GetGetInteriorColorCompNumHandler ()
		{
			if (cb_getInteriorColorCompNum == null)
				cb_getInteriorColorCompNum = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetInteriorColorCompNum);
			return cb_getInteriorColorCompNum;
		}

		static int n_GetInteriorColorCompNum (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Markup __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Markup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.InteriorColorCompNum;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='ixratra.pdf.annots']/class[@name='Markup']/method[@name='getInteriorColorCompNum' and count(parameter)=0]"
		public virtual unsafe int InteriorColorCompNum {
			[Register ("getInteriorColorCompNum", "()I", "GetGetInteriorColorCompNumHandler")]
			get {
				const string __id = "getInteriorColorCompNum.()I";
				try {
					// Returns whatever int the Java method reports; the shown code places no range
					// on it.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Opacity getter callback.
		/// </summary>
		static Delegate cb_getOpacity;
#pragma warning disable 0169
		static Delegate GetGetOpacityHandler ()
		{
			if (cb_getOpacity == null)
				cb_getOpacity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetOpacity);
			return cb_getOpacity;
		}

		static double n_GetOpacity (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Markup __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Markup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Opacity;
		}
#pragma warning restore 0169

		static Delegate cb_setOpacity_D;
#pragma warning disable 0169
		static Delegate GetSetOpacity_DHandler ()
		{
			if (cb_setOpacity_D == null)
				cb_setOpacity_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetOpacity_D);
			return cb_setOpacity_D;
		}

		/// <summary>
		/// The double is assigned unchanged; there is no clamping on the managed side.
		/// </summary>
		static void n_SetOpacity_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::ixratra.PDF.Annots.Markup __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Markup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Opacity = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='ixratra.pdf.annots']/class[@name='Markup']/method[@name='getOpacity' and count(parameter)=0]"
		public virtual unsafe double Opacity {
			[Register ("getOpacity", "()D", "GetGetOpacityHandler")]
			get {
				const string __id = "getOpacity.()D";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Forwards value to Java setOpacity unchanged; the managed side does no range check.
			[Register ("setOpacity", "(D)V", "GetSetOpacity_DHandler")]
			set {
				const string __id = "setOpacity.(D)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Rect getter of Padding.
		/// </summary>
		static Delegate cb_getPadding;
#pragma warning disable 0169
		static Delegate GetGetPaddingHandler ()
		{
			if (cb_getPadding == null)
				cb_getPadding = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPadding);
			return cb_getPadding;
		}

		static IntPtr n_GetPadding (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Markup __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Markup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Padding);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for the Rect overload of setPadding. The double overload has its own cache in
		/// cb_setPadding_D, because each overload needs a different delegate type.
		/// </summary>
		static Delegate cb_setPadding_Lcom_pdftron_pdf_Rect_;
#pragma warning disable 0169
		static Delegate GetSetPadding_Lcom_pdftron_pdf_Rect_Handler ()
		{
			if (cb_setPadding_Lcom_pdftron_pdf_Rect_ == null)
				cb_setPadding_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPadding_Lcom_pdftron_pdf_Rect_);
			return cb_setPadding_Lcom_pdftron_pdf_Rect_;
		}

		static void n_SetPadding_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Annots.Markup __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Markup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Rect without taking ownership of native_p0.
			global::ixratra.PDF.Rect p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Padding = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='ixratra.pdf.annots']/class[@name='Markup']/method[@name='getPadding' and count(parameter)=0]"
		public virtual unsafe global::ixratra.PDF.Rect Padding {
			[Register ("getPadding", "()Lcom/pdftron/pdf/Rect;", "GetGetPaddingHandler")]
			get {
				const string __id = "getPadding.()Lcom/pdftron/pdf/Rect;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Takes ownership of the returned local reference, as ContentRect does.
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Java setPadding has two overloads. This setter is bound to the Rect one by its
			// signature.
			[Register ("setPadding", "(Lcom/pdftron/pdf/Rect;)V", "GetSetPadding_Lcom_pdftron_pdf_Rect_Handler")]
			set {
				const string __id = "setPadding.(Lcom/pdftron/pdf/Rect;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// As in the ContentRect setter, a null Rect reaches Java as null.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Popup getter callback.
		/// </summary>
		static Delegate cb_getPopup;
#pragma warning disable 0169
		static Delegate GetGetPopupHandler ()
		{
			if (cb_getPopup == null)
				cb_getPopup = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPopup);
			return cb_getPopup;
		}

		static IntPtr n_GetPopup (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Markup __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Markup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local reference to the Popup's Java object.
			return JNIEnv.ToLocalJniHandle (__this.Popup);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the Popup setter callback.
		/// </summary>
		static Delegate cb_setPopup_Lcom_pdftron_pdf_annots_Popup_;
#pragma warning disable 0169
		static Delegate GetSetPopup_Lcom_pdftron_pdf_annots_Popup_Handler ()
		{
			if (cb_setPopup_Lcom_pdftron_pdf_annots_Popup_ == null)
				cb_setPopup_Lcom_pdftron_pdf_annots_Popup_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPopup_Lcom_pdftron_pdf_annots_Popup_);
			return cb_setPopup_Lcom_pdftron_pdf_annots_Popup_;
		}

		static void n_SetPopup_Lcom_pdftron_pdf_annots_Popup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Annots.Markup __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Markup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming handle is wrapped as a Popup without taking ownership.
			global::ixratra.PDF.Annots.Popup p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Popup> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Popup = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='ixratra.pdf.annots']/class[@name='Markup']/method[@name='getPopup' and count(parameter)=0]"
		public virtual unsafe global::ixratra.PDF.Annots.Popup Popup {
			[Register ("getPopup", "()Lcom/pdftron/pdf/annots/Popup;", "GetGetPopupHandler")]
			get {
				const string __id = "getPopup.()Lcom/pdftron/pdf/annots/Popup;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned handle as a Popup and takes over the local reference.
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Popup> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setPopup", "(Lcom/pdftron/pdf/annots/Popup;)V", "GetSetPopup_Lcom_pdftron_pdf_annots_Popup_Handler")]
			set {
				const string __id = "setPopup.(Lcom/pdftron/pdf/annots/Popup;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the Popup reachable until setPopup has returned.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Subject getter callback, which returns a string.
		/// </summary>
		static Delegate cb_getSubject;
#pragma warning disable 0169
		static Delegate GetGetSubjectHandler ()
		{
			if (cb_getSubject == null)
				cb_getSubject = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSubject);
			return cb_getSubject;
		}

		static IntPtr n_GetSubject (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Markup __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Markup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the managed string into a new Java string and returns its local reference to
			// the Java caller.
			return JNIEnv.NewString (__this.Subject);
		}
#pragma warning restore 0169

		static Delegate cb_setSubject_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSubject_Ljava_lang_String_Handler ()
		{
			if (cb_setSubject_Ljava_lang_String_ == null)
				cb_setSubject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSubject_Ljava_lang_String_);
			return cb_setSubject_Ljava_lang_String_;
		}

		static void n_SetSubject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Annots.Markup __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Markup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed string without taking ownership of
			// native_p0.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Subject = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='ixratra.pdf.annots']/class[@name='Markup']/method[@name='getSubject' and count(parameter)=0]"
		public virtual unsafe string Subject {
			[Register ("getSubject", "()Ljava/lang/String;", "GetGetSubjectHandler")]
			get {
				const string __id = "getSubject.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString copies the characters, and TransferLocalRef makes it delete the
					// local reference Java returned. A null handle yields a null string.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setSubject", "(Ljava/lang/String;)V", "GetSetSubject_Ljava_lang_String_Handler")]
			set {
				const string __id = "setSubject.(Ljava/lang/String;)V";
				// The Java string is created before the try, so the finally block deletes only a
				// reference that was actually made.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deletes the temporary Java string. A managed caller never returns to a JNI
					// frame that would free it, so repeated calls would otherwise fill the local
					// reference table.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Title getter callback. It works like the Subject one.
		/// </summary>
		static Delegate cb_getTitle;
#pragma warning disable 0169
		static Delegate GetGetTitleHandler ()
		{
			if (cb_getTitle == null)
				cb_getTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTitle);
			return cb_getTitle;
		}

		static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Markup __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Markup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new Java string copied from the managed Title.
			return JNIEnv.NewString (__this.Title);
		}
#pragma warning restore 0169

		static Delegate cb_setTitle_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTitle_Ljava_lang_String_Handler ()
		{
			if (cb_setTitle_Ljava_lang_String_ == null)
				cb_setTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTitle_Ljava_lang_String_);
			return cb_setTitle_Ljava_lang_String_;
		}

		static void n_SetTitle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Annots.Markup __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Markup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string without owning native_p0.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Title = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='ixratra.pdf.annots']/class[@name='Markup']/method[@name='getTitle' and count(parameter)=0]"
		public virtual unsafe string Title {
			[Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
			get {
				const string __id = "getTitle.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Copies the returned Java string and deletes its local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setTitle", "(Ljava/lang/String;)V", "GetSetTitle_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTitle.(Ljava/lang/String;)V";
				// Temporary Java copy of value, released in the finally block below.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the temporary string even if setTitle throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the two-argument setInteriorColor. Its Action type carries an extra
		/// int for the second parameter.
		/// </summary>
		static Delegate cb_setInteriorColor_Lcom_pdftron_pdf_ColorPt_I;
#pragma warning disable 0169
		static Delegate GetSetInteriorColor_Lcom_pdftron_pdf_ColorPt_IHandler ()
		{
			if (cb_setInteriorColor_Lcom_pdftron_pdf_ColorPt_I == null)
				cb_setInteriorColor_Lcom_pdftron_pdf_ColorPt_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SetInteriorColor_Lcom_pdftron_pdf_ColorPt_I);
			return cb_setInteriorColor_Lcom_pdftron_pdf_ColorPt_I;
		}

		static void n_SetInteriorColor_Lcom_pdftron_pdf_ColorPt_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::ixratra.PDF.Annots.Markup __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Markup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.ColorPt p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.ColorPt> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so a managed override receives both the color and the int.
			__this.SetInteriorColor (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='ixratra.pdf.annots']/class[@name='Markup']/method[@name='setInteriorColor' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.ColorPt'] and parameter[2][@type='int']]"
		[Register ("setInteriorColor", "(Lcom/pdftron/pdf/ColorPt;I)V", "GetSetInteriorColor_Lcom_pdftron_pdf_ColorPt_IHandler")]
		public virtual unsafe void SetInteriorColor (global::ixratra.PDF.ColorPt p0, int p1)
		{
			// There is a single method id and no property here, because the Java method takes two
			// arguments.
			const string __id = "setInteriorColor.(Lcom/pdftron/pdf/ColorPt;I)V";
			try {
				// Two slots are filled in the order of the JNI signature: the color handle first,
				// then the int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// p1 is passed to Java unchanged; the shown code does not check it against
				// InteriorColorCompNum.
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the ColorPt reachable until the Java call has returned.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the double overload of setPadding.
		/// </summary>
		static Delegate cb_setPadding_D;
#pragma warning disable 0169
		static Delegate GetSetPadding_DHandler ()
		{
			if (cb_setPadding_D == null)
				cb_setPadding_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetPadding_D);
			return cb_setPadding_D;
		}

		static void n_SetPadding_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::ixratra.PDF.Annots.Markup __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Markup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the managed SetPadding(double) virtually, so an override runs.
			__this.SetPadding (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='ixratra.pdf.annots']/class[@name='Markup']/method[@name='setPadding' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("setPadding", "(D)V", "GetSetPadding_DHandler")]
		public virtual unsafe void SetPadding (double p0)
		{
			// The (D)V signature in the id picks the double overload of Java setPadding, which is
			// distinct from the Rect overload used by the Padding setter.
			const string __id = "setPadding.(D)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// One peer-members table for the Java class. It holds the class reference and caches
		/// method IDs under the id strings used above, and it records the managed peer type.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/pdftron/pdf/annots/Markup", typeof (global::ixratra.PDF.Annots.Markup));
		/// <summary>
		/// Overrides the base table, so members resolved through JniPeerMembers use this Java class
		/// and not the one behind Annot.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// Gives the base object machinery the Java class handle for this type, read from the
		/// shared table.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed-type counterpart to ThresholdClass, taken from the same table.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		// This JNI class reference lets us obtain the Java Class for this type or an instance. This is particularly useful in methods which take Java Class objects, such as in many Android API constructors.
		internal static IntPtr class_ref {
			// Reads the handle from the shared table on each access instead of storing a copy.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps a Java object that already exists and runs no Java constructor. transfer tells the
		/// base whether this peer takes over javaReference or leaves it with the caller.
		/// </summary>
		protected Markup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
