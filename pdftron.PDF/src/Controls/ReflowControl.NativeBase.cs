/*
 * Exposes the Java ReflowControl, a ViewPager subclass, to managed code. Each property and method
 * forwards to its Java counterpart through JNI, using the shared _members peer table and a
 * "name.signature" string key. Each member also has a static n_ callback and a Get…Handler
 * connector that builds and caches the callback's delegate in a static cb_ field, so that calls
 * made from Java reach overrides in managed subclasses. The two Java listener interfaces are
 * bridged in both directions. Invoker classes wrap listeners written in Java so managed code can
 * call them, and Implementor classes are Java-visible objects that forward to managed delegates.
 * The ReflowOnTap event and the PostProcessColor property are built on those implementors, which
 * are registered with the Java control and held only through weak references.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace pdftron.PDF.Controls
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']"
	[Register("com/pdftron/pdf/controls/ReflowControl", DoNotGenerateAcw=true)]
	public class NativeReflowControl : global::AndroidX.ViewPager.Widget.ViewPager, global::pdftron.PDF.Controls.ReflowPagerAdapter.IReflowPagerAdapterCallback {
		/// <summary>
		/// Maps to the Java getCurrentPage/setCurrentPage pair. The Register on each accessor binds
		/// it to its JNI signature, and to the connector Java uses when a managed subclass
		/// overrides the accessor. No value is cached here, so every read or write is one JNI call.
		/// </summary>
		public virtual unsafe int CurrentPage {
			[Register ("getCurrentPage", "()I", "GetGetCurrentPageHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getCurrentPage.()I", this, null); }
			[Register ("setCurrentPage", "(I)V", "GetSetCurrentPage_IHandler")]
			set {
				// The single int is placed in a stack-allocated JNI argument array, so a call
				// allocates nothing on the heap; the array is valid only until the setter returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Passing this makes the peer table invoke the Java method on this object's
				// handle; in the key, "(I)V" means one int parameter and no result.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCurrentPage.(I)V", this, __args);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/method[@name='isCustomColorMode' and count(parameter)=0]"
		public virtual unsafe bool IsCustomColorMode {
			[Register ("isCustomColorMode", "()Z", "GetIsCustomColorModeHandler")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isCustomColorMode.()Z", this, null); }
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/method[@name='isDayMode' and count(parameter)=0]"
		public virtual unsafe bool IsDayMode {
			[Register ("isDayMode", "()Z", "GetIsDayModeHandler")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isDayMode.()Z", this, null); }
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/method[@name='isInternalLinkClicked' and count(parameter)=0]"
		public virtual unsafe bool IsInternalLinkClicked {
			[Register ("isInternalLinkClicked", "()Z", "GetIsInternalLinkClickedHandler")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isInternalLinkClicked.()Z", this, null); }
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/method[@name='isNightMode' and count(parameter)=0]"
		public virtual unsafe bool IsNightMode {
			[Register ("isNightMode", "()Z", "GetIsNightModeHandler")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isNightMode.()Z", this, null); }
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/method[@name='isReady' and count(parameter)=0]"
		public virtual unsafe bool IsReady {
			[Register ("isReady", "()Z", "GetIsReadyHandler")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isReady.()Z", this, null); }
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/method[@name='isRightToLeftDirection' and count(parameter)=0]"
		public virtual unsafe bool RightToLeftDirection {
			[Register ("isRightToLeftDirection", "()Z", "GetIsRightToLeftDirectionHandler")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isRightToLeftDirection.()Z", this, null); }
			[Register ("setRightToLeftDirection", "(Z)V", "GetSetRightToLeftDirection_ZHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// JniArgumentValue has a bool overload, so the flag is passed as a JNI boolean
				// without manual conversion.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setRightToLeftDirection.(Z)V", this, __args);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/method[@name='getTextSizeInPercent' and count(parameter)=0]"
		public virtual unsafe int TextSizeInPercent {
			[Register ("getTextSizeInPercent", "()I", "GetGetTextSizeInPercentHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getTextSizeInPercent.()I", this, null); }
			[Register ("setTextSizeInPercent", "(I)V", "GetSetTextSizeInPercent_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setTextSizeInPercent.(I)V", this, __args);
			}
		}

		/// <summary>
		/// Cache for the getter's callback delegate. Being static, it is shared by all instances
		/// and keeps the delegate reachable for as long as the type stays loaded.
		/// </summary>
		static Delegate cb_getCurrentPage;

		/// <summary>
		/// Named in the Register attribute on the CurrentPage getter. The runtime asks for it when
		/// wiring native methods for a managed subclass, and the null check means the delegate is
		/// built only on the first request.
		/// </summary>
		static Delegate GetGetCurrentPageHandler ()
		{
			if (cb_getCurrentPage == null)
				cb_getCurrentPage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCurrentPage);
			return cb_getCurrentPage;
		}

		/// <summary>
		/// Entry point when Java calls getCurrentPage on a managed subclass. It resolves the
		/// managed peer for the incoming handle without taking ownership (DoNotTransfer, because
		/// JNI owns that local reference), then reads the virtual property so the subclass's
		/// override runs.
		/// </summary>
		static int n_GetCurrentPage (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentPage;
		}

		static Delegate cb_setCurrentPage_I;

		static Delegate GetSetCurrentPage_IHandler ()
		{
			if (cb_setCurrentPage_I == null)
				cb_setCurrentPage_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCurrentPage_I);
			return cb_setCurrentPage_I;
		}

		/// <summary>
		/// Setter counterpart: the int arrives already converted, and assigning it through the
		/// virtual property dispatches to any override.
		/// </summary>
		static void n_SetCurrentPage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CurrentPage = p0;
		}

		static Delegate cb_isCustomColorMode;
#pragma warning disable 0169
		static Delegate GetIsCustomColorModeHandler ()
		{
			if (cb_isCustomColorMode == null)
				cb_isCustomColorMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCustomColorMode);
			return cb_isCustomColorMode;
		}

		/// <summary>
		/// Uses the same lookup as the other callbacks. The bool result is turned back into a JNI
		/// boolean by the wrapper that CreateDelegate put around this method.
		/// </summary>
		static bool n_IsCustomColorMode (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsCustomColorMode;
		}
#pragma warning restore 0169

		static Delegate cb_isDayMode;
#pragma warning disable 0169
		static Delegate GetIsDayModeHandler ()
		{
			if (cb_isDayMode == null)
				cb_isDayMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDayMode);
			return cb_isDayMode;
		}

		static bool n_IsDayMode (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDayMode;
		}
#pragma warning restore 0169

		static Delegate cb_isInternalLinkClicked;
#pragma warning disable 0169
		static Delegate GetIsInternalLinkClickedHandler ()
		{
			if (cb_isInternalLinkClicked == null)
				cb_isInternalLinkClicked = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInternalLinkClicked);
			return cb_isInternalLinkClicked;
		}

		static bool n_IsInternalLinkClicked (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInternalLinkClicked;
		}
#pragma warning restore 0169

		static Delegate cb_isNightMode;
#pragma warning disable 0169
		static Delegate GetIsNightModeHandler ()
		{
			if (cb_isNightMode == null)
				cb_isNightMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNightMode);
			return cb_isNightMode;
		}

		static bool n_IsNightMode (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsNightMode;
		}
#pragma warning restore 0169

		/// <summary>
		/// Connector and callback for the IsReady getter; they follow the same lazy build and peer
		/// lookup as the other read-only flags.
		/// </summary>
		static Delegate cb_isReady;
#pragma warning disable 0169
		static Delegate GetIsReadyHandler ()
		{
			if (cb_isReady == null)
				cb_isReady = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReady);
			return cb_isReady;
		}

		static bool n_IsReady (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsReady;
		}
#pragma warning restore 0169

		static Delegate cb_isRightToLeftDirection;

		static Delegate GetIsRightToLeftDirectionHandler ()
		{
			if (cb_isRightToLeftDirection == null)
				cb_isRightToLeftDirection = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRightToLeftDirection);
			return cb_isRightToLeftDirection;
		}

		/// <summary>
		/// Maps Java's isRightToLeftDirection onto the renamed RightToLeftDirection property, so an
		/// override of that C# property answers Java callers.
		/// </summary>
		static bool n_IsRightToLeftDirection (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RightToLeftDirection;
		}

		static Delegate cb_setRightToLeftDirection_Z;

		static Delegate GetSetRightToLeftDirection_ZHandler ()
		{
			if (cb_setRightToLeftDirection_Z == null)
				cb_setRightToLeftDirection_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetRightToLeftDirection_Z);
			return cb_setRightToLeftDirection_Z;
		}

		/// <summary>
		/// Calls the managed setter; a subclass overriding RightToLeftDirection receives Java's
		/// setRightToLeftDirection calls here.
		/// </summary>
		static void n_SetRightToLeftDirection_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RightToLeftDirection = p0;
		}

		static Delegate cb_getTextSizeInPercent;

		static Delegate GetGetTextSizeInPercentHandler ()
		{
			if (cb_getTextSizeInPercent == null)
				cb_getTextSizeInPercent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTextSizeInPercent);
			return cb_getTextSizeInPercent;
		}

		/// <summary>
		/// Java reads of the text size on a managed subclass end here and return the int from the
		/// overridable property.
		/// </summary>
		static int n_GetTextSizeInPercent (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TextSizeInPercent;
		}

		static Delegate cb_setTextSizeInPercent_I;

		static Delegate GetSetTextSizeInPercent_IHandler ()
		{
			if (cb_setTextSizeInPercent_I == null)
				cb_setTextSizeInPercent_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTextSizeInPercent_I);
			return cb_setTextSizeInPercent_I;
		}

		static void n_SetTextSizeInPercent_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TextSizeInPercent = p0;
		}

		/// <summary>
		/// Weak reference to the one implementor that carries every ReflowOnTap handler.
		/// EventHelper reads it to reuse a live implementor, and writes or clears it when it
		/// creates or drops one.
		/// </summary>
		WeakReference weak_implementor_AddReflowOnTapListener;
		/// <summary>
		/// The first handler added creates an implementor, registers it with Java through
		/// AddReflowOnTapListener, and remembers it weakly. Later handlers are combined into that
		/// implementor's delegate while it is alive. On removal the handler is subtracted, and once
		/// __IsEmpty reports no delegate left, the implementor is unregistered through
		/// RemoveReflowOnTapListener.
		/// </summary>
		public event EventHandler<ReflowTapEventArgs> ReflowOnTap {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.NativeReflowControl.IOnReflowTapListener, global::pdftron.PDF.Controls.NativeReflowControl.IOnReflowTapListenerImplementor> (
						ref weak_implementor_AddReflowOnTapListener,
						__CreateIOnReflowTapListenerImplementor,
						AddReflowOnTapListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.NativeReflowControl.IOnReflowTapListener, global::pdftron.PDF.Controls.NativeReflowControl.IOnReflowTapListenerImplementor>(
						ref weak_implementor_AddReflowOnTapListener, 
						global::pdftron.PDF.Controls.NativeReflowControl.IOnReflowTapListenerImplementor.__IsEmpty,
						(global::pdftron.PDF.Controls.NativeReflowControl.IOnReflowTapListener __v) => RemoveReflowOnTapListener (__v),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory handed to EventHelper. It passes this control as the sender that every tap
		/// handler receives.
		/// </summary>
		global::pdftron.PDF.Controls.NativeReflowControl.IOnReflowTapListenerImplementor __CreateIOnReflowTapListenerImplementor ()
		{
			return new global::pdftron.PDF.Controls.NativeReflowControl.IOnReflowTapListenerImplementor (this);
		}

		static Delegate cb_addReflowOnTapListener_Lcom_pdftron_pdf_controls_ReflowControl_OnReflowTapListener_;

		static Delegate GetAddReflowOnTapListener_Lcom_pdftron_pdf_controls_ReflowControl_OnReflowTapListener_Handler ()
		{
			if (cb_addReflowOnTapListener_Lcom_pdftron_pdf_controls_ReflowControl_OnReflowTapListener_ == null)
				cb_addReflowOnTapListener_Lcom_pdftron_pdf_controls_ReflowControl_OnReflowTapListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddReflowOnTapListener_Lcom_pdftron_pdf_controls_ReflowControl_OnReflowTapListener_);
			return cb_addReflowOnTapListener_Lcom_pdftron_pdf_controls_ReflowControl_OnReflowTapListener_;
		}

		/// <summary>
		/// Callback for Java's addReflowOnTapListener. If the incoming listener has no managed peer
		/// yet, the runtime wraps it in the invoker type named in the interface's Register
		/// attribute before the virtual method is called.
		/// </summary>
		static void n_AddReflowOnTapListener_Lcom_pdftron_pdf_controls_ReflowControl_OnReflowTapListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Controls.NativeReflowControl.IOnReflowTapListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl.IOnReflowTapListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddReflowOnTapListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/method[@name='addReflowOnTapListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.controls.ReflowControl.OnReflowTapListener']]"
		[Register ("addReflowOnTapListener", "(Lcom/pdftron/pdf/controls/ReflowControl$OnReflowTapListener;)V", "GetAddReflowOnTapListener_Lcom_pdftron_pdf_controls_ReflowControl_OnReflowTapListener_Handler")]
		public unsafe virtual void AddReflowOnTapListener (global::pdftron.PDF.Controls.NativeReflowControl.IOnReflowTapListener p0)
		{
			// The key pairs the Java name with its JNI signature; the $ in the signature marks
			// OnReflowTapListener as a nested Java type.
			const string __id = "addReflowOnTapListener.(Lcom/pdftron/pdf/controls/ReflowControl$OnReflowTapListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener becomes IntPtr.Zero, so Java receives null. Otherwise the cast
			// yields the peer's JNI handle; an implementation not derived from Java.Lang.Object
			// makes this cast throw InvalidCastException.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the managed listener reachable until the JNI call has returned, so
			// finalization cannot release its handle while Java is still reading the argument.
			GC.KeepAlive (p0);
		}

		static Delegate cb_cleanUp;

		static Delegate GetCleanUpHandler ()
		{
			if (cb_cleanUp == null)
				cb_cleanUp = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CleanUp);
			return cb_cleanUp;
		}

		/// <summary>
		/// Lets a managed override of CleanUp run when Java calls cleanUp on a subclass instance.
		/// </summary>
		static void n_CleanUp (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CleanUp ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/method[@name='cleanUp' and count(parameter)=0]"
		[Register ("cleanUp", "()V", "GetCleanUpHandler")]
		public unsafe virtual void CleanUp ()
		{
			const string __id = "cleanUp.()V";
			// No arguments, so null is passed in place of an argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_clearReflowOnTapListeners;

		static Delegate GetClearReflowOnTapListenersHandler ()
		{
			if (cb_clearReflowOnTapListeners == null)
				cb_clearReflowOnTapListeners = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearReflowOnTapListeners);
			return cb_clearReflowOnTapListeners;
		}

		static void n_ClearReflowOnTapListeners (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Routes Java's clearReflowOnTapListeners into the overridable managed method.
			__this.ClearReflowOnTapListeners ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/method[@name='clearReflowOnTapListeners' and count(parameter)=0]"
		[Register ("clearReflowOnTapListeners", "()V", "GetClearReflowOnTapListenersHandler")]
		public unsafe virtual void ClearReflowOnTapListeners ()
		{
			const string __id = "clearReflowOnTapListeners.()V";
			// Acts only through Java. The managed bookkeeping in
			// weak_implementor_AddReflowOnTapListener is left as it is.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_enableTurnPageOnTap_Z;

		static Delegate GetEnableTurnPageOnTap_ZHandler ()
		{
			if (cb_enableTurnPageOnTap_Z == null)
				cb_enableTurnPageOnTap_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableTurnPageOnTap_Z);
			return cb_enableTurnPageOnTap_Z;
		}

		static void n_EnableTurnPageOnTap_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The boolean from Java is passed straight into the managed override.
			__this.EnableTurnPageOnTap (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/method[@name='enableTurnPageOnTap' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableTurnPageOnTap", "(Z)V", "GetEnableTurnPageOnTap_ZHandler")]
		public unsafe virtual void EnableTurnPageOnTap (bool p0)
		{
			const string __id = "enableTurnPageOnTap.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// One boolean argument, stack-allocated like the other single-argument calls.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_notifyPagesModified;

		static Delegate GetNotifyPagesModifiedHandler ()
		{
			if (cb_notifyPagesModified == null)
				cb_notifyPagesModified = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_NotifyPagesModified);
			return cb_notifyPagesModified;
		}

		static void n_NotifyPagesModified (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NotifyPagesModified ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/method[@name='notifyPagesModified' and count(parameter)=0]"
		[Register ("notifyPagesModified", "()V", "GetNotifyPagesModifiedHandler")]
		public unsafe virtual void NotifyPagesModified ()
		{
			const string __id = "notifyPagesModified.()V";
			// Forwarded with no arguments; any refresh work happens in the Java implementation.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_onReflowPagerSingleTapUp_Landroid_view_MotionEvent_;

		static Delegate GetOnReflowPagerSingleTapUp_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_onReflowPagerSingleTapUp_Landroid_view_MotionEvent_ == null)
				cb_onReflowPagerSingleTapUp_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnReflowPagerSingleTapUp_Landroid_view_MotionEvent_);
			return cb_onReflowPagerSingleTapUp_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// Wraps the MotionEvent handle without taking ownership, because JNI owns the local
		/// reference only for the duration of this callback.
		/// </summary>
		static void n_OnReflowPagerSingleTapUp_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnReflowPagerSingleTapUp (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/method[@name='onReflowPagerSingleTapUp' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
		[Register ("onReflowPagerSingleTapUp", "(Landroid/view/MotionEvent;)V", "GetOnReflowPagerSingleTapUp_Landroid_view_MotionEvent_Handler")]
		public unsafe virtual void OnReflowPagerSingleTapUp (global::Android.Views.MotionEvent p0)
		{
			const string __id = "onReflowPagerSingleTapUp.(Landroid/view/MotionEvent;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null is passed to Java as IntPtr.Zero; otherwise the event's own JNI handle is
			// passed.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the MotionEvent wrapper alive until Java has finished with its handle.
			GC.KeepAlive (p0);
		}

		static Delegate cb_removeReflowOnTapListener_Lcom_pdftron_pdf_controls_ReflowControl_OnReflowTapListener_;

		static Delegate GetRemoveReflowOnTapListener_Lcom_pdftron_pdf_controls_ReflowControl_OnReflowTapListener_Handler ()
		{
			if (cb_removeReflowOnTapListener_Lcom_pdftron_pdf_controls_ReflowControl_OnReflowTapListener_ == null)
				cb_removeReflowOnTapListener_Lcom_pdftron_pdf_controls_ReflowControl_OnReflowTapListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveReflowOnTapListener_Lcom_pdftron_pdf_controls_ReflowControl_OnReflowTapListener_);
			return cb_removeReflowOnTapListener_Lcom_pdftron_pdf_controls_ReflowControl_OnReflowTapListener_;
		}

		static void n_RemoveReflowOnTapListener_Lcom_pdftron_pdf_controls_ReflowControl_OnReflowTapListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Controls.NativeReflowControl.IOnReflowTapListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl.IOnReflowTapListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The listener is resolved to its managed peer before removal. A Java-side listener
			// that was never seen by managed code is wrapped in an invoker first.
			__this.RemoveReflowOnTapListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/method[@name='removeReflowOnTapListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.controls.ReflowControl.OnReflowTapListener']]"
		[Register ("removeReflowOnTapListener", "(Lcom/pdftron/pdf/controls/ReflowControl$OnReflowTapListener;)V", "GetRemoveReflowOnTapListener_Lcom_pdftron_pdf_controls_ReflowControl_OnReflowTapListener_Handler")]
		public unsafe virtual void RemoveReflowOnTapListener (global::pdftron.PDF.Controls.NativeReflowControl.IOnReflowTapListener p0)
		{
			const string __id = "removeReflowOnTapListener.(Lcom/pdftron/pdf/controls/ReflowControl$OnReflowTapListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Java compares listeners as objects, so removal only matches if this handle refers to
			// the same Java object that was added.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
		}

		static Delegate cb_reset;

		static Delegate GetResetHandler ()
		{
			if (cb_reset == null)
				cb_reset = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Reset);
			return cb_reset;
		}

		static void n_Reset (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reset ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()V", "GetResetHandler")]
		public unsafe virtual void Reset ()
		{
			const string __id = "reset.()V";
			// Reset takes no arguments; all state it affects lives on the Java side.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_resetInternalLinkClicked;

		static Delegate GetResetInternalLinkClickedHandler ()
		{
			if (cb_resetInternalLinkClicked == null)
				cb_resetInternalLinkClicked = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetInternalLinkClicked);
			return cb_resetInternalLinkClicked;
		}

		static void n_ResetInternalLinkClicked (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetInternalLinkClicked ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/method[@name='resetInternalLinkClicked' and count(parameter)=0]"
		[Register ("resetInternalLinkClicked", "()V", "GetResetInternalLinkClickedHandler")]
		public unsafe virtual void ResetInternalLinkClicked ()
		{
			const string __id = "resetInternalLinkClicked.()V";
			// Forwards to resetInternalLinkClicked, the same Java state that IsInternalLinkClicked
			// reads.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_setCustomColorMode_I;

		static Delegate GetSetCustomColorMode_IHandler ()
		{
			if (cb_setCustomColorMode_I == null)
				cb_setCustomColorMode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCustomColorMode_I);
			return cb_setCustomColorMode_I;
		}

		static void n_SetCustomColorMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCustomColorMode (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/method[@name='setCustomColorMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setCustomColorMode", "(I)V", "GetSetCustomColorMode_IHandler")]
		public unsafe virtual void SetCustomColorMode (int p0)
		{
			const string __id = "setCustomColorMode.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int is passed to Java unchanged. This file does not define what its values mean.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setDayMode;

		static Delegate GetSetDayModeHandler ()
		{
			if (cb_setDayMode == null)
				cb_setDayMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetDayMode);
			return cb_setDayMode;
		}

		static void n_SetDayMode (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDayMode ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/method[@name='setDayMode' and count(parameter)=0]"
		[Register ("setDayMode", "()V", "GetSetDayModeHandler")]
		public unsafe virtual void SetDayMode ()
		{
			const string __id = "setDayMode.()V";
			// Takes no argument, unlike SetCustomColorMode; the mode is chosen by which method is
			// called.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_setNightMode;

		static Delegate GetSetNightModeHandler ()
		{
			if (cb_setNightMode == null)
				cb_setNightMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetNightMode);
			return cb_setNightMode;
		}

		static void n_SetNightMode (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetNightMode ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/method[@name='setNightMode' and count(parameter)=0]"
		[Register ("setNightMode", "()V", "GetSetNightModeHandler")]
		public unsafe virtual void SetNightMode ()
		{
			const string __id = "setNightMode.()V";
			// Counterpart to SetDayMode; IsNightMode reads the resulting state back from Java.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Weak reference to the single implementor behind PostProcessColor. It is read through
		/// ImplPostProcessColor and written only by that property's setter.
		/// </summary>
		WeakReference weak_implementor_PostProcessColor;
		WeakReference weak_implementor_SetOnPostProcessColorListener;

		/// <summary>
		/// Returns null when no implementor was ever stored and also when the stored one has been
		/// collected, so callers cannot tell those two cases apart.
		/// </summary>
		global::pdftron.PDF.Controls.NativeReflowControl.IOnPostProcessColorListenerImplementor ImplPostProcessColor {
			get {
				if (weak_implementor_PostProcessColor == null || !weak_implementor_PostProcessColor.IsAlive)
					return null;
				return weak_implementor_PostProcessColor.Target as global::pdftron.PDF.Controls.NativeReflowControl.IOnPostProcessColorListenerImplementor;
			}
			set {
				// The true argument (trackResurrection) keeps the reference following the
				// implementor past finalization, until the object is actually reclaimed.
				weak_implementor_PostProcessColor = new WeakReference (value, true);
			}
		}

		/// <summary>
		/// A single delegate, not an event: setting it replaces the handler instead of adding one.
		/// Only the first set, or a set after the implementor has been collected, creates a new
		/// implementor and registers it with Java. Setting null leaves the implementor registered,
		/// and its GetPostProcessedColor then returns null to Java.
		/// </summary>
		public PostProcessColorHandler PostProcessColor {
			// The null-conditional yields null when no live implementor exists.
			get { return ImplPostProcessColor?.Handler; }
			set {
				var l = ImplPostProcessColor;
				if (l != null)
					l.Handler = value; 
				else {
					// Handler is set in the initializer before the object is handed to Java, so
					// the implementor already has its delegate when it is registered.
					l = new global::pdftron.PDF.Controls.NativeReflowControl.IOnPostProcessColorListenerImplementor () { Handler = value };
					ImplPostProcessColor = l;
					// Registers the implementor with Java after storing it, so a later get finds
					// the same object that Java calls.
					SetOnPostProcessColorListener (l);
				}
			}
		}

		/// <summary>
		/// Builds an implementor with no handler and no sender; it differs from the tap factory,
		/// which passes this control.
		/// </summary>
		global::pdftron.PDF.Controls.NativeReflowControl.IOnPostProcessColorListenerImplementor __CreateIOnPostProcessColorListenerImplementor ()
		{
			return new global::pdftron.PDF.Controls.NativeReflowControl.IOnPostProcessColorListenerImplementor ();
		}

		static Delegate cb_setOnPostProcessColorListener_Lcom_pdftron_pdf_controls_ReflowControl_OnPostProcessColorListener_;

		static Delegate GetSetOnPostProcessColorListener_Lcom_pdftron_pdf_controls_ReflowControl_OnPostProcessColorListener_Handler ()
		{
			if (cb_setOnPostProcessColorListener_Lcom_pdftron_pdf_controls_ReflowControl_OnPostProcessColorListener_ == null)
				cb_setOnPostProcessColorListener_Lcom_pdftron_pdf_controls_ReflowControl_OnPostProcessColorListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnPostProcessColorListener_Lcom_pdftron_pdf_controls_ReflowControl_OnPostProcessColorListener_);
			return cb_setOnPostProcessColorListener_Lcom_pdftron_pdf_controls_ReflowControl_OnPostProcessColorListener_;
		}

		static void n_SetOnPostProcessColorListener_Lcom_pdftron_pdf_controls_ReflowControl_OnPostProcessColorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Controls.NativeReflowControl.IOnPostProcessColorListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl.IOnPostProcessColorListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The listener argument may be a managed implementor's peer or, for a Java-written
			// listener, a new invoker wrapper.
			__this.SetOnPostProcessColorListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/method[@name='setOnPostProcessColorListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.controls.ReflowControl.OnPostProcessColorListener']]"
		[Register ("setOnPostProcessColorListener", "(Lcom/pdftron/pdf/controls/ReflowControl$OnPostProcessColorListener;)V", "GetSetOnPostProcessColorListener_Lcom_pdftron_pdf_controls_ReflowControl_OnPostProcessColorListener_Handler")]
		public unsafe virtual void SetOnPostProcessColorListener (global::pdftron.PDF.Controls.NativeReflowControl.IOnPostProcessColorListener p0)
		{
			const string __id = "setOnPostProcessColorListener.(Lcom/pdftron/pdf/controls/ReflowControl$OnPostProcessColorListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null clears Java's listener by passing a null handle; a non-null listener must
			// derive from Java.Lang.Object for the cast to succeed.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
		}

		static Delegate cb_setup_Lcom_pdftron_pdf_PDFDoc_;

		static Delegate GetSetup_Lcom_pdftron_pdf_PDFDoc_Handler ()
		{
			if (cb_setup_Lcom_pdftron_pdf_PDFDoc_ == null)
				cb_setup_Lcom_pdftron_pdf_PDFDoc_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Setup_Lcom_pdftron_pdf_PDFDoc_);
			return cb_setup_Lcom_pdftron_pdf_PDFDoc_;
		}

		static void n_Setup_Lcom_pdftron_pdf_PDFDoc_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The document handle is wrapped as ixratra.PDF.PDFDoc without ownership, the same
			// type the managed Setup overloads accept.
			global::ixratra.PDF.PDFDoc p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Setup (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/method[@name='setup' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFDoc']]"
		[Register ("setup", "(Lcom/pdftron/pdf/PDFDoc;)V", "GetSetup_Lcom_pdftron_pdf_PDFDoc_Handler")]
		public unsafe virtual void Setup (global::ixratra.PDF.PDFDoc p0)
		{
			// Two Java overloads are named setup. They are told apart by the JNI signature in the
			// key and by separate cb_ fields and connectors.
			const string __id = "setup.(Lcom/pdftron/pdf/PDFDoc;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null document is passed to Java as a null handle; this method adds no check of its
			// own.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the document wrapper reachable until Java has taken what it needs from the
			// call.
			GC.KeepAlive (p0);
		}

		static Delegate cb_setup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_controls_ReflowControl_OnPostProcessColorListener_;

		static Delegate GetSetup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_controls_ReflowControl_OnPostProcessColorListener_Handler ()
		{
			if (cb_setup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_controls_ReflowControl_OnPostProcessColorListener_ == null)
				cb_setup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_controls_ReflowControl_OnPostProcessColorListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Setup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_controls_ReflowControl_OnPostProcessColorListener_);
			return cb_setup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_controls_ReflowControl_OnPostProcessColorListener_;
		}

		static void n_Setup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_controls_ReflowControl_OnPostProcessColorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.PDFDoc p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Controls.NativeReflowControl.IOnPostProcessColorListener p1 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl.IOnPostProcessColorListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the two-argument overload, so an override of that overload receives
			// Java's calls.
			__this.Setup (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/method[@name='setup' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.PDFDoc'] and parameter[2][@type='com.pdftron.pdf.controls.ReflowControl.OnPostProcessColorListener']]"
		[Register ("setup", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/controls/ReflowControl$OnPostProcessColorListener;)V", "GetSetup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_controls_ReflowControl_OnPostProcessColorListener_Handler")]
		public unsafe virtual void Setup (global::ixratra.PDF.PDFDoc p0, global::pdftron.PDF.Controls.NativeReflowControl.IOnPostProcessColorListener p1)
		{
			const string __id = "setup.(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/controls/ReflowControl$OnPostProcessColorListener;)V";
			// Two slots, filled in the same order as the parameters in the JNI signature: the
			// document first, then the listener.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// A listener passed here is not stored in weak_implementor_PostProcessColor, so
			// PostProcessColor does not report it.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
			// Both arguments are kept alive until the call returns, since Java reads both handles.
			GC.KeepAlive (p1);
		}

		static Delegate cb_zoomIn;

		static Delegate GetZoomInHandler ()
		{
			if (cb_zoomIn == null)
				cb_zoomIn = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ZoomIn);
			return cb_zoomIn;
		}

		static void n_ZoomIn (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ZoomIn ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/method[@name='zoomIn' and count(parameter)=0]"
		[Register ("zoomIn", "()V", "GetZoomInHandler")]
		public unsafe virtual void ZoomIn ()
		{
			const string __id = "zoomIn.()V";
			// ZoomIn and ZoomOut take no arguments; the step size is decided by the Java side.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_zoomOut;

		static Delegate GetZoomOutHandler ()
		{
			if (cb_zoomOut == null)
				cb_zoomOut = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ZoomOut);
			return cb_zoomOut;
		}

		static void n_ZoomOut (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeReflowControl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ZoomOut ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/method[@name='zoomOut' and count(parameter)=0]"
		[Register ("zoomOut", "()V", "GetZoomOutHandler")]
		public unsafe virtual void ZoomOut ()
		{
			const string __id = "zoomOut.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
		/// <summary>
		/// JNI handle of the Java ReflowControl class, taken from the peer table. Being internal,
		/// it is available to other code in the assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base classes this type's member table, so inherited invocation helpers resolve
		/// methods against ReflowControl.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares an object's actual type with ThresholdType. When they differ, as
		/// for a managed subclass, calls go non-virtually to ThresholdClass, so an override that
		/// calls base reaches the Java implementation instead of looping back into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Created once per type. It resolves the Java class and caches method IDs under the
		/// "name.signature" keys used throughout this class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/controls/ReflowControl", typeof (NativeReflowControl));

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer states whether this
		/// wrapper takes over the given handle.
		/// </summary>
		protected NativeReflowControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/constructor[@name='ReflowControl' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe NativeReflowControl (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Passing IntPtr.Zero to the base leaves the object without a Java peer until the
			// steps below create one.
			const string __id = "(Landroid/content/Context;)V";

			// A handle is already present when Java created the object first and the runtime built
			// this managed peer for it. In that case no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Creates the Java object for GetType(), so a managed subclass is backed by its own
			// Java class rather than plain ReflowControl.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			// TransferLocalRef hands the local reference to this peer, which holds it from then
			// on. It is attached before FinishCreateInstance completes construction.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps the Context wrapper alive until construction has used its handle.
			GC.KeepAlive (p0);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/constructor[@name='ReflowControl' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe NativeReflowControl (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Context-plus-AttributeSet signature, the form Android uses when inflating a view
			// from layout XML.
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";

			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// A null attribute set is allowed and reaches Java as null.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/interface[@name='ReflowControl.OnPostProcessColorListener']"
		[Register ("com/pdftron/pdf/controls/ReflowControl$OnPostProcessColorListener", "", "pdftron.PDF.Controls.NativeReflowControl/IOnPostProcessColorListenerInvoker")]
		public interface IOnPostProcessColorListener : IJavaObject, IDisposable {
			/// <summary>
			/// When Java calls a managed implementation of this interface, the connector named
			/// after the colon, found in the invoker type in assembly Tools, supplies the callback.
			/// </summary>
			[Register ("getPostProcessedColor", "(Lcom/pdftron/pdf/ColorPt;)Lcom/pdftron/pdf/ColorPt;", "GetGetPostProcessedColor_Lcom_pdftron_pdf_ColorPt_Handler:pdftron.PDF.Controls.NativeReflowControl/IOnPostProcessColorListenerInvoker, Tools")]
			global::ixratra.PDF.ColorPt GetPostProcessedColor (global::ixratra.PDF.ColorPt p0);
		}

		/// <summary>
		/// Wraps a listener written in Java so managed code can call it through the interface.
		/// DoNotGenerateAcw is set because the Java type already exists and needs no wrapper class.
		/// </summary>
		[Register ("com/pdftron/pdf/controls/ReflowControl$OnPostProcessColorListener", DoNotGenerateAcw=true)]
		internal class IOnPostProcessColorListenerInvoker : global::Java.Lang.Object, global::pdftron.PDF.Controls.NativeReflowControl.IOnPostProcessColorListener {

			/// <summary>
			/// Peer table for the Java interface itself; its class handle backs java_class_ref and
			/// Validate.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/controls/ReflowControl$OnPostProcessColorListener", typeof (IOnPostProcessColorListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the wrapped object's concrete class, not the interface, for the runtime's
			/// virtual-or-not decision.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's concrete class. It is owned by this
			/// invoker, used for method lookup, and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns an existing managed peer for the handle, or has the runtime wrap it.
			/// </summary>
			public static global::pdftron.PDF.Controls.NativeReflowControl.IOnPostProcessColorListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl.IOnPostProcessColorListener> (handle, transfer);
			}

			/// <summary>
			/// Runs as the base-constructor argument, before any other construction. A handle that
			/// is not an instance of the interface throws InvalidCastException, so no wrapper is
			/// created.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.controls.ReflowControl.OnPostProcessColorListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference once and zeroes it, so a repeated Dispose skips
			/// the delete; the base then releases the object's own handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference. It is promoted to a global one so it
			/// outlives this call, and the local reference is deleted at once to free its slot in
			/// the JNI local reference table.
			/// </summary>
			public IOnPostProcessColorListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer) {
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_getPostProcessedColor_Lcom_pdftron_pdf_ColorPt_;
#pragma warning disable 0169
			/// <summary>
			/// Builds and caches the delegate for the connector named in the interface method's
			/// Register attribute.
			/// </summary>
			static Delegate GetGetPostProcessedColor_Lcom_pdftron_pdf_ColorPt_Handler ()
			{
				if (cb_getPostProcessedColor_Lcom_pdftron_pdf_ColorPt_ == null)
					cb_getPostProcessedColor_Lcom_pdftron_pdf_ColorPt_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetPostProcessedColor_Lcom_pdftron_pdf_ColorPt_);
				return cb_getPostProcessedColor_Lcom_pdftron_pdf_ColorPt_;
			}

			/// <summary>
			/// Used when Java calls getPostProcessedColor on a managed implementation. The returned
			/// ColorPt goes back as a new local reference made by ToLocalJniHandle, or as
			/// IntPtr.Zero when the result is null.
			/// </summary>
			static IntPtr n_GetPostProcessedColor_Lcom_pdftron_pdf_ColorPt_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::pdftron.PDF.Controls.NativeReflowControl.IOnPostProcessColorListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl.IOnPostProcessColorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::ixratra.PDF.ColorPt p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.ColorPt> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GetPostProcessedColor (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per invoker instance. It is looked up on the first call against
			/// this object's concrete class and reused afterwards.
			/// </summary>
			IntPtr id_getPostProcessedColor_Lcom_pdftron_pdf_ColorPt_;
			public unsafe global::ixratra.PDF.ColorPt GetPostProcessedColor (global::ixratra.PDF.ColorPt p0)
			{
				if (id_getPostProcessedColor_Lcom_pdftron_pdf_ColorPt_ == IntPtr.Zero)
					id_getPostProcessedColor_Lcom_pdftron_pdf_ColorPt_ = JNIEnv.GetMethodID (class_ref, "getPostProcessedColor", "(Lcom/pdftron/pdf/ColorPt;)Lcom/pdftron/pdf/ColorPt;");
				JValue* __args = stackalloc JValue [1];
				// Uses the older JValue argument form with JNIEnv, not the peer-table calls used
				// by the control; a null color is passed as a null handle.
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// CallObjectMethod returns a local reference. TransferLocalRef gives it to the new
				// ColorPt wrapper, which then owns and releases it.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.ColorPt> (JNIEnv.CallObjectMethod (Handle, id_getPostProcessedColor_Lcom_pdftron_pdf_ColorPt_, __args), JniHandleOwnership.TransferLocalRef);
			}

		}

		/// <summary>
		/// Managed listener backed by a Java class under mono/; Java calls on that class arrive at
		/// GetPostProcessedColor here.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/pdftron/pdf/controls/ReflowControl_OnPostProcessColorListenerImplementor")]
		internal sealed class IOnPostProcessColorListenerImplementor : global::Java.Lang.Object, IOnPostProcessColorListener {
			/// <summary>
			/// Single delegate set by PostProcessColor, which replaces it rather than combining it.
			/// </summary>
			public PostProcessColorHandler Handler;

			/// <summary>
			/// Creates the Java peer in two steps with the no-argument constructor; the handle is
			/// taken over before construction finishes.
			/// </summary>
			public IOnPostProcessColorListenerImplementor ()
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/controls/ReflowControl_OnPostProcessColorListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			}
			public global::ixratra.PDF.ColorPt GetPostProcessedColor (global::ixratra.PDF.ColorPt p0)
			{
				// With no handler this returns default, so Java receives null instead of a color.
				return Handler != null ? Handler (p0) : default (global::ixratra.PDF.ColorPt);
			}

			/// <summary>
			/// True when no delegate is set. The value must not be null, since its Handler field is
			/// read directly.
			/// </summary>
			internal static bool __IsEmpty (IOnPostProcessColorListenerImplementor value)
			{
				return value.Handler == null;
			}
		}


		/// <summary>
		/// Signature of a PostProcessColor handler: it receives a ColorPt from Java and returns the
		/// ColorPt to hand back.
		/// </summary>
		public delegate global::ixratra.PDF.ColorPt PostProcessColorHandler (global::ixratra.PDF.ColorPt p0);

		/// <summary>
		/// Carries the MotionEvent of a single tap to ReflowOnTap handlers; P0 exposes it
		/// read-only.
		/// </summary>
		public class ReflowTapEventArgs : global::System.EventArgs
		{
			public ReflowTapEventArgs (global::Android.Views.MotionEvent p0)
			{
				this.p0 = p0;
			}
			global::Android.Views.MotionEvent p0;
			public global::Android.Views.MotionEvent P0 {
				get { return p0; }
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ReflowControl']/interface[@name='ReflowControl.OnReflowTapListener']"
		[Register ("com/pdftron/pdf/controls/ReflowControl$OnReflowTapListener", "", "pdftron.PDF.Controls.NativeReflowControl/IOnReflowTapListenerInvoker")]
		public interface IOnReflowTapListener : IJavaObject, IDisposable {
			/// <summary>
			/// As for the color listener, the text after the colon names the connector inside the
			/// tap invoker type in assembly Tools.
			/// </summary>
			[Register ("onReflowSingleTapUp", "(Landroid/view/MotionEvent;)V", "GetOnReflowSingleTapUp_Landroid_view_MotionEvent_Handler:pdftron.PDF.Controls.NativeReflowControl/IOnReflowTapListenerInvoker, Tools")]
			void OnReflowSingleTapUp (global::Android.Views.MotionEvent p0);
		}

		/// <summary>
		/// Wraps a tap listener written in Java so managed code can call OnReflowSingleTapUp on it.
		/// </summary>
		[Register ("com/pdftron/pdf/controls/ReflowControl$OnReflowTapListener", DoNotGenerateAcw=true)]
		internal class IOnReflowTapListenerInvoker : global::Java.Lang.Object, global::pdftron.PDF.Controls.NativeReflowControl.IOnReflowTapListener {

			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/controls/ReflowControl$OnReflowTapListener", typeof (IOnReflowTapListenerInvoker));

			/// <summary>
			/// Class handle of the Java interface, used only by Validate to check incoming handles.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the concrete class of the wrapped listener; it is created in the
			/// constructor and freed in Dispose.
			/// </summary>
			IntPtr class_ref;

			public static global::pdftron.PDF.Controls.NativeReflowControl.IOnReflowTapListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl.IOnReflowTapListener> (handle, transfer);
			}

			/// <summary>
			/// Guards the constructor: a handle that does not implement OnReflowTapListener throws
			/// InvalidCastException before the base class stores it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.controls.ReflowControl.OnReflowTapListener"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference before the base releases the object handle; zeroing it
			/// prevents a second delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Promotes the class to a global reference and drops the temporary local one straight
			/// away.
			/// </summary>
			public IOnReflowTapListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer) {
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onReflowSingleTapUp_Landroid_view_MotionEvent_;
#pragma warning disable 0169
			static Delegate GetOnReflowSingleTapUp_Landroid_view_MotionEvent_Handler ()
			{
				if (cb_onReflowSingleTapUp_Landroid_view_MotionEvent_ == null)
					cb_onReflowSingleTapUp_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnReflowSingleTapUp_Landroid_view_MotionEvent_);
				return cb_onReflowSingleTapUp_Landroid_view_MotionEvent_;
			}

			/// <summary>
			/// Reached when Java delivers a tap to a managed implementation of the interface; the
			/// event handle is wrapped without taking ownership.
			/// </summary>
			static void n_OnReflowSingleTapUp_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::pdftron.PDF.Controls.NativeReflowControl.IOnReflowTapListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeReflowControl.IOnReflowTapListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnReflowSingleTapUp (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID; it stays zero until the first call and is then reused for this
			/// instance.
			/// </summary>
			IntPtr id_onReflowSingleTapUp_Landroid_view_MotionEvent_;
			public unsafe void OnReflowSingleTapUp (global::Android.Views.MotionEvent p0)
			{
				if (id_onReflowSingleTapUp_Landroid_view_MotionEvent_ == IntPtr.Zero)
					id_onReflowSingleTapUp_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onReflowSingleTapUp", "(Landroid/view/MotionEvent;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Void call with one argument; a null MotionEvent is sent to Java as a null
				// handle.
				JNIEnv.CallVoidMethod (Handle, id_onReflowSingleTapUp_Landroid_view_MotionEvent_, __args);
			}

		}

		/// <summary>
		/// Java-visible listener that turns each Java tap callback into a ReflowOnTap event raised
		/// on its managed handlers.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/pdftron/pdf/controls/ReflowControl_OnReflowTapListenerImplementor")]
		internal sealed class IOnReflowTapListenerImplementor : global::Java.Lang.Object, IOnReflowTapListener {
			/// <summary>
			/// The control passed in by the event's factory, so handlers receive the control as
			/// sender rather than this implementor.
			/// </summary>
			object sender;
			/// <summary>
			/// Multicast delegate that EventHelper adds to and subtracts from as ReflowOnTap
			/// handlers come and go.
			/// </summary>
			public EventHandler<ReflowTapEventArgs> Handler;

			/// <summary>
			/// Builds the Java peer first, then records the sender. The sender is only read when a
			/// tap arrives.
			/// </summary>
			public IOnReflowTapListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/controls/ReflowControl_OnReflowTapListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}
			/// <summary>
			/// Taps arriving while no handler is attached are dropped. Otherwise each tap gets a
			/// new ReflowTapEventArgs that wraps the same MotionEvent.
			/// </summary>
			public void OnReflowSingleTapUp (global::Android.Views.MotionEvent p0)
			{
				if (Handler != null)
					Handler (this.sender, new ReflowTapEventArgs (p0));
			}

			/// <summary>
			/// Lets ReflowOnTap's remove path detect that the last handler is gone, so it can
			/// unregister this listener from Java.
			/// </summary>
			internal static bool __IsEmpty (IOnReflowTapListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

	}
}
