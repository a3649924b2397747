/*
 * Connects the settings accessors of the Java ToolManager with the managed ToolManager in both
 * directions. Managed properties call the matching Java method through _members, which looks up
 * the method by an id made of its name and JNI signature, and they convert strings, string sets
 * and activity objects to and from JNI handles. Each Register attribute names a static handler
 * getter that builds a delegate on first request and caches it in a cb_ field. That delegate
 * points at an n_ callback, which Java invokes when it calls into the managed object. The callback
 * resolves the managed peer from the raw handle, reads or writes the same managed property, and
 * converts the result back to a JNI value.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools
{
	public partial class ToolManager : global::Java.Lang.Object, global::ixratra.PDF.PDFViewCtrl.IActionCompletedListener, global::ixratra.PDF.PDFViewCtrl.IToolManager
	{
#pragma warning disable 0169
		/// <summary>
		/// The getter attribute on BuiltInPageNumberIndicatorVisible names this handler, so Java
		/// dispatch of isBuiltInPageNumberIndicatorVisible reaches
		/// n_IsBuiltInPageNumberIndicatorVisible through the delegate returned here.
		/// </summary>
		static Delegate GetIsBuiltInPageNumberIndicatorVisibleHandler ()
		{
			// The delegate is created only when the cached field is still null, so later requests
			// get the same instance and no new wrapper is made for each lookup.
			if (cb_isBuiltInPageNumberIndicatorVisible == null)
				cb_isBuiltInPageNumberIndicatorVisible = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsBuiltInPageNumberIndicatorVisible);
			return cb_isBuiltInPageNumberIndicatorVisible;
		}

		/// <summary>
		/// The first two arguments are the raw JNI environment and the handle of the Java object
		/// being called; the bool result goes straight back to Java as a JNI boolean.
		/// </summary>
		static bool n_IsBuiltInPageNumberIndicatorVisible (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is required because the handle belongs to the Java caller; the managed
			// wrapper must look it up without taking ownership or deleting the reference.
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property, so a managed subclass override answers the Java
			// call; without an override the getter calls back into the Java method.
			return __this.BuiltInPageNumberIndicatorVisible;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Setter counterpart for the (Z)V signature; it uses an Action delegate because the Java
		/// method returns void.
		/// </summary>
		static Delegate GetSetBuiltInPageNumberIndicatorVisible_ZHandler ()
		{
			if (cb_setBuiltInPageNumberIndicatorVisible_Z == null)
				cb_setBuiltInPageNumberIndicatorVisible_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetBuiltInPageNumberIndicatorVisible_Z);
			return cb_setBuiltInPageNumberIndicatorVisible_Z;
		}

		/// <summary>
		/// The third argument arrives as an already marshalled bool, so no handle conversion is
		/// needed before the assignment.
		/// </summary>
		static void n_SetBuiltInPageNumberIndicatorVisible_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BuiltInPageNumberIndicatorVisible = p0;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for getCacheFileName; its delegate returns an IntPtr because a Java String
		/// must go back as a JNI reference rather than a managed string.
		/// </summary>
		static Delegate GetGetCacheFileNameHandler ()
		{
			if (cb_getCacheFileName == null)
				cb_getCacheFileName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCacheFileName);
			return cb_getCacheFileName;
		}

		static IntPtr n_GetCacheFileName (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a fresh local reference to a Java string holding the managed
			// value, and that reference is what the Java caller receives.
			return JNIEnv.NewString ((__this.CacheFileName));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for setCacheFileName, whose only argument is a java.lang.String handle.
		/// </summary>
		static Delegate GetSetCacheFileName_Ljava_lang_String_Handler ()
		{
			if (cb_setCacheFileName_Ljava_lang_String_ == null)
				cb_setCacheFileName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCacheFileName_Ljava_lang_String_);
			return cb_setCacheFileName_Ljava_lang_String_;
		}

		static void n_SetCacheFileName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString with DoNotTransfer reads the Java string into a .NET string while leaving
			// the caller's reference alive, since the caller still owns it.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CacheFileName = p0;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Same lazy connector pattern as above, for the copy-annotated-text-to-note flag getter.
		/// </summary>
		static Delegate GetIsCopyAnnotatedTextToNoteEnabledHandler ()
		{
			if (cb_isCopyAnnotatedTextToNoteEnabled == null)
				cb_isCopyAnnotatedTextToNoteEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCopyAnnotatedTextToNoteEnabled);
			return cb_isCopyAnnotatedTextToNoteEnabled;
		}

		static bool n_IsCopyAnnotatedTextToNoteEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// The peer lookup resolves the handle to the managed ToolManager without taking
			// ownership of the reference.
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CopyAnnotatedTextToNoteEnabled;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Setter connector for the copy-annotated-text-to-note flag, matching the (Z)V signature.
		/// </summary>
		static Delegate GetSetCopyAnnotatedTextToNoteEnabled_ZHandler ()
		{
			if (cb_setCopyAnnotatedTextToNoteEnabled_Z == null)
				cb_setCopyAnnotatedTextToNoteEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCopyAnnotatedTextToNoteEnabled_Z);
			return cb_setCopyAnnotatedTextToNoteEnabled_Z;
		}

		static void n_SetCopyAnnotatedTextToNoteEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Writes through the virtual setter, so overrides run before any call back into Java.
			__this.CopyAnnotatedTextToNoteEnabled = p0;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for getCurrentActivity; the delegate returns a JNI handle for the activity
		/// object.
		/// </summary>
		static Delegate GetGetCurrentActivityHandler ()
		{
			if (cb_getCurrentActivity == null)
				cb_getCurrentActivity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentActivity);
			return cb_getCurrentActivity;
		}

		static IntPtr n_GetCurrentActivity (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands Java a new local reference to the activity's Java object, so
			// the returned handle does not depend on the lifetime of the managed wrapper's own
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.CurrentActivity);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for setCurrentActivity; the Register attribute on the CurrentActivity setter
		/// uses this exact method name, so renaming it would break the lookup.
		/// </summary>
		static Delegate GetSetCurrentActivity_Landroid_support_v4_app_FragmentActivity_Handler ()
		{
			if (cb_setCurrentActivity_Landroid_support_v4_app_FragmentActivity_ == null)
				cb_setCurrentActivity_Landroid_support_v4_app_FragmentActivity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCurrentActivity_Landroid_support_v4_app_FragmentActivity_);
			return cb_setCurrentActivity_Landroid_support_v4_app_FragmentActivity_;
		}

		static void n_SetCurrentActivity_Landroid_support_v4_app_FragmentActivity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The activity handle is turned into a FragmentActivity wrapper, reusing an existing
			// peer where one exists; DoNotTransfer leaves the reference with the Java caller.
			global::AndroidX.Fragment.App.FragmentActivity p0 = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CurrentActivity = p0;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for the double-tap-to-zoom getter, built once and then cached.
		/// </summary>
		static Delegate GetIsDoubleTapToZoomHandler ()
		{
			if (cb_isDoubleTapToZoom == null)
				cb_isDoubleTapToZoom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDoubleTapToZoom);
			return cb_isDoubleTapToZoom;
		}

		static bool n_IsDoubleTapToZoom (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed property value, which Java receives as a JNI boolean.
			return __this.DoubleTapToZoom;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for the double-tap-to-zoom setter, taking one bool argument.
		/// </summary>
		static Delegate GetSetDoubleTapToZoom_ZHandler ()
		{
			if (cb_setDoubleTapToZoom_Z == null)
				cb_setDoubleTapToZoom_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDoubleTapToZoom_Z);
			return cb_setDoubleTapToZoom_Z;
		}

		static void n_SetDoubleTapToZoom_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DoubleTapToZoom = p0;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for the edit-free-text-on-tap getter, same lazy caching as the others.
		/// </summary>
		static Delegate GetIsEditFreeTextOnTapHandler ()
		{
			if (cb_isEditFreeTextOnTap == null)
				cb_isEditFreeTextOnTap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEditFreeTextOnTap);
			return cb_isEditFreeTextOnTap;
		}

		static bool n_IsEditFreeTextOnTap (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EditFreeTextOnTap;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for the edit-free-text-on-tap setter with the (Z)V signature.
		/// </summary>
		static Delegate GetSetEditFreeTextOnTap_ZHandler ()
		{
			if (cb_setEditFreeTextOnTap_Z == null)
				cb_setEditFreeTextOnTap_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEditFreeTextOnTap_Z);
			return cb_setEditFreeTextOnTap_Z;
		}

		static void n_SetEditFreeTextOnTap_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EditFreeTextOnTap = p0;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for getFreeTextCacheFileName; there is no setter connector, matching the
		/// read-only FreeTextCacheFileName property.
		/// </summary>
		static Delegate GetGetFreeTextCacheFileNameHandler ()
		{
			if (cb_getFreeTextCacheFileName == null)
				cb_getFreeTextCacheFileName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFreeTextCacheFileName);
			return cb_getFreeTextCacheFileName;
		}

		static IntPtr n_GetFreeTextCacheFileName (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As with the cache file name, the managed string is turned into a new Java string
			// local reference for the caller.
			return JNIEnv.NewString ((__this.FreeTextCacheFileName));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for getFreeTextFonts; the delegate returns a JNI handle to a java.util.Set.
		/// </summary>
		static Delegate GetGetFreeTextFontsHandler ()
		{
			if (cb_getFreeTextFonts == null)
				cb_getFreeTextFonts = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFreeTextFonts);
			return cb_getFreeTextFonts;
		}

		static IntPtr n_GetFreeTextFonts (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaSet<string>.ToLocalJniHandle turns the managed collection into a local reference
			// to a Java Set that Java can use directly.
			return global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (__this.FreeTextFonts);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for setFreeTextFonts, whose argument is a java.util.Set handle.
		/// </summary>
		static Delegate GetSetFreeTextFonts_Ljava_util_Set_Handler ()
		{
			if (cb_setFreeTextFonts_Ljava_util_Set_ == null)
				cb_setFreeTextFonts_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFreeTextFonts_Ljava_util_Set_);
			return cb_setFreeTextFonts_Ljava_util_Set_;
		}

		static void n_SetFreeTextFonts_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle presents the incoming Java Set as an ICollection<string>;
			// DoNotTransfer keeps ownership of the handle with the Java caller.
			global::System.Collections.Generic.ICollection<string> p0 = global::Android.Runtime.JavaSet<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FreeTextFonts = p0;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for hasCurrentActivity; only a getter exists, matching the read-only
		/// HasCurrentActivity property.
		/// </summary>
		static Delegate GetHasCurrentActivityHandler ()
		{
			if (cb_hasCurrentActivity == null)
				cb_hasCurrentActivity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasCurrentActivity);
			return cb_hasCurrentActivity;
		}

		static bool n_HasCurrentActivity (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasCurrentActivity;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for the ink-smoothing getter, built on first request.
		/// </summary>
		static Delegate GetIsInkSmoothingEnabledHandler ()
		{
			if (cb_isInkSmoothingEnabled == null)
				cb_isInkSmoothingEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInkSmoothingEnabled);
			return cb_isInkSmoothingEnabled;
		}

		static bool n_IsInkSmoothingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.InkSmoothingEnabled;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for the ink-smoothing setter with one bool argument.
		/// </summary>
		static Delegate GetSetInkSmoothingEnabled_ZHandler ()
		{
			if (cb_setInkSmoothingEnabled_Z == null)
				cb_setInkSmoothingEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetInkSmoothingEnabled_Z);
			return cb_setInkSmoothingEnabled_Z;
		}

		static void n_SetInkSmoothingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InkSmoothingEnabled = p0;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for isCreatingAnnotation; read-only, so it has no setter counterpart.
		/// </summary>
		static Delegate GetIsCreatingAnnotationHandler ()
		{
			if (cb_isCreatingAnnotation == null)
				cb_isCreatingAnnotation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCreatingAnnotation);
			return cb_isCreatingAnnotation;
		}

		static bool n_IsCreatingAnnotation (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsCreatingAnnotation;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for isOpenEditToolbarFromPan, again getter-only.
		/// </summary>
		static Delegate GetIsOpenEditToolbarFromPanHandler ()
		{
			if (cb_isOpenEditToolbarFromPan == null)
				cb_isOpenEditToolbarFromPan = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOpenEditToolbarFromPan);
			return cb_isOpenEditToolbarFromPan;
		}

		static bool n_IsOpenEditToolbarFromPan (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsOpenEditToolbarFromPan;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for isQuickMenuDisabled, getter-only like the other state queries.
		/// </summary>
		static Delegate GetIsQuickMenuDisabledHandler ()
		{
			if (cb_isQuickMenuDisabled == null)
				cb_isQuickMenuDisabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsQuickMenuDisabled);
			return cb_isQuickMenuDisabled;
		}

		static bool n_IsQuickMenuDisabled (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsQuickMenuDisabled;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for isShowSavedSignature, getter-only.
		/// </summary>
		static Delegate GetIsShowSavedSignatureHandler ()
		{
			if (cb_isShowSavedSignature == null)
				cb_isShowSavedSignature = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsShowSavedSignature);
			return cb_isShowSavedSignature;
		}

		static bool n_IsShowSavedSignature (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsShowSavedSignature;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for isSkipNextTapEvent, getter-only.
		/// </summary>
		static Delegate GetIsSkipNextTapEventHandler ()
		{
			if (cb_isSkipNextTapEvent == null)
				cb_isSkipNextTapEvent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSkipNextTapEvent);
			return cb_isSkipNextTapEvent;
		}

		static bool n_IsSkipNextTapEvent (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsSkipNextTapEvent;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for the night-mode getter.
		/// </summary>
		static Delegate GetIsNightModeHandler ()
		{
			if (cb_isNightMode == null)
				cb_isNightMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNightMode);
			return cb_isNightMode;
		}

		static bool n_IsNightMode (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NightMode;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for the night-mode setter, taking one bool argument.
		/// </summary>
		static Delegate GetSetNightMode_ZHandler ()
		{
			if (cb_setNightMode_Z == null)
				cb_setNightMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetNightMode_Z);
			return cb_setNightMode_Z;
		}

		static void n_SetNightMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NightMode = p0;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for getOldTools; its delegate returns a JNI handle to a Java List.
		/// </summary>
		static Delegate GetGetOldToolsHandler ()
		{
			if (cb_getOldTools == null)
				cb_getOldTools = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOldTools);
			return cb_getOldTools;
		}

		static IntPtr n_GetOldTools (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList<ITool>.ToLocalJniHandle turns the managed tool list into a local reference
			// to a Java List for the caller.
			return global::Android.Runtime.JavaList<global::pdftron.PDF.Tools.ToolManager.ITool>.ToLocalJniHandle (__this.OldTools);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Register attributes pair the Java name and JNI signature with a connector name;
		/// Java-side overriding is wired through those connectors, so the three strings must stay
		/// consistent.
		/// </summary>
		public virtual unsafe bool AutoSelectAnnotation {
			[global::Android.Runtime.Register ("isAutoSelectAnnotation", "()Z", "GetIsAutoSelectAnnotationHandler")] get {
				// The id joins method name and signature, for example isAutoSelectAnnotation with
				// ()Z, and _members uses it to find and cache the Java method.
				const string __id = "isAutoSelectAnnotation.()Z";
				// A null argument pointer is passed because the Java method takes no parameters.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[global::Android.Runtime.Register ("setAutoSelectAnnotation", "(Z)V", "GetSetAutoSelectAnnotation_ZHandler")] set {
				const string __id = "setAutoSelectAnnotation.(Z)V";
				// A one-element argument buffer on the stack avoids a heap allocation per call;
				// stackalloc is why these properties are marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is stored directly as a JNI value; no reference is created, so nothing
				// needs to be freed afterwards.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Calls isBuiltInPageNumberIndicatorVisible and setBuiltInPageNumberIndicatorVisible on
		/// the Java object; the connectors named here are the static handlers near the top of this
		/// class.
		/// </summary>
		public virtual unsafe bool BuiltInPageNumberIndicatorVisible {
			[global::Android.Runtime.Register ("isBuiltInPageNumberIndicatorVisible", "()Z", "GetIsBuiltInPageNumberIndicatorVisibleHandler")] get {
				const string __id = "isBuiltInPageNumberIndicatorVisible.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[global::Android.Runtime.Register ("setBuiltInPageNumberIndicatorVisible", "(Z)V", "GetSetBuiltInPageNumberIndicatorVisible_ZHandler")] set {
				const string __id = "setBuiltInPageNumberIndicatorVisible.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Strings cross the boundary as references, so both accessors must manage a Java local
		/// reference, unlike the bool properties.
		/// </summary>
		public virtual unsafe string CacheFileName {
			[global::Android.Runtime.Register ("getCacheFileName", "()Ljava/lang/String;", "GetGetCacheFileNameHandler")] get {
				const string __id = "getCacheFileName.()Ljava/lang/String;";
				// TransferLocalRef lets GetString take over the local reference returned by the
				// call and release it once the text is read into a .NET string.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setCacheFileName", "(Ljava/lang/String;)V", "GetSetCacheFileName_Ljava_lang_String_Handler")] set {
				const string __id = "setCacheFileName.(Ljava/lang/String;)V";
				// A new Java string local reference is created for the argument and must be freed
				// once the call returns.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleting in finally frees the reference even when the Java call throws;
					// without it each failed set would leave a reference behind in the thread's
					// local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same bool marshalling as the other flags, for copying annotated text into the annotation
		/// note.
		/// </summary>
		public virtual unsafe bool CopyAnnotatedTextToNoteEnabled {
			[global::Android.Runtime.Register ("isCopyAnnotatedTextToNoteEnabled", "()Z", "GetIsCopyAnnotatedTextToNoteEnabledHandler")] get {
				const string __id = "isCopyAnnotatedTextToNoteEnabled.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[global::Android.Runtime.Register ("setCopyAnnotatedTextToNoteEnabled", "(Z)V", "GetSetCopyAnnotatedTextToNoteEnabled_ZHandler")] set {
				const string __id = "setCopyAnnotatedTextToNoteEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Exposes the activity as an AndroidX FragmentActivity wrapper; the getter resolves a
		/// managed peer and the setter passes the wrapper's handle.
		/// </summary>
		public virtual unsafe global::AndroidX.Fragment.App.FragmentActivity CurrentActivity {
			[global::Android.Runtime.Register ("getCurrentActivity", "()Landroidx/fragment/app/FragmentActivity;", "GetGetCurrentActivityHandler")] get {
				const string __id = "getCurrentActivity.()Landroidx/fragment/app/FragmentActivity;";
				// GetObject with TransferLocalRef takes ownership of the returned local reference
				// while resolving it to an existing or new FragmentActivity wrapper.
				return global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setCurrentActivity", "(Landroidx/fragment/app/FragmentActivity;)V", "GetSetCurrentActivity_Landroid_support_v4_app_FragmentActivity_Handler")] set {
				const string __id = "setCurrentActivity.(Landroidx/fragment/app/FragmentActivity;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is sent as IntPtr.Zero, which Java sees as null; any other value
				// passes the handle of its Java object.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// KeepAlive keeps the wrapper reachable until after the Java call, so its handle
				// cannot be released by collection while Java is still using it.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Bool property bridging isDoubleTapToZoom and setDoubleTapToZoom, with no references to
		/// manage.
		/// </summary>
		public virtual unsafe bool DoubleTapToZoom {
			[global::Android.Runtime.Register ("isDoubleTapToZoom", "()Z", "GetIsDoubleTapToZoomHandler")] get {
				const string __id = "isDoubleTapToZoom.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[global::Android.Runtime.Register ("setDoubleTapToZoom", "(Z)V", "GetSetDoubleTapToZoom_ZHandler")] set {
				const string __id = "setDoubleTapToZoom.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Bool property bridging isEditFreeTextOnTap and setEditFreeTextOnTap.
		/// </summary>
		public virtual unsafe bool EditFreeTextOnTap {
			[global::Android.Runtime.Register ("isEditFreeTextOnTap", "()Z", "GetIsEditFreeTextOnTapHandler")] get {
				const string __id = "isEditFreeTextOnTap.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[global::Android.Runtime.Register ("setEditFreeTextOnTap", "(Z)V", "GetSetEditFreeTextOnTap_ZHandler")] set {
				const string __id = "setEditFreeTextOnTap.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Read-only; it calls getFreeTextCacheFileName and converts the returned Java string as
		/// CacheFileName does.
		/// </summary>
		public virtual unsafe string FreeTextCacheFileName {
			[global::Android.Runtime.Register ("getFreeTextCacheFileName", "()Ljava/lang/String;", "GetGetFreeTextCacheFileNameHandler")] get {
				const string __id = "getFreeTextCacheFileName.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java side works with a java.util.Set of strings; the getter wraps the returned set
		/// and the setter builds a Java set from the managed collection.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<string> FreeTextFonts {
			[global::Android.Runtime.Register ("getFreeTextFonts", "()Ljava/util/Set;", "GetGetFreeTextFontsHandler")] get {
				const string __id = "getFreeTextFonts.()Ljava/util/Set;";
				// TransferLocalRef gives the JavaSet wrapper ownership of the reference returned
				// by getFreeTextFonts.
				return global::Android.Runtime.JavaSet<string>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setFreeTextFonts", "(Ljava/util/Set;)V", "GetSetFreeTextFonts_Ljava_util_Set_Handler")] set {
				const string __id = "setFreeTextFonts.(Ljava/util/Set;)V";
				// The managed collection becomes a Java Set local reference that must be freed
				// after the call.
				IntPtr native_value = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// The local reference is deleted in finally so it is released even if
					// setFreeTextFonts throws.
					JNIEnv.DeleteLocalRef (native_value);
					// KeepAlive keeps the managed collection reachable until the Java call and
					// cleanup are done.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Read-only query forwarded to hasCurrentActivity, with no managed setter.
		/// </summary>
		public virtual unsafe bool HasCurrentActivity {
			[global::Android.Runtime.Register ("hasCurrentActivity", "()Z", "GetHasCurrentActivityHandler")] get {
				const string __id = "hasCurrentActivity.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Bool property bridging isInkSmoothingEnabled and setInkSmoothingEnabled.
		/// </summary>
		public virtual unsafe bool InkSmoothingEnabled {
			[global::Android.Runtime.Register ("isInkSmoothingEnabled", "()Z", "GetIsInkSmoothingEnabledHandler")] get {
				const string __id = "isInkSmoothingEnabled.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[global::Android.Runtime.Register ("setInkSmoothingEnabled", "(Z)V", "GetSetInkSmoothingEnabled_ZHandler")] set {
				const string __id = "setInkSmoothingEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Read-only; the value comes from the Java isCreatingAnnotation method each time it is
		/// read.
		/// </summary>
		public virtual unsafe bool IsCreatingAnnotation {
			[global::Android.Runtime.Register ("isCreatingAnnotation", "()Z", "GetIsCreatingAnnotationHandler")] get {
				const string __id = "isCreatingAnnotation.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Read-only; each read calls isOpenEditToolbarFromPan on the Java object.
		/// </summary>
		public virtual unsafe bool IsOpenEditToolbarFromPan {
			[global::Android.Runtime.Register ("isOpenEditToolbarFromPan", "()Z", "GetIsOpenEditToolbarFromPanHandler")] get {
				const string __id = "isOpenEditToolbarFromPan.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Read-only; each read calls isQuickMenuDisabled on the Java object.
		/// </summary>
		public virtual unsafe bool IsQuickMenuDisabled {
			[global::Android.Runtime.Register ("isQuickMenuDisabled", "()Z", "GetIsQuickMenuDisabledHandler")] get {
				const string __id = "isQuickMenuDisabled.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Read-only; each read calls isShowSavedSignature on the Java object.
		/// </summary>
		public virtual unsafe bool IsShowSavedSignature {
			[global::Android.Runtime.Register ("isShowSavedSignature", "()Z", "GetIsShowSavedSignatureHandler")] get {
				const string __id = "isShowSavedSignature.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Read-only; each read calls isSkipNextTapEvent on the Java object.
		/// </summary>
		public virtual unsafe bool IsSkipNextTapEvent {
			[global::Android.Runtime.Register ("isSkipNextTapEvent", "()Z", "GetIsSkipNextTapEventHandler")] get {
				const string __id = "isSkipNextTapEvent.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Bool property bridging isNightMode and setNightMode; the setter stores the bool directly
		/// as a JNI argument like the other flags.
		/// </summary>
		public virtual unsafe bool NightMode {
			[global::Android.Runtime.Register ("isNightMode", "()Z", "GetIsNightModeHandler")] get {
				const string __id = "isNightMode.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[global::Android.Runtime.Register ("setNightMode", "(Z)V", "GetSetNightMode_ZHandler")] set {
				const string __id = "setNightMode.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

	}
}
