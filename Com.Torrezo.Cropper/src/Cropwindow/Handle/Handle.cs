/*
 * Exposes a Java enum of crop-window handles to C# through JNI, in the same pattern as the Edge
 * binding. Nine constants are read from Java static fields on each access. The two
 * updateCropWindow overloads forward x, y, image bounds and snap radius, plus an aspect ratio in
 * one overload, to the Java method on the chosen constant. JNI field and method IDs are resolved
 * on first use and cached in static IntPtr fields, where IntPtr.Zero means unresolved. Apart from
 * these caches and the class reference, the managed type keeps no state.
 */
using System;
using Android.Graphics;
using Android.Runtime;

namespace Com.Torrezo.Cropper.Cropwindow.Handle
{
    /// <summary>
    /// Binds this type to the existing Java enum class, so the build generates no Java callable
    /// wrapper for it.
    /// </summary>
    [Register("com/torrezo/cropper/cropwindow/handle/Handle", DoNotGenerateAcw = true)]
    public sealed class Handle : Java.Lang.Enum
    {
        const string HandleSignature = "Lcom/torrezo/cropper/cropwindow/handle/Handle;";

        /// <summary>
        /// Field IDs, one per constant, each filled by GetHandleField on the first read of that
        /// constant.
        /// </summary>
        static IntPtr BOTTOM_jfieldId;
        static IntPtr BOTTOM_LEFT_jfieldId;
        static IntPtr BOTTOM_RIGHT_jfieldId;
        static IntPtr CENTER_jfieldId;
        static IntPtr LEFT_jfieldId;
        static IntPtr RIGHT_jfieldId;
        static IntPtr TOP_jfieldId;
        static IntPtr TOP_LEFT_jfieldId;
        static IntPtr TOP_RIGHT_jfieldId;

        internal static IntPtr java_class_handle;

        /// <summary>
        /// Separate IDs for the two updateCropWindow overloads, whose JNI signatures differ by the
        /// extra float before the Rect. Each is resolved on its own first call.
        /// </summary>
        static IntPtr id_updateCropWindow_FFLandroid_graphics_Rect_F;
        static IntPtr id_updateCropWindow_FFFLandroid_graphics_Rect_F;
        static IntPtr id_valueOf_Ljava_lang_String_;
        static IntPtr id_values;

        [Register("BOTTOM")]
        public static Handle Bottom
        {
            get { return GetHandleField("BOTTOM", ref BOTTOM_jfieldId); }
        }

        [Register("BOTTOM_LEFT")]
        public static Handle BottomLeft
        {
            get { return GetHandleField("BOTTOM_LEFT", ref BOTTOM_LEFT_jfieldId); }
        }

        [Register("BOTTOM_RIGHT")]
        public static Handle BottomRight
        {
            get { return GetHandleField("BOTTOM_RIGHT", ref BOTTOM_RIGHT_jfieldId); }
        }

        [Register("CENTER")]
        public static Handle Center
        {
            get { return GetHandleField("CENTER", ref CENTER_jfieldId); }
        }

        [Register("LEFT")]
        public static Handle Left
        {
            get { return GetHandleField("LEFT", ref LEFT_jfieldId); }
        }

        [Register("RIGHT")]
        public static Handle Right
        {
            get { return GetHandleField("RIGHT", ref RIGHT_jfieldId); }
        }

        [Register("TOP")]
        public static Handle Top
        {
            get { return GetHandleField("TOP", ref TOP_jfieldId); }
        }

        [Register("TOP_LEFT")]
        public static Handle TopLeft
        {
            get { return GetHandleField("TOP_LEFT", ref TOP_LEFT_jfieldId); }
        }

        [Register("TOP_RIGHT")]
        public static Handle TopRight
        {
            get { return GetHandleField("TOP_RIGHT", ref TOP_RIGHT_jfieldId); }
        }

        /// <summary>
        /// FindClass resolves the class once into java_class_handle and returns that cached
        /// reference on later calls.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/torrezo/cropper/cropwindow/handle/Handle", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(Handle); }
        }

        internal Handle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Resolves fieldName with HandleSignature into the caller's cache through ref, then reads
        /// the static field and wraps it. Example: the first Center read fills CENTER_jfieldId, and
        /// later reads reuse it. TransferLocalRef passes the local reference to the wrapper to
        /// release.
        /// </summary>
        static Handle GetHandleField(string fieldName, ref IntPtr fieldId)
        {
            if (fieldId == IntPtr.Zero)
            {
                fieldId = JNIEnv.GetStaticFieldID(class_ref, fieldName, HandleSignature);
            }
            return Java.Lang.Object.GetObject<Handle>(JNIEnv.GetStaticObjectField(class_ref, fieldId), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// base.Handle is the JNI reference of the wrapped constant. Writing it with base keeps it
        /// apart from the type and namespace that share the name Handle. imageRect is kept alive
        /// until the void call returns.
        /// </summary>
        [Register("updateCropWindow", "(FFLandroid/graphics/Rect;F)V", "")]
        public unsafe void UpdateCropWindow(float x, float y, Rect imageRect, float snapRadius)
        {
            if (id_updateCropWindow_FFLandroid_graphics_Rect_F == IntPtr.Zero)
            {
                id_updateCropWindow_FFLandroid_graphics_Rect_F = JNIEnv.GetMethodID(class_ref, "updateCropWindow", "(FFLandroid/graphics/Rect;F)V");
            }
            JValue* args = stackalloc JValue[4];
            args[0] = new JValue(x);
            args[1] = new JValue(y);
            args[2] = new JValue(imageRect);
            args[3] = new JValue(snapRadius);
            JNIEnv.CallVoidMethod(base.Handle, id_updateCropWindow_FFLandroid_graphics_Rect_F, args);
            GC.KeepAlive(imageRect);
        }

        /// <summary>
        /// Takes the same inputs as the four-argument overload plus targetAspectRatio in third
        /// place. The Rect therefore moves to slot 3, matching the signature
        /// (FFFLandroid/graphics/Rect;F)V.
        /// </summary>
        [Register("updateCropWindow", "(FFFLandroid/graphics/Rect;F)V", "")]
        public unsafe void UpdateCropWindow(float x, float y, float targetAspectRatio, Rect imageRect, float snapRadius)
        {
            if (id_updateCropWindow_FFFLandroid_graphics_Rect_F == IntPtr.Zero)
            {
                id_updateCropWindow_FFFLandroid_graphics_Rect_F = JNIEnv.GetMethodID(class_ref, "updateCropWindow", "(FFFLandroid/graphics/Rect;F)V");
            }
            JValue* args = stackalloc JValue[5];
            args[0] = new JValue(x);
            args[1] = new JValue(y);
            args[2] = new JValue(targetAspectRatio);
            args[3] = new JValue(imageRect);
            args[4] = new JValue(snapRadius);
            JNIEnv.CallVoidMethod(base.Handle, id_updateCropWindow_FFFLandroid_graphics_Rect_F, args);
            GC.KeepAlive(imageRect);
        }

        /// <summary>
        /// The Java string made from name is deleted in finally on both return and exception. An
        /// unknown name makes the Java enum's valueOf throw through this call.
        /// </summary>
        [Register("valueOf", "(Ljava/lang/String;)Lcom/torrezo/cropper/cropwindow/handle/Handle;", "")]
        public static unsafe Handle ValueOf(string name)
        {
            if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
            {
                id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "valueOf", "(Ljava/lang/String;)Lcom/torrezo/cropper/cropwindow/handle/Handle;");
            }
            IntPtr nativeName = JNIEnv.NewString(name);
            try
            {
                JValue* args = stackalloc JValue[1];
                args[0] = new JValue(nativeName);
                return Java.Lang.Object.GetObject<Handle>(JNIEnv.CallStaticObjectMethod(class_ref, id_valueOf_Ljava_lang_String_, args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeName);
            }
        }

        /// <summary>
        /// Returns a new managed array converted from the Java values() result. GetArray takes over
        /// that result's local reference.
        /// </summary>
        [Register("values", "()[Lcom/torrezo/cropper/cropwindow/handle/Handle;", "")]
        public static Handle[] Values()
        {
            if (id_values == IntPtr.Zero)
            {
                id_values = JNIEnv.GetStaticMethodID(class_ref, "values", "()[Lcom/torrezo/cropper/cropwindow/handle/Handle;");
            }
            return (Handle[])JNIEnv.GetArray(JNIEnv.CallStaticObjectMethod(class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof(Handle));
        }
    }
}
