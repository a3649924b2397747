/*
 * Lets C# code receive and send the gesture, key, scroll and quick-menu callbacks that pass
 * between the Java tool manager and managed listeners. The EventArgs classes each hold one
 * callback's arguments, and most also hold a writable Handled flag.
 * IPreToolManagerListenerImplementor is a Java-visible object: it turns each incoming Java
 * callback into a C# event, and it returns Handled back to Java. The two invoker classes go the
 * other way. They wrap an existing Java listener and call its methods through JNI, and they look
 * up each method ID once and then reuse it. Their static n_ functions receive raw JNI handles,
 * find the managed listener for that handle and forward the call to it.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools {

	public partial class ToolManager : global::Java.Lang.Object, global::ixratra.PDF.PDFViewCtrl.IActionCompletedListener, global::ixratra.PDF.PDFViewCtrl.IToolManager {
		/// <summary>
		/// Arguments for a double-tap callback. Handled starts as whatever the creator passes in;
		/// the implementor passes true, so a handler that leaves it alone reports the tap as
		/// consumed.
		/// </summary>
		public class DoubleTapEventArgs : EventArgs
		{
			private bool handled;

			private global::Android.Views.MotionEvent e;
			public DoubleTapEventArgs (bool handled, global::Android.Views.MotionEvent e)
			{
				this.handled = handled;
				this.e = e;
			}

			/// <summary>
			/// A handler can write this to change the value the implementor returns to Java for
			/// this event.
			/// </summary>
			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			public global::Android.Views.MotionEvent Event {
				get { return e; }
			}
		}
		/// <summary>
		/// Arguments for a key-up callback. P0 is the int argument and P1 the KeyEvent argument,
		/// stored as received.
		/// </summary>
		public class KeyUpEventArgs : EventArgs
		{
			private bool handled;

			private int p0;
			private global::Android.Views.KeyEvent p1;
			public KeyUpEventArgs (bool handled, int p0, global::Android.Views.KeyEvent p1)
			{
				this.handled = handled;
				this.p0 = p0;
				this.p1 = p1;
			}

			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			public int P0 {
				get { return p0; }
			}

			public global::Android.Views.KeyEvent P1 {
				get { return p1; }
			}
		}
		/// <summary>
		/// Arguments for a long-press callback, shaped the same way as DoubleTapEventArgs.
		/// </summary>
		public class LongPressEventArgs : EventArgs
		{
			private bool handled;

			private global::Android.Views.MotionEvent e;
			public LongPressEventArgs (bool handled, global::Android.Views.MotionEvent e)
			{
				this.handled = handled;
				this.e = e;
			}

			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			public global::Android.Views.MotionEvent Event {
				get { return e; }
			}
		}
		/// <summary>
		/// Arguments for a move callback. E1 and E2 are the two MotionEvents, and XDist and YDist
		/// are the distances, all passed through from OnMove unchanged.
		/// </summary>
		public class MoveEventArgs : EventArgs
		{
			private bool handled;

			private global::Android.Views.MotionEvent e1;
			private global::Android.Views.MotionEvent e2;
			private float xDist;
			private float yDist;
			public MoveEventArgs (bool handled, global::Android.Views.MotionEvent e1, global::Android.Views.MotionEvent e2, float xDist, float yDist)
			{
				this.handled = handled;
				this.e1 = e1;
				this.e2 = e2;
				this.xDist = xDist;
				this.yDist = yDist;
			}

			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			public global::Android.Views.MotionEvent E1 {
				get { return e1; }
			}

			public global::Android.Views.MotionEvent E2 {
				get { return e2; }
			}

			public float XDist {
				get { return xDist; }
			}

			public float YDist {
				get { return yDist; }
			}
		}
		/// <summary>
		/// Arguments for a scale callback, with the focus coordinates X and Y as floats.
		/// </summary>
		public class ScaleEventArgs : EventArgs
		{
			private bool handled;

			private float x;
			private float y;
			public ScaleEventArgs (bool handled, float x, float y)
			{
				this.handled = handled;
				this.x = x;
				this.y = y;
			}

			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			public float X {
				get { return x; }
			}

			public float Y {
				get { return y; }
			}
		}
		/// <summary>
		/// Same shape as ScaleEventArgs, but used for the start of a scale gesture.
		/// </summary>
		public class ScaleBeginEventArgs : EventArgs
		{
			private bool handled;

			private float x;
			private float y;
			public ScaleBeginEventArgs (bool handled, float x, float y)
			{
				this.handled = handled;
				this.x = x;
				this.y = y;
			}

			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			public float X {
				get { return x; }
			}

			public float Y {
				get { return y; }
			}
		}
		/// <summary>
		/// Same shape as ScaleEventArgs, but used for the end of a scale gesture.
		/// </summary>
		public class ScaleEndEventArgs : EventArgs
		{
			private bool handled;

			private float x;
			private float y;
			public ScaleEndEventArgs (bool handled, float x, float y)
			{
				this.handled = handled;
				this.x = x;
				this.y = y;
			}

			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			public float X {
				get { return x; }
			}

			public float Y {
				get { return y; }
			}
		}
		/// <summary>
		/// Arguments for a scroll change, giving both the new and the old offsets, so a handler can
		/// work out the delta. For example, top 300 and oldTop 250 mean a 50 pixel move. There is
		/// no Handled flag because OnScrollChanged returns nothing to Java.
		/// </summary>
		public class ScrollChangedEventArgs : EventArgs
		{
			private int left;
			private int top;
			private int oldLeft;
			private int oldTop;
			public ScrollChangedEventArgs (int left, int top, int oldLeft, int oldTop)
			{
				this.left = left;
				this.top = top;
				this.oldLeft = oldLeft;
				this.oldTop = oldTop;
			}

			public int Left {
				get { return left; }
			}

			public int Top {
				get { return top; }
			}

			public int OldLeft {
				get { return oldLeft; }
			}

			public int OldTop {
				get { return oldTop; }
			}
		}
		/// <summary>
		/// Arguments for a confirmed single tap, shaped like DoubleTapEventArgs.
		/// </summary>
		public class SingleTapConfirmedEventArgs : EventArgs
		{
			private bool handled;

			private global::Android.Views.MotionEvent e;
			public SingleTapConfirmedEventArgs (bool handled, global::Android.Views.MotionEvent e)
			{
				this.handled = handled;
				this.e = e;
			}

			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			public global::Android.Views.MotionEvent Event {
				get { return e; }
			}
		}
		/// <summary>
		/// Arguments for a finger-up callback, which also carry the PriorEventType value the view
		/// control reported with it.
		/// </summary>
		public class UpEventArgs : EventArgs
		{
			private bool handled;

			private global::Android.Views.MotionEvent e;
			private global::ixratra.PDF.PDFViewCtrl.PriorEventType priorEventMode;
			public UpEventArgs (bool handled, global::Android.Views.MotionEvent e, global::ixratra.PDF.PDFViewCtrl.PriorEventType priorEventMode)
			{
				this.handled = handled;
				this.e = e;
				this.priorEventMode = priorEventMode;
			}

			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			public global::Android.Views.MotionEvent Event {
				get { return e; }
			}

			public global::ixratra.PDF.PDFViewCtrl.PriorEventType PriorEventMode {
				get { return priorEventMode; }
			}
		}
		/// <summary>
		/// The Register name must equal the Java class name passed to StartCreateInstance below, so
		/// that the Java peer and this managed object refer to the same type.
		/// </summary>
		[Register ("mono/com/pdftron/pdf/tools/ToolManager_PreToolManagerListenerImplementor")]
		internal sealed class IPreToolManagerListenerImplementor : global::Java.Lang.Object, IPreToolManagerListener {
			object sender;

			/// <summary>
			/// Constructs the Java peer in two steps. StartCreateInstance makes the instance
			/// through the no-argument constructor ("()V"), and the base class takes over that
			/// local reference. FinishCreateInstance then runs the Java constructor once the
			/// managed object exists. If the order were swapped, the Java constructor would run
			/// before there was a managed object to receive callbacks.
			/// </summary>
			public IPreToolManagerListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/tools/ToolManager_PreToolManagerListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Subscribers for double taps. Because this is a plain public field, assigning to it
			/// replaces any earlier handler rather than adding to it.
			/// </summary>
			public EventHandler<DoubleTapEventArgs> OnDoubleTapHandler;
			public bool OnDoubleTap (global::Android.Views.MotionEvent e)
			{
				// The field is read once into a local. A handler removed between the null check
				// and the call therefore cannot cause a null invocation.
				var __h = OnDoubleTapHandler;
				if (__h == null)
					return default (bool);
				// Handled starts as true. A handler that does nothing makes OnDoubleTap return
				// true, and a handler has to set Handled to false for Java to see the tap as not
				// consumed.
				var __e = new DoubleTapEventArgs (true, e);
				__h (sender, __e);
				return __e.Handled;
			}

			public EventHandler<KeyUpEventArgs> OnKeyUpHandler;
			public bool OnKeyUp (int p0, global::Android.Views.KeyEvent p1)
			{
				// Same pattern as OnDoubleTap. With no handler the result is false, and otherwise
				// it is whatever Handled holds after the handler returns.
				var __h = OnKeyUpHandler;
				if (__h == null)
					return default (bool);
				var __e = new KeyUpEventArgs (true, p0, p1);
				__h (sender, __e);
				return __e.Handled;
			}

			public EventHandler<LongPressEventArgs> OnLongPressHandler;
			public bool OnLongPress (global::Android.Views.MotionEvent e)
			{
				var __h = OnLongPressHandler;
				if (__h == null)
					return default (bool);
				var __e = new LongPressEventArgs (true, e);
				__h (sender, __e);
				return __e.Handled;
			}

			public EventHandler<MoveEventArgs> OnMoveHandler;
			public bool OnMove (global::Android.Views.MotionEvent e1, global::Android.Views.MotionEvent e2, float xDist, float yDist)
			{
				// Forwards both MotionEvents and the two distances unchanged. For example, xDist
				// 12.5 and yDist -3 reach the handler as XDist 12.5 and YDist -3.
				var __h = OnMoveHandler;
				if (__h == null)
					return default (bool);
				var __e = new MoveEventArgs (true, e1, e2, xDist, yDist);
				__h (sender, __e);
				return __e.Handled;
			}

			public EventHandler<ScaleEventArgs> OnScaleHandler;
			public bool OnScale (float x, float y)
			{
				// Scale, scale-begin and scale-end all follow the same rule: with no handler they
				// return false, and otherwise they return Handled, which defaults to true.
				var __h = OnScaleHandler;
				if (__h == null)
					return default (bool);
				var __e = new ScaleEventArgs (true, x, y);
				__h (sender, __e);
				return __e.Handled;
			}

			public EventHandler<ScaleBeginEventArgs> OnScaleBeginHandler;
			public bool OnScaleBegin (float x, float y)
			{
				var __h = OnScaleBeginHandler;
				if (__h == null)
					return default (bool);
				var __e = new ScaleBeginEventArgs (true, x, y);
				__h (sender, __e);
				return __e.Handled;
			}

			public EventHandler<ScaleEndEventArgs> OnScaleEndHandler;
			public bool OnScaleEnd (float x, float y)
			{
				var __h = OnScaleEndHandler;
				if (__h == null)
					return default (bool);
				var __e = new ScaleEndEventArgs (true, x, y);
				__h (sender, __e);
				return __e.Handled;
			}

			public EventHandler<ScrollChangedEventArgs> OnScrollChangedHandler;
			public void OnScrollChanged (int left, int top, int oldLeft, int oldTop)
			{
				// This is the only callback with no result to report. When no handler is attached
				// it does nothing, and no event args object is created.
				var __h = OnScrollChangedHandler;
				if (__h != null)
					__h (sender, new ScrollChangedEventArgs (left, top, oldLeft, oldTop));
			}

			public EventHandler<SingleTapConfirmedEventArgs> OnSingleTapConfirmedHandler;
			public bool OnSingleTapConfirmed (global::Android.Views.MotionEvent e)
			{
				// A tap handler can return false here to let the Java side continue its own
				// single-tap handling.
				var __h = OnSingleTapConfirmedHandler;
				if (__h == null)
					return default (bool);
				var __e = new SingleTapConfirmedEventArgs (true, e);
				__h (sender, __e);
				return __e.Handled;
			}

			public EventHandler<UpEventArgs> OnUpHandler;
			public bool OnUp (global::Android.Views.MotionEvent e, global::ixratra.PDF.PDFViewCtrl.PriorEventType priorEventMode)
			{
				// The PriorEventType value is passed to the handler as received, together with the
				// MotionEvent.
				var __h = OnUpHandler;
				if (__h == null)
					return default (bool);
				var __e = new UpEventArgs (true, e, priorEventMode);
				__h (sender, __e);
				return __e.Handled;
			}

			/// <summary>
			/// Returns true only when all ten handler fields are null. Removing one handler
			/// therefore leaves this false while any other handler is still attached.
			/// </summary>
			internal static bool __IsEmpty (IPreToolManagerListenerImplementor value)
			{
				return value.OnDoubleTapHandler == null && value.OnKeyUpHandler == null && value.OnLongPressHandler == null && value.OnMoveHandler == null && value.OnScaleHandler == null && value.OnScaleBeginHandler == null && value.OnScaleEndHandler == null && value.OnScrollChangedHandler == null && value.OnSingleTapConfirmedHandler == null && value.OnUpHandler == null;
			}
		}

		/// <summary>
		/// Carries a clicked QuickMenuItem and a writable Handled flag, in the same Handled style
		/// as the gesture arguments.
		/// </summary>
		public class QuickMenuClickedEventArgs : EventArgs
		{
			private bool handled;
			private QuickMenuItem menuItem;

			public QuickMenuClickedEventArgs (bool handled, QuickMenuItem menuItem)
			{
				this.handled = handled;
				this.menuItem = menuItem;
			}

			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			public QuickMenuItem MenuItem {
				get { return menuItem; }
			}
		}

		/// <summary>
		/// Carries the Annot named P0 and a Handled flag for a request to show the quick menu.
		/// </summary>
		public class ShowQuickMenuEventArgs : EventArgs
		{
			private bool handled;
			global::ixratra.PDF.Annot p0;

			public ShowQuickMenuEventArgs (bool handled, global::ixratra.PDF.Annot p0)
			{
				this.handled = handled;
				this.p0 = p0;
			}

			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			public global::ixratra.PDF.Annot P0 {
				get { return p0; }
			}
		}

		internal partial class IPreToolManagerListenerInvoker : global::Java.Lang.Object, IPreToolManagerListener {

			/// <summary>
			/// Binds the Java interface name
			/// com/pdftron/pdf/tools/ToolManager$PreToolManagerListener to this invoker type, for
			/// use in JNI member lookup.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/tools/ToolManager$PreToolManagerListener", typeof (IPreToolManagerListenerInvoker));

#pragma warning disable 0169
			/// <summary>
			/// Called from native code with the JNI environment and the Java object's handle. It
			/// finds the managed listener for that handle without taking ownership of the
			/// reference, then forwards the call and returns the result to Java.
			/// </summary>
			static bool n_OnScaleBegin_FF (IntPtr jnienv, IntPtr native__this, float x, float y)
			{
				global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.OnScaleBegin (x, y);
			}
#pragma warning restore 0169

			/// <summary>
			/// The first call looks up the Java method ID by name and signature ("(FF)Z" means two
			/// floats in, a boolean out) and caches it, so later calls skip the lookup.
			/// </summary>
			public unsafe bool OnScaleBegin (float x, float y)
			{
				if (id_onScaleBegin_FF == IntPtr.Zero)
					id_onScaleBegin_FF = JNIEnv.GetMethodID (class_ref, "onScaleBegin", "(FF)Z");
				// The argument array lives on the stack and is only valid for the length of this
				// call, which is all that CallBooleanMethod needs.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (x);
				__args [1] = new JValue (y);

				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_onScaleBegin_FF, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Creates the native-callable delegate on first request and keeps it in a static
			/// field. The same delegate is reused afterwards, and it stays referenced while native
			/// code may still call it.
			/// </summary>
			static Delegate GetOnScaleEnd_FFHandler ()
			{
				if (cb_onScaleEnd_FF == null)
					cb_onScaleEnd_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool>) n_OnScaleEnd_FF);
				return cb_onScaleEnd_FF;
			}

			static bool n_OnScaleEnd_FF (IntPtr jnienv, IntPtr native__this, float x, float y)
			{
				global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.OnScaleEnd (x, y);
			}
#pragma warning restore 0169

			/// <summary>
			/// Same lookup-then-call pattern as OnScaleBegin, using the "onScaleEnd" method.
			/// </summary>
			public unsafe bool OnScaleEnd (float x, float y)
			{
				if (id_onScaleEnd_FF == IntPtr.Zero)
					id_onScaleEnd_FF = JNIEnv.GetMethodID (class_ref, "onScaleEnd", "(FF)Z");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (x);
				__args [1] = new JValue (y);

				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_onScaleEnd_FF, __args);
			}

#pragma warning disable 0169
			static Delegate GetOnScrollChanged_IIIIHandler ()
			{
				if (cb_onScrollChanged_IIII == null)
					cb_onScrollChanged_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int>) n_OnScrollChanged_IIII);
				return cb_onScrollChanged_IIII;
			}

			/// <summary>
			/// Entry point from native code for scroll changes. It passes the four ints to the
			/// managed listener and returns nothing.
			/// </summary>
			static void n_OnScrollChanged_IIII (IntPtr jnienv, IntPtr native__this, int left, int top, int oldLeft, int oldTop)
			{
				global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnScrollChanged (left, top, oldLeft, oldTop);
			}
#pragma warning restore 0169

			/// <summary>
			/// The "(IIII)V" signature takes four ints and returns void, so the call goes through
			/// CallVoidMethod and nothing comes back.
			/// </summary>
			public unsafe void OnScrollChanged (int left, int top, int oldLeft, int oldTop)
			{
				if (id_onScrollChanged_IIII == IntPtr.Zero)
					id_onScrollChanged_IIII = JNIEnv.GetMethodID (class_ref, "onScrollChanged", "(IIII)V");
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (left);
				__args [1] = new JValue (top);
				__args [2] = new JValue (oldLeft);
				__args [3] = new JValue (oldTop);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onScrollChanged_IIII, __args);
			}

#pragma warning disable 0169
			static Delegate GetOnSingleTapConfirmed_Landroid_view_MotionEvent_Handler ()
			{
				if (cb_onSingleTapConfirmed_Landroid_view_MotionEvent_ == null)
					cb_onSingleTapConfirmed_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnSingleTapConfirmed_Landroid_view_MotionEvent_);
				return cb_onSingleTapConfirmed_Landroid_view_MotionEvent_;
			}

			/// <summary>
			/// The MotionEvent handle is wrapped without taking ownership, so the JNI reference
			/// stays with the caller.
			/// </summary>
			static bool n_OnSingleTapConfirmed_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
			{
				global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.MotionEvent e = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_e, JniHandleOwnership.DoNotTransfer);
				return __this.OnSingleTapConfirmed (e);
			}
#pragma warning restore 0169

			/// <summary>
			/// A null MotionEvent is sent as IntPtr.Zero, which Java receives as null.
			/// </summary>
			public unsafe bool OnSingleTapConfirmed (global::Android.Views.MotionEvent e)
			{
				if (id_onSingleTapConfirmed_Landroid_view_MotionEvent_ == IntPtr.Zero)
					id_onSingleTapConfirmed_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onSingleTapConfirmed", "(Landroid/view/MotionEvent;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);

				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_onSingleTapConfirmed_Landroid_view_MotionEvent_, __args);
			}

#pragma warning disable 0169
			static Delegate GetOnUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_Handler ()
			{
				if (cb_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ == null)
					cb_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_OnUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_);
				return cb_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_;
			}

			/// <summary>
			/// Both object arguments are turned from JNI handles into managed wrappers before the
			/// listener is called.
			/// </summary>
			static bool n_OnUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e, IntPtr native_priorEventMode)
			{
				global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.MotionEvent e = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_e, JniHandleOwnership.DoNotTransfer);
				global::ixratra.PDF.PDFViewCtrl.PriorEventType priorEventMode = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PriorEventType> (native_priorEventMode, JniHandleOwnership.DoNotTransfer);
				return __this.OnUp (e, priorEventMode);
			}
#pragma warning restore 0169

			/// <summary>
			/// Each reference argument is sent as null when it is null, and otherwise as its Java
			/// handle.
			/// </summary>
			public unsafe bool OnUp (global::Android.Views.MotionEvent e, global::ixratra.PDF.PDFViewCtrl.PriorEventType priorEventMode)
			{
				if (id_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ == IntPtr.Zero)
					id_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ = JNIEnv.GetMethodID (class_ref, "onUp", "(Landroid/view/MotionEvent;Lcom/pdftron/pdf/PDFViewCtrl$PriorEventMode;)Z");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				__args [1] = new JValue (priorEventMode == null ? IntPtr.Zero : ((global::Java.Lang.Object) priorEventMode).Handle);

				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_, __args);
			}

		}

		/// <summary>
		/// DoNotGenerateAcw keeps the runtime from creating a Java class for this type, because the
		/// type wraps Java listener objects that already exist.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/tools/ToolManager$QuickMenuListener", DoNotGenerateAcw=true)]
		internal class IQuickMenuListenerInvoker : global::Java.Lang.Object, IQuickMenuListener {

			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/tools/ToolManager$QuickMenuListener", typeof (IQuickMenuListenerInvoker));

			/// <summary>
			/// A global reference to the runtime class of the wrapped object, rather than to the
			/// interface. This wrapper owns it and deletes it in Dispose. Method IDs are resolved
			/// against this class.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The interface's own class reference, taken from _members. Validate uses it for the
			/// instance-of check.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the object's real class as the threshold class, which matches the class used
			/// for method lookups.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Hides the base GetObject so that callers get back an IQuickMenuListener instead of a
			/// plain Java object.
			/// </summary>
			public static new global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener> (handle, transfer);
			}

			/// <summary>
			/// Runs as part of the base constructor call, so a handle that is not a
			/// QuickMenuListener throws InvalidCastException before any wrapper state is set up.
			/// The error message names both the actual Java class and the expected type.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.tools.ToolManager.QuickMenuListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference before the base dispose runs, then sets it to
			/// zero. A second Dispose therefore skips the delete instead of freeing the same
			/// reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Gets a local reference to the object's class, promotes it to a global reference that
			/// lives as long as the wrapper, and frees the local one right away so it does not pile
			/// up.
			/// </summary>
			public IQuickMenuListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref  = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_;
#pragma warning disable 0169
			static Delegate GetOnQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_Handler ()
			{
				if (cb_onQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_ == null)
					cb_onQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_);
				return cb_onQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_;
			}

			/// <summary>
			/// Native entry for a quick-menu click. It wraps the menu item handle without taking
			/// ownership and returns the listener's bool result to Java.
			/// </summary>
			static bool n_OnQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_menuItem)
			{
				global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::pdftron.PDF.Tools.QuickMenuItem menuItem = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.QuickMenuItem> (native_menuItem, JniHandleOwnership.DoNotTransfer);
				return __this.OnQuickMenuClicked (menuItem);
			}
#pragma warning restore 0169

			/// <summary>
			/// The method ID cache is an instance field, so each wrapper looks up the ID once, on
			/// its first call.
			/// </summary>
			IntPtr id_onQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_;
			/// <summary>
			/// Calls the Java onQuickMenuClicked method. A null menuItem is sent as a Java null.
			/// </summary>
			public unsafe bool OnQuickMenuClicked (global::pdftron.PDF.Tools.QuickMenuItem menuItem)
			{
				if (id_onQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_ == IntPtr.Zero)
					id_onQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_ = JNIEnv.GetMethodID (class_ref, "onQuickMenuClicked", "(Lcom/pdftron/pdf/tools/QuickMenuItem;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (menuItem == null ? IntPtr.Zero : ((global::Java.Lang.Object) menuItem).Handle);

				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_onQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_, __args);
			}

			static Delegate cb_onQuickMenuDismissed;
#pragma warning disable 0169
			/// <summary>
			/// Same lazy, cached delegate creation as the other handlers, here for a callback with
			/// no arguments and no result.
			/// </summary>
			static Delegate GetOnQuickMenuDismissedHandler ()
			{
				if (cb_onQuickMenuDismissed == null)
					cb_onQuickMenuDismissed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnQuickMenuDismissed);
				return cb_onQuickMenuDismissed;
			}

			static void n_OnQuickMenuDismissed (IntPtr jnienv, IntPtr native__this)
			{
				global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnQuickMenuDismissed ();
			}
#pragma warning restore 0169

			IntPtr id_onQuickMenuDismissed;
			/// <summary>
			/// Takes no arguments, so the call is made without an argument array.
			/// </summary>
			public void OnQuickMenuDismissed ()
			{
				if (id_onQuickMenuDismissed == IntPtr.Zero)
					id_onQuickMenuDismissed = JNIEnv.GetMethodID (class_ref, "onQuickMenuDismissed", "()V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onQuickMenuDismissed);
			}

			static Delegate cb_onQuickMenuShown;
#pragma warning disable 0169
			static Delegate GetOnQuickMenuShownHandler ()
			{
				if (cb_onQuickMenuShown == null)
					cb_onQuickMenuShown = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnQuickMenuShown);
				return cb_onQuickMenuShown;
			}

			static void n_OnQuickMenuShown (IntPtr jnienv, IntPtr native__this)
			{
				global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnQuickMenuShown ();
			}
#pragma warning restore 0169

			IntPtr id_onQuickMenuShown;
			/// <summary>
			/// Same pattern as OnQuickMenuDismissed: cache the method ID on first use, then call
			/// the void method.
			/// </summary>
			public void OnQuickMenuShown ()
			{
				if (id_onQuickMenuShown == IntPtr.Zero)
					id_onQuickMenuShown = JNIEnv.GetMethodID (class_ref, "onQuickMenuShown", "()V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onQuickMenuShown);
			}

			static Delegate cb_onShowQuickMenu_Lcom_pdftron_pdf_Annot_;
#pragma warning disable 0169
			static Delegate GetOnShowQuickMenu_Lcom_pdftron_pdf_Annot_Handler ()
			{
				if (cb_onShowQuickMenu_Lcom_pdftron_pdf_Annot_ == null)
					cb_onShowQuickMenu_Lcom_pdftron_pdf_Annot_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnShowQuickMenu_Lcom_pdftron_pdf_Annot_);
				return cb_onShowQuickMenu_Lcom_pdftron_pdf_Annot_;
			}

			/// <summary>
			/// Wraps the Annot handle without taking ownership before passing it to the managed
			/// listener as P0.
			/// </summary>
			static bool n_OnShowQuickMenu_Lcom_pdftron_pdf_Annot_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
				return __this.OnShowQuickMenu (p0);
			}
#pragma warning restore 0169

			IntPtr id_onShowQuickMenu_Lcom_pdftron_pdf_Annot_;
			/// <summary>
			/// The signature "(Lcom/pdftron/pdf/Annot;)Z" takes one Annot and returns a boolean. A
			/// null p0 is sent as IntPtr.Zero.
			/// </summary>
			public unsafe bool OnShowQuickMenu (global::ixratra.PDF.Annot p0)
			{
				if (id_onShowQuickMenu_Lcom_pdftron_pdf_Annot_ == IntPtr.Zero)
					id_onShowQuickMenu_Lcom_pdftron_pdf_Annot_ = JNIEnv.GetMethodID (class_ref, "onShowQuickMenu", "(Lcom/pdftron/pdf/Annot;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);

				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_onShowQuickMenu_Lcom_pdftron_pdf_Annot_, __args);
			}

		}
	}
}
