/*
 * Wraps a Java widget annotation object for C# through JNI. Each property and method forwards to
 * the Java method of the same name, looked up by a "name.signature" id through the shared static
 * _members table. The public constructors create the Java object and bind its handle to the new
 * peer. The protected constructor wraps a Java object that already exists. Each Java method also
 * has a cached delegate, a handler factory named in its Register attribute, and an n_ callback,
 * which route Java calls back into a managed subclass that overrides the member.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ixratra.PDF.Annots
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/annots/Widget", DoNotGenerateAcw=true)]
	public class Widget : global::ixratra.PDF.Annot {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/field[@name='e_Always']"
		[Register ("e_Always")]
		public const int EAlways = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/field[@name='e_Anamorphic']"
		[Register ("e_Anamorphic")]
		public const int EAnamorphic = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/field[@name='e_CAboveI']"
		[Register ("e_CAboveI")]
		public const int ECAboveI = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/field[@name='e_CBelowI']"
		[Register ("e_CBelowI")]
		public const int ECBelowI = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/field[@name='e_CLeftIRight']"
		[Register ("e_CLeftIRight")]
		public const int ECLeftIRight = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/field[@name='e_COverlayI']"
		[Register ("e_COverlayI")]
		public const int ECOverlayI = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/field[@name='e_CRightILeft']"
		[Register ("e_CRightILeft")]
		public const int ECRightILeft = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/field[@name='e_Never']"
		[Register ("e_Never")]
		public const int ENever = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/field[@name='e_NoCaption']"
		[Register ("e_NoCaption")]
		public const int ENoCaption = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/field[@name='e_NoIcon']"
		[Register ("e_NoIcon")]
		public const int ENoIcon = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/field[@name='e_Proportional']"
		[Register ("e_Proportional")]
		public const int EProportional = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/field[@name='e_WhenBigger']"
		[Register ("e_WhenBigger")]
		public const int EWhenBigger = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/field[@name='e_WhenSmaller']"
		[Register ("e_WhenSmaller")]
		public const int EWhenSmaller = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/field[@name='e_invert']"
		[Register ("e_invert")]
		public const int EInvert = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/field[@name='e_none']"
		[Register ("e_none")]
		public const int ENone = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/field[@name='e_outline']"
		[Register ("e_outline")]
		public const int EOutline = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/field[@name='e_push']"
		[Register ("e_push")]
		public const int EPush = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/field[@name='e_toggle']"
		[Register ("e_toggle")]
		public const int EToggle = (int) 4;

		/// <summary>
		/// Handle of the JNI class object for the Java Widget class, read from _members. The new
		/// modifier hides Annot's class_ref, so code in this type resolves against this class and
		/// not the parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own member table lets the Java.Lang.Object machinery resolve
		/// methods on the Java Widget class instead of on the base annotation class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base runtime the Java class and managed type
		/// for this binding level. Both come from _members, so they always describe the same pair.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists. The
		/// transfer value decides whether this peer takes over the given reference or leaves it
		/// with the caller. No new Java object is created here.
		/// </summary>
		protected Widget (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/constructor[@name='Widget' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Annot']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/Annot;)V", "")]
		public unsafe Widget (ixratra.PDF.Annot p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor ran with IntPtr.Zero, so Handle is normally still zero at this
			// point. A nonzero handle means the peer was bound to a Java object before this body
			// ran. Creating a second Java instance would replace that binding, so the body returns
			// instead.
			if (Handle != IntPtr.Zero)
				return;
	
			// The try/finally keeps p0 alive across both creation calls, even if one of them
			// throws.
			try {
				// One argument slot is allocated on the stack, matching the single parameter in
				// the "(Lcom/pdftron/pdf/Annot;)V" signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is sent as a zero handle, which the Java constructor receives as null.
				// Otherwise the wrapper's existing Java handle is passed.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// GetType() is passed instead of typeof(Widget), so the runtime can tell a managed
				// subclass apart from Widget itself when it creates the Java instance.
				// StartCreateInstance returns the new Java reference.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/Annot;)V", GetType (), __args);
				// SetHandle binds the new reference to this peer before FinishCreateInstance runs,
				// so the peer is registered when construction completes. TransferLocalRef makes
				// the peer take over the local reference returned by StartCreateInstance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// The signature string must be identical to the one given to StartCreateInstance,
				// because both calls resolve the same Java constructor.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/Annot;)V", this, __args);
			} finally {
				// Keeps p0's wrapper reachable until the JNI calls have returned. Without this,
				// the GC could collect p0 and release its Java handle while only the raw IntPtr
				// copied into __args is still in use.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/constructor[@name='Widget' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Widget ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the other public constructor: a peer that is already bound gets no
			// second Java object.
			if (Handle != IntPtr.Zero)
				return;
	
			try {
				// Same two-phase creation as the constructor that takes an Annot, using the
				// no-argument signature and a null argument pointer.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The peer takes over the local reference returned for the new Java object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Finishes construction against the same "()V" signature that StartCreateInstance
				// used.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getAction. GetGetActionHandler fills it on
		/// the first request, and the same instance is reused afterwards.
		/// </summary>
		static Delegate cb_getAction;
#pragma warning disable 0169
		/// <summary>
		/// Handler factory named in the Register attribute on the Action getter. The runtime looks
		/// it up by that name when a managed subclass overrides Action, so renaming it would break
		/// the link. Nothing in this file calls it directly.
		/// </summary>
		static Delegate GetGetActionHandler ()
		{
			// On the first call, n_GetAction is wrapped with JNINativeWrapper.CreateDelegate
			// before caching. Later calls skip this step.
			if (cb_getAction == null)
				cb_getAction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAction);
			return cb_getAction;
		}

		/// <summary>
		/// Callback Java invokes with its JNI environment pointer and a reference to the Java
		/// object whose getAction was called.
		/// </summary>
		static IntPtr n_GetAction (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the Java caller. GetObject
			// finds or creates the managed peer for it, so the virtual Action getter runs,
			// including any override.
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a fresh local reference to the returned Action's Java
			// object. A null Action becomes a zero handle, which Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.Action);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls of setAction, created lazily in the same way as
		/// cb_getAction.
		/// </summary>
		static Delegate cb_setAction_Lcom_pdftron_pdf_Action_;
#pragma warning disable 0169
		static Delegate GetSetAction_Lcom_pdftron_pdf_Action_Handler ()
		{
			if (cb_setAction_Lcom_pdftron_pdf_Action_ == null)
				cb_setAction_Lcom_pdftron_pdf_Action_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAction_Lcom_pdftron_pdf_Action_);
			return cb_setAction_Lcom_pdftron_pdf_Action_;
		}

		/// <summary>
		/// Receives Java's setAction arguments: the environment, the target object, and the Action
		/// reference.
		/// </summary>
		static void n_SetAction_Lcom_pdftron_pdf_Action_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped without taking ownership, because Java still owns native_p0.
			global::ixratra.PDF.Action p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Action> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property lets a managed override of the Action setter
			// handle the call.
			__this.Action = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='getAction' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='setAction' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Action']]"
		public virtual unsafe global::ixratra.PDF.Action Action {
			// Ties this getter to Java's getAction method and its JNI signature. It also names
			// GetGetActionHandler as the factory the runtime uses for overrides.
			[Register ("getAction", "()Lcom/pdftron/pdf/Action;", "GetGetActionHandler")]
			get {
				// The id is the Java method name, a dot, and the JNI signature. _members resolves
				// the method from this string, so both halves must match the Java class exactly.
				const string __id = "getAction.()Lcom/pdftron/pdf/Action;";
				// Calls getAction virtually on the Java object. The result is a local reference,
				// which can be null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// With TransferLocalRef, GetObject takes ownership of the local reference while
				// wrapping it. A registered managed peer for that Java object is reused, and a
				// zero handle yields null.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Ties the setter to Java's setAction and to its handler factory for overrides.
			[Register ("setAction", "(Lcom/pdftron/pdf/Action;)V", "GetSetAction_Lcom_pdftron_pdf_Action_Handler")]
			set {
				const string __id = "setAction.(Lcom/pdftron/pdf/Action;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed as a zero handle, so Java receives null. Otherwise
					// the Action wrapper's handle is passed.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value's wrapper alive until setAction has returned, the same reason as
					// in the constructor.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of getBackgroundColor. BackgroundColor has no setter, so
		/// no setter delegate exists for this property; the color is written through
		/// SetBackgroundColor.
		/// </summary>
		static Delegate cb_getBackgroundColor;
#pragma warning disable 0169
		static Delegate GetGetBackgroundColorHandler ()
		{
			if (cb_getBackgroundColor == null)
				cb_getBackgroundColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBackgroundColor);
			return cb_getBackgroundColor;
		}

		static IntPtr n_GetBackgroundColor (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A new local reference to the ColorPt's Java object is returned for Java to own. A
			// null color becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.BackgroundColor);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getBackgroundColorCompNum. The int result crosses JNI as a plain
		/// value, so no reference handling is needed.
		/// </summary>
		static Delegate cb_getBackgroundColorCompNum;
#pragma warning disable 0169
		static Delegate GetGetBackgroundColorCompNumHandler ()
		{
			if (cb_getBackgroundColorCompNum == null)
				cb_getBackgroundColorCompNum = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBackgroundColorCompNum);
			return cb_getBackgroundColorCompNum;
		}

		static int n_GetBackgroundColorCompNum (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so an override supplies the value Java receives.
			return __this.BackgroundColorCompNum;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='getBackgroundColor' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='getBackgroundColorCompNum' and count(parameter)=0]"
		public virtual unsafe global::ixratra.PDF.ColorPt BackgroundColor {
			// Ties the getter to Java's getBackgroundColor and its handler factory.
			[Register ("getBackgroundColor", "()Lcom/pdftron/pdf/ColorPt;", "GetGetBackgroundColorHandler")]
			get {
				const string __id = "getBackgroundColor.()Lcom/pdftron/pdf/ColorPt;";
				// Nothing is cached on the managed side: every read of BackgroundColor makes a new
				// JNI call.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The ColorPt reference from Java is wrapped, and the local reference is handed
				// over to GetObject.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.ColorPt> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This value is read separately from BackgroundColor, so reading both takes two JNI calls.
		/// SetBackgroundColor, by contrast, writes a ColorPt and an int together in one call.
		/// </summary>
		public virtual unsafe int BackgroundColorCompNum {
			[Register ("getBackgroundColorCompNum", "()I", "GetGetBackgroundColorCompNumHandler")]
			get {
				const string __id = "getBackgroundColorCompNum.()I";
				// InvokeVirtualInt32Method returns the Java int directly.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// The border color handlers mirror the background ones: a ColorPt getter, an int getter,
		/// and a two-argument setter further down.
		/// </summary>
		static Delegate cb_getBorderColor;
#pragma warning disable 0169
		static Delegate GetGetBorderColorHandler ()
		{
			if (cb_getBorderColor == null)
				cb_getBorderColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBorderColor);
			return cb_getBorderColor;
		}

		static IntPtr n_GetBorderColor (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a local reference to the border color, or a zero handle when it is null.
			return JNIEnv.ToLocalJniHandle (__this.BorderColor);
		}
#pragma warning restore 0169

		static Delegate cb_getBorderColorCompNum;
#pragma warning disable 0169
		static Delegate GetGetBorderColorCompNumHandler ()
		{
			if (cb_getBorderColorCompNum == null)
				cb_getBorderColorCompNum = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBorderColorCompNum);
			return cb_getBorderColorCompNum;
		}

		static int n_GetBorderColorCompNum (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the int from the virtual property unchanged.
			return __this.BorderColorCompNum;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='getBorderColor' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='getBorderColorCompNum' and count(parameter)=0]"
		public virtual unsafe global::ixratra.PDF.ColorPt BorderColor {
			[Register ("getBorderColor", "()Lcom/pdftron/pdf/ColorPt;", "GetGetBorderColorHandler")]
			get {
				// Same id layout as the other getters: the method name, a dot, then the signature.
				const string __id = "getBorderColor.()Lcom/pdftron/pdf/ColorPt;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned ColorPt and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.ColorPt> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe int BorderColorCompNum {
			[Register ("getBorderColorCompNum", "()I", "GetGetBorderColorCompNumHandler")]
			get {
				const string __id = "getBorderColorCompNum.()I";
				// Plain int result; there is no reference to release.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of getFitFull.
		/// </summary>
		static Delegate cb_getFitFull;
#pragma warning disable 0169
		static Delegate GetGetFitFullHandler ()
		{
			if (cb_getFitFull == null)
				cb_getFitFull = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetFitFull);
			return cb_getFitFull;
		}

		/// <summary>
		/// The delegate signature declares a bool return for this Java boolean method.
		/// </summary>
		static bool n_GetFitFull (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FitFull;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls of setFitFull; the _Z suffix follows the JNI code for
		/// boolean.
		/// </summary>
		static Delegate cb_setFitFull_Z;
#pragma warning disable 0169
		static Delegate GetSetFitFull_ZHandler ()
		{
			if (cb_setFitFull_Z == null)
				cb_setFitFull_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetFitFull_Z);
			return cb_setFitFull_Z;
		}

		static void n_SetFitFull_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The bool from Java is assigned through the virtual property, so an override sees it.
			__this.FitFull = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='getFitFull' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='setFitFull' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public virtual unsafe bool FitFull {
			// Z is the JNI type code for boolean, in both the Register signature and the id below.
			[Register ("getFitFull", "()Z", "GetGetFitFullHandler")]
			get {
				const string __id = "getFitFull.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setFitFull", "(Z)V", "GetSetFitFull_ZHandler")]
			set {
				const string __id = "setFitFull.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool fills a single argument slot. No handle is involved, so there is
					// nothing to keep alive or release.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getHIconLeftOver, whose Java result is a double.
		/// </summary>
		static Delegate cb_getHIconLeftOver;
#pragma warning disable 0169
		static Delegate GetGetHIconLeftOverHandler ()
		{
			if (cb_getHIconLeftOver == null)
				cb_getHIconLeftOver = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetHIconLeftOver);
			return cb_getHIconLeftOver;
		}

		static double n_GetHIconLeftOver (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The double returns to Java as a plain value.
			return __this.HIconLeftOver;
		}
#pragma warning restore 0169

		static Delegate cb_setHIconLeftOver_D;
#pragma warning disable 0169
		static Delegate GetSetHIconLeftOver_DHandler ()
		{
			if (cb_setHIconLeftOver_D == null)
				cb_setHIconLeftOver_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetHIconLeftOver_D);
			return cb_setHIconLeftOver_D;
		}

		/// <summary>
		/// Receives the double Java passed to setHIconLeftOver.
		/// </summary>
		static void n_SetHIconLeftOver_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HIconLeftOver = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='getHIconLeftOver' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='setHIconLeftOver' and count(parameter)=1 and parameter[1][@type='double']]"
		public virtual unsafe double HIconLeftOver {
			// D is the JNI type code for double in this signature.
			[Register ("getHIconLeftOver", "()D", "GetGetHIconLeftOverHandler")]
			get {
				const string __id = "getHIconLeftOver.()D";
				// InvokeVirtualDoubleMethod returns the Java double as is.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
			[Register ("setHIconLeftOver", "(D)V", "GetSetHIconLeftOver_DHandler")]
			set {
				const string __id = "setHIconLeftOver.(D)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Any double, including NaN or negative values, is forwarded unchanged to
					// setHIconLeftOver. The managed side applies no range check.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of getHighlightingMode.
		/// </summary>
		static Delegate cb_getHighlightingMode;
#pragma warning disable 0169
		static Delegate GetGetHighlightingModeHandler ()
		{
			if (cb_getHighlightingMode == null)
				cb_getHighlightingMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHighlightingMode);
			return cb_getHighlightingMode;
		}

		static int n_GetHighlightingMode (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HighlightingMode;
		}
#pragma warning restore 0169

		static Delegate cb_setHighlightingMode_I;
#pragma warning disable 0169
		static Delegate GetSetHighlightingMode_IHandler ()
		{
			if (cb_setHighlightingMode_I == null)
				cb_setHighlightingMode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHighlightingMode_I);
			return cb_setHighlightingMode_I;
		}

		static void n_SetHighlightingMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int from Java goes through the virtual property without validation.
			__this.HighlightingMode = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='getHighlightingMode' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='setHighlightingMode' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int HighlightingMode {
			// This property is a plain int, not an enum, so any value reaches Java unchecked.
			// Several constants declared above share values; for example, EAlways, EAnamorphic,
			// ENoIcon and ENone are all 0. A number read back therefore cannot show which constant
			// was used to set it.
			[Register ("getHighlightingMode", "()I", "GetGetHighlightingModeHandler")]
			get {
				const string __id = "getHighlightingMode.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setHighlightingMode", "(I)V", "GetSetHighlightingMode_IHandler")]
			set {
				const string __id = "setHighlightingMode.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The int is passed as one argument slot.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getIconCaptionRelation, another int-valued accessor.
		/// </summary>
		static Delegate cb_getIconCaptionRelation;
#pragma warning disable 0169
		static Delegate GetGetIconCaptionRelationHandler ()
		{
			if (cb_getIconCaptionRelation == null)
				cb_getIconCaptionRelation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetIconCaptionRelation);
			return cb_getIconCaptionRelation;
		}

		static int n_GetIconCaptionRelation (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IconCaptionRelation;
		}
#pragma warning restore 0169

		static Delegate cb_setIconCaptionRelation_I;
#pragma warning disable 0169
		static Delegate GetSetIconCaptionRelation_IHandler ()
		{
			if (cb_setIconCaptionRelation_I == null)
				cb_setIconCaptionRelation_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetIconCaptionRelation_I);
			return cb_setIconCaptionRelation_I;
		}

		static void n_SetIconCaptionRelation_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the int straight to the virtual setter.
			__this.IconCaptionRelation = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='getIconCaptionRelation' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='setIconCaptionRelation' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int IconCaptionRelation {
			[Register ("getIconCaptionRelation", "()I", "GetGetIconCaptionRelationHandler")]
			get {
				const string __id = "getIconCaptionRelation.()I";
				// Returns the Java int with no mapping to the constants.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setIconCaptionRelation", "(I)V", "GetSetIconCaptionRelation_IHandler")]
			set {
				const string __id = "setIconCaptionRelation.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Any int, including one outside the declared constants, is sent to
					// setIconCaptionRelation.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getMouseDownCaptionText. This is the first of three string
		/// properties that share the same marshaling pattern.
		/// </summary>
		static Delegate cb_getMouseDownCaptionText;
#pragma warning disable 0169
		static Delegate GetGetMouseDownCaptionTextHandler ()
		{
			if (cb_getMouseDownCaptionText == null)
				cb_getMouseDownCaptionText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMouseDownCaptionText);
			return cb_getMouseDownCaptionText;
		}

		static IntPtr n_GetMouseDownCaptionText (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewString copies the managed string into a new Java string and returns a
			// local reference, which Java takes over as the method result.
			return JNIEnv.NewString (__this.MouseDownCaptionText);
		}
#pragma warning restore 0169

		static Delegate cb_setMouseDownCaptionText_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMouseDownCaptionText_Ljava_lang_String_Handler ()
		{
			if (cb_setMouseDownCaptionText_Ljava_lang_String_ == null)
				cb_setMouseDownCaptionText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMouseDownCaptionText_Ljava_lang_String_);
			return cb_setMouseDownCaptionText_Ljava_lang_String_;
		}

		static void n_SetMouseDownCaptionText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed one without deleting native_p0,
			// which still belongs to Java.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MouseDownCaptionText = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='getMouseDownCaptionText' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='setMouseDownCaptionText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public virtual unsafe string MouseDownCaptionText {
			[Register ("getMouseDownCaptionText", "()Ljava/lang/String;", "GetGetMouseDownCaptionTextHandler")]
			get {
				const string __id = "getMouseDownCaptionText.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString with TransferLocalRef converts the returned Java string and frees the
				// local reference. A null result from Java yields a null string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMouseDownCaptionText", "(Ljava/lang/String;)V", "GetSetMouseDownCaptionText_Ljava_lang_String_Handler")]
			set {
				const string __id = "setMouseDownCaptionText.(Ljava/lang/String;)V";
				// The Java string is created before the try block, so the finally block can always
				// delete it. Without DeleteLocalRef, local references stay alive until the native
				// frame returns, so repeated sets inside one frame would pile them up.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Runs even if setMouseDownCaptionText throws, so the local reference is never
					// leaked.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getRolloverCaptionText. It follows the same string pattern as the
		/// mouse-down caption.
		/// </summary>
		static Delegate cb_getRolloverCaptionText;
#pragma warning disable 0169
		static Delegate GetGetRolloverCaptionTextHandler ()
		{
			if (cb_getRolloverCaptionText == null)
				cb_getRolloverCaptionText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRolloverCaptionText);
			return cb_getRolloverCaptionText;
		}

		static IntPtr n_GetRolloverCaptionText (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The local reference from NewString becomes Java's return value, so it is not deleted
			// here.
			return JNIEnv.NewString (__this.RolloverCaptionText);
		}
#pragma warning restore 0169

		static Delegate cb_setRolloverCaptionText_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetRolloverCaptionText_Ljava_lang_String_Handler ()
		{
			if (cb_setRolloverCaptionText_Ljava_lang_String_ == null)
				cb_setRolloverCaptionText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRolloverCaptionText_Ljava_lang_String_);
			return cb_setRolloverCaptionText_Ljava_lang_String_;
		}

		static void n_SetRolloverCaptionText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// native_p0 is read without taking ownership.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RolloverCaptionText = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='getRolloverCaptionText' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='setRolloverCaptionText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public virtual unsafe string RolloverCaptionText {
			[Register ("getRolloverCaptionText", "()Ljava/lang/String;", "GetGetRolloverCaptionTextHandler")]
			get {
				const string __id = "getRolloverCaptionText.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The local reference is released after the Java string is converted.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setRolloverCaptionText", "(Ljava/lang/String;)V", "GetSetRolloverCaptionText_Ljava_lang_String_Handler")]
			set {
				const string __id = "setRolloverCaptionText.(Ljava/lang/String;)V";
				// Creates the Java string that is released in the finally block below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the temporary Java string whether or not the call succeeded.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getScaleCondition.
		/// </summary>
		static Delegate cb_getScaleCondition;
#pragma warning disable 0169
		static Delegate GetGetScaleConditionHandler ()
		{
			if (cb_getScaleCondition == null)
				cb_getScaleCondition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetScaleCondition);
			return cb_getScaleCondition;
		}

		static int n_GetScaleCondition (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ScaleCondition;
		}
#pragma warning restore 0169

		/// <summary>
		/// The field name keeps the capital S of the Java setter SetScaleCondition, unlike the
		/// other setter fields in this class.
		/// </summary>
		static Delegate cb_SetScaleCondition_I;
#pragma warning disable 0169
		static Delegate GetSetScaleCondition_IHandler ()
		{
			if (cb_SetScaleCondition_I == null)
				cb_SetScaleCondition_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetScaleCondition_I);
			return cb_SetScaleCondition_I;
		}

		static void n_SetScaleCondition_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ScaleCondition = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='getScaleCondition' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='SetScaleCondition' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int ScaleCondition {
			[Register ("getScaleCondition", "()I", "GetGetScaleConditionHandler")]
			get {
				const string __id = "getScaleCondition.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			// The Java setter starts with a capital S, while the getter starts with a lowercase
			// get. JNI method lookup is case-sensitive, so this name and the id below must keep
			// that exact spelling.
			[Register ("SetScaleCondition", "(I)V", "GetSetScaleCondition_IHandler")]
			set {
				// The name part of the id must match the Register name above.
				const string __id = "SetScaleCondition.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getScaleType.
		/// </summary>
		static Delegate cb_getScaleType;
#pragma warning disable 0169
		static Delegate GetGetScaleTypeHandler ()
		{
			if (cb_getScaleType == null)
				cb_getScaleType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetScaleType);
			return cb_getScaleType;
		}

		static int n_GetScaleType (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ScaleType;
		}
#pragma warning restore 0169

		static Delegate cb_setScaleType_I;
#pragma warning disable 0169
		static Delegate GetSetScaleType_IHandler ()
		{
			if (cb_setScaleType_I == null)
				cb_setScaleType_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetScaleType_I);
			return cb_setScaleType_I;
		}

		static void n_SetScaleType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int from Java is assigned through the virtual property.
			__this.ScaleType = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='getScaleType' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='setScaleType' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int ScaleType {
			[Register ("getScaleType", "()I", "GetGetScaleTypeHandler")]
			get {
				const string __id = "getScaleType.()I";
				// Returns the Java int unchanged.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setScaleType", "(I)V", "GetSetScaleType_IHandler")]
			set {
				const string __id = "setScaleType.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Any int is forwarded to setScaleType without a range check.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getStaticCaptionText, the third string property.
		/// </summary>
		static Delegate cb_getStaticCaptionText;
#pragma warning disable 0169
		static Delegate GetGetStaticCaptionTextHandler ()
		{
			if (cb_getStaticCaptionText == null)
				cb_getStaticCaptionText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStaticCaptionText);
			return cb_getStaticCaptionText;
		}

		static IntPtr n_GetStaticCaptionText (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java receives a fresh local reference to a copy of the managed string.
			return JNIEnv.NewString (__this.StaticCaptionText);
		}
#pragma warning restore 0169

		static Delegate cb_setStaticCaptionText_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetStaticCaptionText_Ljava_lang_String_Handler ()
		{
			if (cb_setStaticCaptionText_Ljava_lang_String_ == null)
				cb_setStaticCaptionText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStaticCaptionText_Ljava_lang_String_);
			return cb_setStaticCaptionText_Ljava_lang_String_;
		}

		static void n_SetStaticCaptionText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The copied string is passed to the virtual setter so that an override can handle it.
			__this.StaticCaptionText = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='getStaticCaptionText' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='setStaticCaptionText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public virtual unsafe string StaticCaptionText {
			[Register ("getStaticCaptionText", "()Ljava/lang/String;", "GetGetStaticCaptionTextHandler")]
			get {
				const string __id = "getStaticCaptionText.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the Java string and releases its local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setStaticCaptionText", "(Ljava/lang/String;)V", "GetSetStaticCaptionText_Ljava_lang_String_Handler")]
			set {
				const string __id = "setStaticCaptionText.(Ljava/lang/String;)V";
				// The temporary Java string lives only for the duration of this call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleted in finally so an exception cannot leak the reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getVIconLeftOver, the double-valued counterpart of HIconLeftOver.
		/// </summary>
		static Delegate cb_getVIconLeftOver;
#pragma warning disable 0169
		static Delegate GetGetVIconLeftOverHandler ()
		{
			if (cb_getVIconLeftOver == null)
				cb_getVIconLeftOver = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetVIconLeftOver);
			return cb_getVIconLeftOver;
		}

		static double n_GetVIconLeftOver (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VIconLeftOver;
		}
#pragma warning restore 0169

		static Delegate cb_setVIconLeftOver_D;
#pragma warning disable 0169
		static Delegate GetSetVIconLeftOver_DHandler ()
		{
			if (cb_setVIconLeftOver_D == null)
				cb_setVIconLeftOver_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetVIconLeftOver_D);
			return cb_setVIconLeftOver_D;
		}

		static void n_SetVIconLeftOver_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The double from Java is assigned through the virtual property.
			__this.VIconLeftOver = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='getVIconLeftOver' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='setVIconLeftOver' and count(parameter)=1 and parameter[1][@type='double']]"
		public virtual unsafe double VIconLeftOver {
			[Register ("getVIconLeftOver", "()D", "GetGetVIconLeftOverHandler")]
			get {
				const string __id = "getVIconLeftOver.()D";
				// Returns the Java double as is.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
			[Register ("setVIconLeftOver", "(D)V", "GetSetVIconLeftOver_DHandler")]
			set {
				const string __id = "setVIconLeftOver.(D)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The double is forwarded to setVIconLeftOver without any check on the managed
					// side.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the two-argument setBackgroundColor, whose Java signature takes a
		/// ColorPt followed by an int.
		/// </summary>
		static Delegate cb_setBackgroundColor_Lcom_pdftron_pdf_ColorPt_I;
#pragma warning disable 0169
		static Delegate GetSetBackgroundColor_Lcom_pdftron_pdf_ColorPt_IHandler ()
		{
			if (cb_setBackgroundColor_Lcom_pdftron_pdf_ColorPt_I == null)
				cb_setBackgroundColor_Lcom_pdftron_pdf_ColorPt_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SetBackgroundColor_Lcom_pdftron_pdf_ColorPt_I);
			return cb_setBackgroundColor_Lcom_pdftron_pdf_ColorPt_I;
		}

		/// <summary>
		/// Java supplies both arguments. The ColorPt is wrapped without taking ownership and the
		/// int passes as is, then the virtual SetBackgroundColor is called so an override receives
		/// both.
		/// </summary>
		static void n_SetBackgroundColor_Lcom_pdftron_pdf_ColorPt_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.ColorPt p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.ColorPt> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetBackgroundColor (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='setBackgroundColor' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.ColorPt'] and parameter[2][@type='int']]"
		[Register ("setBackgroundColor", "(Lcom/pdftron/pdf/ColorPt;I)V", "GetSetBackgroundColor_Lcom_pdftron_pdf_ColorPt_IHandler")]
		public virtual unsafe void SetBackgroundColor (ixratra.PDF.ColorPt p0, int p1)
		{
			const string __id = "setBackgroundColor.(Lcom/pdftron/pdf/ColorPt;I)V";
			try {
				// Two argument slots, filled in the order of the Java parameters: the color handle
				// first, then the int. The order must follow the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null color is sent to Java as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0's wrapper alive until setBackgroundColor has returned, so its Java
				// handle stays valid during the call.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for setBorderColor, arranged like the background color setter.
		/// </summary>
		static Delegate cb_setBorderColor_Lcom_pdftron_pdf_ColorPt_I;
#pragma warning disable 0169
		static Delegate GetSetBorderColor_Lcom_pdftron_pdf_ColorPt_IHandler ()
		{
			if (cb_setBorderColor_Lcom_pdftron_pdf_ColorPt_I == null)
				cb_setBorderColor_Lcom_pdftron_pdf_ColorPt_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SetBorderColor_Lcom_pdftron_pdf_ColorPt_I);
			return cb_setBorderColor_Lcom_pdftron_pdf_ColorPt_I;
		}

		static void n_SetBorderColor_Lcom_pdftron_pdf_ColorPt_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::ixratra.PDF.Annots.Widget __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Widget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.ColorPt p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.ColorPt> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual SetBorderColor with the wrapped color and the int.
			__this.SetBorderColor (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Widget']/method[@name='setBorderColor' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.ColorPt'] and parameter[2][@type='int']]"
		[Register ("setBorderColor", "(Lcom/pdftron/pdf/ColorPt;I)V", "GetSetBorderColor_Lcom_pdftron_pdf_ColorPt_IHandler")]
		public virtual unsafe void SetBorderColor (ixratra.PDF.ColorPt p0, int p1)
		{
			const string __id = "setBorderColor.(Lcom/pdftron/pdf/ColorPt;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Color handle first, the int second, following the
				// "(Lcom/pdftron/pdf/ColorPt;I)V" signature.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the ColorPt wrapper alive through the JNI call.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Member table shared by every constructor, accessor and callback above. It pairs the Java
		/// class name with the Widget type and resolves methods from the "name.signature" ids. As a
		/// static initializer it is set before first use, and every lookup in this class starts
		/// from its class name string.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/annots/Widget", typeof (Widget));
	}
}
