/*
 * Exposes a group of Java tool methods to C# through JNI and lets Java call back into C# overrides
 * of them. Each bound method packs its arguments into a stack-allocated JNI argument array and
 * calls the Java method through the shared _members table, keyed by "name.signature". Managed
 * objects become handles, with null sent as a zero handle, and strings or maps become local
 * references that are deleted afterwards. For each overridable method, a static Get...Handler
 * builds one delegate to a static n_ callback, caches it in a cb_ field, and is named in the
 * Register attribute so the runtime can wire it when a managed subclass is registered. The n_
 * callbacks turn raw JNI pointers back into managed objects without taking ownership and then call
 * the virtual method, so a C# override runs when Java invokes it.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools
{
	public abstract partial class Tool
		: global::Java.Lang.Object, global::pdftron.PDF.Tools.ToolManager.ITool {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='raiseAnnotationRemovedEvent' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;com.pdftron.pdf.Annot, java.lang.Integer&gt;']]"
		[Register ("raiseAnnotationRemovedEvent", "(Ljava/util/Map;)V", "GetRaiseAnnotationRemovedEvent_Ljava_util_Map_Handler")]
		protected virtual unsafe void RaiseAnnotationRemovedEvent (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0)
		{
			// The dictionary is turned into a Java Map local reference that this method owns. It
			// is created before the try so that the finally block releases only a handle that
			// actually exists.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				// stackalloc puts the one-slot argument array on the stack, which avoids a heap
				// allocation. The array only lives until this method returns, which is enough
				// because the JNI call completes before control comes back.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The key is the Java method name, a dot, and its JNI signature.
				// (Ljava/util/Map;)V means one Map argument and a void result. Name and signature
				// must match the Java declaration exactly, or the method lookup fails at run time.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("raiseAnnotationRemovedEvent.(Ljava/util/Map;)V", this, __args);
			} finally {
				// This runs whether or not the Java call throws, so the local reference cannot
				// pile up in the current JNI frame.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Creates the delegate for Java's parameterless removeAnnotView only on first use and
		/// stores it in cb_removeAnnotView. Holding it in a static field keeps it reachable while
		/// native code uses its function pointer, and later registrations reuse the same instance.
		/// The runtime finds this method through the third argument of the Register attribute.
		/// </summary>
		static Delegate GetRemoveAnnotViewHandler ()
		{
			if (cb_removeAnnotView == null)
				cb_removeAnnotView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveAnnotView);
			return cb_removeAnnotView;
		}

		/// <summary>
		/// Java enters here with its JNIEnv pointer and the receiver's handle. DoNotTransfer finds
		/// or wraps the managed peer without taking over the reference, which stays owned by the
		/// Java caller.
		/// </summary>
		static void n_RemoveAnnotView (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The call is virtual, so a C# subclass that overrides RemoveAnnotView receives the
			// call that came from Java.
			__this.RemoveAnnotView ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='removeAnnotView' and count(parameter)=0]"
		[Register ("removeAnnotView", "()V", "GetRemoveAnnotViewHandler")]
		protected virtual unsafe void RemoveAnnotView ()
		{
			// The method has no arguments, so null replaces the argument array. When a managed
			// override calls base.RemoveAnnotView, the Java.Interop runtime makes a non-virtual
			// call, which reaches the Java implementation instead of looping back into the
			// override.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("removeAnnotView.()V", this, null);
		}

		/// <summary>
		/// The scheme matches the parameterless overload, but the delegate carries a bool to match
		/// the Z (boolean) in (Z)V. Each overload needs its own handler and cb_ field because one
		/// Register attribute binds one handler to one JNI signature.
		/// </summary>
		static Delegate GetRemoveAnnotView_ZHandler ()
		{
			if (cb_removeAnnotView_Z == null)
				cb_removeAnnotView_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_RemoveAnnotView_Z);
			return cb_removeAnnotView_Z;
		}

		/// <summary>
		/// The Java boolean arrives as a C# bool through the delegate's parameter type, so it needs
		/// no handle lookup.
		/// </summary>
		static void n_RemoveAnnotView_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveAnnotView (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='removeAnnotView' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("removeAnnotView", "(Z)V", "GetRemoveAnnotView_ZHandler")]
		protected virtual unsafe void RemoveAnnotView (bool p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A primitive is stored by value in the argument slot, so, unlike the map and string
			// overloads, there is no local reference to free afterwards.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("removeAnnotView.(Z)V", this, __args);
		}

		/// <summary>
		/// The delegate is a Func that returns IntPtr because safeSetNextToolMode returns an
		/// object, which must go back to Java as a JNI handle.
		/// </summary>
		static Delegate GetSafeSetNextToolMode_Lcom_pdftron_pdf_tools_ToolManager_ToolModeBase_Handler ()
		{
			if (cb_safeSetNextToolMode_Lcom_pdftron_pdf_tools_ToolManager_ToolModeBase_ == null)
				cb_safeSetNextToolMode_Lcom_pdftron_pdf_tools_ToolManager_ToolModeBase_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SafeSetNextToolMode_Lcom_pdftron_pdf_tools_ToolManager_ToolModeBase_);
			return cb_safeSetNextToolMode_Lcom_pdftron_pdf_tools_ToolManager_ToolModeBase_;
		}

		static IntPtr n_SafeSetNextToolMode_Lcom_pdftron_pdf_tools_ToolManager_ToolModeBase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java null arrives as IntPtr.Zero, and GetObject yields null for it, so an override
			// must be able to receive a null mode.
			global::pdftron.PDF.Tools.ToolManager.IToolModeBase p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new local reference that is handed back to Java as the
			// return value. The JNI call boundary then takes care of that reference.
			return JNIEnv.ToLocalJniHandle (__this.SafeSetNextToolMode (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='safeSetNextToolMode' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.tools.ToolManager.ToolModeBase']]"
		[Register ("safeSetNextToolMode", "(Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;)Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetSafeSetNextToolMode_Lcom_pdftron_pdf_tools_ToolManager_ToolModeBase_Handler")]
		protected virtual unsafe global::pdftron.PDF.Tools.ToolManager.IToolModeBase SafeSetNextToolMode (global::pdftron.PDF.Tools.ToolManager.IToolModeBase p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The interface value is cast to Java.Lang.Object to reach its handle. An
			// implementation passed here must derive from Java.Lang.Object, or the cast throws
			// InvalidCastException. Null becomes a zero handle, which Java sees as null.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The Java call returns a local reference. TransferLocalRef gives that reference to
			// the wrapper GetObject returns, so it is released there and not here. The $ in
			// ToolManager$ToolModeBase is how JNI spells a nested Java type.
			var __rsval = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (_members.InstanceMethods.InvokeVirtualObjectMethod ("safeSetNextToolMode.(Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;)Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			return __rsval;
		}

		/// <summary>
		/// This handler is for selectAnnot, whose signature (Lcom/pdftron/pdf/Annot;I)V means an
		/// annotation object and then an int. That is why the delegate takes three pointers
		/// followed by an int.
		/// </summary>
		static Delegate GetSelectAnnot_Lcom_pdftron_pdf_Annot_IHandler ()
		{
			if (cb_selectAnnot_Lcom_pdftron_pdf_Annot_I == null)
				cb_selectAnnot_Lcom_pdftron_pdf_Annot_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SelectAnnot_Lcom_pdftron_pdf_Annot_I);
			return cb_selectAnnot_Lcom_pdftron_pdf_Annot_I;
		}

		static void n_SelectAnnot_Lcom_pdftron_pdf_Annot_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Both arguments are forwarded in Java's order. Only the annotation needs a handle
			// lookup, and p1 passes through as a plain int.
			__this.SelectAnnot (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='selectAnnot' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.Annot'] and parameter[2][@type='int']]"
		[Register ("selectAnnot", "(Lcom/pdftron/pdf/Annot;I)V", "GetSelectAnnot_Lcom_pdftron_pdf_Annot_IHandler")]
		public virtual unsafe void SelectAnnot (global::ixratra.PDF.Annot p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Slots follow the JNI signature order: slot 0 holds the annotation handle, or zero
			// for null, and slot 1 holds the int. Swapping them would hand Java values of the
			// wrong JNI type.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("selectAnnot.(Lcom/pdftron/pdf/Annot;I)V", this, __args);
		}

		static Delegate GetSetAnnot_Lcom_pdftron_pdf_Annot_IHandler ()
		{
			if (cb_setAnnot_Lcom_pdftron_pdf_Annot_I == null)
				cb_setAnnot_Lcom_pdftron_pdf_Annot_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SetAnnot_Lcom_pdftron_pdf_Annot_I);
			return cb_setAnnot_Lcom_pdftron_pdf_Annot_I;
		}

		static void n_SetAnnot_Lcom_pdftron_pdf_Annot_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetAnnot (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='setAnnot' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.Annot'] and parameter[2][@type='int']]"
		[Register ("setAnnot", "(Lcom/pdftron/pdf/Annot;I)V", "GetSetAnnot_Lcom_pdftron_pdf_Annot_IHandler")]
		protected virtual unsafe void SetAnnot (global::ixratra.PDF.Annot p0, int p1)
		{
			// Marshalling is the same as in SelectAnnot, but this method is protected, so from C#
			// only subclasses can call it. Java can still reach an override through the registered
			// callback.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setAnnot.(Lcom/pdftron/pdf/Annot;I)V", this, __args);
		}

		/// <summary>
		/// The handler for setAuthor, whose single argument is a Markup annotation from the
		/// com/pdftron/pdf/annots package.
		/// </summary>
		static Delegate GetSetAuthor_Lcom_pdftron_pdf_annots_Markup_Handler ()
		{
			if (cb_setAuthor_Lcom_pdftron_pdf_annots_Markup_ == null)
				cb_setAuthor_Lcom_pdftron_pdf_annots_Markup_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAuthor_Lcom_pdftron_pdf_annots_Markup_);
			return cb_setAuthor_Lcom_pdftron_pdf_annots_Markup_;
		}

		static void n_SetAuthor_Lcom_pdftron_pdf_annots_Markup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming handle is wrapped as Markup, the type named in the JNI signature, and
			// is not wrapped as the broader Annot.
			global::ixratra.PDF.Annots.Markup p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Markup> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetAuthor (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='setAuthor' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.annots.Markup']]"
		[Register ("setAuthor", "(Lcom/pdftron/pdf/annots/Markup;)V", "GetSetAuthor_Lcom_pdftron_pdf_annots_Markup_Handler")]
		protected virtual unsafe void SetAuthor (global::ixratra.PDF.Annots.Markup p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null becomes a zero handle, so Java receives null for the Markup argument.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setAuthor.(Lcom/pdftron/pdf/annots/Markup;)V", this, __args);
		}

		/// <summary>
		/// Same caching pattern as the other handlers. The argument here is the nested ToolModeBase
		/// type, shared with safeSetNextToolMode.
		/// </summary>
		static Delegate GetSetCurrentDefaultToolModeHelper_Lcom_pdftron_pdf_tools_ToolManager_ToolModeBase_Handler ()
		{
			if (cb_setCurrentDefaultToolModeHelper_Lcom_pdftron_pdf_tools_ToolManager_ToolModeBase_ == null)
				cb_setCurrentDefaultToolModeHelper_Lcom_pdftron_pdf_tools_ToolManager_ToolModeBase_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCurrentDefaultToolModeHelper_Lcom_pdftron_pdf_tools_ToolManager_ToolModeBase_);
			return cb_setCurrentDefaultToolModeHelper_Lcom_pdftron_pdf_tools_ToolManager_ToolModeBase_;
		}

		static void n_SetCurrentDefaultToolModeHelper_Lcom_pdftron_pdf_tools_ToolManager_ToolModeBase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// As in the safeSetNextToolMode callback, a Java null is delivered to the override as
			// a null mode.
			global::pdftron.PDF.Tools.ToolManager.IToolModeBase p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCurrentDefaultToolModeHelper (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='setCurrentDefaultToolModeHelper' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.tools.ToolManager.ToolModeBase']]"
		[Register ("setCurrentDefaultToolModeHelper", "(Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;)V", "GetSetCurrentDefaultToolModeHelper_Lcom_pdftron_pdf_tools_ToolManager_ToolModeBase_Handler")]
		protected virtual unsafe void SetCurrentDefaultToolModeHelper (global::pdftron.PDF.Tools.ToolManager.IToolModeBase p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The same precondition as SafeSetNextToolMode applies: a non-null mode must be a
			// Java.Lang.Object subclass for the cast to work.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setCurrentDefaultToolModeHelper.(Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;)V", this, __args);
		}

		/// <summary>
		/// The handler for setDateToNow, which takes one annotation and returns void.
		/// </summary>
		static Delegate GetSetDateToNow_Lcom_pdftron_pdf_Annot_Handler ()
		{
			if (cb_setDateToNow_Lcom_pdftron_pdf_Annot_ == null)
				cb_setDateToNow_Lcom_pdftron_pdf_Annot_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDateToNow_Lcom_pdftron_pdf_Annot_);
			return cb_setDateToNow_Lcom_pdftron_pdf_Annot_;
		}

		static void n_SetDateToNow_Lcom_pdftron_pdf_Annot_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The annotation handle is borrowed from Java with DoNotTransfer, so the wrapper must
			// not be relied on to outlive the Java object's lifetime.
			global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetDateToNow (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='setDateToNow' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Annot']]"
		[Register ("setDateToNow", "(Lcom/pdftron/pdf/Annot;)V", "GetSetDateToNow_Lcom_pdftron_pdf_Annot_Handler")]
		protected virtual unsafe void SetDateToNow (global::ixratra.PDF.Annot p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null annotation is passed to Java as a zero handle, and the void call returns
			// nothing to convert.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDateToNow.(Lcom/pdftron/pdf/Annot;)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='setDebug' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDebug", "(Z)V", "")]
		public static unsafe void SetDebug (bool p0)
		{
			// This is a static method, so it has no handler. The empty connector in Register means
			// Java never routes this call into C#, and nothing here can be overridden.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// StaticMethods calls the method on the Java class itself, with no instance.
			_members.StaticMethods.InvokeVoidMethod ("setDebug.(Z)V", __args);
		}

		/// <summary>
		/// The handler for the parameterless setJustCreatedFromAnotherTool, with the same
		/// two-pointer delegate shape as removeAnnotView.
		/// </summary>
		static Delegate GetSetJustCreatedFromAnotherToolHandler ()
		{
			if (cb_setJustCreatedFromAnotherTool == null)
				cb_setJustCreatedFromAnotherTool = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetJustCreatedFromAnotherTool);
			return cb_setJustCreatedFromAnotherTool;
		}

		static void n_SetJustCreatedFromAnotherTool (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// This forwards to the virtual method so that a C# override sees calls made from Java.
			__this.SetJustCreatedFromAnotherTool ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='setJustCreatedFromAnotherTool' and count(parameter)=0]"
		[Register ("setJustCreatedFromAnotherTool", "()V", "GetSetJustCreatedFromAnotherToolHandler")]
		protected virtual unsafe void SetJustCreatedFromAnotherTool ()
		{
			// No arguments, so null replaces the argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setJustCreatedFromAnotherTool.()V", this, null);
		}

		/// <summary>
		/// The handler for setNextToolModeHelper. Its argument is the nested ToolMode class, which
		/// differs from the ToolModeBase interface used by the other mode methods.
		/// </summary>
		static Delegate GetSetNextToolModeHelper_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler ()
		{
			if (cb_setNextToolModeHelper_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ == null)
				cb_setNextToolModeHelper_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetNextToolModeHelper_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_);
			return cb_setNextToolModeHelper_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
		}

		static void n_SetNextToolModeHelper_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToolMode is a concrete bound class, so the handle is wrapped directly as that type.
			global::pdftron.PDF.Tools.ToolManager.ToolMode p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetNextToolModeHelper (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='setNextToolModeHelper' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.tools.ToolManager.ToolMode']]"
		[Register ("setNextToolModeHelper", "(Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)V", "GetSetNextToolModeHelper_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler")]
		public virtual unsafe void SetNextToolModeHelper (global::pdftron.PDF.Tools.ToolManager.ToolMode p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// ToolMode is passed through its own Handle after the cast. Null becomes a zero
			// handle.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setNextToolModeHelper.(Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)V", this, __args);
		}

		/// <summary>
		/// The Z in (Z)V again maps to the bool parameter of the delegate.
		/// </summary>
		static Delegate GetSetPageNumberIndicatorVisible_ZHandler ()
		{
			if (cb_setPageNumberIndicatorVisible_Z == null)
				cb_setPageNumberIndicatorVisible_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetPageNumberIndicatorVisible_Z);
			return cb_setPageNumberIndicatorVisible_Z;
		}

		static void n_SetPageNumberIndicatorVisible_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The visibility flag is forwarded unchanged to the virtual method.
			__this.SetPageNumberIndicatorVisible (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='setPageNumberIndicatorVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setPageNumberIndicatorVisible", "(Z)V", "GetSetPageNumberIndicatorVisible_ZHandler")]
		public virtual unsafe void SetPageNumberIndicatorVisible (bool p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The bool is stored by value, so there is no reference to release afterwards.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setPageNumberIndicatorVisible.(Z)V", this, __args);
		}

		/// <summary>
		/// The handler for setUniqueID, which takes a Markup annotation like setAuthor.
		/// </summary>
		static Delegate GetSetUniqueID_Lcom_pdftron_pdf_annots_Markup_Handler ()
		{
			if (cb_setUniqueID_Lcom_pdftron_pdf_annots_Markup_ == null)
				cb_setUniqueID_Lcom_pdftron_pdf_annots_Markup_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUniqueID_Lcom_pdftron_pdf_annots_Markup_);
			return cb_setUniqueID_Lcom_pdftron_pdf_annots_Markup_;
		}

		static void n_SetUniqueID_Lcom_pdftron_pdf_annots_Markup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Markup handle is wrapped without taking ownership, as in the other callbacks.
			global::ixratra.PDF.Annots.Markup p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Markup> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetUniqueID (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='setUniqueID' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.annots.Markup']]"
		[Register ("setUniqueID", "(Lcom/pdftron/pdf/annots/Markup;)V", "GetSetUniqueID_Lcom_pdftron_pdf_annots_Markup_Handler")]
		protected virtual unsafe void SetUniqueID (global::ixratra.PDF.Annots.Markup p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null Markup reaches Java as null through the zero handle.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setUniqueID.(Lcom/pdftron/pdf/annots/Markup;)V", this, __args);
		}

		/// <summary>
		/// setupAnnotProperty has three Java overloads. Each gets its own handler and cb_ field,
		/// keyed by its JNI signature, so Java reaches the matching C# overload. This one takes an
		/// AnnotStyle from com/pdftron/pdf/model.
		/// </summary>
		static Delegate GetSetupAnnotProperty_Lcom_pdftron_pdf_model_AnnotStyle_Handler ()
		{
			if (cb_setupAnnotProperty_Lcom_pdftron_pdf_model_AnnotStyle_ == null)
				cb_setupAnnotProperty_Lcom_pdftron_pdf_model_AnnotStyle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetupAnnotProperty_Lcom_pdftron_pdf_model_AnnotStyle_);
			return cb_setupAnnotProperty_Lcom_pdftron_pdf_model_AnnotStyle_;
		}

		static void n_SetupAnnotProperty_Lcom_pdftron_pdf_model_AnnotStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// AnnotStyle is looked up as its bound managed type before dispatch.
			global::pdftron.PDF.Model.AnnotStyle p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.AnnotStyle> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetupAnnotProperty (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='setupAnnotProperty' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.model.AnnotStyle']]"
		[Register ("setupAnnotProperty", "(Lcom/pdftron/pdf/model/AnnotStyle;)V", "GetSetupAnnotProperty_Lcom_pdftron_pdf_model_AnnotStyle_Handler")]
		public virtual unsafe void SetupAnnotProperty (global::pdftron.PDF.Model.AnnotStyle p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setupAnnotProperty.(Lcom/pdftron/pdf/model/AnnotStyle;)V", this, __args);
		}

		/// <summary>
		/// The signature (IFFILjava/lang/String;Ljava/lang/String;)V reads as int, float, float,
		/// int, String, String. The delegate lists those six values after the JNIEnv and receiver
		/// pointers, with each String arriving as an IntPtr.
		/// </summary>
		static Delegate GetSetupAnnotProperty_IFFILjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setupAnnotProperty_IFFILjava_lang_String_Ljava_lang_String_ == null)
				cb_setupAnnotProperty_IFFILjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, float, float, int, IntPtr, IntPtr>) n_SetupAnnotProperty_IFFILjava_lang_String_Ljava_lang_String_);
			return cb_setupAnnotProperty_IFFILjava_lang_String_Ljava_lang_String_;
		}

		static void n_SetupAnnotProperty_IFFILjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, float p1, float p2, int p3, IntPtr native_p4, IntPtr native_p5)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java strings are converted to managed strings with DoNotTransfer, which leaves the
			// Java references with the caller.
			string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer)!;
			string p5 = JNIEnv.GetString (native_p5, JniHandleOwnership.DoNotTransfer)!;
			__this.SetupAnnotProperty (p0, p1, p2, p3, p4, p5);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='setupAnnotProperty' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String']]"
		[Register ("setupAnnotProperty", "(IFFILjava/lang/String;Ljava/lang/String;)V", "GetSetupAnnotProperty_IFFILjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void SetupAnnotProperty (int p0, float p1, float p2, int p3, string p4, string p5)
		{
			// NewString creates Java string local references that this method owns. Both are
			// deleted in the finally block after the call.
			IntPtr native_p4 = JNIEnv.NewString (p4);
			IntPtr native_p5 = JNIEnv.NewString (p5);
			try {
				// The six slots follow the signature: primitives go in slots 0–3 and the two
				// string handles in slots 4 and 5.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue (native_p5);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setupAnnotProperty.(IFFILjava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// The finally block runs even if the Java method throws, so both string references
				// are always released.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
			}
		}

		/// <summary>
		/// The eight-argument overload adds a trailing int and float, which is the IF after the two
		/// strings in its signature, and the delegate type grows to match.
		/// </summary>
		static Delegate GetSetupAnnotProperty_IFFILjava_lang_String_Ljava_lang_String_IFHandler ()
		{
			if (cb_setupAnnotProperty_IFFILjava_lang_String_Ljava_lang_String_IF == null)
				cb_setupAnnotProperty_IFFILjava_lang_String_Ljava_lang_String_IF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, float, float, int, IntPtr, IntPtr, int, float>) n_SetupAnnotProperty_IFFILjava_lang_String_Ljava_lang_String_IF);
			return cb_setupAnnotProperty_IFFILjava_lang_String_Ljava_lang_String_IF;
		}

		static void n_SetupAnnotProperty_IFFILjava_lang_String_Ljava_lang_String_IF (IntPtr jnienv, IntPtr native__this, int p0, float p1, float p2, int p3, IntPtr native_p4, IntPtr native_p5, int p6, float p7)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Strings are converted just as in the six-argument callback. The extra int and float
			// are forwarded as they are.
			string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer)!;
			string p5 = JNIEnv.GetString (native_p5, JniHandleOwnership.DoNotTransfer)!;
			__this.SetupAnnotProperty (p0, p1, p2, p3, p4, p5, p6, p7);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='setupAnnotProperty' and count(parameter)=8 and parameter[1][@type='int'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='int'] and parameter[8][@type='float']]"
		[Register ("setupAnnotProperty", "(IFFILjava/lang/String;Ljava/lang/String;IF)V", "GetSetupAnnotProperty_IFFILjava_lang_String_Ljava_lang_String_IFHandler")]
		public virtual unsafe void SetupAnnotProperty (int p0, float p1, float p2, int p3, string p4, string p5, int p6, float p7)
		{
			IntPtr native_p4 = JNIEnv.NewString (p4);
			IntPtr native_p5 = JNIEnv.NewString (p5);
			try {
				// Eight slots: the same first six as the shorter overload, then the int in slot 6
				// and the float in slot 7.
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue (native_p5);
				__args [6] = new JniArgumentValue (p6);
				__args [7] = new JniArgumentValue (p7);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setupAnnotProperty.(IFFILjava/lang/String;Ljava/lang/String;IF)V", this, __args);
			} finally {
				// Both string references are freed here. Primitive slots need no cleanup.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
			}
		}

		/// <summary>
		/// The handler for showMenu. Its delegate is a Func returning bool because the Java
		/// signature ends in Z, a boolean result.
		/// </summary>
		static Delegate GetShowMenu_Landroid_graphics_RectF_Handler ()
		{
			if (cb_showMenu_Landroid_graphics_RectF_ == null)
				cb_showMenu_Landroid_graphics_RectF_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ShowMenu_Landroid_graphics_RectF_);
			return cb_showMenu_Landroid_graphics_RectF_;
		}

		static bool n_ShowMenu_Landroid_graphics_RectF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.RectF p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The override's bool is returned straight to Java as the boolean result of showMenu.
			return __this.ShowMenu (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='showMenu' and count(parameter)=1 and parameter[1][@type='android.graphics.RectF']]"
		[Register ("showMenu", "(Landroid/graphics/RectF;)Z", "GetShowMenu_Landroid_graphics_RectF_Handler")]
		public virtual unsafe bool ShowMenu (global::Android.Graphics.RectF p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The RectF is passed by handle, so Java works on the same Java rectangle object and
			// does not receive a new one built from the managed values.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// InvokeVirtualBooleanMethod returns the Java boolean as a C# bool.
			bool __rsval = _members.InstanceMethods.InvokeVirtualBooleanMethod ("showMenu.(Landroid/graphics/RectF;)Z", this, __args);
			return __rsval;
		}
	}
}
