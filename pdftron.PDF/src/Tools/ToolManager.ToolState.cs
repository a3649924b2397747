/*
 * Exposes a Java tool-manager object's state to .NET. Each property or method forwards to the
 * matching Java method, found by its JNI name and signature. Each Java-overridable member comes as
 * a pair. The first half is a managed member that calls into Java through
 * _members.InstanceMethods. The second half is a static connector (Get...Handler) plus a native
 * callback (n_...), which the Android runtime uses when a managed subclass overrides the member,
 * so calls made on the Java side land on the override. Connector delegates are built on first
 * request and cached in static cb_ fields shared by all instances.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/ToolManager", DoNotGenerateAcw=true)]
	public partial class ToolManager : global::Java.Lang.Object, global::ixratra.PDF.PDFViewCtrl.IActionCompletedListener, global::ixratra.PDF.PDFViewCtrl.IToolManager {
		/// <summary>
		/// Connector named in the PDFViewCtrl getter's Register attribute; the runtime asks for it
		/// when binding a managed override, and the first request stores the delegate in
		/// cb_getPDFViewCtrl so later requests reuse it. CreateDelegate wraps n_GetPDFViewCtrl so a
		/// managed exception is marshaled back to Java instead of unwinding through native frames.
		/// </summary>
		static Delegate GetGetPDFViewCtrlHandler ()
		{
			if (cb_getPDFViewCtrl == null)
				cb_getPDFViewCtrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPDFViewCtrl);
			return cb_getPDFViewCtrl;
		}

		/// <summary>
		/// Entry point Java calls: native__this is the Java peer, mapped to its managed wrapper
		/// with DoNotTransfer because the JNI reference belongs to the calling frame and must not
		/// be freed here.
		/// </summary>
		static IntPtr n_GetPDFViewCtrl (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading __this.PDFViewCtrl runs the managed getter, or a subclass override of it;
			// ToLocalJniHandle then hands Java a fresh local reference that Java owns.
			return JNIEnv.ToLocalJniHandle (__this.PDFViewCtrl);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='getPDFViewCtrl' and count(parameter)=0]"
		public virtual unsafe global::ixratra.PDF.PDFViewCtrl PDFViewCtrl {
			// Binds this getter to the Java method getPDFViewCtrl; in the signature
			// "()Lcom/pdftron/pdf/PDFViewCtrl;" the empty parentheses mean no parameters and the
			// L...; form means an object return.
			[Register ("getPDFViewCtrl", "()Lcom/pdftron/pdf/PDFViewCtrl;", "GetGetPDFViewCtrlHandler")]
			get {
				// The id is "name.signature", the key _members uses to resolve and cache the Java
				// method ID; it must match the Java declaration exactly or the lookup fails.
				const string __id = "getPDFViewCtrl.()Lcom/pdftron/pdf/PDFViewCtrl;";
			
				// Virtual invocation, so a Java subclass overriding getPDFViewCtrl is honored;
				// null arguments fit a zero-parameter method.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the wrapper take the returned local reference and release
				// it, so repeated reads do not pile up JNI references; an already-registered
				// managed peer for the same Java object is returned rather than a new wrapper.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy, cached connector scheme for a boolean getter; Func&lt;IntPtr, IntPtr,
		/// bool&gt; matches the JNI shape (env, this) returning jboolean.
		/// </summary>
		static Delegate GetIsQuickMenuJustClosedHandler ()
		{
			if (cb_isQuickMenuJustClosed == null)
				cb_isQuickMenuJustClosed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsQuickMenuJustClosed);
			return cb_isQuickMenuJustClosed;
		}

		static bool n_IsQuickMenuJustClosed (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The bool goes back to Java as is; no handle conversion is needed for primitives.
			return __this.QuickMenuJustClosed;
		}

		/// <summary>
		/// Setter connector; Action because setQuickMenuJustClosed is "(Z)V", taking one boolean
		/// and returning void.
		/// </summary>
		static Delegate GetSetQuickMenuJustClosed_ZHandler ()
		{
			if (cb_setQuickMenuJustClosed_Z == null)
				cb_setQuickMenuJustClosed_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetQuickMenuJustClosed_Z);
			return cb_setQuickMenuJustClosed_Z;
		}

		static void n_SetQuickMenuJustClosed_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigning the property runs the managed setter, so an override observes exactly the
			// value Java passed.
			__this.QuickMenuJustClosed = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='isQuickMenuJustClosed' and count(parameter)=0]"
		public virtual unsafe bool QuickMenuJustClosed {
			// "()Z" is a no-parameter method returning boolean; the setter below pairs with it
			// under the same C# property.
			[Register ("isQuickMenuJustClosed", "()Z", "GetIsQuickMenuJustClosedHandler")]
			get {
				const string __id = "isQuickMenuJustClosed.()Z";
			
				// InvokeVirtualBooleanMethod already yields a C# bool, so the value is returned
				// unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			
			[Register ("setQuickMenuJustClosed", "(Z)V", "GetSetQuickMenuJustClosed_ZHandler")]
			set {
				const string __id = "setQuickMenuJustClosed.(Z)V";
				// A one-slot argument buffer on the stack, sized to the single boolean in "(Z)V";
				// it vanishes when the setter returns, so nothing needs freeing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A bool fits directly in JniArgumentValue; since no Java object is passed, no
				// GC.KeepAlive is needed, unlike the object-taking setters further down.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				
			}
		}

		/// <summary>
		/// ReadOnly repeats the QuickMenuJustClosed layout: getter connector, setter connector,
		/// their two callbacks, then a property whose accessors call isReadOnly and setReadOnly.
		/// </summary>
		static Delegate GetIsReadOnlyHandler ()
		{
			if (cb_isReadOnly == null)
				cb_isReadOnly = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReadOnly);
			return cb_isReadOnly;
		}

		static bool n_IsReadOnly (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed value, which may come from an override of ReadOnly, so Java sees
			// the subclass's answer.
			return __this.ReadOnly;
		}

		static Delegate GetSetReadOnly_ZHandler ()
		{
			if (cb_setReadOnly_Z == null)
				cb_setReadOnly_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetReadOnly_Z);
			return cb_setReadOnly_Z;
		}

		static void n_SetReadOnly_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReadOnly = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='isReadOnly' and count(parameter)=0]"
		public virtual unsafe bool ReadOnly {
			[Register ("isReadOnly", "()Z", "GetIsReadOnlyHandler")]
			get {
				const string __id = "isReadOnly.()Z";
			
				// Virtual invocation means a Java-side override of isReadOnly decides the value
				// read here.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			
			[Register ("setReadOnly", "(Z)V", "GetSetReadOnly_ZHandler")]
			set {
				const string __id = "setReadOnly.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Passes the single boolean to setReadOnly; the Java method's own effects are not
				// visible from here.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				
			}
		}

		/// <summary>
		/// RealTimeAnnotEdit uses the same boolean getter/setter pairing as ReadOnly, bound to
		/// isRealTimeAnnotEdit and setRealTimeAnnotEdit.
		/// </summary>
		static Delegate GetIsRealTimeAnnotEditHandler ()
		{
			if (cb_isRealTimeAnnotEdit == null)
				cb_isRealTimeAnnotEdit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRealTimeAnnotEdit);
			return cb_isRealTimeAnnotEdit;
		}

		static bool n_IsRealTimeAnnotEdit (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RealTimeAnnotEdit;
		}

		static Delegate GetSetRealTimeAnnotEdit_ZHandler ()
		{
			if (cb_setRealTimeAnnotEdit_Z == null)
				cb_setRealTimeAnnotEdit_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetRealTimeAnnotEdit_Z);
			return cb_setRealTimeAnnotEdit_Z;
		}

		static void n_SetRealTimeAnnotEdit_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RealTimeAnnotEdit = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='isRealTimeAnnotEdit' and count(parameter)=0]"
		public virtual unsafe bool RealTimeAnnotEdit {
			[Register ("isRealTimeAnnotEdit", "()Z", "GetIsRealTimeAnnotEditHandler")]
			get {
				const string __id = "isRealTimeAnnotEdit.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			
			[Register ("setRealTimeAnnotEdit", "(Z)V", "GetSetRealTimeAnnotEdit_ZHandler")]
			set {
				const string __id = "setRealTimeAnnotEdit.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Forwards the flag through one stack slot, as in the other boolean setters.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				
			}
		}

		/// <summary>
		/// Connector for a read-only string property; there is no setter connector because only
		/// getSelectedAnnotId is bound.
		/// </summary>
		static Delegate GetGetSelectedAnnotIdHandler ()
		{
			if (cb_getSelectedAnnotId == null)
				cb_getSelectedAnnotId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSelectedAnnotId);
			return cb_getSelectedAnnotId;
		}

		static IntPtr n_GetSelectedAnnotId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString copies the managed string into a new Java string and returns its local
			// reference, which Java then owns.
			return JNIEnv.NewString (__this.SelectedAnnotId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='getSelectedAnnotId' and count(parameter)=0]"
		public virtual unsafe string SelectedAnnotId {
			[Register ("getSelectedAnnotId", "()Ljava/lang/String;", "GetGetSelectedAnnotIdHandler")]
			get {
				const string __id = "getSelectedAnnotId.()Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java string's characters into a .NET string and, with
				// TransferLocalRef, releases the local reference afterwards.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ShowAnnotIndicators follows the boolean getter/setter pairing, bound to
		/// isShowAnnotIndicators and setShowAnnotIndicators.
		/// </summary>
		static Delegate GetIsShowAnnotIndicatorsHandler ()
		{
			if (cb_isShowAnnotIndicators == null)
				cb_isShowAnnotIndicators = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsShowAnnotIndicators);
			return cb_isShowAnnotIndicators;
		}

		static bool n_IsShowAnnotIndicators (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShowAnnotIndicators;
		}

		static Delegate GetSetShowAnnotIndicators_ZHandler ()
		{
			if (cb_setShowAnnotIndicators_Z == null)
				cb_setShowAnnotIndicators_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetShowAnnotIndicators_Z);
			return cb_setShowAnnotIndicators_Z;
		}

		static void n_SetShowAnnotIndicators_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowAnnotIndicators = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='isShowAnnotIndicators' and count(parameter)=0]"
		public virtual unsafe bool ShowAnnotIndicators {
			[Register ("isShowAnnotIndicators", "()Z", "GetIsShowAnnotIndicatorsHandler")]
			get {
				const string __id = "isShowAnnotIndicators.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			
			[Register ("setShowAnnotIndicators", "(Z)V", "GetSetShowAnnotIndicators_ZHandler")]
			set {
				const string __id = "setShowAnnotIndicators.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Same one-argument boolean call as the other setters.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				
			}
		}

		/// <summary>
		/// ShowAuthorDialog follows the same boolean pairing, bound to isShowAuthorDialog and
		/// setShowAuthorDialog.
		/// </summary>
		static Delegate GetIsShowAuthorDialogHandler ()
		{
			if (cb_isShowAuthorDialog == null)
				cb_isShowAuthorDialog = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsShowAuthorDialog);
			return cb_isShowAuthorDialog;
		}

		static bool n_IsShowAuthorDialog (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShowAuthorDialog;
		}

		static Delegate GetSetShowAuthorDialog_ZHandler ()
		{
			if (cb_setShowAuthorDialog_Z == null)
				cb_setShowAuthorDialog_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetShowAuthorDialog_Z);
			return cb_setShowAuthorDialog_Z;
		}

		static void n_SetShowAuthorDialog_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowAuthorDialog = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='isShowAuthorDialog' and count(parameter)=0]"
		public virtual unsafe bool ShowAuthorDialog {
			[Register ("isShowAuthorDialog", "()Z", "GetIsShowAuthorDialogHandler")]
			get {
				const string __id = "isShowAuthorDialog.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			
			[Register ("setShowAuthorDialog", "(Z)V", "GetSetShowAuthorDialog_ZHandler")]
			set {
				const string __id = "setShowAuthorDialog.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				
			}
		}

		/// <summary>
		/// StickyNoteShowPopup is also a boolean pair, but its Java getter is named
		/// getStickyNoteShowPopup rather than an "is" form.
		/// </summary>
		static Delegate GetGetStickyNoteShowPopupHandler ()
		{
			if (cb_getStickyNoteShowPopup == null)
				cb_getStickyNoteShowPopup = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetStickyNoteShowPopup);
			return cb_getStickyNoteShowPopup;
		}

		static bool n_GetStickyNoteShowPopup (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StickyNoteShowPopup;
		}

		static Delegate GetSetStickyNoteShowPopup_ZHandler ()
		{
			if (cb_setStickyNoteShowPopup_Z == null)
				cb_setStickyNoteShowPopup_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetStickyNoteShowPopup_Z);
			return cb_setStickyNoteShowPopup_Z;
		}

		static void n_SetStickyNoteShowPopup_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StickyNoteShowPopup = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='getStickyNoteShowPopup' and count(parameter)=0]"
		public virtual unsafe bool StickyNoteShowPopup {
			// The Register name and the __id below both use the "get" prefix; changing either to
			// "is" would break the method lookup or the override binding.
			[Register ("getStickyNoteShowPopup", "()Z", "GetGetStickyNoteShowPopupHandler")]
			get {
				const string __id = "getStickyNoteShowPopup.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			
			[Register ("setStickyNoteShowPopup", "(Z)V", "GetSetStickyNoteShowPopup_ZHandler")]
			set {
				const string __id = "setStickyNoteShowPopup.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				
			}
		}

		/// <summary>
		/// StylusAsPen follows the boolean pairing, bound to isStylusAsPen and setStylusAsPen.
		/// </summary>
		static Delegate GetIsStylusAsPenHandler ()
		{
			if (cb_isStylusAsPen == null)
				cb_isStylusAsPen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsStylusAsPen);
			return cb_isStylusAsPen;
		}

		static bool n_IsStylusAsPen (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StylusAsPen;
		}

		static Delegate GetSetStylusAsPen_ZHandler ()
		{
			if (cb_setStylusAsPen_Z == null)
				cb_setStylusAsPen_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetStylusAsPen_Z);
			return cb_setStylusAsPen_Z;
		}

		static void n_SetStylusAsPen_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StylusAsPen = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='isStylusAsPen' and count(parameter)=0]"
		public virtual unsafe bool StylusAsPen {
			[Register ("isStylusAsPen", "()Z", "GetIsStylusAsPenHandler")]
			get {
				const string __id = "isStylusAsPen.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			
			[Register ("setStylusAsPen", "(Z)V", "GetSetStylusAsPen_ZHandler")]
			set {
				const string __id = "setStylusAsPen.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Sends the flag to setStylusAsPen through one stack slot.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				
			}
		}

		/// <summary>
		/// Connector for a read-only object property whose Java return type is
		/// android.speech.tts.TextToSpeech.
		/// </summary>
		static Delegate GetGetTTSHandler ()
		{
			if (cb_getTTS == null)
				cb_getTTS = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTTS);
			return cb_getTTS;
		}

		static IntPtr n_GetTTS (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local reference to whatever TextToSpeech instance the managed
			// getter returns.
			return JNIEnv.ToLocalJniHandle (__this.TTS);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='getTTS' and count(parameter)=0]"
		public virtual unsafe global::Android.Speech.Tts.TextToSpeech TTS {
			[Register ("getTTS", "()Landroid/speech/tts/TextToSpeech;", "GetGetTTSHandler")]
			get {
				const string __id = "getTTS.()Landroid/speech/tts/TextToSpeech;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned handle is wrapped as the Android binding's TextToSpeech type and
				// its local reference released.
				return global::Java.Lang.Object.GetObject<global::Android.Speech.Tts.TextToSpeech> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The text-markup flag below uses the same boolean getter/setter pairing as ReadOnly.
		/// </summary>
		static Delegate GetIsTextMarkupAdobeHackHandler ()
		{
			if (cb_isTextMarkupAdobeHack == null)
				cb_isTextMarkupAdobeHack = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTextMarkupAdobeHack);
			return cb_isTextMarkupAdobeHack;
		}

		static bool n_IsTextMarkupAdobeHack (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TextMarkupAdobeHack;
		}

		static Delegate GetSetTextMarkupAdobeHack_ZHandler ()
		{
			if (cb_setTextMarkupAdobeHack_Z == null)
				cb_setTextMarkupAdobeHack_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetTextMarkupAdobeHack_Z);
			return cb_setTextMarkupAdobeHack_Z;
		}

		static void n_SetTextMarkupAdobeHack_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TextMarkupAdobeHack = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='isTextMarkupAdobeHack' and count(parameter)=0]"
		public virtual unsafe bool TextMarkupAdobeHack {
			[Register ("isTextMarkupAdobeHack", "()Z", "GetIsTextMarkupAdobeHackHandler")]
			get {
				const string __id = "isTextMarkupAdobeHack.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			
			[Register ("setTextMarkupAdobeHack", "(Z)V", "GetSetTextMarkupAdobeHack_ZHandler")]
			set {
				const string __id = "setTextMarkupAdobeHack.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Same single-boolean setter call as the other flags.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				
			}
		}

		/// <summary>
		/// Tool is the one read-write object property here; its setter connector passes a handle
		/// instead of a primitive.
		/// </summary>
		static Delegate GetGetToolHandler ()
		{
			if (cb_getTool == null)
				cb_getTool = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTool);
			return cb_getTool;
		}

		static IntPtr n_GetTool (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Tool);
		}

		static Delegate GetSetTool_Lcom_pdftron_pdf_tools_ToolManager_Tool_Handler ()
		{
			if (cb_setTool_Lcom_pdftron_pdf_tools_ToolManager_Tool_ == null)
				cb_setTool_Lcom_pdftron_pdf_tools_ToolManager_Tool_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTool_Lcom_pdftron_pdf_tools_ToolManager_Tool_);
			return cb_setTool_Lcom_pdftron_pdf_tools_ToolManager_Tool_;
		}

		static void n_SetTool_Lcom_pdftron_pdf_tools_ToolManager_Tool_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming argument is wrapped as the ITool interface without taking ownership of
			// Java's reference.
			var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Tool = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='getTool' and count(parameter)=0]"
		public virtual unsafe global::pdftron.PDF.Tools.ToolManager.ITool Tool {
			// In "ToolManager$Tool" the $ is the JNI form for the nested type Tool inside
			// ToolManager, which the managed side exposes as ITool.
			[Register ("getTool", "()Lcom/pdftron/pdf/tools/ToolManager$Tool;", "GetGetToolHandler")]
			get {
				const string __id = "getTool.()Lcom/pdftron/pdf/tools/ToolManager$Tool;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			
			[Register ("setTool", "(Lcom/pdftron/pdf/tools/ToolManager$Tool;)V", "GetSetTool_Lcom_pdftron_pdf_tools_ToolManager_Tool_Handler")]
			set {
				const string __id = "setTool.(Lcom/pdftron/pdf/tools/ToolManager$Tool;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value becomes IntPtr.Zero so Java receives null; otherwise the value is
				// cast to Java.Lang.Object to reach its Handle, and a value whose runtime type is
				// not a Java.Lang.Object throws InvalidCastException at that cast.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// Keeps value reachable until the Java call has returned, so the garbage collector
				// cannot finalize the wrapper and drop its handle while Java is still reading the
				// argument.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Connector for a read-only int property; Func&lt;..., int&gt; matches the jint returned
		/// by "()I".
		/// </summary>
		static Delegate GetGetToolbarHeightHandler ()
		{
			if (cb_getToolbarHeight == null)
				cb_getToolbarHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetToolbarHeight);
			return cb_getToolbarHeight;
		}

		static int n_GetToolbarHeight (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ToolbarHeight;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='getToolbarHeight' and count(parameter)=0]"
		public virtual unsafe int ToolbarHeight {
			[Register ("getToolbarHeight", "()I", "GetGetToolbarHeightHandler")]
			get {
				const string __id = "getToolbarHeight.()I";
			
				// InvokeVirtualInt32Method returns the Java int directly as a C# int.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Read-only property whose Java getter returns java.util.ArrayList.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::pdftron.PDF.Tools.ToolManager.ITool> OldTools {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='getOldTools' and count(parameter)=0]"
			[Register ("getOldTools", "()Ljava/util/ArrayList;", "GetGetOldToolsHandler")]
			get {
				const string __id = "getOldTools.()Ljava/util/ArrayList;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle wraps the returned ArrayList as a JavaList of ITool and takes
				// ownership of its local reference.
				return global::Android.Runtime.JavaList<ToolManager.ITool>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for the read-only UndoRedoManger property, named exactly as the Java method
		/// getUndoRedoManger.
		/// </summary>
		static Delegate GetGetUndoRedoMangerHandler ()
		{
			if (cb_getUndoRedoManger == null)
				cb_getUndoRedoManger = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUndoRedoManger);
			return cb_getUndoRedoManger;
		}

		static IntPtr n_GetUndoRedoManger (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.UndoRedoManger);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='getUndoRedoManger' and count(parameter)=0]"
		public virtual unsafe global::pdftron.PDF.Tools.UndoRedoManager UndoRedoManger {
			[Register ("getUndoRedoManger", "()Lcom/pdftron/pdf/tools/UndoRedoManager;", "GetGetUndoRedoMangerHandler")]
			get {
				const string __id = "getUndoRedoManger.()Lcom/pdftron/pdf/tools/UndoRedoManager;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The result is wrapped as the managed UndoRedoManager type and its local
				// reference released.
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for a void method taking one listener; Action&lt;IntPtr, IntPtr, IntPtr&gt;
		/// carries env, this, and the listener handle.
		/// </summary>
		static Delegate GetAddAnnotationModificationListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationModificationListener_Handler ()
		{
			if (cb_addAnnotationModificationListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationModificationListener_ == null)
				cb_addAnnotationModificationListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationModificationListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddAnnotationModificationListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationModificationListener_);
			return cb_addAnnotationModificationListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationModificationListener_;
		}

		static void n_AddAnnotationModificationListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationModificationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener handle is wrapped as IAnnotationModificationListener with
			// DoNotTransfer, since Java keeps ownership of that reference.
			var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddAnnotationModificationListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='addAnnotationModificationListener' and count(parameter)=1 and parameter[1][@type='pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener']]"
		[Register ("addAnnotationModificationListener", "(Lcom/pdftron/pdf/tools/ToolManager$AnnotationModificationListener;)V", "GetAddAnnotationModificationListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationModificationListener_Handler")]
		public virtual unsafe void AddAnnotationModificationListener (global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener p0)
		{
			const string __id = "addAnnotationModificationListener.(Lcom/pdftron/pdf/tools/ToolManager$AnnotationModificationListener;)V";
		
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener is sent as a null Java reference; otherwise its Handle is used,
			// which requires the listener to be a Java.Lang.Object at runtime.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps p0 alive across the Java call. What Java does with the listener afterwards is
			// up to the Java method.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Connector for AddCustomizedTool, which takes the concrete Tool class
		/// ("Lcom/pdftron/pdf/tools/Tool;") rather than the nested ToolManager$Tool interface used
		/// by the Tool property.
		/// </summary>
		static Delegate GetAddCustomizedTool_Lcom_pdftron_pdf_tools_Tool_Handler ()
		{
			if (cb_addCustomizedTool_Lcom_pdftron_pdf_tools_Tool_ == null)
				cb_addCustomizedTool_Lcom_pdftron_pdf_tools_Tool_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddCustomizedTool_Lcom_pdftron_pdf_tools_Tool_);
			return cb_addCustomizedTool_Lcom_pdftron_pdf_tools_Tool_;
		}

		static void n_AddCustomizedTool_Lcom_pdftron_pdf_tools_Tool_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Because the parameter is the concrete Tool class, the handle is wrapped as
			// pdftron.PDF.Tools.Tool rather than as ITool.
			var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddCustomizedTool (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='addCustomizedTool' and count(parameter)=1 and parameter[1][@type='pdftron.PDF.Tools.Tool']]"
		[Register ("addCustomizedTool", "(Lcom/pdftron/pdf/tools/Tool;)V", "GetAddCustomizedTool_Lcom_pdftron_pdf_tools_Tool_Handler")]
		public virtual unsafe void AddCustomizedTool (global::pdftron.PDF.Tools.Tool p0)
		{
			const string __id = "addCustomizedTool.(Lcom/pdftron/pdf/tools/Tool;)V";
		
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null becomes IntPtr.Zero; a non-null tool passes its own JNI handle, so Java
			// receives the same object the managed wrapper stands for.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Prevents collection of p0 until addCustomizedTool has returned, matching the other
			// object-argument calls in this class.
			GC.KeepAlive (p0);
		}

	}
}
