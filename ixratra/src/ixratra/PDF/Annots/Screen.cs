/*
 * Wraps a Java screen-annotation object for C#. Each annotation property and both color setters
 * forward to the Java object through JNI calls, looked up by "name.signature" keys in one member
 * table for this class. Calls also run the other way: when Java code calls one of these methods on
 * an object whose class comes from a managed subclass, the runtime reaches a static n_ callback.
 * Each callback is handed to the runtime by a Get...Handler method, which builds the delegate on
 * first request and caches it in a static cb_ field. Getters turn returned Java references into
 * managed objects or strings and release the local reference, while setters pass raw handles and
 * keep the managed arguments alive until Java returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace ixratra.PDF.Annots {
	/// <summary>
	/// <para>Screen annotation.</para>
	/// </summary>
	/// <java-name>
	/// com/pdftron/pdf/annots/Screen
	/// </java-name>
	[global::Android.Runtime.Register ("com/pdftron/pdf/annots/Screen", DoNotGenerateAcw=true)]
	public class Screen : global::ixratra.PDF.Annots.Annot {

		/// <summary>
		/// Static cache of callback delegates, one per Java method that a managed subclass can take
		/// over. Each field stays null until its Get...Handler is first asked for it, then holds
		/// that delegate so the runtime reuses it instead of wrapping the n_ method again.
		/// </summary>
		static System.Delegate cb_getAction;
		static System.Delegate cb_setAction_Lcom_pdftron_pdf_Action_;
		static System.Delegate cb_getBackgroundColor;
		static System.Delegate cb_getBackgroundColorCompNum;
		static System.Delegate cb_getBorderColor;
		static System.Delegate cb_getBorderColorCompNum;
		static System.Delegate cb_getFitFull;
		static System.Delegate cb_setFitFull_Z;
		static System.Delegate cb_getHIconLeftOver;
		static System.Delegate cb_setHIconLeftOver_D;
		static System.Delegate cb_getIconCaptionRelation;
		static System.Delegate cb_setIconCaptionRelation_I;
		static System.Delegate cb_getMouseDownCaptionText;
		static System.Delegate cb_setMouseDownCaptionText_Ljava_lang_String_;
		static System.Delegate cb_getRolloverCaptionText;
		static System.Delegate cb_setRolloverCaptionText_Ljava_lang_String_;
		static System.Delegate cb_getScaleCondition;
		/// <summary>
		/// This field name starts with an upper-case S after the prefix, unlike its neighbours;
		/// GetSetScaleCondition_IHandler reads and writes it under exactly this spelling, so a
		/// rename must change both places together.
		/// </summary>
		static System.Delegate cb_SetScaleCondition_I;
		static System.Delegate cb_getScaleType;
		static System.Delegate cb_setScaleType_I;
		static System.Delegate cb_getStaticCaptionText;
		static System.Delegate cb_setStaticCaptionText_Ljava_lang_String_;
		static System.Delegate cb_getTitle;
		static System.Delegate cb_setTitle_Ljava_lang_String_;
		static System.Delegate cb_getVIconLeftOver;
		static System.Delegate cb_setVIconLeftOver_D;
		/// <summary>
		/// The two color-setter callbacks take a ColorPt handle plus an int, so their delegates
		/// have one more parameter than the single-value setters above.
		/// </summary>
		static System.Delegate cb_setBackgroundColor_Lcom_pdftron_pdf_ColorPt_I;
		static System.Delegate cb_setBorderColor_Lcom_pdftron_pdf_ColorPt_I;

		/// <summary>
		/// Resolves the Java class and caches method and constructor IDs, keyed by the
		/// "name.signature" strings used throughout this class. It is declared new so this type
		/// does not share the base annotation table, which would look up these methods on the wrong
		/// Java class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/annots/Screen", typeof (Screen));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the member table, for code that needs the
		/// class as a plain IntPtr.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base wrapper this class's member table, so that base code invoking through
		/// JniPeerMembers resolves methods against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this reports the Java class and managed type this wrapper
		/// stands for. The runtime compares them with an instance's actual type when deciding how
		/// to dispatch a call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists. The transfer value tells the base whether to
		/// take over the given reference or leave it with the caller. The runtime needs this
		/// signature when GetObject must build a managed wrapper for a Java object of this class.
		/// </summary>
		protected Screen (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Screen']/constructor[@name='Screen' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Annot']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/Annot;)V", "")]
		public unsafe Screen (global::ixratra.PDF.Annots.Annot p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object already exists and this managed peer is being
			// attached to it, as when Java constructed a subclass instance first. Creating another
			// Java object here would bind the wrapper to a different object, so construction
			// stops.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The copy constructor's only argument is the source annotation's handle; a null
				// p0 becomes a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// GetType() is passed so a managed subclass gets its own Java peer class rather
				// than a plain Screen. SetHandle takes ownership of the returned local reference
				// before FinishCreateInstance completes construction, so the wrapper already owns
				// its handle by then.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/Annot;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/Annot;)V", this, __args);
			} finally {
				// Only p0's raw handle was copied into __args. Its wrapper must stay reachable
				// until the JNI call ends, or its Java reference could be released while Java is
				// still using it.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Screen']/constructor[@name='Screen' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Screen () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the copy constructor: an attached peer must not create a second
			// Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// With no constructor arguments, null stands in for the argument array. The
				// create, own and finish order otherwise matches the copy constructor, and the
				// empty finally has nothing to keep alive.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// The Register attribute on the Action getter names this method. The runtime calls it when
		/// registering native methods for a Java subclass, and the returned delegate routes Java
		/// calls of getAction to n_GetAction. JNINativeWrapper.CreateDelegate wraps the target so
		/// that managed exceptions are dealt with at the JNI boundary instead of unwinding through
		/// Java frames.
		/// </summary>
		static Delegate GetGetActionHandler ()
		{
			if (cb_getAction == null)
				cb_getAction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAction);
			return cb_getAction;
		}

		/// <summary>
		/// Entry point from Java. jnienv and native__this are the raw environment and receiver.
		/// GetObject with DoNotTransfer finds or creates the managed wrapper without taking the
		/// receiver reference, which the JVM still owns. Reading the virtual property means a
		/// managed override supplies the answer.
		/// </summary>
		static IntPtr n_GetAction (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a new local reference to the result, or zero when Action is
			// null. The JVM frees that reference once the native call returns.
			return JNIEnv.ToLocalJniHandle (__this.Action);
		}

		static Delegate GetSetAction_Lcom_pdftron_pdf_Action_Handler ()
		{
			if (cb_setAction_Lcom_pdftron_pdf_Action_ == null)
				cb_setAction_Lcom_pdftron_pdf_Action_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAction_Lcom_pdftron_pdf_Action_);
			return cb_setAction_Lcom_pdftron_pdf_Action_;
		}

		/// <summary>
		/// Both the receiver and the incoming Action are looked up without transfer, because these
		/// argument references belong to the calling Java frame. A Java null argument yields a null
		/// managed Action.
		/// </summary>
		static void n_SetAction_Lcom_pdftron_pdf_Action_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Action p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Action> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Action = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Screen']/method[@name='getAction' and count(parameter)=0]"
		public virtual unsafe global::ixratra.PDF.Action Action {
			[Register ("getAction", "()Lcom/pdftron/pdf/Action;", "GetGetActionHandler")]
			get {
				// InvokeVirtualObjectMethod yields a local reference. GetObject with
				// TransferLocalRef takes it over and releases it, returns null for a Java null,
				// and reuses a managed wrapper already registered for the same Java object.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Action> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAction.()Lcom/pdftron/pdf/Action;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAction", "(Lcom/pdftron/pdf/Action;)V", "GetSetAction_Lcom_pdftron_pdf_Action_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Action is sent as a zero handle. The KeepAlive after the call keeps the
				// wrapper, and with it the reference behind the copied handle, alive until Java
				// returns.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setAction.(Lcom/pdftron/pdf/Action;)V", this, __args);
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// BackgroundColor has only a getter. Writing the color goes through SetBackgroundColor,
		/// which takes an extra int alongside the ColorPt.
		/// </summary>
		static Delegate GetGetBackgroundColorHandler ()
		{
			if (cb_getBackgroundColor == null)
				cb_getBackgroundColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBackgroundColor);
			return cb_getBackgroundColor;
		}

		static IntPtr n_GetBackgroundColor (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BackgroundColor);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Screen']/method[@name='getBackgroundColor' and count(parameter)=0]"
		public virtual unsafe global::ixratra.PDF.ColorPt BackgroundColor {
			[Register ("getBackgroundColor", "()Lcom/pdftron/pdf/ColorPt;", "GetGetBackgroundColorHandler")]
			get {
				// Each read wraps whatever ColorPt Java returns. Whether two reads give the same
				// managed object depends on whether Java returns the same object, since wrappers
				// are matched per Java object.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.ColorPt> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getBackgroundColor.()Lcom/pdftron/pdf/ColorPt;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetBackgroundColorCompNumHandler ()
		{
			if (cb_getBackgroundColorCompNum == null)
				cb_getBackgroundColorCompNum = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBackgroundColorCompNum);
			return cb_getBackgroundColorCompNum;
		}

		/// <summary>
		/// An int result crosses JNI by value, so unlike the object callbacks there is no local
		/// reference to create for the return.
		/// </summary>
		static int n_GetBackgroundColorCompNum (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BackgroundColorCompNum;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Screen']/method[@name='getBackgroundColorCompNum' and count(parameter)=0]"
		public virtual unsafe int BackgroundColorCompNum {
			[Register ("getBackgroundColorCompNum", "()I", "GetGetBackgroundColorCompNumHandler")]
			get {
				// A parameterless primitive call passes null for the argument array, and there is
				// no returned reference to release.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getBackgroundColorCompNum.()I", this, null);
			}
		}

		static Delegate GetGetBorderColorHandler ()
		{
			if (cb_getBorderColor == null)
				cb_getBorderColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBorderColor);
			return cb_getBorderColor;
		}

		/// <summary>
		/// Mirrors n_GetBackgroundColor: a new local reference to the border color goes back to
		/// Java, or zero for null.
		/// </summary>
		static IntPtr n_GetBorderColor (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BorderColor);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Screen']/method[@name='getBorderColor' and count(parameter)=0]"
		public virtual unsafe global::ixratra.PDF.ColorPt BorderColor {
			[Register ("getBorderColor", "()Lcom/pdftron/pdf/ColorPt;", "GetGetBorderColorHandler")]
			get {
				// Same ownership handling as BackgroundColor: the returned local reference is
				// taken over and freed by GetObject.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.ColorPt> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getBorderColor.()Lcom/pdftron/pdf/ColorPt;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetBorderColorCompNumHandler ()
		{
			if (cb_getBorderColorCompNum == null)
				cb_getBorderColorCompNum = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBorderColorCompNum);
			return cb_getBorderColorCompNum;
		}

		static int n_GetBorderColorCompNum (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BorderColorCompNum;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Screen']/method[@name='getBorderColorCompNum' and count(parameter)=0]"
		public virtual unsafe int BorderColorCompNum {
			[Register ("getBorderColorCompNum", "()I", "GetGetBorderColorCompNumHandler")]
			get {
				// Returned unchanged from Java; no managed check ties this count to the ColorPt
				// returned by BorderColor.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getBorderColorCompNum.()I", this, null);
			}
		}

		static Delegate GetGetFitFullHandler ()
		{
			if (cb_getFitFull == null)
				cb_getFitFull = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetFitFull);
			return cb_getFitFull;
		}

		/// <summary>
		/// Boolean callbacks need no reference handling; the managed bool is returned to Java as a
		/// JNI boolean.
		/// </summary>
		static bool n_GetFitFull (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FitFull;
		}

		static Delegate GetSetFitFull_ZHandler ()
		{
			if (cb_setFitFull_Z == null)
				cb_setFitFull_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetFitFull_Z);
			return cb_setFitFull_Z;
		}

		/// <summary>
		/// The _Z suffix repeats the JNI type code of the parameter (Z for boolean), just as _D
		/// marks double and _I marks int below. This keeps the callback names distinct per
		/// signature.
		/// </summary>
		static void n_SetFitFull_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FitFull = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Screen']/method[@name='getFitFull' and count(parameter)=0]"
		public virtual unsafe bool FitFull {
			[Register ("getFitFull", "()Z", "GetGetFitFullHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getFitFull.()Z", this, null);
			}
			[Register ("setFitFull", "(Z)V", "GetSetFitFull_ZHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool goes by value inside the stack-allocated argument; no KeepAlive is
				// needed because no managed object backs it.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setFitFull.(Z)V", this, __args);
			}
		}

		static Delegate GetGetHIconLeftOverHandler ()
		{
			if (cb_getHIconLeftOver == null)
				cb_getHIconLeftOver = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetHIconLeftOver);
			return cb_getHIconLeftOver;
		}

		/// <summary>
		/// Double results come straight back from the virtual property; a managed override can
		/// return any double, including NaN, and it reaches Java unchanged.
		/// </summary>
		static double n_GetHIconLeftOver (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HIconLeftOver;
		}

		static Delegate GetSetHIconLeftOver_DHandler ()
		{
			if (cb_setHIconLeftOver_D == null)
				cb_setHIconLeftOver_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetHIconLeftOver_D);
			return cb_setHIconLeftOver_D;
		}

		static void n_SetHIconLeftOver_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HIconLeftOver = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Screen']/method[@name='getHIconLeftOver' and count(parameter)=0]"
		public virtual unsafe double HIconLeftOver {
			[Register ("getHIconLeftOver", "()D", "GetGetHIconLeftOverHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getHIconLeftOver.()D", this, null);
			}
			[Register ("setHIconLeftOver", "(D)V", "GetSetHIconLeftOver_DHandler")]
			set {
				// No range check is made on the managed side; whatever double is assigned is
				// passed to Java as is, and any limits are applied there, if at all.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setHIconLeftOver.(D)V", this, __args);
			}
		}

		static Delegate GetGetIconCaptionRelationHandler ()
		{
			if (cb_getIconCaptionRelation == null)
				cb_getIconCaptionRelation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetIconCaptionRelation);
			return cb_getIconCaptionRelation;
		}

		static int n_GetIconCaptionRelation (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed property's int as is, so an override decides the value Java
			// sees.
			return __this.IconCaptionRelation;
		}

		static Delegate GetSetIconCaptionRelation_IHandler ()
		{
			if (cb_setIconCaptionRelation_I == null)
				cb_setIconCaptionRelation_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetIconCaptionRelation_I);
			return cb_setIconCaptionRelation_I;
		}

		static void n_SetIconCaptionRelation_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.IconCaptionRelation = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Screen']/method[@name='getIconCaptionRelation' and count(parameter)=0]"
		public virtual unsafe int IconCaptionRelation {
			[Register ("getIconCaptionRelation", "()I", "GetGetIconCaptionRelationHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getIconCaptionRelation.()I", this, null);
			}
			[Register ("setIconCaptionRelation", "(I)V", "GetSetIconCaptionRelation_IHandler")]
			set {
				// Any int is forwarded. The managed side does not limit it to the caption
				// constants at the end of this class, ENoIcon (0) through ECOverlayI (6).
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setIconCaptionRelation.(I)V", this, __args);
			}
		}

		static Delegate GetGetMouseDownCaptionTextHandler ()
		{
			if (cb_getMouseDownCaptionText == null)
				cb_getMouseDownCaptionText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMouseDownCaptionText);
			return cb_getMouseDownCaptionText;
		}

		static IntPtr n_GetMouseDownCaptionText (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a new Java string as a local reference returned to the caller, or
			// zero when the managed text is null, so Java receives null.
			return JNIEnv.NewString (__this.MouseDownCaptionText);
		}

		static Delegate GetSetMouseDownCaptionText_Ljava_lang_String_Handler ()
		{
			if (cb_setMouseDownCaptionText_Ljava_lang_String_ == null)
				cb_setMouseDownCaptionText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMouseDownCaptionText_Ljava_lang_String_);
			return cb_setMouseDownCaptionText_Ljava_lang_String_;
		}

		static void n_SetMouseDownCaptionText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString with DoNotTransfer copies the Java string into a managed string without
			// deleting the argument reference, which belongs to the calling Java frame.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MouseDownCaptionText = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Screen']/method[@name='getMouseDownCaptionText' and count(parameter)=0]"
		public virtual unsafe string MouseDownCaptionText {
			[Register ("getMouseDownCaptionText", "()Ljava/lang/String;", "GetGetMouseDownCaptionTextHandler")]
			get {
				// GetString with TransferLocalRef converts the returned Java string and deletes
				// its local reference; a Java null becomes a managed null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMouseDownCaptionText.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMouseDownCaptionText", "(Ljava/lang/String;)V", "GetSetMouseDownCaptionText_Ljava_lang_String_Handler")]
			set {
				// NewString makes a local reference for the value, zero for null. The finally
				// deletes it even when the Java call throws, because local references created on
				// the managed side are otherwise held until the current JNI frame ends and can
				// pile up across many calls.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setMouseDownCaptionText.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetRolloverCaptionTextHandler ()
		{
			if (cb_getRolloverCaptionText == null)
				cb_getRolloverCaptionText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRolloverCaptionText);
			return cb_getRolloverCaptionText;
		}

		static IntPtr n_GetRolloverCaptionText (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same string handling as n_GetMouseDownCaptionText: a new local reference, or zero
			// for a null caption.
			return JNIEnv.NewString (__this.RolloverCaptionText);
		}

		static Delegate GetSetRolloverCaptionText_Ljava_lang_String_Handler ()
		{
			if (cb_setRolloverCaptionText_Ljava_lang_String_ == null)
				cb_setRolloverCaptionText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRolloverCaptionText_Ljava_lang_String_);
			return cb_setRolloverCaptionText_Ljava_lang_String_;
		}

		static void n_SetRolloverCaptionText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RolloverCaptionText = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Screen']/method[@name='getRolloverCaptionText' and count(parameter)=0]"
		public virtual unsafe string RolloverCaptionText {
			[Register ("getRolloverCaptionText", "()Ljava/lang/String;", "GetGetRolloverCaptionTextHandler")]
			get {
				// Converted and freed exactly as for MouseDownCaptionText; only the Java method
				// key differs.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRolloverCaptionText.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setRolloverCaptionText", "(Ljava/lang/String;)V", "GetSetRolloverCaptionText_Ljava_lang_String_Handler")]
			set {
				// The local reference is released in finally after the call, whether or not Java
				// throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setRolloverCaptionText.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetScaleConditionHandler ()
		{
			if (cb_getScaleCondition == null)
				cb_getScaleCondition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetScaleCondition);
			return cb_getScaleCondition;
		}

		static int n_GetScaleCondition (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Scale-condition values share numbers with other constant groups: EAlways and
			// EAnamorphic are both 0, ENever and ECAboveI are both 3. An int read here means
			// something only in light of the property it came from.
			return __this.ScaleCondition;
		}

		static Delegate GetSetScaleCondition_IHandler ()
		{
			if (cb_SetScaleCondition_I == null)
				cb_SetScaleCondition_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetScaleCondition_I);
			return cb_SetScaleCondition_I;
		}

		static void n_SetScaleCondition_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ScaleCondition = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Screen']/method[@name='getScaleCondition' and count(parameter)=0]"
		public virtual unsafe int ScaleCondition {
			[Register ("getScaleCondition", "()I", "GetGetScaleConditionHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getScaleCondition.()I", this, null);
			}
			[Register ("SetScaleCondition", "(I)V", "GetSetScaleCondition_IHandler")]
			set {
				// Any int is passed through unchecked, so 0 through 3 (EAlways, EWhenBigger,
				// EWhenSmaller, ENever) are not enforced on the managed side.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("SetScaleCondition.(I)V", this, __args);
			}
		}

		static Delegate GetGetScaleTypeHandler ()
		{
			if (cb_getScaleType == null)
				cb_getScaleType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetScaleType);
			return cb_getScaleType;
		}

		static int n_GetScaleType (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed ScaleType unchanged, so a subclass override decides what Java
			// reads.
			return __this.ScaleType;
		}

		static Delegate GetSetScaleType_IHandler ()
		{
			if (cb_setScaleType_I == null)
				cb_setScaleType_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetScaleType_I);
			return cb_setScaleType_I;
		}

		static void n_SetScaleType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ScaleType = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Screen']/method[@name='getScaleType' and count(parameter)=0]"
		public virtual unsafe int ScaleType {
			[Register ("getScaleType", "()I", "GetGetScaleTypeHandler")]
			get {
				// The declared values are EAnamorphic (0) and EProportional (1), but the getter
				// returns whatever int Java reports.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getScaleType.()I", this, null);
			}
			[Register ("setScaleType", "(I)V", "GetSetScaleType_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setScaleType.(I)V", this, __args);
			}
		}

		static Delegate GetGetStaticCaptionTextHandler ()
		{
			if (cb_getStaticCaptionText == null)
				cb_getStaticCaptionText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStaticCaptionText);
			return cb_getStaticCaptionText;
		}

		static IntPtr n_GetStaticCaptionText (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null managed caption becomes a zero handle, which Java sees as null.
			return JNIEnv.NewString (__this.StaticCaptionText);
		}

		static Delegate GetSetStaticCaptionText_Ljava_lang_String_Handler ()
		{
			if (cb_setStaticCaptionText_Ljava_lang_String_ == null)
				cb_setStaticCaptionText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStaticCaptionText_Ljava_lang_String_);
			return cb_setStaticCaptionText_Ljava_lang_String_;
		}

		static void n_SetStaticCaptionText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StaticCaptionText = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Screen']/method[@name='getStaticCaptionText' and count(parameter)=0]"
		public virtual unsafe string StaticCaptionText {
			[Register ("getStaticCaptionText", "()Ljava/lang/String;", "GetGetStaticCaptionTextHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getStaticCaptionText.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setStaticCaptionText", "(Ljava/lang/String;)V", "GetSetStaticCaptionText_Ljava_lang_String_Handler")]
			set {
				// As with the other string setters, the temporary Java string exists only for this
				// call and is deleted in finally.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setStaticCaptionText.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetTitleHandler ()
		{
			if (cb_getTitle == null)
				cb_getTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTitle);
			return cb_getTitle;
		}

		static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Title goes to Java as a new local reference, which the JVM frees when the callback
			// returns.
			return JNIEnv.NewString (__this.Title);
		}

		static Delegate GetSetTitle_Ljava_lang_String_Handler ()
		{
			if (cb_setTitle_Ljava_lang_String_ == null)
				cb_setTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTitle_Ljava_lang_String_);
			return cb_setTitle_Ljava_lang_String_;
		}

		static void n_SetTitle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Title = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Screen']/method[@name='getTitle' and count(parameter)=0]"
		public virtual unsafe string Title {
			[Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
			get {
				// Converts and frees the returned reference; a Java null title becomes a managed
				// null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTitle.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTitle", "(Ljava/lang/String;)V", "GetSetTitle_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setTitle.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetVIconLeftOverHandler ()
		{
			if (cb_getVIconLeftOver == null)
				cb_getVIconLeftOver = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetVIconLeftOver);
			return cb_getVIconLeftOver;
		}

		static double n_GetVIconLeftOver (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Vertical counterpart of n_GetHIconLeftOver: the double passes through by value, with
			// no reference handling.
			return __this.VIconLeftOver;
		}

		static Delegate GetSetVIconLeftOver_DHandler ()
		{
			if (cb_setVIconLeftOver_D == null)
				cb_setVIconLeftOver_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetVIconLeftOver_D);
			return cb_setVIconLeftOver_D;
		}

		static void n_SetVIconLeftOver_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.VIconLeftOver = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Screen']/method[@name='getVIconLeftOver' and count(parameter)=0]"
		public virtual unsafe double VIconLeftOver {
			[Register ("getVIconLeftOver", "()D", "GetGetVIconLeftOverHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getVIconLeftOver.()D", this, null);
			}
			[Register ("setVIconLeftOver", "(D)V", "GetSetVIconLeftOver_DHandler")]
			set {
				// The double is sent unchanged; no managed validation limits its range.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setVIconLeftOver.(D)V", this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Screen']/method[@name='create' and count(parameter)=2 and parameter[1][@type='com.pdftron.sdf.Doc'] and parameter[2][@type='com.pdftron.pdf.Rect']]"
		[Register ("create", "(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/annots/Screen;", "")]
		public static unsafe global::ixratra.PDF.Annots.Screen Create (global::ixratra.SDF.Doc p0, global::ixratra.PDF.Rect p1)
		{
			// The key joins the Java method name and its full signature. The member table uses it
			// to find and cache the static method ID, so it must match the Java declaration
			// exactly.
			const string __id = "create.(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/annots/Screen;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null document or rectangle is sent as a zero handle, so Java receives null for
			// that argument.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Static call on the Java class itself: no receiver is passed, and the result comes
			// back as a local reference.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// GetObject takes over the local reference and returns a Screen wrapper, or null if
			// Java returned null.
			var __result = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Both arguments are kept alive until after the Java call and the wrapping of its
			// result, because only their raw handles were copied into __args.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
			return __result;
		}

		static Delegate GetSetBackgroundColor_Lcom_pdftron_pdf_ColorPt_IHandler ()
		{
			if (cb_setBackgroundColor_Lcom_pdftron_pdf_ColorPt_I == null)
				cb_setBackgroundColor_Lcom_pdftron_pdf_ColorPt_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SetBackgroundColor_Lcom_pdftron_pdf_ColorPt_I);
			return cb_setBackgroundColor_Lcom_pdftron_pdf_ColorPt_I;
		}

		static void n_SetBackgroundColor_Lcom_pdftron_pdf_ColorPt_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.ColorPt p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.ColorPt> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so a managed subclass that overrides SetBackgroundColor
			// handles calls made from Java; p1 arrives as a plain int.
			__this.SetBackgroundColor (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Screen']/method[@name='setBackgroundColor' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.ColorPt'] and parameter[2][@type='int']]"
		[Register ("setBackgroundColor", "(Lcom/pdftron/pdf/ColorPt;I)V", "GetSetBackgroundColor_Lcom_pdftron_pdf_ColorPt_IHandler")]
		public virtual unsafe void SetBackgroundColor (global::ixratra.PDF.ColorPt p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null color becomes a zero handle; p1 goes as a JNI int, unchanged and unchecked on
			// the managed side.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setBackgroundColor.(Lcom/pdftron/pdf/ColorPt;I)V", this, __args);
			// Only p0 is an object backed by a Java reference, so it is the only argument that
			// needs KeepAlive; the int needs none.
			global::System.GC.KeepAlive (p0);
		}

		static Delegate GetSetBorderColor_Lcom_pdftron_pdf_ColorPt_IHandler ()
		{
			if (cb_setBorderColor_Lcom_pdftron_pdf_ColorPt_I == null)
				cb_setBorderColor_Lcom_pdftron_pdf_ColorPt_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SetBorderColor_Lcom_pdftron_pdf_ColorPt_I);
			return cb_setBorderColor_Lcom_pdftron_pdf_ColorPt_I;
		}

		static void n_SetBorderColor_Lcom_pdftron_pdf_ColorPt_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::ixratra.PDF.Annots.Screen __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.ColorPt p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.ColorPt> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Same callback route as for the background color, sending border-color calls from
			// Java to the managed virtual method.
			__this.SetBorderColor (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Screen']/method[@name='setBorderColor' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.ColorPt'] and parameter[2][@type='int']]"
		[Register ("setBorderColor", "(Lcom/pdftron/pdf/ColorPt;I)V", "GetSetBorderColor_Lcom_pdftron_pdf_ColorPt_IHandler")]
		public virtual unsafe void SetBorderColor (global::ixratra.PDF.ColorPt p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			// Invoked through the member table under its full signature; the ColorPt handle and
			// the int travel in one two-slot stack array.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setBorderColor.(Lcom/pdftron/pdf/ColorPt;I)V", this, __args);
			// Keeps the color wrapper reachable until Java has finished with the handle copied
			// into __args.
			global::System.GC.KeepAlive (p0);
		}

		// The following are fields from: com.pdftron.pdf.annots.Screen

		/// <summary>
		/// <para>Display whenever component is visible and disregard viewing preferences. </para>
		/// </summary>
		/// <java-name>
		/// e_Always
		/// </java-name>
		[Register ("e_Always")]
		public const int EAlways = (int) 0;

		/// <summary>
		/// <para>Fit without preserving the aspect ratio. </para>
		/// </summary>
		/// <java-name>
		/// e_Anamorphic
		/// </java-name>
		[Register ("e_Anamorphic")]
		public const int EAnamorphic = (int) 0;

		/// <summary>
		/// <para>Caption above icon </para>
		/// </summary>
		/// <java-name>
		/// e_CAboveI
		/// </java-name>
		[Register ("e_CAboveI")]
		public const int ECAboveI = (int) 3;

		/// <summary>
		/// <para>Caption below icon </para>
		/// </summary>
		/// <java-name>
		/// e_CBelowI
		/// </java-name>
		[Register ("e_CBelowI")]
		public const int ECBelowI = (int) 2;

		/// <summary>
		/// <para>Caption to the left of icon </para>
		/// </summary>
		/// <java-name>
		/// e_CLeftIRight
		/// </java-name>
		[Register ("e_CLeftIRight")]
		public const int ECLeftIRight = (int) 5;

		/// <summary>
		/// <para>Caption overlaid directly on the icon </para>
		/// </summary>
		/// <java-name>
		/// e_COverlayI
		/// </java-name>
		[Register ("e_COverlayI")]
		public const int ECOverlayI = (int) 6;

		/// <summary>
		/// <para>Caption to the right of icon </para>
		/// </summary>
		/// <java-name>
		/// e_CRightILeft
		/// </java-name>
		[Register ("e_CRightILeft")]
		public const int ECRightILeft = (int) 4;

		/// <summary>
		/// <para>Never display the component  </para>
		/// </summary>
		/// <java-name>
		/// e_Never
		/// </java-name>
		[Register ("e_Never")]
		public const int ENever = (int) 3;

		/// <summary>
		/// <para>No caption </para>
		/// </summary>
		/// <java-name>
		/// e_NoCaption
		/// </java-name>
		[Register ("e_NoCaption")]
		public const int ENoCaption = (int) 1;

		/// <summary>
		/// <para>No icon </para>
		/// </summary>
		/// <java-name>
		/// e_NoIcon
		/// </java-name>
		[Register ("e_NoIcon")]
		public const int ENoIcon = (int) 0;

		/// <summary>
		/// <para>Fit proportionally </para>
		/// </summary>
		/// <java-name>
		/// e_Proportional
		/// </java-name>
		[Register ("e_Proportional")]
		public const int EProportional = (int) 1;

		/// <summary>
		/// <para>Display only if component's height and/or width are greater than its representative icon or caption </para>
		/// </summary>
		/// <java-name>
		/// e_WhenBigger
		/// </java-name>
		[Register ("e_WhenBigger")]
		public const int EWhenBigger = (int) 1;

		/// <summary>
		/// <para>Display only if component's height and/or width are less than its representative icon or caption </para>
		/// </summary>
		/// <java-name>
		/// e_WhenSmaller
		/// </java-name>
		[Register ("e_WhenSmaller")]
		public const int EWhenSmaller = (int) 2;
	}
}

#pragma warning restore 1591
