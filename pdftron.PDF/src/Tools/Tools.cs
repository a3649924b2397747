/*
 * Wraps two Java dialog classes for managed code through JNI: an alert dialog that reports a
 * number, and a sticky-note dialog that reports style changes. Each wrapper keeps a static
 * JniPeerMembers table for its Java class, and every property and method calls into Java through
 * it by a "name.signature" key. Static n_ callbacks, with delegates built lazily and then cached,
 * let Java calls reach managed overrides. Constructors first check Handle and then create the Java
 * object in a start, bind, finish sequence. The sticky note's nine events share one weakly held
 * listener implementor that is registered and cleared through SetAnnotAppearanceChangeListener.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='DialogNumberPicker']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/DialogNumberPicker", DoNotGenerateAcw=true)]
	public class DialogNumberPicker : global::Android.App.AlertDialog {
		/// <summary>
		/// Returns the JNI class handle that _members resolves; the `new` modifier hides the base
		/// class member of the same name, so this wrapper reports its own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's own _members makes the inherited invocation helpers look methods
		/// up on the number-picker Java class rather than on AlertDialog.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the binding runtime this wrapper's Java class and
		/// managed type, which it uses when choosing how to dispatch calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the JNI reference or leaves it with the caller.
		/// </summary>
		protected DialogNumberPicker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='DialogNumberPicker']/constructor[@name='DialogNumberPicker' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='float']]"
		[Register (".ctor", "(Landroid/content/Context;F)V", "")]
		public unsafe DialogNumberPicker (global::Android.Content.Context p0, float p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, so the constructor returns
			// instead of creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// Slot order must match the signature "(Landroid/content/Context;F)V": slot 0 holds
			// the context handle and slot 1 the float; a null context is passed as a zero handle.
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Android.Runtime.IJavaObject) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			// SetHandle must run between the start and finish calls, so the managed wrapper is
			// bound to the new Java object before its construction completes.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;F)V", GetType (), __args);
			// TransferLocalRef hands the local reference from creation to the wrapper, so nothing
			// here deletes it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;F)V", this, __args);
			// Keeps the context wrapper reachable until after the JNI calls, so the handle stored
			// in __args stays valid while Java reads it.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// One delegate shared by all instances; it stays null until a handler is first requested.
		/// </summary>
		static Delegate cb_getNumber;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on Number's getter; the runtime
		/// asks for it so that Java calls to getNumber can reach a managed override.
		/// </summary>
		static Delegate GetGetNumberHandler ()
		{
			// Built on first request; later calls return the cached delegate.
			if (cb_getNumber == null)
				cb_getNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetNumber);
			return cb_getNumber;
		}

		/// <summary>
		/// Entry point from Java: looks up the managed wrapper for native__this without taking
		/// ownership of the reference, then reads Number, which runs any managed override.
		/// </summary>
		static float n_GetNumber (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DialogNumberPicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Number;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='DialogNumberPicker']/method[@name='getNumber' and count(parameter)=0]"
		public virtual unsafe float Number {
			[Register ("getNumber", "()F", "GetGetNumberHandler")]
			get {
				// _members uses this "name.signature" key to find and cache the Java method ID.
				const string __id = "getNumber.()F";
				try {
					// The call is virtual, so an override of getNumber on the Java side is
					// honoured; the Java float is returned unchanged.
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/DialogNumberPicker", typeof (global::pdftron.PDF.Tools.DialogNumberPicker));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='DialogStickyNote']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/DialogStickyNote", DoNotGenerateAcw=true)]
	public class DialogStickyNote : global::pdftron.PDF.Tools.DialogAnnotNote {
		/// <summary>
		/// Same class-handle lookup as the number picker; it hides DialogAnnotNote's class_ref, so
		/// lookups use the sticky-note Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java sticky-note object; transfer sets who owns the reference.
		/// </summary>
		protected DialogStickyNote (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='DialogStickyNote']/constructor[@name='DialogStickyNote' and count(parameter)=6 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='int'] and parameter[6][@type='float']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;Ljava/lang/String;ZLjava/lang/String;IF)V", "")]
		public unsafe DialogStickyNote (global::ixratra.PDF.PDFViewCtrl p0, string p1, bool p2, string p3, int p4, float p5)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the peer already exists, so the Java-creation path below is
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become Java local references before the try, so the finally block can
			// release them even if construction throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				// The six slots follow the signature order: view control, string, boolean, string,
				// int, float.
				var __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Android.Runtime.IJavaObject) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;Ljava/lang/String;ZLjava/lang/String;IF)V", GetType (), __args);
				// Binds the wrapper to the newly created object between the start and finish
				// calls, as in the number picker.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;Ljava/lang/String;ZLjava/lang/String;IF)V", this, __args);
			} finally {
				// The local string references are deleted only after FinishCreateInstance, because
				// the Java constructor reads them until that call returns.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p3);
				// Keeps the view-control wrapper alive until its handle has been used in the JNI
				// calls.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for isExistingNote, created on first request.
		/// </summary>
		static Delegate cb_isExistingNote;
#pragma warning disable 0169
		static Delegate GetIsExistingNoteHandler ()
		{
			if (cb_isExistingNote == null)
				cb_isExistingNote = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsExistingNote);
			return cb_isExistingNote;
		}

		/// <summary>
		/// Entry point from Java: resolves the wrapper without taking ownership and reads
		/// IsExistingNote, so a managed override answers.
		/// </summary>
		static bool n_IsExistingNote (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DialogStickyNote> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsExistingNote;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='DialogStickyNote']/method[@name='isExistingNote' and count(parameter)=0]"
		public virtual unsafe bool IsExistingNote {
			[Register ("isExistingNote", "()Z", "GetIsExistingNoteHandler")]
			get {
				const string __id = "isExistingNote.()Z";
				try {
					// Runs isExistingNote virtually on the Java object; the Java boolean comes
					// back as a bool.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for prepareDismiss, created on first request.
		/// </summary>
		static Delegate cb_prepareDismiss;
#pragma warning disable 0169
		static Delegate GetPrepareDismissHandler ()
		{
			if (cb_prepareDismiss == null)
				cb_prepareDismiss = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PrepareDismiss);
			return cb_prepareDismiss;
		}

		/// <summary>
		/// Entry point from Java for prepareDismiss; it forwards to the managed virtual method, so
		/// a subclass override runs.
		/// </summary>
		static void n_PrepareDismiss (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DialogStickyNote> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PrepareDismiss ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='DialogStickyNote']/method[@name='prepareDismiss' and count(parameter)=0]"
		[Register ("prepareDismiss", "()V", "GetPrepareDismissHandler")]
		public virtual unsafe void PrepareDismiss ()
		{
			const string __id = "prepareDismiss.()V";
			try {
				// Runs prepareDismiss virtually with no arguments, so a Java subclass override is
				// honoured.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the listener setter, created on first request.
		/// </summary>
		static Delegate cb_setAnnotAppearanceChangeListener_Lcom_pdftron_pdf_model_AnnotStyle_OnAnnotStyleChangeListener_;
#pragma warning disable 0169
		static Delegate GetSetAnnotAppearanceChangeListener_Lcom_pdftron_pdf_model_AnnotStyle_OnAnnotStyleChangeListener_Handler ()
		{
			if (cb_setAnnotAppearanceChangeListener_Lcom_pdftron_pdf_model_AnnotStyle_OnAnnotStyleChangeListener_ == null)
				cb_setAnnotAppearanceChangeListener_Lcom_pdftron_pdf_model_AnnotStyle_OnAnnotStyleChangeListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAnnotAppearanceChangeListener_Lcom_pdftron_pdf_model_AnnotStyle_OnAnnotStyleChangeListener_);
			return cb_setAnnotAppearanceChangeListener_Lcom_pdftron_pdf_model_AnnotStyle_OnAnnotStyleChangeListener_;
		}

		/// <summary>
		/// Turns both the dialog handle and the listener handle into managed wrappers without
		/// taking ownership, then calls the virtual managed setter so overrides receive a managed
		/// interface.
		/// </summary>
		static void n_SetAnnotAppearanceChangeListener_Lcom_pdftron_pdf_model_AnnotStyle_OnAnnotStyleChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.DialogStickyNote __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DialogStickyNote> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAnnotAppearanceChangeListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Weakly holds the one listener implementor shared by all nine style-change events below.
		/// </summary>
		WeakReference weak_implementor_SetAnnotAppearanceChangeListener;

		/// <summary>
		/// Adding a handler: if no live implementor is held, one is created by
		/// __CreateIOnAnnotStyleChangeListenerImplementor and registered with
		/// SetAnnotAppearanceChangeListener; the handler is then attached to the implementor's
		/// fill-color slot.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Model.AnnotStyle.ChangeAnnotFillColorEventArgs> ChangeAnnotFillColor {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListener, global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor>(
						ref weak_implementor_SetAnnotAppearanceChangeListener,
						__CreateIOnAnnotStyleChangeListenerImplementor,
						SetAnnotAppearanceChangeListener,
						__h => __h.OnChangeAnnotFillColorHandler += value);
			}
			// Removing detaches the handler; the listener is unregistered by passing null only
			// when __IsEmpty reports that the shared implementor is empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListener, global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor>(
						ref weak_implementor_SetAnnotAppearanceChangeListener,
						global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor.__IsEmpty,
						__v => SetAnnotAppearanceChangeListener (null),
						__h => __h.OnChangeAnnotFillColorHandler -= value);
			}
		}

		/// <summary>
		/// Shares the implementor with the other events, so subscribing here after another event
		/// reuses the registered listener instead of replacing it.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Model.AnnotStyle.ChangeAnnotFontEventArgs> ChangeAnnotFont {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListener, global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor>(
						ref weak_implementor_SetAnnotAppearanceChangeListener,
						__CreateIOnAnnotStyleChangeListenerImplementor,
						SetAnnotAppearanceChangeListener,
						__h => __h.OnChangeAnnotFontHandler += value);
			}
			// Whether the listener is cleared depends on __IsEmpty for the shared implementor, not
			// on this event alone.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListener, global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor>(
						ref weak_implementor_SetAnnotAppearanceChangeListener,
						global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor.__IsEmpty,
						__v => SetAnnotAppearanceChangeListener (null),
						__h => __h.OnChangeAnnotFontHandler -= value);
			}
		}

		/// <summary>
		/// Icon handlers go into the same shared implementor; only the handler slot differs.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Model.AnnotStyle.ChangeAnnotIconEventArgs> ChangeAnnotIcon {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListener, global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor>(
						ref weak_implementor_SetAnnotAppearanceChangeListener,
						__CreateIOnAnnotStyleChangeListenerImplementor,
						SetAnnotAppearanceChangeListener,
						__h => __h.OnChangeAnnotIconHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListener, global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor>(
						ref weak_implementor_SetAnnotAppearanceChangeListener,
						global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor.__IsEmpty,
						__v => SetAnnotAppearanceChangeListener (null),
						__h => __h.OnChangeAnnotIconHandler -= value);
			}
		}

		/// <summary>
		/// Opacity changes use the same shared implementor and registration path.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Model.AnnotStyle.ChangeAnnotOpacityEventArgs> ChangeAnnotOpacity {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListener, global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor>(
						ref weak_implementor_SetAnnotAppearanceChangeListener,
						__CreateIOnAnnotStyleChangeListenerImplementor,
						SetAnnotAppearanceChangeListener,
						__h => __h.OnChangeAnnotOpacityHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListener, global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor>(
						ref weak_implementor_SetAnnotAppearanceChangeListener,
						global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor.__IsEmpty,
						__v => SetAnnotAppearanceChangeListener (null),
						__h => __h.OnChangeAnnotOpacityHandler -= value);
			}
		}

		/// <summary>
		/// Stroke-color handlers attach to the shared implementor, which is created and registered
		/// the first time any event is added.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Model.AnnotStyle.ChangeAnnotStrokeColorEventArgs> ChangeAnnotStrokeColor {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListener, global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor>(
						ref weak_implementor_SetAnnotAppearanceChangeListener,
						__CreateIOnAnnotStyleChangeListenerImplementor,
						SetAnnotAppearanceChangeListener,
						__h => __h.OnChangeAnnotStrokeColorHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListener, global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor>(
						ref weak_implementor_SetAnnotAppearanceChangeListener,
						global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor.__IsEmpty,
						__v => SetAnnotAppearanceChangeListener (null),
						__h => __h.OnChangeAnnotStrokeColorHandler -= value);
			}
		}

		/// <summary>
		/// Text-color handlers follow the shared-implementor pattern.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Model.AnnotStyle.ChangeAnnotTextColorEventArgs> ChangeAnnotTextColor {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListener, global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor>(
						ref weak_implementor_SetAnnotAppearanceChangeListener,
						__CreateIOnAnnotStyleChangeListenerImplementor,
						SetAnnotAppearanceChangeListener,
						__h => __h.OnChangeAnnotTextColorHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListener, global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor>(
						ref weak_implementor_SetAnnotAppearanceChangeListener,
						global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor.__IsEmpty,
						__v => SetAnnotAppearanceChangeListener (null),
						__h => __h.OnChangeAnnotTextColorHandler -= value);
			}
		}

		/// <summary>
		/// Text-size handlers follow the same pattern; the Java listener is registered only when a
		/// new implementor is created.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Model.AnnotStyle.ChangeAnnotTextSizeEventArgs> ChangeAnnotTextSize {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListener, global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor>(
						ref weak_implementor_SetAnnotAppearanceChangeListener,
						__CreateIOnAnnotStyleChangeListenerImplementor,
						SetAnnotAppearanceChangeListener,
						__h => __h.OnChangeAnnotTextSizeHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListener, global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor>(
						ref weak_implementor_SetAnnotAppearanceChangeListener,
						global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor.__IsEmpty,
						__v => SetAnnotAppearanceChangeListener (null),
						__h => __h.OnChangeAnnotTextSizeHandler -= value);
			}
		}

		/// <summary>
		/// Thickness handlers use the shared implementor and weak reference.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Model.AnnotStyle.ChangeAnnotThicknessEventArgs> ChangeAnnotThickness {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListener, global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor>(
						ref weak_implementor_SetAnnotAppearanceChangeListener,
						__CreateIOnAnnotStyleChangeListenerImplementor,
						SetAnnotAppearanceChangeListener,
						__h => __h.OnChangeAnnotThicknessHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListener, global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor>(
						ref weak_implementor_SetAnnotAppearanceChangeListener,
						global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor.__IsEmpty,
						__v => SetAnnotAppearanceChangeListener (null),
						__h => __h.OnChangeAnnotThicknessHandler -= value);
			}
		}

		/// <summary>
		/// Ruler-property handlers follow the same pattern.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Model.AnnotStyle.ChangeRulerPropertyEventArgs> ChangeRulerProperty {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListener, global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor>(
						ref weak_implementor_SetAnnotAppearanceChangeListener,
						__CreateIOnAnnotStyleChangeListenerImplementor,
						SetAnnotAppearanceChangeListener,
						__h => __h.OnChangeRulerPropertyHandler += value);
			}
			// Removing the last ruler handler clears the Java listener only when __IsEmpty holds
			// for the whole shared implementor.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListener, global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor>(
						ref weak_implementor_SetAnnotAppearanceChangeListener,
						global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor.__IsEmpty,
						__v => SetAnnotAppearanceChangeListener (null),
						__h => __h.OnChangeRulerPropertyHandler -= value);
			}
		}

		/// <summary>
		/// Factory used by the event add accessors when no live implementor is held; it passes this
		/// dialog to the new implementor.
		/// </summary>
		global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor __CreateIOnAnnotStyleChangeListenerImplementor ()
		{
			return new global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListenerImplementor (this);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='DialogStickyNote']/method[@name='setAnnotAppearanceChangeListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.model.AnnotStyle.OnAnnotStyleChangeListener']]"
		[Register ("setAnnotAppearanceChangeListener", "(Lcom/pdftron/pdf/model/AnnotStyle$OnAnnotStyleChangeListener;)V", "GetSetAnnotAppearanceChangeListener_Lcom_pdftron_pdf_model_AnnotStyle_OnAnnotStyleChangeListener_Handler")]
		public virtual unsafe void SetAnnotAppearanceChangeListener (global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListener p0)
		{
			// Key that _members uses to find and cache the setter's method ID; the "$" marks the
			// nested listener type.
			const string __id = "setAnnotAppearanceChangeListener.(Lcom/pdftron/pdf/model/AnnotStyle$OnAnnotStyleChangeListener;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null listener becomes a zero handle; this is how the remove accessors clear
				// the Java listener.
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Android.Runtime.IJavaObject) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// Keeps the listener wrapper alive until Java has received its handle.
				GC.KeepAlive (p0);
			} finally {
			}
		}

		/// <summary>
		/// The static peer table, built once per type, links the Java class name to this managed
		/// type; every lookup and invocation above goes through it.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/DialogStickyNote", typeof (global::pdftron.PDF.Tools.DialogStickyNote));
	}
}
