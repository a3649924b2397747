/*
 * Exposes a Java enum of crop-window edges to C# through JNI, with each managed member forwarding
 * to the matching Java field or method on the wrapped enum constant. The four constants are read
 * from Java static fields on every access and wrapped by GetObject, and no edge value is stored in
 * the managed wrapper itself. Every JNI field and method ID is looked up on first use and cached
 * in a static IntPtr, where IntPtr.Zero means not yet resolved. Calls that pass Java objects keep
 * their managed wrappers alive until the native call returns.
 */
using System;
using Android.Graphics;
using Android.Runtime;
using Android.Views;

namespace Com.Torrezo.Cropper.Cropwindow.Edge
{
    /// <summary>
    /// Register ties this type to the Java class of that name. DoNotGenerateAcw stops the build
    /// from creating a Java callable wrapper, because the Java class already exists.
    /// </summary>
    [Register("com/torrezo/cropper/cropwindow/edge/Edge", DoNotGenerateAcw = true)]
    public sealed class Edge : Java.Lang.Enum
    {
        /// <summary>
        /// JNI type signature used for every static constant lookup in GetEdgeField. It must name
        /// the same class as class_ref.
        /// </summary>
        const string EdgeSignature = "Lcom/torrezo/cropper/cropwindow/edge/Edge;";

        /// <summary>
        /// Register maps this to the Java field of that name. Because it is a C# const, it is
        /// inlined into callers and never read from Java at run time.
        /// </summary>
        [Register("MIN_CROP_LENGTH_PX")]
        public const int MinCropLengthPx = 40;

        /// <summary>
        /// Field IDs for the four constants, each filled by GetEdgeField on the first read of that
        /// constant.
        /// </summary>
        static IntPtr BOTTOM_jfieldId;
        static IntPtr LEFT_jfieldId;
        static IntPtr RIGHT_jfieldId;
        static IntPtr TOP_jfieldId;

        /// <summary>
        /// Class reference filled by JNIEnv.FindClass through class_ref on first use and reused
        /// afterwards.
        /// </summary>
        internal static IntPtr java_class_handle;

        /// <summary>
        /// Method IDs, one per Java method and overload, each resolved by its own wrapper on the
        /// first call. The two adjustCoordinate overloads need separate IDs because their JNI
        /// signatures differ.
        /// </summary>
        static IntPtr id_getCoordinate;
        static IntPtr id_setCoordinate_F;
        static IntPtr id_getHeight;
        static IntPtr id_getWidth;
        static IntPtr id_adjustCoordinate_F;
        static IntPtr id_adjustCoordinate_FFLandroid_graphics_Rect_FF;
        static IntPtr id_isNewRectangleOutOfBounds_Lcom_torrezo_cropper_cropwindow_edge_Edge_Landroid_graphics_Rect_F;
        static IntPtr id_isOutsideFrame_Landroid_graphics_Rect_;
        static IntPtr id_isOutsideMargin_Landroid_graphics_Rect_F;
        static IntPtr id_offset_F;
        static IntPtr id_snapOffset_Landroid_graphics_Rect_;
        static IntPtr id_snapToRect_Landroid_graphics_Rect_;
        static IntPtr id_snapToView_Landroid_view_View_;
        static IntPtr id_valueOf_Ljava_lang_String_;
        static IntPtr id_values;

        /// <summary>
        /// Each read fetches the Java static field again instead of keeping a managed copy.
        /// </summary>
        [Register("BOTTOM")]
        public static Edge Bottom
        {
            get { return GetEdgeField("BOTTOM", ref BOTTOM_jfieldId); }
        }

        [Register("LEFT")]
        public static Edge Left
        {
            get { return GetEdgeField("LEFT", ref LEFT_jfieldId); }
        }

        [Register("RIGHT")]
        public static Edge Right
        {
            get { return GetEdgeField("RIGHT", ref RIGHT_jfieldId); }
        }

        [Register("TOP")]
        public static Edge Top
        {
            get { return GetEdgeField("TOP", ref TOP_jfieldId); }
        }

        /// <summary>
        /// FindClass stores the resolved class in java_class_handle on the first call, and later
        /// calls return that value.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/torrezo/cropper/cropwindow/edge/Edge", ref java_class_handle); }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the binding runtime which Java class and managed
        /// type this wrapper stands for.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(Edge); }
        }

        /// <summary>
        /// Used by GetObject and GetArray to wrap an existing Java reference. transfer says whether
        /// the wrapper takes over that reference.
        /// </summary>
        internal Edge(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Shared body of the four constant getters. fieldId is passed by ref so the lookup lands
        /// in the caller's own cache. Example: the first Left read resolves "LEFT" with
        /// EdgeSignature and stores the ID in LEFT_jfieldId, and later reads go straight to
        /// GetStaticObjectField. TransferLocalRef hands the returned local reference to the wrapper
        /// to release.
        /// </summary>
        static Edge GetEdgeField(string fieldName, ref IntPtr fieldId)
        {
            if (fieldId == IntPtr.Zero)
            {
                fieldId = JNIEnv.GetStaticFieldID(class_ref, fieldName, EdgeSignature);
            }
            return Java.Lang.Object.GetObject<Edge>(JNIEnv.GetStaticObjectField(class_ref, fieldId), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Both accessors call Java instance methods through Handle, so the coordinate is held on
        /// the Java constant and not in this wrapper.
        /// </summary>
        public unsafe float Coordinate
        {
            [Register("getCoordinate", "()F", "GetGetCoordinateHandler")]
            get
            {
                if (id_getCoordinate == IntPtr.Zero)
                {
                    id_getCoordinate = JNIEnv.GetMethodID(class_ref, "getCoordinate", "()F");
                }
                return JNIEnv.CallFloatMethod(Handle, id_getCoordinate);
            }
            [Register("setCoordinate", "(F)V", "GetSetCoordinate_FHandler")]
            set
            {
                if (id_setCoordinate_F == IntPtr.Zero)
                {
                    id_setCoordinate_F = JNIEnv.GetMethodID(class_ref, "setCoordinate", "(F)V");
                }
                // One-slot argument array on the stack, holding the float as the JValue that JNI
                // expects.
                JValue* args = stackalloc JValue[1];
                args[0] = new JValue(value);
                JNIEnv.CallVoidMethod(Handle, id_setCoordinate_F, args);
            }
        }

        /// <summary>
        /// Height and Width are static Java getters called on the class, so no edge constant is
        /// needed to read them.
        /// </summary>
        public static float Height
        {
            [Register("getHeight", "()F", "GetGetHeightHandler")]
            get
            {
                if (id_getHeight == IntPtr.Zero)
                {
                    id_getHeight = JNIEnv.GetStaticMethodID(class_ref, "getHeight", "()F");
                }
                return JNIEnv.CallStaticFloatMethod(class_ref, id_getHeight);
            }
        }

        public static float Width
        {
            [Register("getWidth", "()F", "GetGetWidthHandler")]
            get
            {
                if (id_getWidth == IntPtr.Zero)
                {
                    id_getWidth = JNIEnv.GetStaticMethodID(class_ref, "getWidth", "()F");
                }
                return JNIEnv.CallStaticFloatMethod(class_ref, id_getWidth);
            }
        }

        /// <summary>
        /// Only a float crosses JNI here, so there is no wrapper to keep alive afterwards. The same
        /// holds for Offset and the Coordinate setter.
        /// </summary>
        [Register("adjustCoordinate", "(F)V", "")]
        public unsafe void AdjustCoordinate(float coordinate)
        {
            if (id_adjustCoordinate_F == IntPtr.Zero)
            {
                id_adjustCoordinate_F = JNIEnv.GetMethodID(class_ref, "adjustCoordinate", "(F)V");
            }
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(coordinate);
            JNIEnv.CallVoidMethod(Handle, id_adjustCoordinate_F, args);
        }

        [Register("adjustCoordinate", "(FFLandroid/graphics/Rect;FF)V", "")]
        public unsafe void AdjustCoordinate(float x, float y, Rect imageRect, float imageSnapRadius, float aspectRatio)
        {
            if (id_adjustCoordinate_FFLandroid_graphics_Rect_FF == IntPtr.Zero)
            {
                id_adjustCoordinate_FFLandroid_graphics_Rect_FF = JNIEnv.GetMethodID(class_ref, "adjustCoordinate", "(FFLandroid/graphics/Rect;FF)V");
            }
            // Slots follow the JNI signature order: x, y, rect, radius, ratio. Reordering them
            // would pass values to the wrong Java parameters.
            JValue* args = stackalloc JValue[5];
            args[0] = new JValue(x);
            args[1] = new JValue(y);
            args[2] = new JValue(imageRect);
            args[3] = new JValue(imageSnapRadius);
            args[4] = new JValue(aspectRatio);
            JNIEnv.CallVoidMethod(Handle, id_adjustCoordinate_FFLandroid_graphics_Rect_FF, args);
            // Keeps imageRect's wrapper from being collected, and its Java reference released,
            // before the native call has finished with it.
            GC.KeepAlive(imageRect);
        }

        /// <summary>
        /// Passes another Edge and the image rect to the Java method on this edge. Both wrappers
        /// are kept alive until the boolean result comes back.
        /// </summary>
        [Register("isNewRectangleOutOfBounds", "(Lcom/torrezo/cropper/cropwindow/edge/Edge;Landroid/graphics/Rect;F)Z", "")]
        public unsafe bool IsNewRectangleOutOfBounds(Edge edge, Rect imageRect, float imageSnapRadius)
        {
            if (id_isNewRectangleOutOfBounds_Lcom_torrezo_cropper_cropwindow_edge_Edge_Landroid_graphics_Rect_F == IntPtr.Zero)
            {
                id_isNewRectangleOutOfBounds_Lcom_torrezo_cropper_cropwindow_edge_Edge_Landroid_graphics_Rect_F = JNIEnv.GetMethodID(class_ref, "isNewRectangleOutOfBounds", "(Lcom/torrezo/cropper/cropwindow/edge/Edge;Landroid/graphics/Rect;F)Z");
            }
            JValue* args = stackalloc JValue[3];
            args[0] = new JValue(edge);
            args[1] = new JValue(imageRect);
            args[2] = new JValue(imageSnapRadius);
            bool result = JNIEnv.CallBooleanMethod(Handle, id_isNewRectangleOutOfBounds_Lcom_torrezo_cropper_cropwindow_edge_Edge_Landroid_graphics_Rect_F, args);
            GC.KeepAlive(edge);
            GC.KeepAlive(imageRect);
            return result;
        }

        [Register("isOutsideFrame", "(Landroid/graphics/Rect;)Z", "")]
        public unsafe bool IsOutsideFrame(Rect rect)
        {
            if (id_isOutsideFrame_Landroid_graphics_Rect_ == IntPtr.Zero)
            {
                id_isOutsideFrame_Landroid_graphics_Rect_ = JNIEnv.GetMethodID(class_ref, "isOutsideFrame", "(Landroid/graphics/Rect;)Z");
            }
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(rect);
            bool result = JNIEnv.CallBooleanMethod(Handle, id_isOutsideFrame_Landroid_graphics_Rect_, args);
            GC.KeepAlive(rect);
            return result;
        }

        [Register("isOutsideMargin", "(Landroid/graphics/Rect;F)Z", "")]
        public unsafe bool IsOutsideMargin(Rect rect, float margin)
        {
            if (id_isOutsideMargin_Landroid_graphics_Rect_F == IntPtr.Zero)
            {
                id_isOutsideMargin_Landroid_graphics_Rect_F = JNIEnv.GetMethodID(class_ref, "isOutsideMargin", "(Landroid/graphics/Rect;F)Z");
            }
            JValue* args = stackalloc JValue[2];
            args[0] = new JValue(rect);
            args[1] = new JValue(margin);
            bool result = JNIEnv.CallBooleanMethod(Handle, id_isOutsideMargin_Landroid_graphics_Rect_F, args);
            GC.KeepAlive(rect);
            return result;
        }

        [Register("offset", "(F)V", "")]
        public unsafe void Offset(float offset)
        {
            if (id_offset_F == IntPtr.Zero)
            {
                id_offset_F = JNIEnv.GetMethodID(class_ref, "offset", "(F)V");
            }
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(offset);
            JNIEnv.CallVoidMethod(Handle, id_offset_F, args);
        }

        /// <summary>
        /// Returns the float computed by the Java method. rect stays alive until that value is
        /// back.
        /// </summary>
        [Register("snapOffset", "(Landroid/graphics/Rect;)F", "")]
        public unsafe float SnapOffset(Rect rect)
        {
            if (id_snapOffset_Landroid_graphics_Rect_ == IntPtr.Zero)
            {
                id_snapOffset_Landroid_graphics_Rect_ = JNIEnv.GetMethodID(class_ref, "snapOffset", "(Landroid/graphics/Rect;)F");
            }
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(rect);
            float result = JNIEnv.CallFloatMethod(Handle, id_snapOffset_Landroid_graphics_Rect_, args);
            GC.KeepAlive(rect);
            return result;
        }

        [Register("snapToRect", "(Landroid/graphics/Rect;)F", "")]
        public unsafe float SnapToRect(Rect rect)
        {
            if (id_snapToRect_Landroid_graphics_Rect_ == IntPtr.Zero)
            {
                id_snapToRect_Landroid_graphics_Rect_ = JNIEnv.GetMethodID(class_ref, "snapToRect", "(Landroid/graphics/Rect;)F");
            }
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(rect);
            float result = JNIEnv.CallFloatMethod(Handle, id_snapToRect_Landroid_graphics_Rect_, args);
            GC.KeepAlive(rect);
            return result;
        }

        /// <summary>
        /// view is kept alive after the void call so its Java reference stays valid throughout the
        /// call.
        /// </summary>
        [Register("snapToView", "(Landroid/view/View;)V", "")]
        public unsafe void SnapToView(View view)
        {
            if (id_snapToView_Landroid_view_View_ == IntPtr.Zero)
            {
                id_snapToView_Landroid_view_View_ = JNIEnv.GetMethodID(class_ref, "snapToView", "(Landroid/view/View;)V");
            }
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(view);
            JNIEnv.CallVoidMethod(Handle, id_snapToView_Landroid_view_View_, args);
            GC.KeepAlive(view);
        }

        /// <summary>
        /// name becomes a Java string local reference, which the finally block deletes whether
        /// valueOf returns or throws. A name that is not one of the constants makes the Java enum's
        /// valueOf throw, and the exception comes out of this call.
        /// </summary>
        [Register("valueOf", "(Ljava/lang/String;)Lcom/torrezo/cropper/cropwindow/edge/Edge;", "")]
        public static unsafe Edge ValueOf(string name)
        {
            if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
            {
                id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "valueOf", "(Ljava/lang/String;)Lcom/torrezo/cropper/cropwindow/edge/Edge;");
            }
            IntPtr nativeName = JNIEnv.NewString(name);
            try
            {
                JValue* args = stackalloc JValue[1];
                args[0] = new JValue(nativeName);
                return Java.Lang.Object.GetObject<Edge>(JNIEnv.CallStaticObjectMethod(class_ref, id_valueOf_Ljava_lang_String_, args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeName);
            }
        }

        /// <summary>
        /// Calls the static Java values() and converts the returned Java array into a new managed
        /// Edge[]. TransferLocalRef lets GetArray release the array's local reference.
        /// </summary>
        [Register("values", "()[Lcom/torrezo/cropper/cropwindow/edge/Edge;", "")]
        public static Edge[] Values()
        {
            if (id_values == IntPtr.Zero)
            {
                id_values = JNIEnv.GetStaticMethodID(class_ref, "values", "()[Lcom/torrezo/cropper/cropwindow/edge/Edge;");
            }
            return (Edge[])JNIEnv.GetArray(JNIEnv.CallStaticObjectMethod(class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof(Edge));
        }
    }
}
