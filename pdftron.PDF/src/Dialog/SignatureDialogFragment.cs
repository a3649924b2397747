/*
 * Exposes a Java dialog fragment class to C# through JNI, so managed code can create it, call its
 * methods and receive its callbacks. Each Java method has two paths. A managed method packs its
 * arguments into JNI values and invokes the Java method through the shared _members table, using a
 * name-plus-signature string. A static native callback unwraps JNI handles into managed peers and
 * calls the managed virtual method, so a C# override runs when Java calls in. Callback delegates
 * are created lazily and cached in static fields, while the C# events install one listener object
 * per listener setter and hold it through a weak reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Dialog
{
    /// <summary>
    /// Registers the type against its Java class name. DoNotGenerateAcw=true means no Android
    /// callable wrapper is produced for this type itself, so it binds to the existing Java class.
    /// It implements both signature listener interfaces through the public virtual methods below.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/pdftron/pdf/dialog/SignatureDialogFragment", DoNotGenerateAcw=true)]
    public class SignatureDialogFragment : global::pdftron.PDF.Controls.CustomSizeDialogFragment, global::pdftron.PDF.Interfaces.IOnCreateSignatureListener, global::pdftron.PDF.Interfaces.IOnSavedSignatureListener
    {
                /// <summary>
                /// Cached delegate for the Java-to-managed callback. It stays null until the
                /// handler getter first runs, and after that the same delegate is reused.
                /// </summary>
                static Delegate cb_onAnnotStyleDialogFragmentDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_;
#pragma warning disable 0169
                static Delegate GetOnAnnotStyleDialogFragmentDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_Handler ()
                {
                    if (cb_onAnnotStyleDialogFragmentDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_ == null)
                        cb_onAnnotStyleDialogFragmentDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAnnotStyleDialogFragmentDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_);
                    return cb_onAnnotStyleDialogFragmentDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_;
                }

                /// <summary>
                /// Entry point when Java invokes the method: jnienv and native__this identify the
                /// call and the Java object, and native_p0 is the argument handle.
                /// </summary>
                static void n_OnAnnotStyleDialogFragmentDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
                {
                    // DoNotTransfer is used because these handles are JNI references owned by the
                    // caller for the duration of the call, so the wrapper must not delete them.
                    global::pdftron.PDF.Dialog.SignatureDialogFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.SignatureDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    global::pdftron.PDF.Controls.AnnotStyleDialogFragment p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AnnotStyleDialogFragment> (native_p0, JniHandleOwnership.DoNotTransfer);
                    // Dispatches virtually, so a C# override of the method receives the call
                    // instead of the implementation below.
                    __this.OnAnnotStyleDialogFragmentDismissed (p0);
                }
#pragma warning restore 0169

                [global::Android.Runtime.RegisterAttribute ("onAnnotStyleDialogFragmentDismissed", "(Lcom/pdftron/pdf/controls/AnnotStyleDialogFragment;)V", "GetOnAnnotStyleDialogFragmentDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_Handler")]
            public virtual unsafe void OnAnnotStyleDialogFragmentDismissed (global::pdftron.PDF.Controls.AnnotStyleDialogFragment p0)
            {
					// Arguments live in a one-slot stack buffer that is valid only for this call.
					// A null fragment is passed as a zero handle, which Java sees as null.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// Looks up the Java method by its name plus JNI signature in the _members
					// table and calls it on this object's Java peer.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("onAnnotStyleDialogFragmentDismissed.(Lcom/pdftron/pdf/controls/AnnotStyleDialogFragment;)V", this, __args);
					// Keeps p0's managed wrapper reachable until the Java call returns, so garbage
					// collection cannot release its handle while Java is still using it.
					global::System.GC.KeepAlive (p0);
            }

            /// <summary>
            /// Same lazy cached-delegate scheme as above, for the argument-less create-signature
            /// click callback.
            /// </summary>
            static Delegate cb_onCreateSignatureClicked;
#pragma warning disable 0169
            static Delegate GetOnCreateSignatureClickedHandler ()
            {
                if (cb_onCreateSignatureClicked == null)
                    cb_onCreateSignatureClicked = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCreateSignatureClicked);
                return cb_onCreateSignatureClicked;
            }

            /// <summary>
            /// Only the Java object handle is unwrapped here, since the method takes no arguments.
            /// </summary>
            static void n_OnCreateSignatureClicked (IntPtr jnienv, IntPtr native__this)
            {
                global::pdftron.PDF.Dialog.SignatureDialogFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.SignatureDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnCreateSignatureClicked ();
            }
#pragma warning restore 0169

            [global::Android.Runtime.RegisterAttribute ("onCreateSignatureClicked", "()V", "GetOnCreateSignatureClickedHandler")]
            public virtual unsafe void OnCreateSignatureClicked ()
            {
                // Passes null for the argument pointer because the Java signature ()V has no
                // parameters.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onCreateSignatureClicked.()V", this, null);
            }

            /// <summary>
            /// Cached delegate for the signature-created callback, which carries a single Java
            /// string.
            /// </summary>
            static Delegate cb_onSignatureCreated_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetOnSignatureCreated_Ljava_lang_String_Handler ()
            {
                if (cb_onSignatureCreated_Ljava_lang_String_ == null)
                    cb_onSignatureCreated_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSignatureCreated_Ljava_lang_String_);
                return cb_onSignatureCreated_Ljava_lang_String_;
            }

            static void n_OnSignatureCreated_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::pdftron.PDF.Dialog.SignatureDialogFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.SignatureDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Copies the Java string into a managed string without taking ownership of the
                // caller's handle.
                string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.OnSignatureCreated (p0);
            }
#pragma warning restore 0169

            [global::Android.Runtime.RegisterAttribute ("onSignatureCreated", "(Ljava/lang/String;)V", "GetOnSignatureCreated_Ljava_lang_String_Handler")]
            public virtual unsafe void OnSignatureCreated (string p0)
            {
                // Creates a new Java string as a JNI local reference. The try/finally deletes it
                // even when the Java call throws, so repeated calls do not fill the local
                // reference table.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("onSignatureCreated.(Ljava/lang/String;)V", this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            /// <summary>
            /// Cached delegate for the image-signature callback, whose Java signature carries a
            /// PointF, an int and a boxed java.lang.Long.
            /// </summary>
            static Delegate cb_onSignatureFromImage_Landroid_graphics_PointF_ILjava_lang_Long_;
#pragma warning disable 0169
            static Delegate GetOnSignatureFromImage_Landroid_graphics_PointF_ILjava_lang_Long_Handler ()
            {
                if (cb_onSignatureFromImage_Landroid_graphics_PointF_ILjava_lang_Long_ == null)
                    cb_onSignatureFromImage_Landroid_graphics_PointF_ILjava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnSignatureFromImage_Landroid_graphics_PointF_ILjava_lang_Long_);
                return cb_onSignatureFromImage_Landroid_graphics_PointF_ILjava_lang_Long_;
            }

            static void n_OnSignatureFromImage_Landroid_graphics_PointF_ILjava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
            {
                global::pdftron.PDF.Dialog.SignatureDialogFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.SignatureDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Android.Graphics.PointF p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_p0, JniHandleOwnership.DoNotTransfer);
                // The Long is a Java object, not a primitive, so it is unwrapped like any peer and
                // may be null.
                global::Java.Lang.Long p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_p2, JniHandleOwnership.DoNotTransfer);
                __this.OnSignatureFromImage (p0, p1, p2);
            }
#pragma warning restore 0169

            [global::Android.Runtime.RegisterAttribute ("onSignatureFromImage", "(Landroid/graphics/PointF;ILjava/lang/Long;)V", "GetOnSignatureFromImage_Landroid_graphics_PointF_ILjava_lang_Long_Handler")]
            public virtual unsafe void OnSignatureFromImage (global::Android.Graphics.PointF p0, int p1, global::Java.Lang.Long p2)
            {
					// Three slots hold the point handle, the int by value and the Long handle;
					// null objects become zero handles.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("onSignatureFromImage.(Landroid/graphics/PointF;ILjava/lang/Long;)V", this, __args);
					// Both object arguments are kept alive past the call, while the int needs no
					// such step.
					global::System.GC.KeepAlive (p0);
					global::System.GC.KeepAlive (p2);
            }

            /// <summary>
            /// Cached delegate for the signature-selected callback, handled like the
            /// signature-created one.
            /// </summary>
            static Delegate cb_onSignatureSelected_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetOnSignatureSelected_Ljava_lang_String_Handler ()
            {
                if (cb_onSignatureSelected_Ljava_lang_String_ == null)
                    cb_onSignatureSelected_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSignatureSelected_Ljava_lang_String_);
                return cb_onSignatureSelected_Ljava_lang_String_;
            }

            static void n_OnSignatureSelected_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::pdftron.PDF.Dialog.SignatureDialogFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.SignatureDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.OnSignatureSelected (p0);
            }
#pragma warning restore 0169

            [global::Android.Runtime.RegisterAttribute ("onSignatureSelected", "(Ljava/lang/String;)V", "GetOnSignatureSelected_Ljava_lang_String_Handler")]
            public virtual unsafe void OnSignatureSelected (string p0)
            {
                // Same local-reference lifetime as OnSignatureCreated: the string is created here
                // and always freed in finally.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("onSignatureSelected.(Ljava/lang/String;)V", this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            /// <summary>
            /// Cached delegate for Java calls to the create-signature listener setter, which lets a
            /// C# override of SetOnCreateSignatureListener see them.
            /// </summary>
            static Delegate cb_setOnCreateSignatureListener_Lcom_pdftron_pdf_interfaces_OnCreateSignatureListener_;
#pragma warning disable 0169
            static Delegate GetSetOnCreateSignatureListener_Lcom_pdftron_pdf_interfaces_OnCreateSignatureListener_Handler ()
            {
                if (cb_setOnCreateSignatureListener_Lcom_pdftron_pdf_interfaces_OnCreateSignatureListener_ == null)
                    cb_setOnCreateSignatureListener_Lcom_pdftron_pdf_interfaces_OnCreateSignatureListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnCreateSignatureListener_Lcom_pdftron_pdf_interfaces_OnCreateSignatureListener_);
                return cb_setOnCreateSignatureListener_Lcom_pdftron_pdf_interfaces_OnCreateSignatureListener_;
            }

            static void n_SetOnCreateSignatureListener_Lcom_pdftron_pdf_interfaces_OnCreateSignatureListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::pdftron.PDF.Dialog.SignatureDialogFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.SignatureDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The listener arrives as a Java interface handle and is wrapped as the managed
                // interface type.
                global::pdftron.PDF.Interfaces.IOnCreateSignatureListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Interfaces.IOnCreateSignatureListener> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.SetOnCreateSignatureListener (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Weakly holds the single listener implementor shared by the three events below. All
            /// three attach to that one object and install it through SetOnCreateSignatureListener.
            /// </summary>
            WeakReference weak_implementor_SetOnCreateSignatureListener;
            /// <summary>
            /// On the first add, or once the weakly held implementor has been collected,
            /// EventHelper creates one with __CreateIOnCreateSignatureListenerImplementor and
            /// passes it to SetOnCreateSignatureListener. Otherwise the handler is only added to
            /// the existing implementor.
            /// </summary>
            public event EventHandler<global::pdftron.PDF.Interfaces.AnnotStyleDialogFragmentDismissedEventArgs> AnnotStyleDialogFragmentDismissed {
                add {
                    global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Interfaces.IOnCreateSignatureListener, global::pdftron.PDF.Interfaces.IOnCreateSignatureListenerImplementor>(
                            ref weak_implementor_SetOnCreateSignatureListener,
                            __CreateIOnCreateSignatureListenerImplementor,
                            SetOnCreateSignatureListener,
                            __v => __v.OnAnnotStyleDialogFragmentDismissedHandler += value);
                }
                // Detaches the handler. When the implementor's __IsEmpty check passes, it clears
                // the Java listener by calling SetOnCreateSignatureListener with null.
                remove {
                    global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Interfaces.IOnCreateSignatureListener, global::pdftron.PDF.Interfaces.IOnCreateSignatureListenerImplementor>(
                            ref weak_implementor_SetOnCreateSignatureListener,
                            global::pdftron.PDF.Interfaces.IOnCreateSignatureListenerImplementor.__IsEmpty,
                            __v => SetOnCreateSignatureListener (null),
                            __v => __v.OnAnnotStyleDialogFragmentDismissedHandler -= value);
                }
            }

            /// <summary>
            /// Uses the same shared implementor as AnnotStyleDialogFragmentDismissed, so adding a
            /// SignatureCreated handler leaves the other two events' handlers in place.
            /// </summary>
            public event EventHandler<global::pdftron.PDF.Interfaces.SignatureCreatedEventArgs> SignatureCreated {
                add {
                    global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Interfaces.IOnCreateSignatureListener, global::pdftron.PDF.Interfaces.IOnCreateSignatureListenerImplementor>(
                            ref weak_implementor_SetOnCreateSignatureListener,
                            __CreateIOnCreateSignatureListenerImplementor,
                            SetOnCreateSignatureListener,
                            __v => __v.OnSignatureCreatedHandler += value);
                }
                // Mirrors the other remove accessors. The clearing call goes through the one
                // shared setter, so it affects the listener behind all three events.
                remove {
                    global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Interfaces.IOnCreateSignatureListener, global::pdftron.PDF.Interfaces.IOnCreateSignatureListenerImplementor>(
                            ref weak_implementor_SetOnCreateSignatureListener,
                            global::pdftron.PDF.Interfaces.IOnCreateSignatureListenerImplementor.__IsEmpty,
                            __v => SetOnCreateSignatureListener (null),
                            __v => __v.OnSignatureCreatedHandler -= value);
                }
            }

            /// <summary>
            /// Third event tied to the create-signature listener implementor.
            /// </summary>
            public event EventHandler<global::pdftron.PDF.Interfaces.SignatureFromImageEventArgs> SignatureFromImage {
                add {
                    global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Interfaces.IOnCreateSignatureListener, global::pdftron.PDF.Interfaces.IOnCreateSignatureListenerImplementor>(
                            ref weak_implementor_SetOnCreateSignatureListener,
                            __CreateIOnCreateSignatureListenerImplementor,
                            SetOnCreateSignatureListener,
                            __v => __v.OnSignatureFromImageHandler += value);
                }
                remove {
                    global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Interfaces.IOnCreateSignatureListener, global::pdftron.PDF.Interfaces.IOnCreateSignatureListenerImplementor>(
                            ref weak_implementor_SetOnCreateSignatureListener,
                            global::pdftron.PDF.Interfaces.IOnCreateSignatureListenerImplementor.__IsEmpty,
                            __v => SetOnCreateSignatureListener (null),
                            __v => __v.OnSignatureFromImageHandler -= value);
                }
            }

		/// <summary>
		/// Factory handed to EventHelper, which calls it only when no live implementor exists; it
		/// passes this fragment to the implementor's constructor.
		/// </summary>
		global::pdftron.PDF.Interfaces.IOnCreateSignatureListenerImplementor __CreateIOnCreateSignatureListenerImplementor ()
		{
			return new global::pdftron.PDF.Interfaces.IOnCreateSignatureListenerImplementor (this);
		}

            /// <summary>
            /// Sets the Java-side create-signature listener. The events above call this too, so
            /// direct calls and event subscriptions go through the same setter.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute ("setOnCreateSignatureListener", "(Lcom/pdftron/pdf/interfaces/OnCreateSignatureListener;)V", "GetSetOnCreateSignatureListener_Lcom_pdftron_pdf_interfaces_OnCreateSignatureListener_Handler")]
            public virtual unsafe void SetOnCreateSignatureListener (global::pdftron.PDF.Interfaces.IOnCreateSignatureListener p0)
            {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null listener becomes a zero handle, and the events' remove path relies on
					// this to clear the listener.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnCreateSignatureListener.(Lcom/pdftron/pdf/interfaces/OnCreateSignatureListener;)V", this, __args);
					global::System.GC.KeepAlive (p0);
            }

            /// <summary>
            /// Cached delegate for Java calls to the dialog-dismiss listener setter.
            /// </summary>
            static Delegate cb_setOnDialogDismissListener_Lcom_pdftron_pdf_interfaces_OnDialogDismissListener_;
#pragma warning disable 0169
            static Delegate GetSetOnDialogDismissListener_Lcom_pdftron_pdf_interfaces_OnDialogDismissListener_Handler ()
            {
                if (cb_setOnDialogDismissListener_Lcom_pdftron_pdf_interfaces_OnDialogDismissListener_ == null)
                    cb_setOnDialogDismissListener_Lcom_pdftron_pdf_interfaces_OnDialogDismissListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnDialogDismissListener_Lcom_pdftron_pdf_interfaces_OnDialogDismissListener_);
                return cb_setOnDialogDismissListener_Lcom_pdftron_pdf_interfaces_OnDialogDismissListener_;
            }

            static void n_SetOnDialogDismissListener_Lcom_pdftron_pdf_interfaces_OnDialogDismissListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::pdftron.PDF.Dialog.SignatureDialogFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.SignatureDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::pdftron.PDF.Interfaces.IOnDialogDismissListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Interfaces.IOnDialogDismissListener> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.SetOnDialogDismissListener (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Weak holder for the dialog-dismiss implementor, separate from the create-signature
            /// one above.
            /// </summary>
            WeakReference weak_implementor_SetOnDialogDismissListener;
            /// <summary>
            /// Plain EventHandler event, the only one on this listener. The implementor's Handler
            /// field collects its subscribers.
            /// </summary>
            public event EventHandler DialogDismiss {
                add {
                    global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Interfaces.IOnDialogDismissListener, global::pdftron.PDF.Interfaces.IOnDialogDismissListenerImplementor>(
                            ref weak_implementor_SetOnDialogDismissListener,
                            __CreateIOnDialogDismissListenerImplementor,
                            SetOnDialogDismissListener,
                            __v => __v.Handler += value);
                }
                // Clears the Java dismiss listener with a null argument once the implementor's
                // __IsEmpty check passes.
                remove {
                    global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Interfaces.IOnDialogDismissListener, global::pdftron.PDF.Interfaces.IOnDialogDismissListenerImplementor>(
                            ref weak_implementor_SetOnDialogDismissListener,
                            global::pdftron.PDF.Interfaces.IOnDialogDismissListenerImplementor.__IsEmpty,
                            __v => SetOnDialogDismissListener (null),
                            __v => __v.Handler -= value);
                }
            }

		/// <summary>
		/// Builds the dismiss-listener implementor around this fragment when EventHelper has no
		/// live one.
		/// </summary>
		global::pdftron.PDF.Interfaces.IOnDialogDismissListenerImplementor __CreateIOnDialogDismissListenerImplementor ()
		{
			return new global::pdftron.PDF.Interfaces.IOnDialogDismissListenerImplementor (this);
		}

            /// <summary>
            /// Installs the Java dismiss listener, and is also called by the DialogDismiss
            /// accessors.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute ("setOnDialogDismissListener", "(Lcom/pdftron/pdf/interfaces/OnDialogDismissListener;)V", "GetSetOnDialogDismissListener_Lcom_pdftron_pdf_interfaces_OnDialogDismissListener_Handler")]
            public virtual unsafe void SetOnDialogDismissListener (global::pdftron.PDF.Interfaces.IOnDialogDismissListener p0)
            {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnDialogDismissListener.(Lcom/pdftron/pdf/interfaces/OnDialogDismissListener;)V", this, __args);
					global::System.GC.KeepAlive (p0);
            }

            /// <summary>
            /// Cached delegate for Java calls to the show-saved-signatures setter.
            /// </summary>
            static Delegate cb_setShowSavedSignatures_Z;
#pragma warning disable 0169
            static Delegate GetSetShowSavedSignatures_ZHandler ()
            {
                if (cb_setShowSavedSignatures_Z == null)
                    cb_setShowSavedSignatures_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetShowSavedSignatures_Z);
                return cb_setShowSavedSignatures_Z;
            }

            /// <summary>
            /// The boolean arrives already marshaled to bool, so only the object handle needs
            /// unwrapping.
            /// </summary>
            static void n_SetShowSavedSignatures_Z (IntPtr jnienv, IntPtr native__this, bool p0)
            {
                global::pdftron.PDF.Dialog.SignatureDialogFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.SignatureDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.SetShowSavedSignatures (p0);
            }
#pragma warning restore 0169

            [global::Android.Runtime.RegisterAttribute ("setShowSavedSignatures", "(Z)V", "GetSetShowSavedSignatures_ZHandler")]
            public virtual unsafe void SetShowSavedSignatures (bool p0)
            {
					// The only argument is a value, so there is no wrapper to keep alive after the
					// call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setShowSavedSignatures.(Z)V", this, __args);
            }

            /// <summary>
            /// The Register entry has an empty connector because a static method cannot be
            /// overridden, so no callback handler exists for it.
            /// </summary>
            [global::Android.Runtime.Register ("newInstance", "(Landroid/graphics/PointF;ILjava/lang/Long;IF)Lcom/pdftron/pdf/dialog/SignatureDialogFragment;", "")]
            public static unsafe global::pdftron.PDF.Dialog.SignatureDialogFragment NewInstance (global::Android.Graphics.PointF p0, int p1, global::Java.Lang.Long p2, int p3, float p4)
            {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// The (object) cast makes the null test a plain reference comparison. A null point
				// or Long is passed as a zero handle.
				__args [0] = new JniArgumentValue ((object) p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue ((object) p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
			// The Java method returns a new local reference. TransferLocalRef hands it to
			// GetObject, which takes it over for the returned wrapper or reuses an existing peer
			// of that object.
			global::pdftron.PDF.Dialog.SignatureDialogFragment __ret = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.SignatureDialogFragment> (_members.StaticMethods.InvokeObjectMethod ("newInstance.(Landroid/graphics/PointF;ILjava/lang/Long;IF)Lcom/pdftron/pdf/dialog/SignatureDialogFragment;", __args).Handle, JniHandleOwnership.TransferLocalRef);
                global::System.GC.KeepAlive (p0);
                global::System.GC.KeepAlive (p2);
                return __ret;
            }

            /// <summary>
            /// Creates a new Java instance. The base call gets a zero handle so that the Java
            /// object is made below.
            /// </summary>
            [global::Android.Runtime.Register (".ctor", "()V", "")]
            public unsafe SignatureDialogFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
				// A nonzero handle here means a Java object is already attached to this instance,
				// so creating another would leave two Java objects.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Uses the runtime type, so a C# subclass gets an instance of its own Java
					// class rather than this one.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java no-argument constructor on the object from
					// StartCreateInstance; SetHandle must come between the two calls so the peer
					// is bound first.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
            }

        /// <summary>
        /// JNI class handle for this Java class, hiding the base class's member of the same name.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the Java.Interop layer this class's member table, so calls resolve against this
        /// Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType return this class's JNI class handle and managed type
        /// for the runtime's peer handling.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// A single static member table maps the Java class name to this type. Every method call
        /// and the static factory resolve their method IDs through it, using the name.signature
        /// strings.
        /// </summary>
        internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/dialog/SignatureDialogFragment", typeof (SignatureDialogFragment));

        /// <summary>
        /// Wraps an existing Java object handle; transfer says whether this wrapper takes over the
        /// reference, as when Java objects are surfaced to C# through GetObject.
        /// </summary>
        protected SignatureDialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}
