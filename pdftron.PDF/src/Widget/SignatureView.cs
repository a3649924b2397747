/*
 * Wraps a Java signature-drawing view so that managed code can create it, query it and control it.
 * Each Java method is invoked through JNI using the shared `_members` cache, keyed by name and
 * signature strings. Each method also has a lazily built static delegate, which the runtime uses
 * to route calls from Java into a managed override. The listener interface is bridged in both
 * directions. The invoker lets managed code call a listener implemented in Java. The implementor
 * turns Java callbacks into the `Error` and `TouchStart` events, and both events share a single
 * implementor that is registered through `SetSignatureViewListener`.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

	namespace pdftron.PDF.Widget {
		/// <summary>
		/// `DoNotGenerateAcw=true` tells the Android build not to emit a Java callable wrapper for
		/// this type, because the Java class it binds already exists.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/widget/SignatureView", DoNotGenerateAcw=true)]
		public class SignatureView : global::Android.Views.View {
			/// <summary>
			/// Holds the Java class reference, and caches the method IDs that every member below
			/// looks up by its `"name.signature"` string, so each ID is resolved only once.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/widget/SignatureView", typeof (SignatureView));

			/// <summary>
			/// Raw handle of the bound Java class, read through the shared peer members rather than
			/// stored separately.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Together with `ThresholdType`, tells the runtime where this binding stops, so that a
			/// managed subclass calling a base member reaches the Java implementation instead of
			/// recursing into its own override.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap a Java object that already exists; `transfer` says
			/// whether this wrapper takes over and later releases the passed reference.
			/// </summary>
			protected SignatureView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor_Landroid_content_Context_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='SignatureView']/constructor[@name='SignatureView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
			[Register (".ctor", "(Landroid/content/Context;)V", "")]
			public unsafe SignatureView (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means a Java object was already attached to this wrapper;
				// creating another one here would leave two Java objects for one managed instance.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// The single constructor argument is stack-allocated; a null context is passed
					// to Java as a null reference.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// Passing `GetType()` lets a managed subclass be created as its own Java peer
					// class instead of the base class.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
					// The new local reference is bound to this wrapper before
					// `FinishCreateInstance` runs the Java constructor, so any callback made
					// during construction resolves to this instance.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
				} finally {
					// Keeps the context reachable until the JNI call has finished with the raw
					// handle copied into `__args`.
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Cached delegate; it stays null until the runtime first asks for the handler.
			/// </summary>
			static Delegate cb_getBoundingBox;
#pragma warning disable 0169
			/// <summary>
			/// Named in the `Register` attribute on `BoundingBox`. The runtime calls it when a
			/// managed subclass overrides that property, so that Java calls to `getBoundingBox`
			/// land in `n_GetBoundingBox`.
			/// </summary>
			static Delegate GetGetBoundingBoxHandler ()
			{
				if (cb_getBoundingBox == null)
					cb_getBoundingBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBoundingBox);
				return cb_getBoundingBox;
			}

			/// <summary>
			/// Entry point from Java. It finds the managed wrapper without taking ownership of
			/// `native__this`, reads the virtual property so an override runs, and returns a fresh
			/// local reference for Java to consume.
			/// </summary>
			static IntPtr n_GetBoundingBox (IntPtr jnienv, IntPtr native__this)
			{
				pdftron.PDF.Widget.SignatureView __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Widget.SignatureView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.BoundingBox);
			}
#pragma warning restore 0169

			/// <summary>
			/// Calls Java `getBoundingBox` with virtual dispatch. The returned local reference is
			/// handed to the `RectF` wrapper, which then owns it.
			/// </summary>
			public virtual unsafe global::Android.Graphics.RectF BoundingBox {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='SignatureView']/method[@name='getBoundingBox' and count(parameter)=0]"
				[Register ("getBoundingBox", "()Landroid/graphics/RectF;", "GetGetBoundingBoxHandler")]
				get {
					// The `"name.signature"` key must match the Java method exactly; a mismatch
					// fails at the JNI method lookup, not at compile time.
					const string __id = "getBoundingBox.()Landroid/graphics/RectF;";
					
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate cb_getSignaturePaths;
#pragma warning disable 0169
			static Delegate GetGetSignaturePathsHandler ()
			{
				if (cb_getSignaturePaths == null)
					cb_getSignaturePaths = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSignaturePaths);
				return cb_getSignaturePaths;
			}

			/// <summary>
			/// Same bridge as `n_GetBoundingBox`, but returning the list produced by the managed
			/// `SignaturePaths` getter.
			/// </summary>
			static IntPtr n_GetSignaturePaths (IntPtr jnienv, IntPtr native__this)
			{
				pdftron.PDF.Widget.SignatureView __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Widget.SignatureView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SignaturePaths);
			}
#pragma warning restore 0169

			/// <summary>
			/// Returns the Java list as an untyped `LinkedList` wrapper; nothing here fixes or
			/// checks the type of its elements.
			/// </summary>
			public virtual unsafe global::Java.Util.LinkedList SignaturePaths {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='SignatureView']/method[@name='getSignaturePaths' and count(parameter)=0]"
				[Register ("getSignaturePaths", "()Ljava/util/LinkedList;", "GetGetSignaturePathsHandler")]
				get {
					const string __id = "getSignaturePaths.()Ljava/util/LinkedList;";
					
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Util.LinkedList> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate cb_clearResources;
#pragma warning disable 0169
			/// <summary>
			/// Same lazy pattern as the other handler factories, for a method that takes no
			/// arguments and returns nothing.
			/// </summary>
			static Delegate GetClearResourcesHandler ()
			{
				if (cb_clearResources == null)
					cb_clearResources = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearResources);
				return cb_clearResources;
			}

			static void n_ClearResources (IntPtr jnienv, IntPtr native__this)
			{
				pdftron.PDF.Widget.SignatureView __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Widget.SignatureView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ClearResources ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='SignatureView']/method[@name='clearResources' and count(parameter)=0]"
			[Register ("clearResources", "()V", "GetClearResourcesHandler")]
			public virtual unsafe void ClearResources ()
			{
				// No arguments, so `null` is passed instead of an argument array.
				const string __id = "clearResources.()V";
				
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

			static Delegate cb_eraseSignature;
#pragma warning disable 0169
			static Delegate GetEraseSignatureHandler ()
			{
				if (cb_eraseSignature == null)
					cb_eraseSignature = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EraseSignature);
				return cb_eraseSignature;
			}

			/// <summary>
			/// Dispatches a Java call to `eraseSignature` into the managed virtual method, so a
			/// subclass override runs.
			/// </summary>
			static void n_EraseSignature (IntPtr jnienv, IntPtr native__this)
			{
				pdftron.PDF.Widget.SignatureView __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Widget.SignatureView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.EraseSignature ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='SignatureView']/method[@name='eraseSignature' and count(parameter)=0]"
			[Register ("eraseSignature", "()V", "GetEraseSignatureHandler")]
			public virtual unsafe void EraseSignature ()
			{
				const string __id = "eraseSignature.()V";
				
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

			static Delegate cb_setSignatureViewListener_Lcom_pdftron_pdf_widget_SignatureView_SignatureViewListener_;
#pragma warning disable 0169
			/// <summary>
			/// Handler factory for overriding `SetSignatureViewListener`; its delegate takes the
			/// listener as a third raw handle.
			/// </summary>
			static Delegate GetSetSignatureViewListener_Lcom_pdftron_pdf_widget_SignatureView_SignatureViewListener_Handler ()
			{
				if (cb_setSignatureViewListener_Lcom_pdftron_pdf_widget_SignatureView_SignatureViewListener_ == null)
					cb_setSignatureViewListener_Lcom_pdftron_pdf_widget_SignatureView_SignatureViewListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSignatureViewListener_Lcom_pdftron_pdf_widget_SignatureView_SignatureViewListener_);
				return cb_setSignatureViewListener_Lcom_pdftron_pdf_widget_SignatureView_SignatureViewListener_;
			}

			/// <summary>
			/// The listener handle is converted to `ISignatureViewListener`. That yields either the
			/// existing managed implementor or a new invoker wrapping a listener written in Java.
			/// </summary>
			static void n_SetSignatureViewListener_Lcom_pdftron_pdf_widget_SignatureView_SignatureViewListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				pdftron.PDF.Widget.SignatureView __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Widget.SignatureView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				pdftron.PDF.Widget.SignatureView.ISignatureViewListener p0 = global::Java.Lang.Object.GetObject<pdftron.PDF.Widget.SignatureView.ISignatureViewListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.SetSignatureViewListener (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Weak reference to the one implementor that both events share, so this view does not
			/// keep the implementor alive by itself.
			/// </summary>
			WeakReference weak_implementor_SetSignatureViewListener;

			// Metadata.xml XPath event reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='SignatureView']/event[@name='onError' and count(parameter)=0 and parameter[1][@type='']]"
			public event EventHandler Error {
				// `EventHelper` reuses the implementor if the weak reference still holds one;
				// otherwise it creates one through `__CreateISignatureViewListenerImplementor` and
				// passes it to `SetSignatureViewListener`. It then adds `value` to that
				// implementor's error handler.
				add {
					global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Widget.SignatureView.ISignatureViewListener, global::pdftron.PDF.Widget.SignatureView.ISignatureViewListenerImplementor> (ref weak_implementor_SetSignatureViewListener, __CreateISignatureViewListenerImplementor, SetSignatureViewListener, __h => __h.OnErrorHandler += value);
				}
				// Removes `value`. If `__IsEmpty` then reports that no handler of either event
				// remains, the listener is cleared by calling `SetSignatureViewListener(null)`.
				remove {
					global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Widget.SignatureView.ISignatureViewListener, global::pdftron.PDF.Widget.SignatureView.ISignatureViewListenerImplementor> (ref weak_implementor_SetSignatureViewListener, global::pdftron.PDF.Widget.SignatureView.ISignatureViewListenerImplementor.__IsEmpty, __v => SetSignatureViewListener (null), __h => __h.OnErrorHandler -= value);
				}
			}

			/// <summary>
			/// Carries the two floats of an `onTouchStart` callback, in the same order Java passes
			/// them.
			/// </summary>
			public class TouchStartEventArgs : global::System.EventArgs {

				public TouchStartEventArgs (float p0, float p1)
				{
					this.p0 = p0;
					this.p1 = p1;
				}
				float p0;
				public float P0 {
					get { return p0; }
				}

				float p1;
				public float P1 {
					get { return p1; }
				}
			}

			// Metadata.xml XPath event reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='SignatureView']/event[@name='onTouchStart' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
			public event EventHandler<TouchStartEventArgs> TouchStart {
				// Uses the same weak reference and implementor as `Error`. Subscribing to both
				// events therefore registers one listener, and adding this event never replaces
				// the error handlers.
				add {
					global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Widget.SignatureView.ISignatureViewListener, global::pdftron.PDF.Widget.SignatureView.ISignatureViewListenerImplementor> (ref weak_implementor_SetSignatureViewListener, __CreateISignatureViewListenerImplementor, SetSignatureViewListener, __h => __h.OnTouchStartHandler += value);
				}
				remove {
					global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Widget.SignatureView.ISignatureViewListener, global::pdftron.PDF.Widget.SignatureView.ISignatureViewListenerImplementor> (ref weak_implementor_SetSignatureViewListener, global::pdftron.PDF.Widget.SignatureView.ISignatureViewListenerImplementor.__IsEmpty, __v => SetSignatureViewListener (null), __h => __h.OnTouchStartHandler -= value);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='SignatureView']/method[@name='setSignatureViewListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.widget.SignatureView.SignatureViewListener']]"
			[Register ("setSignatureViewListener", "(Lcom/pdftron/pdf/widget/SignatureView$SignatureViewListener;)V", "GetSetSignatureViewListener_Lcom_pdftron_pdf_widget_SignatureView_SignatureViewListener_Handler")]
			public virtual unsafe void SetSignatureViewListener (pdftron.PDF.Widget.SignatureView.ISignatureViewListener p0)
			{
				// A null listener is sent as a null reference; the remove paths of both events
				// rely on this to unregister the implementor.
				const string __id = "setSignatureViewListener.(Lcom/pdftron/pdf/widget/SignatureView$SignatureViewListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the listener wrapper alive until Java has received its handle.
					GC.KeepAlive (p0);
				}
			}

			static Delegate cb_setup_IF;
#pragma warning disable 0169
			static Delegate GetSetup_IFHandler ()
			{
				if (cb_setup_IF == null)
					cb_setup_IF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, float>) n_Setup_IF);
				return cb_setup_IF;
			}

			/// <summary>
			/// Forwards Java's `(int, float)` arguments unchanged, in their original order, to the
			/// managed virtual `Setup`.
			/// </summary>
			static void n_Setup_IF (IntPtr jnienv, IntPtr native__this, int p0, float p1)
			{
				pdftron.PDF.Widget.SignatureView __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Widget.SignatureView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Setup (p0, p1);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='SignatureView']/method[@name='setup' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='float']]"
			[Register ("setup", "(IF)V", "GetSetup_IFHandler")]
			public virtual unsafe void Setup (int p0, float p1)
			{
				const string __id = "setup.(IF)V";
				
				// The argument order must follow the `(IF)V` signature: the int first, then the
				// float.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			static Delegate cb_updateStrokeColor_I;
#pragma warning disable 0169
			static Delegate GetUpdateStrokeColor_IHandler ()
			{
				if (cb_updateStrokeColor_I == null)
					cb_updateStrokeColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_UpdateStrokeColor_I);
				return cb_updateStrokeColor_I;
			}

			/// <summary>
			/// Dispatches a Java `updateStrokeColor` call to the managed virtual method with the
			/// same int.
			/// </summary>
			static void n_UpdateStrokeColor_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				pdftron.PDF.Widget.SignatureView __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Widget.SignatureView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.UpdateStrokeColor (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='SignatureView']/method[@name='updateStrokeColor' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("updateStrokeColor", "(I)V", "GetUpdateStrokeColor_IHandler")]
			public virtual unsafe void UpdateStrokeColor (int p0)
			{
				const string __id = "updateStrokeColor.(I)V";
				
				// A single int argument, matching the `(I)V` signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			static Delegate cb_updateStrokeThickness_F;
#pragma warning disable 0169
			static Delegate GetUpdateStrokeThickness_FHandler ()
			{
				if (cb_updateStrokeThickness_F == null)
					cb_updateStrokeThickness_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_UpdateStrokeThickness_F);
				return cb_updateStrokeThickness_F;
			}

			/// <summary>
			/// Dispatches a Java `updateStrokeThickness` call to the managed virtual method with
			/// the same float.
			/// </summary>
			static void n_UpdateStrokeThickness_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				pdftron.PDF.Widget.SignatureView __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Widget.SignatureView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.UpdateStrokeThickness (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='SignatureView']/method[@name='updateStrokeThickness' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("updateStrokeThickness", "(F)V", "GetUpdateStrokeThickness_FHandler")]
			public virtual unsafe void UpdateStrokeThickness (float p0)
			{
				const string __id = "updateStrokeThickness.(F)V";

				// A single float argument, matching the `(F)V` signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Factory passed to `EventHelper`; it makes this view the `sender` that every `Error`
			/// and `TouchStart` handler receives.
			/// </summary>
			private SignatureView.ISignatureViewListenerImplementor __CreateISignatureViewListenerImplementor ()
			{
				return new SignatureView.ISignatureViewListenerImplementor (this);
			}

			// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='SignatureView']/callback-interface[@name='SignatureViewListener']"
			[Register ("com/pdftron/pdf/widget/SignatureView$SignatureViewListener", "", "pdftron.PDF.Widget.SignatureView/ISignatureViewListenerInvoker")]
			public interface ISignatureViewListener : IJavaObject, IDisposable {

				/// <summary>
				/// The third `Register` value names the handler factory, and the type and assembly
				/// that hold it, which the runtime uses when a managed class implements this
				/// interface.
				/// </summary>
				[Register ("onError", "()V", "GetOnErrorHandler:pdftron.PDF.Widget.SignatureView/ISignatureViewListenerInvoker, Tools")]
				void OnError ();

				[Register ("onTouchStart", "(FF)V", "GetOnTouchStart_FFHandler:pdftron.PDF.Widget.SignatureView/ISignatureViewListenerInvoker, Tools")]
				void OnTouchStart (float p0, float p1);
			}
			
			/// <summary>
			/// Wraps a listener implemented in Java, so managed code can call `OnError` and
			/// `OnTouchStart` on it through JNI.
			/// </summary>
			[Register ("com/pdftron/pdf/widget/SignatureView$SignatureViewListener", DoNotGenerateAcw=true)]
			internal class ISignatureViewListenerInvoker : global::Java.Lang.Object, SignatureView.ISignatureViewListener {
				internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/widget/SignatureView$SignatureViewListener", typeof (SignatureView.ISignatureViewListenerInvoker));
				
				/// <summary>
				/// Hides the base `GetObject` so that a handle converts to the interface type, not
				/// to a plain object.
				/// </summary>
				public static new SignatureView.ISignatureViewListener GetObject (IntPtr handle, JniHandleOwnership transfer)
				{
					return global::Java.Lang.Object.GetObject<SignatureView.ISignatureViewListener> (handle, transfer);
				}

				/// <summary>
				/// Runs before the base constructor stores the handle, so a non-listener object is
				/// rejected with `InvalidCastException` and is never wrapped.
				/// </summary>
				static IntPtr Validate (IntPtr handle)
				{
					if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
						throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
								JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.widget.SignatureView.SignatureViewListener"));
					return handle;
				}

				/// <summary>
				/// Releases the global class reference before the base dispose. Zeroing the field
				/// keeps a second dispose from deleting that reference again.
				/// </summary>
				protected override void Dispose (bool disposing)
				{
					if (this.class_ref != IntPtr.Zero)
						JNIEnv.DeleteGlobalRef (this.class_ref);
					this.class_ref = IntPtr.Zero;
					base.Dispose (disposing);
				}

				/// <summary>
				/// Global reference to the wrapped object's actual runtime class, which is used for
				/// the method-ID lookups below.
				/// </summary>
				IntPtr class_ref;
				
				static IntPtr java_class_ref {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// Returns the object's concrete class rather than the interface, so that JNI
				/// lookups and dispatch go to the real implementation.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				public ISignatureViewListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
				{
					// `GetObjectClass` yields a local reference that is valid only for the current
					// JNI frame. It is promoted to a global reference and the local one is
					// deleted.
					IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
					class_ref = JNIEnv.NewGlobalRef (local_ref);
					JNIEnv.DeleteLocalRef (local_ref);
				}
				
				static Delegate cb_onError;
#pragma warning disable 0169
				static Delegate GetOnErrorHandler ()
				{
					if (cb_onError == null)
						cb_onError = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnError);
					return cb_onError;
				}

				/// <summary>
				/// Entry point for Java calling `onError` on a managed implementation. It resolves
				/// the managed object without taking ownership of its handle.
				/// </summary>
				static void n_OnError (IntPtr jnienv, IntPtr native__this)
				{
					SignatureView.ISignatureViewListener __this = global::Java.Lang.Object.GetObject<SignatureView.ISignatureViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					__this.OnError ();
				}
#pragma warning restore 0169

				/// <summary>
				/// Looked up once per invoker, on the first call, against that object's own class,
				/// and then cached.
				/// </summary>
				IntPtr id_onError;
				public void OnError ()
				{
					if (id_onError == IntPtr.Zero)
						id_onError = JNIEnv.GetMethodID (class_ref, "onError", "()V");
					JNIEnv.CallVoidMethod (Handle, id_onError);
				}

				static Delegate cb_onTouchStart_FF;
#pragma warning disable 0169
				static Delegate GetOnTouchStart_FFHandler ()
				{
					if (cb_onTouchStart_FF == null)
						cb_onTouchStart_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_OnTouchStart_FF);
					return cb_onTouchStart_FF;
				}

				static void n_OnTouchStart_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
				{
					// Forwards both floats unchanged, in their original order, to the managed
					// implementation.
					SignatureView.ISignatureViewListener __this = global::Java.Lang.Object.GetObject<SignatureView.ISignatureViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					__this.OnTouchStart (p0, p1);
				}
#pragma warning restore 0169

				IntPtr id_onTouchStart_FF;
				public unsafe void OnTouchStart (float p0, float p1)
				{
					// Lazily resolves the method ID in the same way as `OnError`.
					if (id_onTouchStart_FF == IntPtr.Zero)
						id_onTouchStart_FF = JNIEnv.GetMethodID (class_ref, "onTouchStart", "(FF)V");
					// `JValue` arguments must follow the `(FF)V` order.
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);
					JNIEnv.CallVoidMethod (Handle, id_onTouchStart_FF, __args);
				}

			}
			
			/// <summary>
			/// The Java peer of this class is a callable wrapper, so a Java call to the registered
			/// listener's methods reaches `OnError` and `OnTouchStart` below.
			/// </summary>
			[global::Android.Runtime.Register ("mono/com/pdftron/pdf/widget/SignatureView_SignatureViewListenerImplementor")]
			internal sealed class ISignatureViewListenerImplementor : global::Java.Lang.Object, IJavaObject, SignatureView.ISignatureViewListener {

				/// <summary>
				/// The view given at construction, passed unchanged as the sender of every event
				/// raised here.
				/// </summary>
				object sender;

				/// <summary>
				/// Public so that the event accessors on the view can combine and remove delegates
				/// directly. Each field is null when its event has no subscribers.
				/// </summary>
				public EventHandler OnErrorHandler;
				public EventHandler<TouchStartEventArgs> OnTouchStartHandler;

				/// <summary>
				/// Creates the Java peer with its no-argument constructor; this wrapper takes
				/// ownership of the returned local reference.
				/// </summary>
				public ISignatureViewListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/widget/SignatureView_SignatureViewListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
				{
					// The Java constructor runs only after the handle is bound to this managed
					// object.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
					this.sender = sender;
				}
#pragma warning restore 0169
				public void OnError ()
				{
					// Copying to a local first means a handler removed between the null check and
					// the call cannot cause a null invocation.
					EventHandler handler = OnErrorHandler;
					if (handler != null)
						handler (sender, new EventArgs ());
				}
				public void OnTouchStart (float p0, float p1)
				{
					// Wraps the two floats in a new `TouchStartEventArgs` for each callback, if
					// any handler is subscribed.
					EventHandler<TouchStartEventArgs> handler = OnTouchStartHandler;
					if (handler != null)
						handler (sender, new TouchStartEventArgs (p0, p1));
				}
				/// <summary>
				/// True only when both handler fields are null. For example, with `Error` and
				/// `TouchStart` both subscribed, removing the `Error` handler leaves
				/// `OnTouchStartHandler` set, so the listener stays registered.
				/// </summary>
				internal static bool __IsEmpty (SignatureView.ISignatureViewListenerImplementor value)
				{
					return value.OnErrorHandler == null && value.OnTouchStartHandler == null;
				}
			}
		}
	}
#pragma warning restore 0169
