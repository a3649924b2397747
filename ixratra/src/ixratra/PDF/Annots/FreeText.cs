/*
 * Exposes a Java free-text annotation class to .NET through JNI, and also lets Java code call back
 * into managed overrides. Calls from .NET (the constructors, properties and methods) pass their
 * arguments as JNI values and call Java through the shared _members table, using "name.signature"
 * keys. Calls from Java arrive at the static n_ methods. The Register attribute names a handler
 * factory for each one, and that factory builds and caches the delegate. Object arguments are
 * passed as raw handles and kept alive until the Java call returns. Strings are converted to Java
 * local references, and the code deletes them itself.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace ixratra.PDF.Annots {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FreeText']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/annots/FreeText", DoNotGenerateAcw=true)]
	public partial class FreeText : ixratra.PDF.Annots.Markup {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FreeText']/field[@name='e_FreeText']"
		[Register ("e_FreeText")]
		public const int EFreeText = (int) 0;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FreeText']/field[@name='e_FreeTextCallout']"
		[Register ("e_FreeTextCallout")]
		public const int EFreeTextCallout = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FreeText']/field[@name='e_FreeTextTypeWriter']"
		[Register ("e_FreeTextTypeWriter")]
		public const int EFreeTextTypeWriter = (int) 2;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FreeText']/field[@name='e_Unknown']"
		[Register ("e_Unknown")]
		public const int EUnknown = (int) 3;

		/// <summary>
		/// Hides the inherited class_ref so this level returns the JNI class handle for FreeText
		/// rather than for Markup. It reads through _members, so it depends on that static field
		/// being initialized.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns this class's member table so that inherited code looks up methods against the
		/// FreeText Java class, not the base class's table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the JNI class that this level of the hierarchy matches, taken from the same
		/// _members table as class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type recorded in _members, which is always FreeText whatever the
		/// runtime type of the instance.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. The transfer argument decides
		/// whether this wrapper takes ownership of javaReference or leaves it with the caller.
		/// </summary>
		protected FreeText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FreeText']/constructor[@name='FreeText' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Annot']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/Annot;)V", "")]
		public unsafe FreeText (ixratra.PDF.Annot p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this wrapper. Creating
			// a second one would replace that handle, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			// Reserves one JNI argument slot on the stack, which avoids a heap allocation for the
			// single Annot argument.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null managed Annot is passed to Java as a null reference (IntPtr.Zero), not as an
			// error.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Allocates the Java object by constructor signature. GetType() is passed instead of
			// typeof(FreeText), so the runtime type of this instance takes part in choosing what
			// is created.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/Annot;)V", GetType (), __args);
			// The handle must be stored before FinishCreateInstance runs, because that step
			// invokes the Java constructor on this object. TransferLocalRef hands the local
			// reference to the wrapper, which takes over releasing it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor that matches the signature, with the argument array built
			// above. Its signature string must equal the one given to StartCreateInstance.
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/Annot;)V", this, __args);
			// Keeps p0 reachable until the Java constructor has returned. Otherwise the managed
			// wrapper, and with it the Java handle taken at the start, could be collected
			// mid-call.
			GC.KeepAlive (p0);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FreeText']/constructor[@name='FreeText' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe FreeText ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the one-argument constructor: an attached handle means no new
			// Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Passes null for the arguments because the "()V" constructor takes none.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Takes ownership of the new local reference before the constructor runs, so the
			// wrapper and the Java object are linked from the start.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction by calling the Java no-argument constructor on the handle set
			// just above.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Holds the delegate for Java-to-managed calls of getCalloutLinePoint1. It stays null
		/// until the handler factory first runs, and is then reused.
		/// </summary>
		static Delegate cb_getCalloutLinePoint1;
#pragma warning restore 0169
		/// <summary>
		/// Named by the Register attribute on the getter, so the runtime calls it by name when it
		/// needs a native callback for this method. CreateDelegate wraps n_GetCalloutLinePoint1 for
		/// use as that callback.
		/// </summary>
		static Delegate GetGetCalloutLinePoint1Handler ()
		{
			if (cb_getCalloutLinePoint1 == null)
				cb_getCalloutLinePoint1 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCalloutLinePoint1);
			return cb_getCalloutLinePoint1;
		}

		/// <summary>
		/// Entry point for Java calls. It finds the managed peer of native__this without taking
		/// ownership, since the reference belongs to the caller. It then reads the virtual
		/// property, so a managed override runs, and returns a fresh local reference that Java then
		/// owns.
		/// </summary>
		static IntPtr n_GetCalloutLinePoint1 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.Annots.FreeText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CalloutLinePoint1);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FreeText']/method[@name='getCalloutLinePoint1' and count(parameter)=0]"
		public virtual unsafe ixratra.PDF.Point CalloutLinePoint1 {
			[Register ("getCalloutLinePoint1", "()Lcom/pdftron/pdf/Point;", "GetGetCalloutLinePoint1Handler")]
			get {
				// Calls the Java getter by its "name.signature" key. TransferLocalRef makes the
				// returned wrapper own the local reference, so nothing else must delete it.
				return global::Java.Lang.Object.GetObject<ixratra.PDF.Point> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCalloutLinePoint1.()Lcom/pdftron/pdf/Point;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the second callout point's getter; null until first requested.
		/// </summary>
		static Delegate cb_getCalloutLinePoint2;
#pragma warning restore 0169
		static Delegate GetGetCalloutLinePoint2Handler ()
		{
			if (cb_getCalloutLinePoint2 == null)
				cb_getCalloutLinePoint2 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCalloutLinePoint2);
			return cb_getCalloutLinePoint2;
		}

		/// <summary>
		/// Same pattern as the first point: the peer lookup leaves native__this with Java, and the
		/// result goes back as a new local reference.
		/// </summary>
		static IntPtr n_GetCalloutLinePoint2 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.Annots.FreeText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CalloutLinePoint2);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FreeText']/method[@name='getCalloutLinePoint2' and count(parameter)=0]"
		public virtual unsafe ixratra.PDF.Point CalloutLinePoint2 {
			[Register ("getCalloutLinePoint2", "()Lcom/pdftron/pdf/Point;", "GetGetCalloutLinePoint2Handler")]
			get {
				// The three point properties in this class are get-only. All three are written
				// together through SetCalloutLinePoints.
				return global::Java.Lang.Object.GetObject<ixratra.PDF.Point> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCalloutLinePoint2.()Lcom/pdftron/pdf/Point;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the third callout point's getter.
		/// </summary>
		static Delegate cb_getCalloutLinePoint3;
#pragma warning restore 0169
		static Delegate GetGetCalloutLinePoint3Handler ()
		{
			if (cb_getCalloutLinePoint3 == null)
				cb_getCalloutLinePoint3 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCalloutLinePoint3);
			return cb_getCalloutLinePoint3;
		}

		/// <summary>
		/// Returns the value of the possibly overridden CalloutLinePoint3 to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetCalloutLinePoint3 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.Annots.FreeText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CalloutLinePoint3);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FreeText']/method[@name='getCalloutLinePoint3' and count(parameter)=0]"
		public virtual unsafe ixratra.PDF.Point CalloutLinePoint3 {
			[Register ("getCalloutLinePoint3", "()Lcom/pdftron/pdf/Point;", "GetGetCalloutLinePoint3Handler")]
			get {
				return global::Java.Lang.Object.GetObject<ixratra.PDF.Point> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCalloutLinePoint3.()Lcom/pdftron/pdf/Point;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for Java calls of getDefaultAppearance.
		/// </summary>
		static Delegate cb_getDefaultAppearance;
#pragma warning restore 0169
		static Delegate GetGetDefaultAppearanceHandler ()
		{
			if (cb_getDefaultAppearance == null)
				cb_getDefaultAppearance = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDefaultAppearance);
			return cb_getDefaultAppearance;
		}

		static IntPtr n_GetDefaultAppearance (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.Annots.FreeText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed string into a new Java string and returns it as a local
			// reference to the calling Java frame.
			return JNIEnv.NewString (__this.DefaultAppearance);
		}

#pragma warning disable 0169
		static Delegate cb_setDefaultAppearance_Ljava_lang_String_;
#pragma warning restore 0169
		static Delegate GetSetDefaultAppearance_Ljava_lang_String_Handler ()
		{
			if (cb_setDefaultAppearance_Ljava_lang_String_ == null)
				cb_setDefaultAppearance_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDefaultAppearance_Ljava_lang_String_);
			return cb_setDefaultAppearance_Ljava_lang_String_;
		}

		static void n_SetDefaultAppearance_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.Annots.FreeText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer copies the Java string into a managed string but leaves native_p0 with
			// the caller, so it is not deleted here.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DefaultAppearance = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FreeText']/method[@name='getDefaultAppearance' and count(parameter)=0]"
		public virtual unsafe string DefaultAppearance {
			[Register ("getDefaultAppearance", "()Ljava/lang/String;", "GetGetDefaultAppearanceHandler")]
			get {
				// TransferLocalRef lets GetString release the returned Java string reference after
				// copying its characters.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDefaultAppearance.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDefaultAppearance", "(Ljava/lang/String;)V", "GetSetDefaultAppearance_Ljava_lang_String_Handler")]
			set {
				// Makes a Java copy of the value as a local reference. This code owns that
				// reference and must delete it.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setDefaultAppearance.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Deletes the local reference in finally, so it is released even if the Java
					// setter throws. Without this, repeated sets would keep piling up local
					// references on the current JNI frame.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the int getter of EndingStyle, kept apart from the string setter's
		/// cache further down.
		/// </summary>
		static Delegate cb_getEndingStyle;
#pragma warning restore 0169
		static Delegate GetGetEndingStyleHandler ()
		{
			if (cb_getEndingStyle == null)
				cb_getEndingStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetEndingStyle);
			return cb_getEndingStyle;
		}

		static int n_GetEndingStyle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.Annots.FreeText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int returns to Java as-is; primitives need no handle conversion.
			return __this.EndingStyle;
		}

#pragma warning disable 0169
		/// <summary>
		/// The _I suffix in these names marks the int overload of setEndingStyle, so its callback
		/// stays apart from the String overload's.
		/// </summary>
		static Delegate cb_setEndingStyle_I;
#pragma warning restore 0169
		static Delegate GetSetEndingStyle_IHandler ()
		{
			if (cb_setEndingStyle_I == null)
				cb_setEndingStyle_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetEndingStyle_I);
			return cb_setEndingStyle_I;
		}

		static void n_SetEndingStyle_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.Annots.FreeText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual property, so a managed override of the setter handles
			// the Java call.
			__this.EndingStyle = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FreeText']/method[@name='getEndingStyle' and count(parameter)=0]"
		public virtual unsafe int EndingStyle {
			[Register ("getEndingStyle", "()I", "GetGetEndingStyleHandler")]
			get {
				// The int comes straight back as a JNI int; no reference is created or released.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getEndingStyle.()I", this, null);
			}
			[Register ("setEndingStyle", "(I)V", "GetSetEndingStyle_IHandler")]
			set {
				// One stack slot carries the int by value, so there is nothing to keep alive or
				// delete.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEndingStyle.(I)V", this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for Java calls of getFontSize.
		/// </summary>
		static Delegate cb_getFontSize;
#pragma warning restore 0169
		static Delegate GetGetFontSizeHandler ()
		{
			if (cb_getFontSize == null)
				cb_getFontSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetFontSize);
			return cb_getFontSize;
		}

		static double n_GetFontSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.Annots.FreeText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the double directly to Java through the delegate's double return type.
			return __this.FontSize;
		}

#pragma warning disable 0169
		static Delegate cb_setFontSize_D;
#pragma warning restore 0169
		static Delegate GetSetFontSize_DHandler ()
		{
			if (cb_setFontSize_D == null)
				cb_setFontSize_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetFontSize_D);
			return cb_setFontSize_D;
		}

		/// <summary>
		/// Receives the double from Java and stores it through the virtual FontSize property.
		/// </summary>
		static void n_SetFontSize_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.Annots.FreeText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FontSize = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FreeText']/method[@name='getFontSize' and count(parameter)=0]"
		public virtual unsafe double FontSize {
			[Register ("getFontSize", "()D", "GetGetFontSizeHandler")]
			get {
				// Read through the double variant of the invoke call, matching the "()D"
				// signature.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getFontSize.()D", this, null);
			}
			[Register ("setFontSize", "(D)V", "GetSetFontSize_DHandler")]
			set {
				// Passes the value as a JNI double to match the "(D)V" signature. Passing any
				// other numeric type would not match that signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setFontSize.(D)V", this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for Java calls of getIntentName. Here IntentName is an int, not a string.
		/// </summary>
		static Delegate cb_getIntentName;
#pragma warning restore 0169
		static Delegate GetGetIntentNameHandler ()
		{
			if (cb_getIntentName == null)
				cb_getIntentName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetIntentName);
			return cb_getIntentName;
		}

		static int n_GetIntentName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.Annots.FreeText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the int from the virtual IntentName property to the Java caller.
			return __this.IntentName;
		}

#pragma warning disable 0169
		static Delegate cb_setIntentName_I;
#pragma warning restore 0169
		static Delegate GetSetIntentName_IHandler ()
		{
			if (cb_setIntentName_I == null)
				cb_setIntentName_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetIntentName_I);
			return cb_setIntentName_I;
		}

		static void n_SetIntentName_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.Annots.FreeText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands the int from Java to the IntentName setter, which runs a managed override if
			// one exists.
			__this.IntentName = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FreeText']/method[@name='getIntentName' and count(parameter)=0]"
		public virtual unsafe int IntentName {
			[Register ("getIntentName", "()I", "GetGetIntentNameHandler")]
			get {
				// Reads the int with the "()I" signature.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getIntentName.()I", this, null);
			}
			[Register ("setIntentName", "(I)V", "GetSetIntentName_IHandler")]
			set {
				// Wraps the int in a single stack argument for the "(I)V" setter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setIntentName.(I)V", this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for Java calls of getLineColor.
		/// </summary>
		static Delegate cb_getLineColor;
#pragma warning restore 0169
		static Delegate GetGetLineColorHandler ()
		{
			if (cb_getLineColor == null)
				cb_getLineColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLineColor);
			return cb_getLineColor;
		}

		static IntPtr n_GetLineColor (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.Annots.FreeText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the line color to Java as a new local reference. LineColor has no setter
			// here; it is written only through SetLineColor.
			return JNIEnv.ToLocalJniHandle (__this.LineColor);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FreeText']/method[@name='getLineColor' and count(parameter)=0]"
		public virtual unsafe ixratra.PDF.ColorPt LineColor {
			[Register ("getLineColor", "()Lcom/pdftron/pdf/ColorPt;", "GetGetLineColorHandler")]
			get {
				// Wraps the returned ColorPt, and the wrapper owns its local reference.
				return global::Java.Lang.Object.GetObject<ixratra.PDF.ColorPt> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLineColor.()Lcom/pdftron/pdf/ColorPt;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the read-only LineColorCompNum getter.
		/// </summary>
		static Delegate cb_getLineColorCompNum;
#pragma warning restore 0169
		static Delegate GetGetLineColorCompNumHandler ()
		{
			if (cb_getLineColorCompNum == null)
				cb_getLineColorCompNum = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLineColorCompNum);
			return cb_getLineColorCompNum;
		}

		static int n_GetLineColorCompNum (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.Annots.FreeText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LineColorCompNum;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FreeText']/method[@name='getLineColorCompNum' and count(parameter)=0]"
		public virtual unsafe int LineColorCompNum {
			[Register ("getLineColorCompNum", "()I", "GetGetLineColorCompNumHandler")]
			get {
				// Get-only here. The only other int that travels with the line color in this class
				// is the second argument of SetLineColor.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getLineColorCompNum.()I", this, null);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for Java calls of getQuaddingFormat.
		/// </summary>
		static Delegate cb_getQuaddingFormat;
#pragma warning restore 0169
		static Delegate GetGetQuaddingFormatHandler ()
		{
			if (cb_getQuaddingFormat == null)
				cb_getQuaddingFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetQuaddingFormat);
			return cb_getQuaddingFormat;
		}

		static int n_GetQuaddingFormat (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.Annots.FreeText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the int from the virtual QuaddingFormat property.
			return __this.QuaddingFormat;
		}

#pragma warning disable 0169
		static Delegate cb_setQuaddingFormat_I;
#pragma warning restore 0169
		static Delegate GetSetQuaddingFormat_IHandler ()
		{
			if (cb_setQuaddingFormat_I == null)
				cb_setQuaddingFormat_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetQuaddingFormat_I);
			return cb_setQuaddingFormat_I;
		}

		static void n_SetQuaddingFormat_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.Annots.FreeText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the int from Java to the virtual QuaddingFormat setter.
			__this.QuaddingFormat = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FreeText']/method[@name='getQuaddingFormat' and count(parameter)=0]"
		public virtual unsafe int QuaddingFormat {
			[Register ("getQuaddingFormat", "()I", "GetGetQuaddingFormatHandler")]
			get {
				// Reads the int with the "()I" signature.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getQuaddingFormat.()I", this, null);
			}
			[Register ("setQuaddingFormat", "(I)V", "GetSetQuaddingFormat_IHandler")]
			set {
				// Passes the new value as one JNI int for the "(I)V" setter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setQuaddingFormat.(I)V", this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for Java calls of getTextColor.
		/// </summary>
		static Delegate cb_getTextColor;
#pragma warning restore 0169
		static Delegate GetGetTextColorHandler ()
		{
			if (cb_getTextColor == null)
				cb_getTextColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTextColor);
			return cb_getTextColor;
		}

		static IntPtr n_GetTextColor (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.Annots.FreeText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns TextColor to Java as a new local reference. It is written only through
			// SetTextColor, since the property has no setter.
			return JNIEnv.ToLocalJniHandle (__this.TextColor);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FreeText']/method[@name='getTextColor' and count(parameter)=0]"
		public virtual unsafe ixratra.PDF.ColorPt TextColor {
			[Register ("getTextColor", "()Lcom/pdftron/pdf/ColorPt;", "GetGetTextColorHandler")]
			get {
				// Wraps the returned ColorPt, and the wrapper owns its local reference.
				return global::Java.Lang.Object.GetObject<ixratra.PDF.ColorPt> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTextColor.()Lcom/pdftron/pdf/ColorPt;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the read-only TextColorCompNum getter.
		/// </summary>
		static Delegate cb_getTextColorCompNum;
#pragma warning restore 0169
		static Delegate GetGetTextColorCompNumHandler ()
		{
			if (cb_getTextColorCompNum == null)
				cb_getTextColorCompNum = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTextColorCompNum);
			return cb_getTextColorCompNum;
		}

		static int n_GetTextColorCompNum (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.Annots.FreeText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TextColorCompNum;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FreeText']/method[@name='getTextColorCompNum' and count(parameter)=0]"
		public virtual unsafe int TextColorCompNum {
			[Register ("getTextColorCompNum", "()I", "GetGetTextColorCompNumHandler")]
			get {
				// Reads the int with the "()I" signature; no setter exists in this class.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTextColorCompNum.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FreeText']/method[@name='create' and count(parameter)=2 and parameter[1][@type='com.pdftron.sdf.Doc'] and parameter[2][@type='com.pdftron.pdf.Rect']]"
		[Register ("create", "(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/annots/FreeText;", "")]
		public static unsafe ixratra.PDF.Annots.FreeText Create (ixratra.SDF.Doc p0, ixratra.PDF.Rect p1)
		{
			// A static Java call: no instance is involved, and there is no n_ callback or handler
			// factory for Create.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null Doc or Rect reaches Java as a null reference; the Java side decides what
			// happens then.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Invokes the static factory through StaticMethods. The result is a raw local
			// reference to the new Java FreeText.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/annots/FreeText;", __args);
			// Wraps the result as FreeText with TransferLocalRef, so the wrapper owns and later
			// releases the reference.
			var __r = global::Java.Lang.Object.GetObject<ixratra.PDF.Annots.FreeText> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Both arguments are kept alive until after the Java call and the wrapping are done,
			// so their handles stay valid throughout.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __r;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for Java calls of the three-point setCalloutLinePoints; the long name
		/// repeats the JNI parameter types.
		/// </summary>
		static Delegate cb_setCalloutLinePoints_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_;
#pragma warning restore 0169
		static Delegate GetSetCalloutLinePoints_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_Handler ()
		{
			if (cb_setCalloutLinePoints_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_ == null)
				cb_setCalloutLinePoints_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCalloutLinePoints_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_);
			return cb_setCalloutLinePoints_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_;
		}

		/// <summary>
		/// Java passes three point handles. Each is wrapped with DoNotTransfer because they stay
		/// owned by the Java caller.
		/// </summary>
		static void n_SetCalloutLinePoints_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.Annots.FreeText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<ixratra.PDF.Point> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<ixratra.PDF.Point> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = global::Java.Lang.Object.GetObject<ixratra.PDF.Point> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method so that a managed override receives the three points.
			__this.SetCalloutLinePoints (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FreeText']/method[@name='setCalloutLinePoints' and count(parameter)=3 and parameter[1][@type='com.pdftron.pdf.Point'] and parameter[2][@type='com.pdftron.pdf.Point'] and parameter[3][@type='com.pdftron.pdf.Point']]"
		[Register ("setCalloutLinePoints", "(Lcom/pdftron/pdf/Point;Lcom/pdftron/pdf/Point;Lcom/pdftron/pdf/Point;)V", "GetSetCalloutLinePoints_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_Lcom_pdftron_pdf_Point_Handler")]
		public virtual unsafe void SetCalloutLinePoints (ixratra.PDF.Point p0, ixratra.PDF.Point p1, ixratra.PDF.Point p2)
		{
			// Three stack slots, one per point, in the same order as the Java signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// Each null point becomes a Java null; no argument is checked in managed code.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// A single Java call sets all three callout points; this class offers no way to set
			// one point alone.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setCalloutLinePoints.(Lcom/pdftron/pdf/Point;Lcom/pdftron/pdf/Point;Lcom/pdftron/pdf/Point;)V", this, __args);
			// Keeps each point alive until the Java call has returned, since only their raw
			// handles were passed.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			GC.KeepAlive (p2);
		}

#pragma warning disable 0169
		/// <summary>
		/// Cache for the String overload of setEndingStyle. The Java class has both an int and a
		/// String setEndingStyle, and each needs its own delegate keyed by signature.
		/// </summary>
		static Delegate cb_setEndingStyle_Ljava_lang_String_;
#pragma warning restore 0169
		static Delegate GetSetEndingStyle_Ljava_lang_String_Handler ()
		{
			if (cb_setEndingStyle_Ljava_lang_String_ == null)
				cb_setEndingStyle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEndingStyle_Ljava_lang_String_);
			return cb_setEndingStyle_Ljava_lang_String_;
		}

		static void n_SetEndingStyle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.Annots.FreeText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards the copied string to the virtual SetEndingStyle, the string counterpart of
			// the int EndingStyle setter.
			__this.SetEndingStyle (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FreeText']/method[@name='setEndingStyle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setEndingStyle", "(Ljava/lang/String;)V", "GetSetEndingStyle_Ljava_lang_String_Handler")]
		public virtual unsafe void SetEndingStyle (string p0)
		{
			// Creates a Java string local reference that this method owns until the finally block
			// deletes it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The key "(Ljava/lang/String;)V" picks the String overload; "(I)V" on the
				// EndingStyle property picks the int one.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEndingStyle.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Releases the Java string even when the call throws, so every successful
				// NewString is matched by a delete.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for Java calls of setLineColor(ColorPt, int).
		/// </summary>
		static Delegate cb_setLineColor_Lcom_pdftron_pdf_ColorPt_I;
#pragma warning restore 0169
		static Delegate GetSetLineColor_Lcom_pdftron_pdf_ColorPt_IHandler ()
		{
			if (cb_setLineColor_Lcom_pdftron_pdf_ColorPt_I == null)
				cb_setLineColor_Lcom_pdftron_pdf_ColorPt_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SetLineColor_Lcom_pdftron_pdf_ColorPt_I);
			return cb_setLineColor_Lcom_pdftron_pdf_ColorPt_I;
		}

		static void n_SetLineColor_Lcom_pdftron_pdf_ColorPt_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.Annots.FreeText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java color handle without taking ownership; the int argument p1 arrives by
			// value and needs no conversion.
			var p0 = global::Java.Lang.Object.GetObject<ixratra.PDF.ColorPt> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetLineColor (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FreeText']/method[@name='setLineColor' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.ColorPt'] and parameter[2][@type='int']]"
		[Register ("setLineColor", "(Lcom/pdftron/pdf/ColorPt;I)V", "GetSetLineColor_Lcom_pdftron_pdf_ColorPt_IHandler")]
		public virtual unsafe void SetLineColor (ixratra.PDF.ColorPt p0, int p1)
		{
			// Two stack slots: the color handle first, then the int, following
			// "(Lcom/pdftron/pdf/ColorPt;I)V".
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null color becomes a Java null reference.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setLineColor.(Lcom/pdftron/pdf/ColorPt;I)V", this, __args);
			// Only p0 needs KeepAlive; the int is a plain value with no handle.
			GC.KeepAlive (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for Java calls of setTextColor(ColorPt, int).
		/// </summary>
		static Delegate cb_setTextColor_Lcom_pdftron_pdf_ColorPt_I;
#pragma warning restore 0169
		static Delegate GetSetTextColor_Lcom_pdftron_pdf_ColorPt_IHandler ()
		{
			if (cb_setTextColor_Lcom_pdftron_pdf_ColorPt_I == null)
				cb_setTextColor_Lcom_pdftron_pdf_ColorPt_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SetTextColor_Lcom_pdftron_pdf_ColorPt_I);
			return cb_setTextColor_Lcom_pdftron_pdf_ColorPt_I;
		}

		static void n_SetTextColor_Lcom_pdftron_pdf_ColorPt_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.Annots.FreeText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<ixratra.PDF.ColorPt> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual SetTextColor so managed overrides see Java-side calls.
			__this.SetTextColor (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='FreeText']/method[@name='setTextColor' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.ColorPt'] and parameter[2][@type='int']]"
		[Register ("setTextColor", "(Lcom/pdftron/pdf/ColorPt;I)V", "GetSetTextColor_Lcom_pdftron_pdf_ColorPt_IHandler")]
		public virtual unsafe void SetTextColor (ixratra.PDF.ColorPt p0, int p1)
		{
			// Same two-slot layout as SetLineColor: color handle, then int.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			// Calls the Java setter by its full signature key; the color and the int are passed
			// together in one call.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setTextColor.(Lcom/pdftron/pdf/ColorPt;I)V", this, __args);
			// Keeps the color wrapper, and so its handle, reachable until the Java call completes.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// The single member table for this class, bound to the JNI class name and to
		/// typeof(FreeText). Every constructor, property and method above looks up its Java method
		/// through it by "name.signature" strings. Each key must match a method on that Java class,
		/// or the lookup fails when the member is first used.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/annots/FreeText", typeof (FreeText));
	}
}
