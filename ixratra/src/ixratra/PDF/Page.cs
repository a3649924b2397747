/*
 * Exposes a Java Page class to C# through JNI. Each property or method packs its arguments into
 * JniArgumentValue slots and calls the matching Java method through the shared _members cache,
 * keyed by a name-plus-signature id. Returned references are wrapped as managed peers. In the
 * other direction, each overridable member has a lazily built static delegate and an n_ callback,
 * named in its Register attribute, so Java calls reach a managed subclass's override. The integer
 * constants mirror Java fields, and some share values (E90 and ECrop are both 1; E180 and EBleed
 * are both 2), so an int alone does not show which group it came from.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ixratra.PDF
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/Page", DoNotGenerateAcw=true)]
	public partial class Page : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/field[@name='e_0']"
		[Register ("e_0")]
		public const int E0 = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/field[@name='e_180']"
		[Register ("e_180")]
		public const int E180 = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/field[@name='e_270']"
		[Register ("e_270")]
		public const int E270 = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/field[@name='e_90']"
		[Register ("e_90")]
		public const int E90 = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/field[@name='e_action_trigger_page_close']"
		[Register ("e_action_trigger_page_close")]
		public const int EActionTriggerPageClose = (int) 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/field[@name='e_action_trigger_page_open']"
		[Register ("e_action_trigger_page_open")]
		public const int EActionTriggerPageOpen = (int) 11;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/field[@name='e_art']"
		[Register ("e_art")]
		public const int EArt = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/field[@name='e_bleed']"
		[Register ("e_bleed")]
		public const int EBleed = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/field[@name='e_crop']"
		[Register ("e_crop")]
		public const int ECrop = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/field[@name='e_media']"
		[Register ("e_media")]
		public const int EMedia = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/field[@name='e_trim']"
		[Register ("e_trim")]
		public const int ETrim = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/field[@name='e_user_crop']"
		[Register ("e_user_crop")]
		public const int EUserCrop = (int) 5;

		/// <summary>
		/// Single cache shared by every member of this class. It holds the JNI class reference for
		/// the named Java type and looks up method IDs from the id strings each member passes, so
		/// an id string that does not match a Java method fails only when that member is first
		/// used.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/Page", typeof (Page));

		internal static new IntPtr class_ref {
			get {
				// Raw JNI class handle from the cached peer type. The new modifier hides the base
				// class's member of the same name, so code in this class resolves to the Page
				// class rather than to java.lang.Object.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's cache makes the inherited Java.Lang.Object machinery resolve
		/// members against the Page Java class instead of its base.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the runtime which Java class and managed type
		/// this binding level stands for. The runtime compares them with an instance's actual type
		/// to decide whether a call dispatches virtually or targets this class's Java method
		/// directly, as it must for a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed side of the same check: an instance whose runtime type differs from this one
		/// is treated as a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The transfer argument
		/// says whether this wrapper takes over the given JNI reference or leaves it with the
		/// caller. Subclasses need a constructor of this shape so Java-created instances can get a
		/// managed peer.
		/// </summary>
		protected Page (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/constructor[@name='Page' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Page () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set when this managed object is being built for a Java
			// instance that exists, such as one Java created for a managed subclass. Returning
			// here keeps a second Java object from being made.
			if (Handle != IntPtr.Zero)
				return;

			// The id is the JNI signature of the no-argument Java constructor; the cache finds the
			// constructor by it.
			const string __id = "()V";
			try {
				// Passing the runtime type lets a managed subclass be created as its own Java
				// class rather than as plain Page. The start/finish split binds the new Java
				// object to this managed instance before construction completes.
				JniObjectReference __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// TransferLocalRef hands the local reference to this wrapper, which keeps its own
				// reference from then on, so nothing here releases it.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction for the object started above. It must run after SetHandle
				// so the wrapper already knows its Java object.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for Java's getCropBox. It stays null until the runtime first
		/// asks for it and is reused after that.
		/// </summary>
		static Delegate cb_getCropBox;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of the CropBox getter. The runtime looks it up
		/// by that name when registering native methods for a managed subclass, so no C# code calls
		/// it directly.
		/// </summary>
		static Delegate GetGetCropBoxHandler ()
		{
			// CreateDelegate wraps n_GetCropBox with the runtime's handling for calls that come in
			// from Java; building it once avoids a new wrapper per registration.
			if (cb_getCropBox == null)
				cb_getCropBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCropBox);
			return cb_getCropBox;
		}

		/// <summary>
		/// Entry point Java uses for getCropBox on an object with a managed peer. The page is
		/// looked up with DoNotTransfer because JNI owns native__this for the call, and CropBox is
		/// read through the virtual property so an override runs. Trace: Java getCropBox →
		/// n_GetCropBox → override → returned handle.
		/// </summary>
		static IntPtr n_GetCropBox (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a fresh local reference to the result, which becomes the
			// return value of the native call.
			return JNIEnv.ToLocalJniHandle (__this.CropBox);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setCropBox callback, created on first request like the getter's.
		/// </summary>
		static Delegate cb_setCropBox_Lcom_pdftron_pdf_Rect_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the CropBox setter's Register attribute; reached by name during
		/// native method registration.
		/// </summary>
		static Delegate GetSetCropBox_Lcom_pdftron_pdf_Rect_Handler ()
		{
			if (cb_setCropBox_Lcom_pdftron_pdf_Rect_ == null)
				cb_setCropBox_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCropBox_Lcom_pdftron_pdf_Rect_);
			return cb_setCropBox_Lcom_pdftron_pdf_Rect_;
		}

		/// <summary>
		/// Java's setCropBox on a managed peer lands here. Both the page and the Rect argument are
		/// wrapped with DoNotTransfer because JNI owns their references for this call. Assigning
		/// the property routes the value to any managed override.
		/// </summary>
		static void n_SetCropBox_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Rect p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect>(native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CropBox = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='getCropBox' and count(parameter)=0]"
		public virtual unsafe global::ixratra.PDF.Rect CropBox {
			// The third Register argument names the connector that supplies the callback. The
			// method name and signature must match the Java method exactly, or the lookup fails.
			[Register ("getCropBox", "()Lcom/pdftron/pdf/Rect;", "GetGetCropBoxHandler")]
			get {
				const string __id = "getCropBox.()Lcom/pdftron/pdf/Rect;";

				// The Java call returns a JNI local reference. For a managed subclass, this goes
				// to this class's Java method directly, so a subclass reading base.CropBox does
				// not re-enter its own override.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the wrapper take over the local reference, so it is not
				// left to pile up in the current JNI frame.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCropBox", "(Lcom/pdftron/pdf/Rect;)V", "GetSetCropBox_Lcom_pdftron_pdf_Rect_Handler")]
			set {
				const string __id = "setCropBox.(Lcom/pdftron/pdf/Rect;)V";

				// One argument slot on the stack; the memory is freed when the accessor returns,
				// so the slot never outlives the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is sent as a zero handle, which Java receives as null. Otherwise
				// only the raw JNI handle goes over, not the managed wrapper.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Only the raw handle sits in the argument slot. KeepAlive in the finally
					// block keeps the wrapper, and so its reference, alive through the Java call,
					// even if that call throws.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java's hasTransition callback, filled on first request.
		/// </summary>
		static Delegate cb_hasTransition;
#pragma warning disable 0169
		static Delegate GetHasTransitionHandler ()
		{
			if (cb_hasTransition == null)
				cb_hasTransition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasTransition);
			return cb_hasTransition;
		}

		/// <summary>
		/// Java's hasTransition on a managed peer comes here and returns the managed property's
		/// value, so an override answers it.
		/// </summary>
		static bool n_HasTransition (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasTransition;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='hasTransition' and count(parameter)=0]"
		public virtual unsafe bool HasTransition {
			[Register ("hasTransition", "()Z", "GetHasTransitionHandler")]
			get {
				const string __id = "hasTransition.()Z";

				// A primitive result needs no wrapping and no reference cleanup, unlike the object
				// getters.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the getIndex callback.
		/// </summary>
		static Delegate cb_getIndex;
#pragma warning disable 0169
		static Delegate GetGetIndexHandler ()
		{
			if (cb_getIndex == null)
				cb_getIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetIndex);
			return cb_getIndex;
		}

		/// <summary>
		/// Java's getIndex on a managed peer returns the managed Index property, overridden or not.
		/// </summary>
		static int n_GetIndex (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Index;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='getIndex' and count(parameter)=0]"
		public virtual unsafe int Index {
			[Register ("getIndex", "()I", "GetGetIndexHandler")]
			get {
				const string __id = "getIndex.()I";

				// The Java int is returned as is; no range check is made here.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the isValid callback.
		/// </summary>
		static Delegate cb_isValid;
#pragma warning disable 0169
		static Delegate GetIsValidHandler ()
		{
			if (cb_isValid == null)
				cb_isValid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsValid);
			return cb_isValid;
		}

		/// <summary>
		/// Java's isValid on a managed peer is answered by the managed IsValid property.
		/// </summary>
		static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsValid;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='isValid' and count(parameter)=0]"
		public virtual unsafe bool IsValid {
			[Register ("isValid", "()Z", "GetIsValidHandler")]
			get {
				const string __id = "isValid.()Z";

				// The answer comes from the Java method alone; this wrapper keeps no state of its
				// own to combine with it.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the getMediaBox callback, built the same way as the CropBox one.
		/// </summary>
		static Delegate cb_getMediaBox;
#pragma warning disable 0169
		static Delegate GetGetMediaBoxHandler ()
		{
			if (cb_getMediaBox == null)
				cb_getMediaBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMediaBox);
			return cb_getMediaBox;
		}

		static IntPtr n_GetMediaBox (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As with CropBox, the result becomes a new local reference that Java receives as the
			// return value.
			return JNIEnv.ToLocalJniHandle (__this.MediaBox);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setMediaBox callback.
		/// </summary>
		static Delegate cb_setMediaBox_Lcom_pdftron_pdf_Rect_;
#pragma warning disable 0169
		static Delegate GetSetMediaBox_Lcom_pdftron_pdf_Rect_Handler ()
		{
			if (cb_setMediaBox_Lcom_pdftron_pdf_Rect_ == null)
				cb_setMediaBox_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMediaBox_Lcom_pdftron_pdf_Rect_);
			return cb_setMediaBox_Lcom_pdftron_pdf_Rect_;
		}

		/// <summary>
		/// Java's setMediaBox on a managed peer: the page and the Rect are wrapped without taking
		/// ownership, then the virtual setter runs.
		/// </summary>
		static void n_SetMediaBox_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Rect p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect>(native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MediaBox = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='getMediaBox' and count(parameter)=0]"
		public virtual unsafe global::ixratra.PDF.Rect MediaBox {
			[Register ("getMediaBox", "()Lcom/pdftron/pdf/Rect;", "GetGetMediaBoxHandler")]
			get {
				const string __id = "getMediaBox.()Lcom/pdftron/pdf/Rect;";

				// Same path as the CropBox getter: a local reference from Java, then wrapped with
				// ownership transfer.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMediaBox", "(Lcom/pdftron/pdf/Rect;)V", "GetSetMediaBox_Lcom_pdftron_pdf_Rect_Handler")]
			set {
				const string __id = "setMediaBox.(Lcom/pdftron/pdf/Rect;)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Rect goes to Java as a zero handle.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the passed Rect's wrapper alive until setMediaBox returns.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getNumAnnots callback.
		/// </summary>
		static Delegate cb_getNumAnnots;
#pragma warning disable 0169
		static Delegate GetGetNumAnnotsHandler ()
		{
			if (cb_getNumAnnots == null)
				cb_getNumAnnots = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNumAnnots);
			return cb_getNumAnnots;
		}

		/// <summary>
		/// Java's getNumAnnots on a managed peer returns the managed NumAnnots property.
		/// </summary>
		static int n_GetNumAnnots (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumAnnots;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='getNumAnnots' and count(parameter)=0]"
		public virtual unsafe int NumAnnots {
			[Register ("getNumAnnots", "()I", "GetGetNumAnnotsHandler")]
			get {
				const string __id = "getNumAnnots.()I";

				// Nothing is cached here, so each read makes a new JNI call and reflects whatever
				// Java reports at that moment.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the no-argument getPageHeight callback. It is a different field from
		/// cb_getPageHeight_I because each JNI signature registers separately.
		/// </summary>
		static Delegate cb_getPageHeight;
#pragma warning disable 0169
		static Delegate GetGetPageHeightHandler ()
		{
			if (cb_getPageHeight == null)
				cb_getPageHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetPageHeight);
			return cb_getPageHeight;
		}

		/// <summary>
		/// Java's getPageHeight() on a managed peer returns the managed PageHeight property.
		/// </summary>
		static double n_GetPageHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PageHeight;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='getPageHeight' and count(parameter)=0]"
		public virtual unsafe double PageHeight {
			[Register ("getPageHeight", "()D", "GetGetPageHeightHandler")]
			get {
				const string __id = "getPageHeight.()D";

				// The no-argument form. GetPageHeight(int) calls a Java method of the same name
				// with a different signature, and the distinct id strings keep the two apart in
				// the cache.
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the no-argument getPageWidth callback, separate from the int
		/// overload's.
		/// </summary>
		static Delegate cb_getPageWidth;
#pragma warning disable 0169
		static Delegate GetGetPageWidthHandler ()
		{
			if (cb_getPageWidth == null)
				cb_getPageWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetPageWidth);
			return cb_getPageWidth;
		}

		/// <summary>
		/// Java's getPageWidth() on a managed peer returns the managed PageWidth property.
		/// </summary>
		static double n_GetPageWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PageWidth;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='getPageWidth' and count(parameter)=0]"
		public virtual unsafe double PageWidth {
			[Register ("getPageWidth", "()D", "GetGetPageWidthHandler")]
			get {
				const string __id = "getPageWidth.()D";

				// The no-argument counterpart of GetPageWidth(int); the id string picks this
				// overload.
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the getRotation callback.
		/// </summary>
		static Delegate cb_getRotation;
#pragma warning disable 0169
		static Delegate GetGetRotationHandler ()
		{
			if (cb_getRotation == null)
				cb_getRotation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRotation);
			return cb_getRotation;
		}

		/// <summary>
		/// Java's getRotation on a managed peer returns the managed Rotation property.
		/// </summary>
		static int n_GetRotation (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Rotation;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setRotation callback, which takes an int.
		/// </summary>
		static Delegate cb_setRotation_I;
#pragma warning disable 0169
		static Delegate GetSetRotation_IHandler ()
		{
			if (cb_setRotation_I == null)
				cb_setRotation_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRotation_I);
			return cb_setRotation_I;
		}

		/// <summary>
		/// Java's setRotation on a managed peer passes its int straight to the managed setter.
		/// </summary>
		static void n_SetRotation_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Rotation = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='getRotation' and count(parameter)=0]"
		public virtual unsafe int Rotation {
			[Register ("getRotation", "()I", "GetGetRotationHandler")]
			get {
				const string __id = "getRotation.()I";

				// Returns Java's int unchanged; any mapping to degrees goes through the static
				// helpers below.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setRotation", "(I)V", "GetSetRotation_IHandler")]
			set {
				const string __id = "setRotation.(I)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The value goes over unchanged. E0, E90, E180 and E270 hold 0, 1, 2 and 3, but no
				// range check is made here, so any int reaches Java.
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getUserUnitSize callback.
		/// </summary>
		static Delegate cb_getUserUnitSize;
#pragma warning disable 0169
		static Delegate GetGetUserUnitSizeHandler ()
		{
			if (cb_getUserUnitSize == null)
				cb_getUserUnitSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetUserUnitSize);
			return cb_getUserUnitSize;
		}

		/// <summary>
		/// Java's getUserUnitSize on a managed peer returns the managed property.
		/// </summary>
		static double n_GetUserUnitSize (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UserUnitSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setUserUnitSize callback, which takes a double.
		/// </summary>
		static Delegate cb_setUserUnitSize_D;
#pragma warning disable 0169
		static Delegate GetSetUserUnitSize_DHandler ()
		{
			if (cb_setUserUnitSize_D == null)
				cb_setUserUnitSize_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetUserUnitSize_D);
			return cb_setUserUnitSize_D;
		}

		/// <summary>
		/// Java's setUserUnitSize on a managed peer assigns its double to the managed property.
		/// </summary>
		static void n_SetUserUnitSize_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UserUnitSize = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='getUserUnitSize' and count(parameter)=0]"
		public virtual unsafe double UserUnitSize {
			[Register ("getUserUnitSize", "()D", "GetGetUserUnitSizeHandler")]
			get {
				const string __id = "getUserUnitSize.()D";

				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			}
			[Register ("setUserUnitSize", "(D)V", "GetSetUserUnitSize_DHandler")]
			set {
				const string __id = "setUserUnitSize.(D)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The double is passed as a JNI double, with no check on its value here.
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getVisibleContentBox callback.
		/// </summary>
		static Delegate cb_getVisibleContentBox;
#pragma warning disable 0169
		static Delegate GetGetVisibleContentBoxHandler ()
		{
			if (cb_getVisibleContentBox == null)
				cb_getVisibleContentBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVisibleContentBox);
			return cb_getVisibleContentBox;
		}

		static IntPtr n_GetVisibleContentBox (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is handed back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.VisibleContentBox);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='getVisibleContentBox' and count(parameter)=0]"
		public virtual unsafe global::ixratra.PDF.Rect VisibleContentBox {
			[Register ("getVisibleContentBox", "()Lcom/pdftron/pdf/Rect;", "GetGetVisibleContentBoxHandler")]
			get {
				const string __id = "getVisibleContentBox.()Lcom/pdftron/pdf/Rect;";

				// Read-only: unlike CropBox and MediaBox, this property has no setter and no set
				// callback.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='__Create' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='java.lang.Object']]"
		[Register ("__Create", "(JLjava/lang/Object;)Lcom/pdftron/pdf/Page;", "")]
		public static unsafe global::ixratra.PDF.Page __Create (long p0, global::Java.Lang.Object p1)
		{
			// Static, so it goes through StaticMethods and has no callback or connector: a managed
			// subclass cannot override it.
			const string __id = "__Create.(JLjava/lang/Object;)Lcom/pdftron/pdf/Page;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The first argument travels as a JNI long (signature J).
				__args [0] = new JniArgumentValue (p0);
				// A null p1 is sent as a zero handle; otherwise only its JNI handle is passed.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned Java object is wrapped as a managed Page, with the local reference
				// handed to the wrapper.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p1's wrapper alive until the static Java call finishes.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for the __GetHandle callback.
		/// </summary>
		static Delegate cb___GetHandle;
#pragma warning disable 0169
		static Delegate Get__GetHandleHandler ()
		{
			if (cb___GetHandle == null)
				cb___GetHandle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n___GetHandle);
			return cb___GetHandle;
		}

		/// <summary>
		/// Java's __GetHandle on a managed peer returns the managed method's result, so an override
		/// supplies it.
		/// </summary>
		static long n___GetHandle (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.__GetHandle ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='__GetHandle' and count(parameter)=0]"
		[Register ("__GetHandle", "()J", "Get__GetHandleHandler")]
		public virtual unsafe long __GetHandle ()
		{
			const string __id = "__GetHandle.()J";

			// Returns the Java method's 64-bit value. This is separate from the inherited Handle
			// property, which is this wrapper's JNI reference.
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='addRotations' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("addRotations", "(II)I", "")]
		public static unsafe int AddRotations (int p0, int p1)
		{
			// Static and non-virtual: both ints go to Java unchanged, and the result is whatever
			// Java returns.
			const string __id = "addRotations.(II)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_annotInsert_ILcom_pdftron_pdf_Annot_;
#pragma warning disable 0169
		static Delegate GetAnnotInsert_ILcom_pdftron_pdf_Annot_Handler ()
		{
			// Cached on first request; one delegate serves every registration of the annotInsert
			// callback.
			if (cb_annotInsert_ILcom_pdftron_pdf_Annot_ == null)
				cb_annotInsert_ILcom_pdftron_pdf_Annot_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_AnnotInsert_ILcom_pdftron_pdf_Annot_);
			return cb_annotInsert_ILcom_pdftron_pdf_Annot_;
		}

		/// <summary>
		/// Java's annotInsert on a managed peer: the Annot is wrapped with DoNotTransfer, then the
		/// virtual method runs with the int and the Annot in Java's order.
		/// </summary>
		static void n_AnnotInsert_ILcom_pdftron_pdf_Annot_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Annot p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot>(native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AnnotInsert (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='annotInsert' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.pdftron.pdf.Annot']]"
		[Register ("annotInsert", "(ILcom/pdftron/pdf/Annot;)V", "GetAnnotInsert_ILcom_pdftron_pdf_Annot_Handler")]
		public virtual unsafe void AnnotInsert (int p0, global::ixratra.PDF.Annot p1)
		{
			const string __id = "annotInsert.(ILcom/pdftron/pdf/Annot;)V";
			try {
				// Slot order must follow the registered signature: the int comes first, then the
				// object reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only p1 needs KeepAlive; the int is copied into its slot.
				GC.KeepAlive (p1);
			}
		}

		static Delegate cb_annotPushBack_Lcom_pdftron_pdf_Annot_;
#pragma warning disable 0169
		static Delegate GetAnnotPushBack_Lcom_pdftron_pdf_Annot_Handler ()
		{
			// Cached delegate for the annotPushBack callback.
			if (cb_annotPushBack_Lcom_pdftron_pdf_Annot_ == null)
				cb_annotPushBack_Lcom_pdftron_pdf_Annot_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AnnotPushBack_Lcom_pdftron_pdf_Annot_);
			return cb_annotPushBack_Lcom_pdftron_pdf_Annot_;
		}

		/// <summary>
		/// Java's annotPushBack on a managed peer passes the wrapped Annot to the managed method.
		/// </summary>
		static void n_AnnotPushBack_Lcom_pdftron_pdf_Annot_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot>(native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AnnotPushBack (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='annotPushBack' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Annot']]"
		[Register ("annotPushBack", "(Lcom/pdftron/pdf/Annot;)V", "GetAnnotPushBack_Lcom_pdftron_pdf_Annot_Handler")]
		public virtual unsafe void AnnotPushBack (global::ixratra.PDF.Annot p0)
		{
			const string __id = "annotPushBack.(Lcom/pdftron/pdf/Annot;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Annot is sent as a zero handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Annot wrapper alive until Java returns.
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_annotPushFront_Lcom_pdftron_pdf_Annot_;
#pragma warning disable 0169
		static Delegate GetAnnotPushFront_Lcom_pdftron_pdf_Annot_Handler ()
		{
			// Cached delegate for the annotPushFront callback.
			if (cb_annotPushFront_Lcom_pdftron_pdf_Annot_ == null)
				cb_annotPushFront_Lcom_pdftron_pdf_Annot_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AnnotPushFront_Lcom_pdftron_pdf_Annot_);
			return cb_annotPushFront_Lcom_pdftron_pdf_Annot_;
		}

		/// <summary>
		/// Java's annotPushFront on a managed peer passes the wrapped Annot to the managed method.
		/// </summary>
		static void n_AnnotPushFront_Lcom_pdftron_pdf_Annot_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot>(native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AnnotPushFront (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='annotPushFront' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Annot']]"
		[Register ("annotPushFront", "(Lcom/pdftron/pdf/Annot;)V", "GetAnnotPushFront_Lcom_pdftron_pdf_Annot_Handler")]
		public virtual unsafe void AnnotPushFront (global::ixratra.PDF.Annot p0)
		{
			const string __id = "annotPushFront.(Lcom/pdftron/pdf/Annot;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same argument packing as AnnotPushBack; only the Java method id differs.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_annotRemove_Lcom_pdftron_pdf_Annot_;
#pragma warning disable 0169
		static Delegate GetAnnotRemove_Lcom_pdftron_pdf_Annot_Handler ()
		{
			// Cached delegate for annotRemove with an Annot argument, separate from the int
			// overload's field.
			if (cb_annotRemove_Lcom_pdftron_pdf_Annot_ == null)
				cb_annotRemove_Lcom_pdftron_pdf_Annot_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AnnotRemove_Lcom_pdftron_pdf_Annot_);
			return cb_annotRemove_Lcom_pdftron_pdf_Annot_;
		}

		/// <summary>
		/// Java's annotRemove(Annot) on a managed peer calls the Annot overload of the managed
		/// method.
		/// </summary>
		static void n_AnnotRemove_Lcom_pdftron_pdf_Annot_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot>(native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AnnotRemove (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='annotRemove' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Annot']]"
		[Register ("annotRemove", "(Lcom/pdftron/pdf/Annot;)V", "GetAnnotRemove_Lcom_pdftron_pdf_Annot_Handler")]
		public virtual unsafe void AnnotRemove (global::ixratra.PDF.Annot p0)
		{
			const string __id = "annotRemove.(Lcom/pdftron/pdf/Annot;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Annot's handle, or zero for null, is the only argument.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_annotRemove_I;
#pragma warning disable 0169
		/// <summary>
		/// Overload taking an int: it has its own cache field and connector because its JNI
		/// signature registers its own native method.
		/// </summary>
		static Delegate GetAnnotRemove_IHandler ()
		{
			if (cb_annotRemove_I == null)
				cb_annotRemove_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_AnnotRemove_I);
			return cb_annotRemove_I;
		}

		/// <summary>
		/// Java's annotRemove(int) on a managed peer; C# overload resolution on the int picks the
		/// matching managed method.
		/// </summary>
		static void n_AnnotRemove_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AnnotRemove (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='annotRemove' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("annotRemove", "(I)V", "GetAnnotRemove_IHandler")]
		public virtual unsafe void AnnotRemove (int p0)
		{
			const string __id = "annotRemove.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is passed unchanged; no bounds check is made here against NumAnnots.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='degreeToRotation' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("degreeToRotation", "(I)I", "")]
		public static unsafe int DegreeToRotation (int p0)
		{
			// Static helper: no instance or callback. The int goes to Java as is and the Java
			// result comes back unchanged.
			const string __id = "degreeToRotation.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getAnnot callback.
		/// </summary>
		static Delegate cb_getAnnot_I;
#pragma warning disable 0169
		static Delegate GetGetAnnot_IHandler ()
		{
			if (cb_getAnnot_I == null)
				cb_getAnnot_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetAnnot_I);
			return cb_getAnnot_I;
		}

		/// <summary>
		/// Java's getAnnot on a managed peer returns the managed result as a new local reference.
		/// </summary>
		static IntPtr n_GetAnnot_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetAnnot (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='getAnnot' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getAnnot", "(I)Lcom/pdftron/pdf/Annot;", "GetGetAnnot_IHandler")]
		public virtual unsafe global::ixratra.PDF.Annot GetAnnot (int p0)
		{
			const string __id = "getAnnot.(I)Lcom/pdftron/pdf/Annot;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The int goes in the only slot; the returned Annot reference is local and handed
				// to the wrapper on the next line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getBox callback.
		/// </summary>
		static Delegate cb_getBox_I;
#pragma warning disable 0169
		static Delegate GetGetBox_IHandler ()
		{
			if (cb_getBox_I == null)
				cb_getBox_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetBox_I);
			return cb_getBox_I;
		}

		/// <summary>
		/// Java's getBox on a managed peer returns the managed GetBox result as a local reference.
		/// </summary>
		static IntPtr n_GetBox_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetBox (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='getBox' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getBox", "(I)Lcom/pdftron/pdf/Rect;", "GetGetBox_IHandler")]
		public virtual unsafe global::ixratra.PDF.Rect GetBox (int p0)
		{
			const string __id = "getBox.(I)Lcom/pdftron/pdf/Rect;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is sent unchanged; this wrapper does not limit it to the E-prefixed
				// constants.
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for getPageHeight with an int argument.
		/// </summary>
		static Delegate cb_getPageHeight_I;
#pragma warning disable 0169
		static Delegate GetGetPageHeight_IHandler ()
		{
			if (cb_getPageHeight_I == null)
				cb_getPageHeight_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, double>) n_GetPageHeight_I);
			return cb_getPageHeight_I;
		}

		/// <summary>
		/// Java's getPageHeight(int) on a managed peer is answered by the int overload.
		/// </summary>
		static double n_GetPageHeight_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetPageHeight (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='getPageHeight' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getPageHeight", "(I)D", "GetGetPageHeight_IHandler")]
		public virtual unsafe double GetPageHeight (int p0)
		{
			const string __id = "getPageHeight.(I)D";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Same Java name as PageHeight, but the id string carries the (I)D signature, so
				// the one-argument method is found.
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for getPageWidth with an int argument.
		/// </summary>
		static Delegate cb_getPageWidth_I;
#pragma warning disable 0169
		static Delegate GetGetPageWidth_IHandler ()
		{
			if (cb_getPageWidth_I == null)
				cb_getPageWidth_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, double>) n_GetPageWidth_I);
			return cb_getPageWidth_I;
		}

		/// <summary>
		/// Java's getPageWidth(int) on a managed peer is answered by the int overload.
		/// </summary>
		static double n_GetPageWidth_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetPageWidth (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='getPageWidth' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getPageWidth", "(I)D", "GetGetPageWidth_IHandler")]
		public virtual unsafe double GetPageWidth (int p0)
		{
			const string __id = "getPageWidth.(I)D";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The (I)D signature in the id selects the one-argument Java method.
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getThumbInfo callback.
		/// </summary>
		static Delegate cb_getThumbInfo;
#pragma warning disable 0169
		static Delegate GetGetThumbInfoHandler ()
		{
			if (cb_getThumbInfo == null)
				cb_getThumbInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetThumbInfo);
			return cb_getThumbInfo;
		}

		static IntPtr n_GetThumbInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray builds a Java int[] from the managed result for Java to receive.
			return JNIEnv.NewArray (__this.GetThumbInfo ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='getThumbInfo' and count(parameter)=0]"
		[Register ("getThumbInfo", "()[I", "GetGetThumbInfoHandler")]
		public virtual unsafe int[] GetThumbInfo ()
		{
			const string __id = "getThumbInfo.()[I";

			// A Java array comes back as an object reference, so the object-returning call is used
			// and the array is converted afterwards.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray turns the Java array into a managed int[] and, with TransferLocalRef, takes
			// over the local reference.
			return (int[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='rotationToDegree' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("rotationToDegree", "(I)I", "")]
		public static unsafe int RotationToDegree (int p0)
		{
			// Static helper, paired by name with DegreeToRotation. The int is passed through, and
			// Java's result is returned unchanged.
			const string __id = "rotationToDegree.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the scale callback.
		/// </summary>
		static Delegate cb_scale_D;
#pragma warning disable 0169
		static Delegate GetScale_DHandler ()
		{
			if (cb_scale_D == null)
				cb_scale_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_Scale_D);
			return cb_scale_D;
		}

		/// <summary>
		/// Java's scale on a managed peer passes its double to the managed Scale method.
		/// </summary>
		static void n_Scale_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Scale (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='scale' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("scale", "(D)V", "GetScale_DHandler")]
		public virtual unsafe void Scale (double p0)
		{
			const string __id = "scale.(D)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The double is sent without any check here; whatever Java does with it decides
				// the effect.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the setBox callback, which takes an int and a Rect.
		/// </summary>
		static Delegate cb_setBox_ILcom_pdftron_pdf_Rect_;
#pragma warning disable 0169
		static Delegate GetSetBox_ILcom_pdftron_pdf_Rect_Handler ()
		{
			if (cb_setBox_ILcom_pdftron_pdf_Rect_ == null)
				cb_setBox_ILcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_SetBox_ILcom_pdftron_pdf_Rect_);
			return cb_setBox_ILcom_pdftron_pdf_Rect_;
		}

		/// <summary>
		/// Java's setBox on a managed peer: the Rect is wrapped with DoNotTransfer and passed with
		/// the int to the managed method.
		/// </summary>
		static void n_SetBox_ILcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::ixratra.PDF.Page __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Rect p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect>(native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetBox (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='setBox' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.pdftron.pdf.Rect']]"
		[Register ("setBox", "(ILcom/pdftron/pdf/Rect;)V", "GetSetBox_ILcom_pdftron_pdf_Rect_Handler")]
		public virtual unsafe void SetBox (int p0, global::ixratra.PDF.Rect p1)
		{
			const string __id = "setBox.(ILcom/pdftron/pdf/Rect;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null Rect is sent as a zero handle; slot order follows the signature, int
				// first.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Rect wrapper alive until Java returns.
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Page']/method[@name='subtractRotations' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("subtractRotations", "(II)I", "")]
		public static unsafe int SubtractRotations (int p0, int p1)
		{
			// Static counterpart of AddRotations: both ints go over unchanged, and Java's result
			// is returned as is.
			const string __id = "subtractRotations.(II)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
			}
		}
	}
}
