/*
 * Exposes a Java singleton to managed code through JNI and lets Java calls reach managed
 * overrides. Each Java method is paired with a public virtual C# member and a static n_ callback.
 * The C# member finds the Java method in the shared static _members by a "name.signature" key and
 * invokes it virtually on this object's Java peer. The callback runs when Java calls the method,
 * finds the managed wrapper for the Java object and calls the C# virtual. String arguments are
 * turned into JNI local references before a call and released in finally, while numeric and
 * boolean arguments pass by value in a stack-allocated argument array.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='AnalyticsAnnotStylePicker']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/utils/AnalyticsAnnotStylePicker", DoNotGenerateAcw=true)]
	public class AnalyticsAnnotStylePicker : global::Java.Lang.Object {

		/// <summary>
		/// Handle of the Java class that _members was built for; `new` hides the base class's
		/// member of the same name so lookups use this class rather than java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object machinery this class's member table, so inherited calls
		/// resolve against the Java class named in _members and not the base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and managed type this
		/// binding layer stands for, so it can tell this class apart from a managed subclass of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes over the JNI reference or leaves it with the caller.
		/// </summary>
		protected AnalyticsAnnotStylePicker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Calls the Java static getInstance on every read, with no managed-side cache; GetObject
		/// with TransferLocalRef takes ownership of the returned local reference and returns a
		/// managed wrapper for that Java object.
		/// </summary>
		public static unsafe global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='AnalyticsAnnotStylePicker']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/pdftron/pdf/utils/AnalyticsAnnotStylePicker;", "GetGetInstanceHandler")]
			get {
				// The key is the Java method name, a dot, then its JNI signature; "()L...;" means
				// no parameters and a return of that class, and it must match the Register
				// attribute above for the lookup to succeed.
				const string __id = "getInstance.()Lcom/pdftron/pdf/utils/AnalyticsAnnotStylePicker;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cached across calls so the callback wrapper is built only once per process, not
		/// once per registration.
		/// </summary>
		static Delegate cb_getOpenedFromLocation;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on OpenedFromLocation; the runtime
		/// calls it when binding the Java method to a native implementation.
		/// </summary>
		static Delegate GetGetOpenedFromLocationHandler ()
		{
			// Lazy creation: the first call builds the wrapped delegate around
			// n_GetOpenedFromLocation, later calls return the same instance.
			if (cb_getOpenedFromLocation == null)
				cb_getOpenedFromLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOpenedFromLocation);
			return cb_getOpenedFromLocation;
		}

		/// <summary>
		/// Entry point when Java calls getOpenedFromLocation: jnienv is the JNI environment and
		/// native__this the Java object; DoNotTransfer leaves that reference owned by the Java
		/// caller.
		/// </summary>
		static int n_GetOpenedFromLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual property, so a managed subclass override supplies the int
			// returned to Java.
			return __this.OpenedFromLocation;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual so managed subclasses can override it; the base getter forwards to Java and
		/// returns the int it yields, with "()I" meaning no parameters and an int result.
		/// </summary>
		public virtual unsafe int OpenedFromLocation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='AnalyticsAnnotStylePicker']/method[@name='getOpenedFromLocation' and count(parameter)=0]"
			[Register ("getOpenedFromLocation", "()I", "GetGetOpenedFromLocationHandler")]
			get {
				const string __id = "getOpenedFromLocation.()I";
				try {
					// Virtual invocation on the Java side, so a Java subclass override of
					// getOpenedFromLocation is the one that runs.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for deselectPreset, filled on first registration.
		/// </summary>
		static Delegate cb_deselectPreset_I;
#pragma warning disable 0169
		static Delegate GetDeselectPreset_IHandler ()
		{
			// Builds the wrapper around n_DeselectPreset_I only if no earlier registration already
			// did.
			if (cb_deselectPreset_I == null)
				cb_deselectPreset_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_DeselectPreset_I);
			return cb_deselectPreset_I;
		}

		/// <summary>
		/// p0 arrives as a plain JNI int, so unlike the string callbacks no conversion or reference
		/// cleanup is needed.
		/// </summary>
		static void n_DeselectPreset_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DeselectPreset (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='AnalyticsAnnotStylePicker']/method[@name='deselectPreset' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("deselectPreset", "(I)V", "GetDeselectPreset_IHandler")]
		public virtual unsafe void DeselectPreset (int p0)
		{
			// "(I)V" reads as one int parameter and a void result.
			const string __id = "deselectPreset.(I)V";
			try {
				// One JniArgumentValue slot per Java parameter, on the stack so nothing is
				// heap-allocated and it lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for dismissAnnotStyleDialog.
		/// </summary>
		static Delegate cb_dismissAnnotStyleDialog;
#pragma warning disable 0169
		static Delegate GetDismissAnnotStyleDialogHandler ()
		{
			// Same lazy pattern: create once, then reuse.
			if (cb_dismissAnnotStyleDialog == null)
				cb_dismissAnnotStyleDialog = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DismissAnnotStyleDialog);
			return cb_dismissAnnotStyleDialog;
		}

		/// <summary>
		/// With no parameters, only the wrapper lookup and the virtual call remain.
		/// </summary>
		static void n_DismissAnnotStyleDialog (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DismissAnnotStyleDialog ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='AnalyticsAnnotStylePicker']/method[@name='dismissAnnotStyleDialog' and count(parameter)=0]"
		[Register ("dismissAnnotStyleDialog", "()V", "GetDismissAnnotStyleDialogHandler")]
		public virtual unsafe void DismissAnnotStyleDialog ()
		{
			// "()V": no parameters, no result.
			const string __id = "dismissAnnotStyleDialog.()V";
			try {
				// No arguments, so null is passed in place of an argument array.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for selectColor, keyed in its name by the JNI parameter types
		/// String and int.
		/// </summary>
		static Delegate cb_selectColor_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetSelectColor_Ljava_lang_String_IHandler ()
		{
			// Delegate type Action<IntPtr, IntPtr, IntPtr, int> matches env, this, the string
			// reference and the int, in signature order.
			if (cb_selectColor_Ljava_lang_String_I == null)
				cb_selectColor_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SelectColor_Ljava_lang_String_I);
			return cb_selectColor_Ljava_lang_String_I;
		}

		/// <summary>
		/// native_p0 is a Java string reference that the Java caller still owns.
		/// </summary>
		static void n_SelectColor_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string without taking ownership, so no
			// DeleteLocalRef is needed here.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SelectColor (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='AnalyticsAnnotStylePicker']/method[@name='selectColor' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("selectColor", "(Ljava/lang/String;I)V", "GetSelectColor_Ljava_lang_String_IHandler")]
		public virtual unsafe void SelectColor (string p0, [global::Android.Runtime.IntDefAttribute (Type="pdftron.PDF.Tools.Utils.AnalyticsHandlerAdapter", Fields=new string [] { "StylePickerStandard", "StylePickerRecent", "StylePickerFavorite", "StylePickerColorWheel" })] int p1)
		{
			// Made before the try so the finally block always has a reference to release, even if
			// the invocation throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// "(Ljava/lang/String;I)V": a String then an int, void result; argument slots must
			// follow this order.
			const string __id = "selectColor.(Ljava/lang/String;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The string travels as its JNI reference, not as managed text.
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the local reference created by NewString; without it, repeated calls on
				// a long-running thread keep Java strings alive.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for selectOpacity.
		/// </summary>
		static Delegate cb_selectOpacity_F;
#pragma warning disable 0169
		static Delegate GetSelectOpacity_FHandler ()
		{
			// Created on first use only.
			if (cb_selectOpacity_F == null)
				cb_selectOpacity_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SelectOpacity_F);
			return cb_selectOpacity_F;
		}

		/// <summary>
		/// p0 is a JNI float passed straight to the managed method.
		/// </summary>
		static void n_SelectOpacity_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SelectOpacity (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='AnalyticsAnnotStylePicker']/method[@name='selectOpacity' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("selectOpacity", "(F)V", "GetSelectOpacity_FHandler")]
		public virtual unsafe void SelectOpacity (float p0)
		{
			// "(F)V": one float parameter, void result.
			const string __id = "selectOpacity.(F)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The float is stored in the argument slot unchanged, with no scaling or range
				// check on the managed side.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for selectPreset; the IZ suffix marks an int and a boolean
		/// parameter.
		/// </summary>
		static Delegate cb_selectPreset_IZ;
#pragma warning disable 0169
		static Delegate GetSelectPreset_IZHandler ()
		{
			// Delegate uses bool for the JNI boolean parameter, matching the Z in the signature.
			if (cb_selectPreset_IZ == null)
				cb_selectPreset_IZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, bool>) n_SelectPreset_IZ);
			return cb_selectPreset_IZ;
		}

		/// <summary>
		/// Receives both arguments by value, so no references need releasing.
		/// </summary>
		static void n_SelectPreset_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SelectPreset (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='AnalyticsAnnotStylePicker']/method[@name='selectPreset' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[Register ("selectPreset", "(IZ)V", "GetSelectPreset_IZHandler")]
		public virtual unsafe void SelectPreset (int p0, bool p1)
		{
			// "(IZ)V": int then boolean; swapping the two slots below would send the wrong types
			// to Java.
			const string __id = "selectPreset.(IZ)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// The bool becomes a JNI boolean in the second slot.
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for selectRulerBaseValue.
		/// </summary>
		static Delegate cb_selectRulerBaseValue_F;
#pragma warning disable 0169
		static Delegate GetSelectRulerBaseValue_FHandler ()
		{
			// Built lazily like the others.
			if (cb_selectRulerBaseValue_F == null)
				cb_selectRulerBaseValue_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SelectRulerBaseValue_F);
			return cb_selectRulerBaseValue_F;
		}

		/// <summary>
		/// Forwards the float from Java to the managed virtual so an override sees it.
		/// </summary>
		static void n_SelectRulerBaseValue_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SelectRulerBaseValue (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='AnalyticsAnnotStylePicker']/method[@name='selectRulerBaseValue' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("selectRulerBaseValue", "(F)V", "GetSelectRulerBaseValue_FHandler")]
		public virtual unsafe void SelectRulerBaseValue (float p0)
		{
			// "(F)V": one float, no result.
			const string __id = "selectRulerBaseValue.(F)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Invoked virtually on this instance's Java peer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for selectRulerTranslateValue.
		/// </summary>
		static Delegate cb_selectRulerTranslateValue_F;
#pragma warning disable 0169
		static Delegate GetSelectRulerTranslateValue_FHandler ()
		{
			// Built once, then reused.
			if (cb_selectRulerTranslateValue_F == null)
				cb_selectRulerTranslateValue_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SelectRulerTranslateValue_F);
			return cb_selectRulerTranslateValue_F;
		}

		/// <summary>
		/// Same float forwarding as the base-value callback, for the translate value.
		/// </summary>
		static void n_SelectRulerTranslateValue_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SelectRulerTranslateValue (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='AnalyticsAnnotStylePicker']/method[@name='selectRulerTranslateValue' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("selectRulerTranslateValue", "(F)V", "GetSelectRulerTranslateValue_FHandler")]
		public virtual unsafe void SelectRulerTranslateValue (float p0)
		{
			// Key must match the Register attribute string for _members to find the method.
			const string __id = "selectRulerTranslateValue.(F)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Any exception from the Java method propagates out of this call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for selectTextSize.
		/// </summary>
		static Delegate cb_selectTextSize_F;
#pragma warning disable 0169
		static Delegate GetSelectTextSize_FHandler ()
		{
			// Lazy, single creation.
			if (cb_selectTextSize_F == null)
				cb_selectTextSize_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SelectTextSize_F);
			return cb_selectTextSize_F;
		}

		/// <summary>
		/// Passes the float through to the managed SelectTextSize.
		/// </summary>
		static void n_SelectTextSize_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SelectTextSize (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='AnalyticsAnnotStylePicker']/method[@name='selectTextSize' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("selectTextSize", "(F)V", "GetSelectTextSize_FHandler")]
		public virtual unsafe void SelectTextSize (float p0)
		{
			// "(F)V": one float parameter, void result.
			const string __id = "selectTextSize.(F)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Virtual invocation with a one-slot argument array.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for selectThickness.
		/// </summary>
		static Delegate cb_selectThickness_F;
#pragma warning disable 0169
		static Delegate GetSelectThickness_FHandler ()
		{
			// Created only on the first request.
			if (cb_selectThickness_F == null)
				cb_selectThickness_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SelectThickness_F);
			return cb_selectThickness_F;
		}

		/// <summary>
		/// Forwards the thickness float to the managed override, if any.
		/// </summary>
		static void n_SelectThickness_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SelectThickness (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='AnalyticsAnnotStylePicker']/method[@name='selectThickness' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("selectThickness", "(F)V", "GetSelectThickness_FHandler")]
		public virtual unsafe void SelectThickness (float p0)
		{
			// Lookup key for selectThickness taking a float.
			const string __id = "selectThickness.(F)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Calls through Java virtual dispatch on this object's peer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for setPresetIndex.
		/// </summary>
		static Delegate cb_setPresetIndex_I;
#pragma warning disable 0169
		static Delegate GetSetPresetIndex_IHandler ()
		{
			// Lazy creation of the wrapped delegate.
			if (cb_setPresetIndex_I == null)
				cb_setPresetIndex_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPresetIndex_I);
			return cb_setPresetIndex_I;
		}

		/// <summary>
		/// The int index reaches managed code as is; no range check happens here.
		/// </summary>
		static void n_SetPresetIndex_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPresetIndex (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='AnalyticsAnnotStylePicker']/method[@name='setPresetIndex' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setPresetIndex", "(I)V", "GetSetPresetIndex_IHandler")]
		public virtual unsafe void SetPresetIndex (int p0)
		{
			// "(I)V": one int parameter, void result.
			const string __id = "setPresetIndex.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Passes the index without validation; any bounds rule is enforced on the Java
				// side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for setSelectedColorMode.
		/// </summary>
		static Delegate cb_setSelectedColorMode_I;
#pragma warning disable 0169
		static Delegate GetSetSelectedColorMode_IHandler ()
		{
			// Built once per process.
			if (cb_setSelectedColorMode_I == null)
				cb_setSelectedColorMode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSelectedColorMode_I);
			return cb_setSelectedColorMode_I;
		}

		/// <summary>
		/// Forwards the int mode to the managed virtual.
		/// </summary>
		static void n_SetSelectedColorMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSelectedColorMode (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='AnalyticsAnnotStylePicker']/method[@name='setSelectedColorMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setSelectedColorMode", "(I)V", "GetSetSelectedColorMode_IHandler")]
		public virtual unsafe void SetSelectedColorMode ([global::Android.Runtime.IntDefAttribute (Type="pdftron.PDF.Controls.AnnotStyleDialogFragment", Fields=new string [] { "StrokeColor", "FillColor", "TextColor", "Color" })] int p0)
		{
			// The IntDef on p0 lists the four expected constants, but any int passes through
			// unchanged.
			const string __id = "setSelectedColorMode.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Virtual invocation with the mode as its only argument.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for showAnnotStyleDialog; the suffix lists an int then a String
		/// parameter.
		/// </summary>
		static Delegate cb_showAnnotStyleDialog_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetShowAnnotStyleDialog_ILjava_lang_String_Handler ()
		{
			// Delegate parameters follow the signature order: env, this, int, string reference.
			if (cb_showAnnotStyleDialog_ILjava_lang_String_ == null)
				cb_showAnnotStyleDialog_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_ShowAnnotStyleDialog_ILjava_lang_String_);
			return cb_showAnnotStyleDialog_ILjava_lang_String_;
		}

		/// <summary>
		/// Here the string is the second Java parameter, so native_p1 carries the reference.
		/// </summary>
		static void n_ShowAnnotStyleDialog_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.AnalyticsAnnotStylePicker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string without taking ownership of the caller's reference.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ShowAnnotStyleDialog (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='AnalyticsAnnotStylePicker']/method[@name='showAnnotStyleDialog' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("showAnnotStyleDialog", "(ILjava/lang/String;)V", "GetShowAnnotStyleDialog_ILjava_lang_String_Handler")]
		public virtual unsafe void ShowAnnotStyleDialog ([global::Android.Runtime.IntDefAttribute (Type="pdftron.PDF.Tools.Utils.AnalyticsHandlerAdapter", Fields=new string [] { "StylePickerLocQm", "StylePickerLocAnnotToolbar", "StylePickerLocSignature", "StylePickerLocStickyNote" })] int p0, string p1)
		{
			// Local reference made before the try so the finally block can always delete it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// "(ILjava/lang/String;)V": int first, then String, the reverse of selectColor's
			// order.
			const string __id = "showAnnotStyleDialog.(ILjava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the local string reference whether or not the Java call succeeded.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Shared by every member above: built once with the JNI class name and this managed type,
		/// it resolves the Java class and method IDs from the "name.signature" keys.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/utils/AnalyticsAnnotStylePicker", typeof (AnalyticsAnnotStylePicker));
	}
}
