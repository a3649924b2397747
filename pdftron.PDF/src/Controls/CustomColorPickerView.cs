/*
 * Exposes a Java color picker view to C# through JNI. Each public member looks up its Java method
 * by name and signature in the shared _members table and invokes it on this object's Java peer.
 * Strings and lists are converted to JNI handles for the call, and their local references are
 * released afterwards. In the other direction, the static Get…Handler methods give the runtime
 * cached delegates whose n_ callbacks find the managed object and call the virtual member, so a C#
 * override runs when Java calls the method. C# events add handlers to one listener implementor,
 * which is installed through the Java setter and cleared once its last handler is removed.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using AndroidX.Fragment.App;
using Android.Widget;
using Android.Views;
using Java.Interop;
using Java.Lang;
using System;
using System.Collections.Generic;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Graphics;

namespace pdftron.PDF.Controls
{
    /// <summary>
    /// The Register attribute ties this class to the Java class of the given name. DoNotGenerateAcw
    /// means no extra Java wrapper class is created for it, so Java code keeps using the library's
    /// own class.
    /// </summary>
    [Register("com/pdftron/pdf/controls/CustomColorPickerView", DoNotGenerateAcw = true)]
    public class CustomColorPickerView : LinearLayout
    {

        /// <summary>
        /// Maps this interface to the nested Java listener interface. The third argument names the
        /// invoker type used when a Java object implementing the listener is handed to C#.
        /// </summary>
        [Register("com/pdftron/pdf/controls/CustomColorPickerView$OnEditFavoriteColorListener", "", "pdftron.PDF.Controls.CustomColorPickerView/IOnEditFavoriteColorListenerInvoker")]
        public interface IOnEditFavoriteColorListener : global::Android.Runtime.IJavaObject, IDisposable
        {
            /// <summary>
            /// The connector string names the static method that supplies the native callback. Java
            /// uses that callback when a C# class implements this interface and Java calls it.
            /// </summary>
            [Register("onEditFavoriteColorDismissed", "()V", "GetOnEditFavoriteColorDismissedHandler:pdftron.PDF.Controls.CustomColorPickerView/IOnEditFavoriteColorListenerInvoker, Tools")]
            void OnEditFavoriteColorDismissed();

            /// <summary>
            /// Per the "(I)V" signature, p0 crosses JNI as a Java int and the method returns
            /// nothing.
            /// </summary>
            [Register("onEditFavoriteItemSelected", "(I)V", "GetOnEditFavoriteItemSelected_IHandler:pdftron.PDF.Controls.CustomColorPickerView/IOnEditFavoriteColorListenerInvoker, Tools")]
            void OnEditFavoriteItemSelected(int p0);
        }

        /// <summary>
        /// Wraps a Java object that implements the listener, so that calls made from C# on this
        /// wrapper are forwarded to the Java object through JNI.
        /// </summary>
        [global::Android.Runtime.Register("com/pdftron/pdf/controls/CustomColorPickerView$OnEditFavoriteColorListener", DoNotGenerateAcw = true)]
        internal class IOnEditFavoriteColorListenerInvoker : global::Java.Lang.Object, IOnEditFavoriteColorListener
        {

            /// <summary>
            /// Caches the JNI lookups for the listener interface type. java_class_ref reads the
            /// interface class handle from this cache.
            /// </summary>
            internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers("com/pdftron/pdf/controls/CustomColorPickerView$OnEditFavoriteColorListener", typeof(IOnEditFavoriteColorListenerInvoker));

            /// <summary>
            /// Handle of the interface class itself. Validate uses it to check that an incoming
            /// object really implements the listener.
            /// </summary>
            static IntPtr java_class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Returns the instance's own class reference captured in the constructor, which is the
            /// wrapped object's concrete class rather than the interface.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Holds the callback delegate after its first creation, so every later request reuses
            /// one delegate instead of building a new wrapper.
            /// </summary>
            private static Delegate cb_onEditFavoriteColorDismissed;
#pragma warning disable 0169

            /// <summary>
            /// Creates the delegate on first use and returns the cached one afterwards.
            /// JNINativeWrapper.CreateDelegate wraps the static callback so it can be called from
            /// Java.
            /// </summary>
            private static Delegate GetOnEditFavoriteColorDismissedHandler()
            {
                if (cb_onEditFavoriteColorDismissed == null)
                    cb_onEditFavoriteColorDismissed = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_OnEditFavoriteColorDismissed);
                return cb_onEditFavoriteColorDismissed;
            }

            /// <summary>
            /// Java calls this for a C# implementation. DoNotTransfer is used because native__this
            /// belongs to the calling JNI frame, so the managed wrapper must not take ownership of
            /// or free it.
            /// </summary>
            private static void n_OnEditFavoriteColorDismissed(IntPtr jnienv, IntPtr native__this)
            {
                global::pdftron.PDF.Controls.CustomColorPickerView.IOnEditFavoriteColorListener __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.CustomColorPickerView.IOnEditFavoriteColorListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnEditFavoriteColorDismissed();
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID for onEditFavoriteColorDismissed. It stays IntPtr.Zero until the first
            /// call looks it up, and later calls reuse it.
            /// </summary>
            IntPtr id_onEditFavoriteColorDismissed;


            /// <summary>
            /// Cached delegate for the item-selected callback. It is filled on first request in the
            /// same way as the dismissed callback.
            /// </summary>
            private static Delegate cb_onEditFavoriteItemSelected_I;
#pragma warning disable 0169

            private static Delegate GetOnEditFavoriteItemSelected_IHandler()
            {
                if (cb_onEditFavoriteItemSelected_I == null)
                    cb_onEditFavoriteItemSelected_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_OnEditFavoriteItemSelected_I);
                return cb_onEditFavoriteItemSelected_I;
            }

            /// <summary>
            /// Finds the managed implementation for native__this without taking ownership, then
            /// passes the Java int p0 straight through to it.
            /// </summary>
            private static void n_OnEditFavoriteItemSelected_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::pdftron.PDF.Controls.CustomColorPickerView.IOnEditFavoriteColorListener __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.CustomColorPickerView.IOnEditFavoriteColorListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnEditFavoriteItemSelected(p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID for onEditFavoriteItemSelected, resolved lazily against class_ref on the
            /// first call.
            /// </summary>
            IntPtr id_onEditFavoriteItemSelected_I;
            /// <summary>
            /// Global reference to the wrapped object's concrete class. This invoker owns it, which
            /// is why Dispose deletes it.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Returns the managed wrapper for handle. transfer decides whether that wrapper takes
            /// over the reference or leaves it with the caller.
            /// </summary>
            public static global::pdftron.PDF.Controls.CustomColorPickerView.IOnEditFavoriteColorListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.CustomColorPickerView.IOnEditFavoriteColorListener>(handle, transfer);
            }

            /// <summary>
            /// Runs inside the base constructor call, before the handle is stored. A handle whose
            /// object does not implement the listener therefore throws InvalidCastException and no
            /// wrapper is built; the message names the object's actual Java class.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance(handle), "com.pdftron.pdf.controls.CustomColorPickerView.OnEditFavoriteColorListener"));
                return handle;
            }

            /// <summary>
            /// Deletes the class global reference only if one is held, and then zeroes it. A second
            /// Dispose therefore skips the delete, and the base class then releases the object
            /// handle itself.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// The validated handle is stored by the base constructor first. The body then reads
            /// the object's class as a local reference, promotes it to a global one so it stays
            /// valid beyond this JNI frame, and frees the local copy.
            /// </summary>
            public IOnEditFavoriteColorListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr lr = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(lr);
                JNIEnv.DeleteLocalRef(lr);
            }

            /// <summary>
            /// Looks up the method ID on the concrete class the first time and calls the Java
            /// method with no arguments through it.
            /// </summary>
            public void OnEditFavoriteColorDismissed()
            {
                if (id_onEditFavoriteColorDismissed == IntPtr.Zero)
                    id_onEditFavoriteColorDismissed = JNIEnv.GetMethodID(class_ref, "onEditFavoriteColorDismissed", "()V");
                JNIEnv.CallVoidMethod(Handle, id_onEditFavoriteColorDismissed);
            }

            /// <summary>
            /// A one-slot JValue array on the stack carries the int argument. This needs no heap
            /// allocation, which is why the method is marked unsafe.
            /// </summary>
            public unsafe void OnEditFavoriteItemSelected(int p0)
            {
                if (id_onEditFavoriteItemSelected_I == IntPtr.Zero)
                    id_onEditFavoriteItemSelected_I = JNIEnv.GetMethodID(class_ref, "onEditFavoriteItemSelected", "(I)V");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                JNIEnv.CallVoidMethod(Handle, id_onEditFavoriteItemSelected_I, __args);
            }
        }

        /// <summary>
        /// A C# object with its own Java peer class, registered under the mono/ name, so Java can
        /// hold it as a listener. It turns Java listener calls into C# event handler invocations.
        /// </summary>
        [global::Android.Runtime.Register("mono/com/pdftron/pdf/controls/CustomColorPickerView_OnEditFavoriteColorListenerImplementor")]
        internal sealed class IOnEditFavoriteColorListenerImplementor : global::Java.Lang.Object, IOnEditFavoriteColorListener
        {

            /// <summary>
            /// The object reported as sender to event handlers. The view passes itself here when it
            /// creates the implementor.
            /// </summary>
            object sender;

            /// <summary>
            /// StartCreateInstance yields the Java instance with the no-argument signature, and the
            /// base constructor takes over its local reference (TransferLocalRef).
            /// FinishCreateInstance then completes Java construction with the same signature after
            /// the peer is bound.
            /// </summary>
            public IOnEditFavoriteColorListenerImplementor(object sender)
                : base(
                    global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/pdftron/pdf/controls/CustomColorPickerView_OnEditFavoriteColorListenerImplementor", "()V", System.Array.Empty<JValue>()),
                    JniHandleOwnership.TransferLocalRef)
            {
                global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V", System.Array.Empty<JValue>());
                this.sender = sender;
            }

#pragma warning disable 0649
            /// <summary>
            /// Multicast delegate that the EditFavoriteColorDismissed event adds to and removes
            /// from. Java's dismissed callback invokes it.
            /// </summary>
            public EventHandler OnEditFavoriteColorDismissedHandler;
#pragma warning restore 0649

            public void OnEditFavoriteColorDismissed()
            {
                // Copying the field to a local first means a handler removed between the null
                // check and the call cannot turn the invocation into a null call.
                var __h = OnEditFavoriteColorDismissedHandler;
                if (__h != null)
                    __h(sender, new EventArgs());
            }

#pragma warning disable 0649
            /// <summary>
            /// Multicast delegate behind the EditFavoriteItemSelected event.
            /// </summary>
            public EventHandler<EditFavoriteItemSelectedEventArgs> OnEditFavoriteItemSelectedHandler;
#pragma warning restore 0649

            public void OnEditFavoriteItemSelected(int p0)
            {
                // Reads the delegate once, and raises it only if at least one handler is attached.
                var __h = OnEditFavoriteItemSelectedHandler;
                // Each call wraps the Java int in a new EditFavoriteItemSelectedEventArgs, so
                // handlers read it from P0.
                if (__h != null)
                    __h(sender, new EditFavoriteItemSelectedEventArgs(p0));
            }

            /// <summary>
            /// True only when both handler fields are null. Event removal uses it to decide when
            /// the Java listener can be cleared, because one implementor serves both events.
            /// </summary>
            internal static bool __IsEmpty(IOnEditFavoriteColorListenerImplementor value)
            {
                return value.OnEditFavoriteColorDismissedHandler == null && value.OnEditFavoriteItemSelectedHandler == null;
            }
        }

        /// <summary>
        /// Subscribing goes through EventHelper with the shared weak reference. If no live
        /// implementor exists, one is created by __CreateIOnEditFavoriteColorListenerImplementor
        /// and installed with SetOnEditFavoriteColorlistener, and then the handler is added to it.
        /// Later subscriptions reuse the same implementor.
        /// </summary>
        public event EventHandler EditFavoriteColorDismissed
        {
            add
            {
                global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.CustomColorPickerView.IOnEditFavoriteColorListener, global::pdftron.PDF.Controls.CustomColorPickerView.IOnEditFavoriteColorListenerImplementor>(
                        ref weak_implementor_SetOnEditFavoriteColorlistener,
                        __CreateIOnEditFavoriteColorListenerImplementor,
                        SetOnEditFavoriteColorlistener,
                        (d) => d.OnEditFavoriteColorDismissedHandler += value);
            }
            // Removes the handler from the implementor, then checks __IsEmpty. Example: with one
            // dismissed handler and one item-selected handler attached, removing the dismissed one
            // leaves the listener installed. Removing the item-selected one afterwards calls
            // SetOnEditFavoriteColorlistener(null).
            remove
            {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.CustomColorPickerView.IOnEditFavoriteColorListener, global::pdftron.PDF.Controls.CustomColorPickerView.IOnEditFavoriteColorListenerImplementor>(
                        ref weak_implementor_SetOnEditFavoriteColorlistener,
                        global::pdftron.PDF.Controls.CustomColorPickerView.IOnEditFavoriteColorListenerImplementor.__IsEmpty,
                        __v => SetOnEditFavoriteColorlistener(null),
                        (d) => d.OnEditFavoriteColorDismissedHandler -= value);
            }
        }

        /// <summary>
        /// Weak reference to the implementor that both edit-favorite events share. The view does
        /// not keep it alive from the managed side, and if its target is gone, the next
        /// subscription creates and installs a fresh one.
        /// </summary>
        global::System.WeakReference weak_implementor_SetOnEditFavoriteColorlistener;

        /// <summary>
        /// Factory that EventHelper calls to build the implementor. Passing this makes the view the
        /// sender seen by every handler.
        /// </summary>
        global::pdftron.PDF.Controls.CustomColorPickerView.IOnEditFavoriteColorListenerImplementor __CreateIOnEditFavoriteColorListenerImplementor()
        {
            return new global::pdftron.PDF.Controls.CustomColorPickerView.IOnEditFavoriteColorListenerImplementor(this);
        }

        /// <summary>
        /// Carries the int from onEditFavoriteItemSelected to C# handlers. It is read-only after
        /// construction.
        /// </summary>
        public class EditFavoriteItemSelectedEventArgs : EventArgs
        {
            public EditFavoriteItemSelectedEventArgs(int p0)
            {
                this.p0 = p0;
            }
            int p0;
            public int P0
            {
                get { return p0; }
            }
        }

        /// <summary>
        /// Uses the same weak reference, factory and setter as EditFavoriteColorDismissed.
        /// Subscribing to either event installs one Java listener that serves both.
        /// </summary>
        public event global::System.EventHandler<global::pdftron.PDF.Controls.CustomColorPickerView.EditFavoriteItemSelectedEventArgs> EditFavoriteItemSelected
        {
            add
            {
                global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.CustomColorPickerView.IOnEditFavoriteColorListener, global::pdftron.PDF.Controls.CustomColorPickerView.IOnEditFavoriteColorListenerImplementor>(
                        ref weak_implementor_SetOnEditFavoriteColorlistener,
                        __CreateIOnEditFavoriteColorListenerImplementor,
                        SetOnEditFavoriteColorlistener,
                        (d) => d.OnEditFavoriteItemSelectedHandler += value);
            }
            remove
            {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.CustomColorPickerView.IOnEditFavoriteColorListener, global::pdftron.PDF.Controls.CustomColorPickerView.IOnEditFavoriteColorListenerImplementor>(
                        ref weak_implementor_SetOnEditFavoriteColorlistener,
                        global::pdftron.PDF.Controls.CustomColorPickerView.IOnEditFavoriteColorListenerImplementor.__IsEmpty,
                        __v => SetOnEditFavoriteColorlistener(null),
                        (d) => d.OnEditFavoriteItemSelectedHandler -= value);
            }
        }

        /// <summary>
        /// Reuses ColorPickerView's listener interface and implementor. Handlers are added to that
        /// implementor's Handler field and receive ColorPickerView.ColorChangeEventArgs.
        /// </summary>
        public event EventHandler<ColorPickerView.ColorChangeEventArgs> ColorChange
        {
            add
            {
                global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.ColorPickerView.IOnColorChangeListener, global::pdftron.PDF.Controls.ColorPickerView.IOnColorChangeListenerImplementor>(
                        ref weak_implementor_SetOnColorChangeListener,
                        __CreateIOnColorChangeListenerImplementor,
                        SetOnColorChangeListener, 
                        (d) => d.Handler += value);
            }
            // Once the color-change implementor reports no handlers, the Java listener is cleared
            // by passing null to SetOnColorChangeListener.
            remove
            {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.ColorPickerView.IOnColorChangeListener, global::pdftron.PDF.Controls.ColorPickerView.IOnColorChangeListenerImplementor>(
                        ref weak_implementor_SetOnColorChangeListener,
                        global::pdftron.PDF.Controls.ColorPickerView.IOnColorChangeListenerImplementor.__IsEmpty,
                        __v => SetOnColorChangeListener(null),
                        (d) => d.Handler -= value);
            }
        }
        /// <summary>
        /// Separate weak reference for the color-change implementor, tracked independently of the
        /// edit-favorite one.
        /// </summary>
        global::System.WeakReference weak_implementor_SetOnColorChangeListener;

        /// <summary>
        /// Builds a color-change implementor with this view as the sender passed to handlers.
        /// </summary>
        global::pdftron.PDF.Controls.ColorPickerView.IOnColorChangeListenerImplementor __CreateIOnColorChangeListenerImplementor()
        {
            return new global::pdftron.PDF.Controls.ColorPickerView.IOnColorChangeListenerImplementor(this);
        }

        /// <summary>
        /// Class-wide cache of the Java class and of method IDs keyed by the "name.signature"
        /// strings used in the members below. Every instance shares it.
        /// </summary>
        internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/pdftron/pdf/controls/CustomColorPickerView", typeof(CustomColorPickerView));

        /// <summary>
        /// Handle of the Java class, read from the shared peer cache.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// The static callback fields below follow one pattern. Each Get…Handler is named in a
        /// Register attribute, creates its delegate once, and caches it so Java can call into a C#
        /// override of that member.
        /// </summary>
        static Delegate cb_getFavoriteColors;
#pragma warning disable 0169
        static Delegate GetGetFavoriteColorsHandler()
        {
            if (cb_getFavoriteColors == null)
                cb_getFavoriteColors = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetFavoriteColors);
            return cb_getFavoriteColors;
        }
        /// <summary>
        /// Calls the managed FavoriteColors property, which may be overridden, and converts the
        /// result into a new Java list reference that is returned to the Java caller.
        /// </summary>
        static IntPtr n_GetFavoriteColors(IntPtr jnienv, IntPtr native__this)
        {
            CustomColorPickerView __this = global::Java.Lang.Object.GetObject<CustomColorPickerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaList<string>.ToLocalJniHandle(__this.FavoriteColors);
        }
#pragma warning restore 0169

        static Delegate cb_addRecentColorSource_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetAddRecentColorSource_Ljava_lang_String_Handler()
        {
            if (cb_addRecentColorSource_Ljava_lang_String_ == null)
                cb_addRecentColorSource_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_AddRecentColorSource_Ljava_lang_String_);
            return cb_addRecentColorSource_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java string without taking ownership of native_p0, which stays owned by the
        /// calling JNI frame, then calls the virtual C# method.
        /// </summary>
        static void n_AddRecentColorSource_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            CustomColorPickerView __this = global::Java.Lang.Object.GetObject<CustomColorPickerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AddRecentColorSource(p0);
        }
#pragma warning restore 0169

        static Delegate cb_deleteAllSelectedFavColors;

#pragma warning disable 0169

        static Delegate GetDeleteAllSelectedFavColorsHandler()
        {
            if (cb_deleteAllSelectedFavColors == null)
                cb_deleteAllSelectedFavColors = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_DeleteAllSelectedFavColors);
            return cb_deleteAllSelectedFavColors;
        }

        /// <summary>
        /// Resolves the managed view for native__this and runs DeleteAllSelectedFavColors on it,
        /// including any C# override.
        /// </summary>
        static void n_DeleteAllSelectedFavColors(IntPtr jnienv, IntPtr native__this)
        {
            CustomColorPickerView __this = global::Java.Lang.Object.GetObject<CustomColorPickerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DeleteAllSelectedFavColors();
        }
#pragma warning restore 0169

        static Delegate cb_editSelectedColor;

#pragma warning disable 0169
        static Delegate GetEditSelectedColorHandler()
        {
            if (cb_editSelectedColor == null)
                cb_editSelectedColor = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_EditSelectedColor);
            return cb_editSelectedColor;
        }

        /// <summary>
        /// Dispatches Java's editSelectedColor call to the managed EditSelectedColor.
        /// </summary>
        static void n_EditSelectedColor(IntPtr jnienv, IntPtr native__this)
        {
            CustomColorPickerView __this = global::Java.Lang.Object.GetObject<CustomColorPickerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.EditSelectedColor();
        }
#pragma warning restore 0169

        static Delegate cb_onBackButonPressed;
#pragma warning disable 0169
        static Delegate GetOnBackButonPressedHandler()
        {
            if (cb_onBackButonPressed == null)
                cb_onBackButonPressed = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_OnBackButonPressed);
            return cb_onBackButonPressed;
        }

        /// <summary>
        /// The C# bool result goes back to Java as the method's boolean return value.
        /// </summary>
        static bool n_OnBackButonPressed(IntPtr jnienv, IntPtr native__this)
        {
            CustomColorPickerView __this = global::Java.Lang.Object.GetObject<CustomColorPickerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.OnBackButonPressed();
        }
#pragma warning restore 0169

        static Delegate cb_saveColors;
#pragma warning disable 0169
        static Delegate GetSaveColorsHandler()
        {
            if (cb_saveColors == null)
                cb_saveColors = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_SaveColors);
            return cb_saveColors;
        }

        /// <summary>
        /// Dispatches Java's saveColors call to the managed SaveColors.
        /// </summary>
        static void n_SaveColors(IntPtr jnienv, IntPtr native__this)
        {
            CustomColorPickerView __this = global::Java.Lang.Object.GetObject<CustomColorPickerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SaveColors();
        }
#pragma warning restore 0169

        static Delegate cb_setActivity_Landroid_support_v4_app_FragmentActivity_;
#pragma warning disable 0169
        static Delegate GetSetActivity_Landroid_support_v4_app_FragmentActivity_Handler()
        {
            if (cb_setActivity_Landroid_support_v4_app_FragmentActivity_ == null)
                cb_setActivity_Landroid_support_v4_app_FragmentActivity_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetActivity_Landroid_support_v4_app_FragmentActivity_);
            return cb_setActivity_Landroid_support_v4_app_FragmentActivity_;
        }

        /// <summary>
        /// Wraps the incoming activity handle without taking ownership before calling SetActivity.
        /// </summary>
        static void n_SetActivity_Landroid_support_v4_app_FragmentActivity_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            CustomColorPickerView __this = global::Java.Lang.Object.GetObject<CustomColorPickerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            AndroidX.Fragment.App.FragmentActivity p0 = global::Java.Lang.Object.GetObject<AndroidX.Fragment.App.FragmentActivity>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetActivity(p0);
        }
#pragma warning restore 0169

        static Delegate cb_setColorsToFavorites_Ljava_util_ArrayList_I;
#pragma warning disable 0169
        static Delegate GetSetColorsToFavorites_Ljava_util_ArrayList_IHandler()
        {
            if (cb_setColorsToFavorites_Ljava_util_ArrayList_I == null)
                cb_setColorsToFavorites_Ljava_util_ArrayList_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int>)n_SetColorsToFavorites_Ljava_util_ArrayList_I);
            return cb_setColorsToFavorites_Ljava_util_ArrayList_I;
        }

        /// <summary>
        /// Presents the Java list as an IList&lt;string&gt; without taking ownership, and passes
        /// the int p1 through unchanged.
        /// </summary>
        static void n_SetColorsToFavorites_Ljava_util_ArrayList_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            CustomColorPickerView __this = global::Java.Lang.Object.GetObject<CustomColorPickerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            System.Collections.Generic.IList<string> p0 = global::Android.Runtime.JavaList<string>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetColorsToFavorites(p0, p1);
        }
#pragma warning restore 0169

        static Delegate cb_setOnColorChangeListener_Lcom_pdftron_pdf_controls_ColorPickerView_OnColorChangeListener_;
#pragma warning disable 0169
        static Delegate GetSetOnColorChangeListener_Lcom_pdftron_pdf_controls_ColorPickerView_OnColorChangeListener_Handler()
        {
            if (cb_setOnColorChangeListener_Lcom_pdftron_pdf_controls_ColorPickerView_OnColorChangeListener_ == null)
                cb_setOnColorChangeListener_Lcom_pdftron_pdf_controls_ColorPickerView_OnColorChangeListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetOnColorChangeListener_Lcom_pdftron_pdf_controls_ColorPickerView_OnColorChangeListener_);
            return cb_setOnColorChangeListener_Lcom_pdftron_pdf_controls_ColorPickerView_OnColorChangeListener_;
        }

        /// <summary>
        /// Wraps the incoming listener handle as the color-change interface before calling
        /// SetOnColorChangeListener.
        /// </summary>
        static void n_SetOnColorChangeListener_Lcom_pdftron_pdf_controls_ColorPickerView_OnColorChangeListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            CustomColorPickerView __this = global::Java.Lang.Object.GetObject<CustomColorPickerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::pdftron.PDF.Controls.ColorPickerView.IOnColorChangeListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ColorPickerView.IOnColorChangeListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetOnColorChangeListener(p0);
        }
#pragma warning restore 0169

        static Delegate cb_setOnEditFavoriteColorlistener_Lcom_pdftron_pdf_controls_CustomColorPickerView_OnEditFavoriteColorListener_;
#pragma warning disable 0169
        static Delegate GetSetOnEditFavoriteColorlistener_Lcom_pdftron_pdf_controls_CustomColorPickerView_OnEditFavoriteColorListener_Handler()
        {
            if (cb_setOnEditFavoriteColorlistener_Lcom_pdftron_pdf_controls_CustomColorPickerView_OnEditFavoriteColorListener_ == null)
                cb_setOnEditFavoriteColorlistener_Lcom_pdftron_pdf_controls_CustomColorPickerView_OnEditFavoriteColorListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetOnEditFavoriteColorlistener_Lcom_pdftron_pdf_controls_CustomColorPickerView_OnEditFavoriteColorListener_);
            return cb_setOnEditFavoriteColorlistener_Lcom_pdftron_pdf_controls_CustomColorPickerView_OnEditFavoriteColorListener_;
        }

        /// <summary>
        /// Wraps the incoming handle as the edit-favorite listener interface, so a Java-implemented
        /// listener reaches C# through its invoker.
        /// </summary>
        static void n_SetOnEditFavoriteColorlistener_Lcom_pdftron_pdf_controls_CustomColorPickerView_OnEditFavoriteColorListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            CustomColorPickerView __this = global::Java.Lang.Object.GetObject<CustomColorPickerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::pdftron.PDF.Controls.CustomColorPickerView.IOnEditFavoriteColorListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.CustomColorPickerView.IOnEditFavoriteColorListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetOnEditFavoriteColorlistener(p0);
        }
#pragma warning restore 0169

        static Delegate cb_setRecentColorLongPressListener_Landroid_widget_AdapterView_OnItemLongClickListener_;
#pragma warning disable 0169
        static Delegate GetSetRecentColorLongPressListener_Landroid_widget_AdapterView_OnItemLongClickListener_Handler()
        {
            if (cb_setRecentColorLongPressListener_Landroid_widget_AdapterView_OnItemLongClickListener_ == null)
                cb_setRecentColorLongPressListener_Landroid_widget_AdapterView_OnItemLongClickListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetRecentColorLongPressListener_Landroid_widget_AdapterView_OnItemLongClickListener_);
            return cb_setRecentColorLongPressListener_Landroid_widget_AdapterView_OnItemLongClickListener_;
        }

        /// <summary>
        /// Wraps the long-click listener handle before passing it to
        /// SetRecentColorLongPressListener.
        /// </summary>
        static void n_SetRecentColorLongPressListener_Landroid_widget_AdapterView_OnItemLongClickListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            CustomColorPickerView __this = global::Java.Lang.Object.GetObject<CustomColorPickerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Android.Widget.AdapterView.IOnItemLongClickListener p0 = global::Java.Lang.Object.GetObject<Android.Widget.AdapterView.IOnItemLongClickListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetRecentColorLongPressListener(p0);
        }
#pragma warning restore 0169

        static Delegate cb_setSelectedColor_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetSelectedColor_Ljava_lang_String_Handler()
        {
            if (cb_setSelectedColor_Ljava_lang_String_ == null)
                cb_setSelectedColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetSelectedColor_Ljava_lang_String_);
            return cb_setSelectedColor_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the Java string into a C# string and forwards it to SetSelectedColor.
        /// </summary>
        static void n_SetSelectedColor_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            CustomColorPickerView __this = global::Java.Lang.Object.GetObject<CustomColorPickerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetSelectedColor(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Virtual so a C# subclass can override it. Java calls to getFavoriteColors then reach the
        /// override through GetGetFavoriteColorsHandler.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<string> FavoriteColors
        {
            [Register("getFavoriteColors", "()Ljava/util/ArrayList;", "GetGetFavoriteColorsHandler")]
            get
            {
                const string __id = "getFavoriteColors.()Ljava/util/ArrayList;";

                // A virtual invoke, so a Java subclass override of getFavoriteColors is honoured.
                // null is passed because the method takes no arguments.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // TransferLocalRef lets the returned list wrapper own, and later free, the local
                // reference returned by the call.
                return global::Android.Runtime.JavaList<string>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("addRecentColorSource", "(Ljava/lang/String;)V", "GetAddRecentColorSource_Ljava_lang_String_Handler")]
        public virtual unsafe void AddRecentColorSource(string p0)
        {
            const string __id = "addRecentColorSource.(Ljava/lang/String;)V";
            // Creates a Java string local reference. The finally block deletes it whether or not
            // the Java call throws.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                // A single stack slot holds the string handle as the only argument.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        [Register("deleteAllSelectedFavColors", "()V", "GetDeleteAllSelectedFavColorsHandler")]
        public virtual unsafe void DeleteAllSelectedFavColors()
        {
            const string __id = "deleteAllSelectedFavColors.()V";
            try
            {
                // No arguments, so null is passed in place of an argument array.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        [Register("editSelectedColor", "()V", "GetEditSelectedColorHandler")]
        public virtual unsafe void EditSelectedColor()
        {
            const string __id = "editSelectedColor.()V";
            try
            {
                // Invokes editSelectedColor virtually on this object's Java peer.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        [Register("onBackButonPressed", "()Z", "GetOnBackButonPressedHandler")]
        public virtual unsafe bool OnBackButonPressed()
        {
            const string __id = "onBackButonPressed.()Z";
            try
            {
                // Returns Java's boolean result as a C# bool.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                return __rm;
            }
            finally
            {
            }
        }

        [Register("saveColors", "()V", "GetSaveColorsHandler")]
        public virtual unsafe void SaveColors()
        {
            const string __id = "saveColors.()V";
            try
            {
                // Invokes saveColors virtually on this object's Java peer.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        [Register("setActivity", "(Landroidx/fragment/app/FragmentActivity;)V", "GetSetActivity_Landroid_support_v4_app_FragmentActivity_Handler")]
        public virtual unsafe void SetActivity(AndroidX.Fragment.App.FragmentActivity p0)
        {
            const string __id = "setActivity.(Landroidx/fragment/app/FragmentActivity;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null activity is passed as IntPtr.Zero, which Java receives as null.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps p0 reachable until the call has returned, so its handle cannot be released
                // while Java is still using it.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// p1 is annotated as taking one of FavoriteColorDialogFragment's AddColor or EditColor
        /// values. The list is converted to a Java list for the call.
        /// </summary>
        [Register("setColorsToFavorites", "(Ljava/util/ArrayList;I)V", "GetSetColorsToFavorites_Ljava_util_ArrayList_IHandler")]
        public virtual unsafe void SetColorsToFavorites(global::System.Collections.Generic.IList<string> p0, [global::Android.Runtime.IntDef(Type = "pdftron.PDF.Controls.FavoriteColorDialogFragment", Fields = new string[] { "AddColor", "EditColor" })] int p1)
        {
            const string __id = "setColorsToFavorites.(Ljava/util/ArrayList;I)V";
            // ToLocalJniHandle builds a Java list local reference from p0. It is deleted in the
            // finally block after the call.
            IntPtr native_p0 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // p0 is kept reachable through the call, and then the temporary Java list
                // reference is freed.
                global::System.GC.KeepAlive(p0);
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// The ColorChange event calls this with its implementor on first subscription and with
        /// null after the last removal.
        /// </summary>
        [Register("setOnColorChangeListener", "(Lcom/pdftron/pdf/controls/ColorPickerView$OnColorChangeListener;)V", "GetSetOnColorChangeListener_Lcom_pdftron_pdf_controls_ColorPickerView_OnColorChangeListener_Handler")]
        public virtual unsafe void SetOnColorChangeListener(global::pdftron.PDF.Controls.ColorPickerView.IOnColorChangeListener p0)
        {
            const string __id = "setOnColorChangeListener.(Lcom/pdftron/pdf/controls/ColorPickerView$OnColorChangeListener;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null listener becomes IntPtr.Zero, that is, null on the Java side.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// The two edit-favorite events call this with their shared implementor, or with null once
        /// neither has handlers.
        /// </summary>
        [Register("setOnEditFavoriteColorlistener", "(Lcom/pdftron/pdf/controls/CustomColorPickerView$OnEditFavoriteColorListener;)V", "GetSetOnEditFavoriteColorlistener_Lcom_pdftron_pdf_controls_CustomColorPickerView_OnEditFavoriteColorListener_Handler")]
        public virtual unsafe void SetOnEditFavoriteColorlistener(global::pdftron.PDF.Controls.CustomColorPickerView.IOnEditFavoriteColorListener p0)
        {
            const string __id = "setOnEditFavoriteColorlistener.(Lcom/pdftron/pdf/controls/CustomColorPickerView$OnEditFavoriteColorListener;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Passes the listener's Java handle, or Java null when p0 is null.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Passes a long-click listener through to Java. Unlike the other listeners, no C# event
        /// wraps it here.
        /// </summary>
        [Register("setRecentColorLongPressListener", "(Landroid/widget/AdapterView$OnItemLongClickListener;)V", "GetSetRecentColorLongPressListener_Landroid_widget_AdapterView_OnItemLongClickListener_Handler")]
        public virtual unsafe void SetRecentColorLongPressListener(global::Android.Widget.AdapterView.IOnItemLongClickListener p0)
        {
            const string __id = "setRecentColorLongPressListener.(Landroid/widget/AdapterView$OnItemLongClickListener;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Passes the listener's Java handle, or Java null for a null argument.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Converts p0 into a Java string local reference and frees it in finally once the call
        /// returns.
        /// </summary>
        [Register("setSelectedColor", "(Ljava/lang/String;)V", "GetSetSelectedColor_Ljava_lang_String_Handler")]
        public virtual unsafe void SetSelectedColor(string p0)
        {
            const string __id = "setSelectedColor.(Ljava/lang/String;)V";
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// The base is given IntPtr.Zero so that this constructor creates the Java object itself.
        /// If Handle is already set, the Java object existed first and is only being wrapped, so
        /// returning early avoids creating a second one.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe CustomColorPickerView(global::Android.Content.Context p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(Landroid/content/Context;)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            // GetType() is passed so that a C# subclass gets an instance of its own Java peer
            // class rather than the base Java class.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
            // Binds the new Java object to this wrapper, taking over the local reference, before
            // FinishCreateInstance runs the Java constructor.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            // Keeps the context reachable until Java construction has finished using its handle.
            GC.KeepAlive(p0);
        }

        /// <summary>
        /// Same two-step creation as the single-argument constructor, with an attribute set added
        /// as a second argument.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe CustomColorPickerView(global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            GC.KeepAlive(p0);
            GC.KeepAlive(p1);
        }

        /// <summary>
        /// Same creation sequence, with the int p2 passed as the third Java constructor argument.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public unsafe CustomColorPickerView(global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
            __args[2] = new JniArgumentValue(p2);
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            // Keeps the context and attribute set reachable until construction has finished.
            GC.KeepAlive(p0);
            GC.KeepAlive(p1);
        }

        /// <summary>
        /// Bound to the Java field KEY_FAVORITE_COLORS. As a C# const, its value is copied into
        /// calling assemblies when they compile.
        /// </summary>
        [Register("KEY_FAVORITE_COLORS")]
        public const string KeyFavoriteColors = "favorite_colors";
        /// <summary>
        /// Bound to the Java field KEY_RECENT_COLORS.
        /// </summary>
        [Register("KEY_RECENT_COLORS")]
        public const string KeyRecentColors = "recent_colors";
        /// <summary>
        /// Bound to the Java field MAX_COLORS. Being const, a changed value only reaches callers
        /// after they are recompiled.
        /// </summary>
        [Register("MAX_COLORS")]
        public const int MaxColors = 12;

        /// <summary>
        /// Together with ThresholdType, tells the runtime which Java class and managed type this
        /// wrapper represents, so it can tell this type apart from C# subclasses.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java object. transfer states whether the wrapper
        /// takes ownership of javaReference.
        /// </summary>
        protected CustomColorPickerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
