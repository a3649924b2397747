/*
 * Wraps a Java dialog fragment for .NET code through JNI. Its properties read and write the Java
 * instance fields by name, its methods call the Java methods through the shared _members table,
 * and the static n_ callbacks send Java calls of overridable methods back to managed overrides.
 * Java listener callbacks reach .NET through one implementor peer: adding any event creates and
 * registers it, and removing the last handler unregisters it by passing null. The nested adapters,
 * the holder and the listener invoker use the same plumbing. The event-args classes carry the
 * callback arguments and a Handled flag, which becomes the boolean returned to Java.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Widget;
using AndroidX.Fragment.App;
using Java.Interop;

namespace pdftron.PDF.Dialog
{
    /// <summary>
    /// DoNotGenerateAcw=true binds this type to a Java class that already exists, so no Java
    /// callable wrapper is produced for it. The Register name must match that class exactly, or
    /// peer lookup fails at run time.
    /// </summary>
    [Register("com/pdftron/pdf/dialog/ViewModePickerDialogFragment", DoNotGenerateAcw=true)]
    public class ViewModePickerDialogFragment : DialogFragment
    {
        /// <summary>
        /// The bundle-key strings are C# consts registered under their Java constant names. Consts
        /// are inlined into any calling C# code, so if the Java value changes, this copy must
        /// change with it or callers will use the old key.
        /// </summary>
        [Register ("BUNDLE_ACTION")]
        protected const string BundleAction = "action";

        [Register("BUNDLE_CURRENT_REFLOW_MODE")]
        protected const string BundleCurrentReflowMode = "current_reflow_mode";

        [Register("BUNDLE_CURRENT_REFLOW_TEXT_SIZE")]
        protected const string BundleCurrentReflowTextSize = "current_reflow_text_size";

        [Register("BUNDLE_CURRENT_RTL_MODE")]
        protected const string BundleCurrentRtlMode = "current_rtl_mode";

        [Register("BUNDLE_CURRENT_VIEW_MODE")]
        protected const string BundleCurrentViewMode = "current_view_mode";

        /// <summary>
        /// These are the allowed values for CreateItem's last argument, as its IntDef lists them.
        /// The declaration order is not the numeric order: radio is 0, switch 1, size 2 and none 3.
        /// </summary>
        [Register("CONTROL_TYPE_NONE")]
        protected const int ControlTypeNone = 3;

        [Register("CONTROL_TYPE_RADIO")]
        protected const int ControlTypeRadio = 0;

        [Register("CONTROL_TYPE_SIZE")]
        protected const int ControlTypeSize = 2;

        [Register("CONTROL_TYPE_SWITCH")]
        protected const int ControlTypeSwitch = 1;

        /// <summary>
        /// These are the allowed values for CreateItem's first argument, as its IntDef lists them.
        /// They are plain ints, so the attribute does not stop other values at run time.
        /// </summary>
        [Register("ITEM_ID_BLANK")]
        protected const int ItemIdBlank = 107;

        [Register("ITEM_ID_COLORMODE")]
        protected const int ItemIdColormode = 108;

        [Register("ITEM_ID_CONTINUOUS")]
        protected const int ItemIdContinuous = 100;

        [Register("ITEM_ID_ROTATION")]
        protected const int ItemIdRotation = 103;

        [Register("ITEM_ID_RTLMODE")]
        protected const int ItemIdRtlmode = 106;

        [Register("ITEM_ID_TEXT_SIZE")]
        protected const int ItemIdTextSize = 101;

        [Register("ITEM_ID_USERCROP")]
        protected const int ItemIdUsercrop = 105;

        /// <summary>
        /// The four key strings are named for the same four things CreateItem takes: id, icon, text
        /// and control. Only their values are defined here.
        /// </summary>
        [Register("KEY_ITEM_CONTROL")]
        protected const string KeyItemControl = "item_view_mode_picker_list_control";

        [Register("KEY_ITEM_ICON")]
        protected const string KeyItemIcon = "item_view_mode_picker_list_icon";

        [Register("KEY_ITEM_ID")]
        protected const string KeyItemId = "item_view_mode_picker_list_id";

        [Register("KEY_ITEM_TEXT")]
        protected const string KeyItemText = "item_view_mode_picker_list_text";

        /// <summary>
        /// This weak reference holds the implementor that the ReflowZoomInOut setter creates. It is
        /// kept apart from the event implementor field below, so the two are created and registered
        /// independently.
        /// </summary>
        private System.WeakReference weak_implementor_ReflowZoomInOut;

        /// <summary>
        /// All five events share this weak reference through EventHelper. Because of that, one
        /// implementor and one Java listener registration serve all of them until the last handler
        /// is removed.
        /// </summary>
        private System.WeakReference weak_implementor_SetViewModePickerDialogFragmentListener;

        /// <summary>
        /// The getter reads the Java field by name and JNI signature and wraps the local reference
        /// it gets back. TransferLocalRef makes the wrapper own that reference and release it, and
        /// a null field comes back as null.
        /// </summary>
        [Register("mColorModeLayout")]
        protected RelativeLayout MColorModeLayout
        {
            get {
                return global::Java.Lang.Object.GetObject<global::Android.Widget.RelativeLayout> (_members.InstanceFields.GetObjectValue ("mColorModeLayout.Landroid/widget/RelativeLayout;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // ToLocalJniHandle gives a new local reference, or zero for null, which stores
                // null in the Java field. The finally deletes this reference even when SetValue
                // throws. The Java field holds its own reference, so deleting the local one does
                // not clear the field.
                IntPtr intPtr = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("mColorModeLayout.Landroid/widget/RelativeLayout;", this, new JniObjectReference (intPtr));
                } finally {
                    JNIEnv.DeleteLocalRef (intPtr);
                }
            }
        }

        [Register("mCurrentViewMode")]
        protected global::ixratra.PDF.PDFViewCtrl.PagePresentationModes MCurrentViewMode
        {
            get {
                // The field type is a Java object, not a .NET enum. Each read returns the managed
                // peer of whatever object the Java field holds at that moment.
                return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PagePresentationModes> (_members.InstanceFields.GetObjectValue ("mCurrentViewMode.Lcom/pdftron/pdf/PDFViewCtrl$PagePresentationMode;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                IntPtr intPtr = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("mCurrentViewMode.Lcom/pdftron/pdf/PDFViewCtrl$PagePresentationMode;", this, new JniObjectReference (intPtr));
                } finally {
                    JNIEnv.DeleteLocalRef (intPtr);
                }
            }
        }

        [Register("mIsReflowMode")]
        protected bool MIsReflowMode
        {
            get {
                // Boolean fields use the JNI signature "Z" and travel as primitives, so there are
                // no references to create or delete.
                return _members.InstanceFields.GetBooleanValue ("mIsReflowMode.Z", this);
            }
            set {
                _members.InstanceFields.SetValue ("mIsReflowMode.Z", this, value);
            }
        }

        [Register("mIsRtlMode")]
        protected bool MIsRtlMode
        {
            get {
                // This works like MIsReflowMode. Each read and each write is a separate JNI field
                // access, and no value is cached on the managed side.
                return _members.InstanceFields.GetBooleanValue ("mIsRtlMode.Z", this);
            }
            set {
                _members.InstanceFields.SetValue ("mIsRtlMode.Z", this, value);
            }
        }

        [Register("mListAdapter")]
        protected SeparatedListAdapter MListAdapter
        {
            get {
                // The signature names the nested Java adapter class with a '$' separator. It must
                // match the Java field's declared type, or the lookup fails.
                return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.ViewModePickerDialogFragment.SeparatedListAdapter> (_members.InstanceFields.GetObjectValue ("mListAdapter.Lcom/pdftron/pdf/dialog/ViewModePickerDialogFragment$SeparatedListAdapter;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                IntPtr intPtr = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("mListAdapter.Lcom/pdftron/pdf/dialog/ViewModePickerDialogFragment$SeparatedListAdapter;", this, new JniObjectReference (intPtr));
                } finally {
                    JNIEnv.DeleteLocalRef (intPtr);
                }
            }
        }

        [Register("mOptionListView")]
        protected ListView MOptionListView
        {
            get {
                // Each read wraps the Java field's current ListView. Before the Java side assigns
                // the field, the getter returns null.
                return global::Java.Lang.Object.GetObject<global::Android.Widget.ListView> (_members.InstanceFields.GetObjectValue ("mOptionListView.Landroid/widget/ListView;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                IntPtr intPtr = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("mOptionListView.Landroid/widget/ListView;", this, new JniObjectReference (intPtr));
                } finally {
                    JNIEnv.DeleteLocalRef (intPtr);
                }
            }
        }

        [Register("mReflowTextSize")]
        protected int MReflowTextSize
        {
            get {
                // Int fields use the JNI signature "I" and pass straight through as 32-bit values.
                return _members.InstanceFields.GetInt32Value ("mReflowTextSize.I", this);
            }
            set {
                _members.InstanceFields.SetValue ("mReflowTextSize.I", this, value);
            }
        }

        [Register("mViewModeLayout")]
        protected LinearLayout MViewModeLayout
        {
            get {
                return global::Java.Lang.Object.GetObject<global::Android.Widget.LinearLayout> (_members.InstanceFields.GetObjectValue ("mViewModeLayout.Landroid/widget/LinearLayout;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                IntPtr intPtr = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("mViewModeLayout.Landroid/widget/LinearLayout;", this, new JniObjectReference (intPtr));
                } finally {
                    JNIEnv.DeleteLocalRef (intPtr);
                }
            }
        }

        [Register("mViewModeOptionsList")]
        protected global::System.Collections.IList MViewModeOptionsList
        {
            get {
                // JavaList.FromJniHandle wraps the Java list object, so changes made through the
                // returned IList reach the Java list itself. A null field comes back as null.
                return JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("mViewModeOptionsList.Ljava/util/List;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // JavaList.ToLocalJniHandle turns the IList into a local Java list reference. The
                // finally releases that reference after the field is set, as the other setters do.
                IntPtr intPtr = JavaList.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("mViewModeOptionsList.Ljava/util/List;", this, new JniObjectReference (intPtr));
                } finally {
                    JNIEnv.DeleteLocalRef (intPtr);
                }
            }
        }

        [Register("mViewModePickerDialogListener")]
        protected ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener MViewModePickerDialogListener
        {
            get {
                // The getter returns the managed peer of the stored listener. That can be an
                // implementor created by the events below, or an invoker over a listener written
                // in Java.
                return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener> (_members.InstanceFields.GetObjectValue ("mViewModePickerDialogListener.Lcom/pdftron/pdf/dialog/ViewModePickerDialogFragment$ViewModePickerDialogFragmentListener;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                IntPtr intPtr = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("mViewModePickerDialogListener.Lcom/pdftron/pdf/dialog/ViewModePickerDialogFragment$ViewModePickerDialogFragmentListener;", this, new JniObjectReference (intPtr));
                } finally {
                    JNIEnv.DeleteLocalRef (intPtr);
                }
            }
        }
        // Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='ViewModePickerDialogFragment']"
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/dialog/ViewModePickerDialogFragment", typeof (ViewModePickerDialogFragment));

        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report this binding's Java class and managed type to
        /// the runtime. The runtime compares them with an instance's actual type when it decides
        /// how to dispatch a call.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// The runtime uses this constructor when it wraps a Java instance that already exists. The
        /// transfer value says whether the new wrapper takes ownership of the given reference.
        /// </summary>
        protected ViewModePickerDialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// This field caches the delegate for Java-to-managed dispatch of createItem. The handler
        /// getter named in the Register attribute below builds it once.
        /// </summary>
        static Delegate cb_createItem_ILandroid_graphics_drawable_Drawable_Ljava_lang_String_I;
#pragma warning disable 0169
        static Delegate GetCreateItem_ILandroid_graphics_drawable_Drawable_Ljava_lang_String_IHandler ()
        {
            // The delegate is made on the first request and reused after that.
            // JNINativeWrapper.CreateDelegate wraps it so that a managed exception does not cross
            // into Java unhandled.
            if (cb_createItem_ILandroid_graphics_drawable_Drawable_Ljava_lang_String_I == null)
                cb_createItem_ILandroid_graphics_drawable_Drawable_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr>) n_CreateItem_ILandroid_graphics_drawable_Drawable_Ljava_lang_String_I);
            return cb_createItem_ILandroid_graphics_drawable_Drawable_Ljava_lang_String_I;
        }

        /// <summary>
        /// Java calls this when it invokes createItem on an instance whose managed type overrides
        /// CreateItem. DoNotTransfer is used because the Java caller still owns the this, drawable
        /// and string references.
        /// </summary>
        static IntPtr n_CreateItem_ILandroid_graphics_drawable_Drawable_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3)
        {
            var __this = global::Java.Lang.Object.GetObject<ViewModePickerDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.Drawables.Drawable p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_p1, JniHandleOwnership.DoNotTransfer);
            string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
            // The returned dictionary is turned into a local Java Map reference, which the Java
            // caller receives as createItem's result.
            return JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (__this.CreateItem (p0, p1, p2, p3));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='ViewModePickerDialogFragment']/method[@name='createItem' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='android.graphics.drawable.Drawable'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int']]"
        [Register ("createItem", "(ILandroid/graphics/drawable/Drawable;Ljava/lang/String;I)Ljava/util/Map;", "GetCreateItem_ILandroid_graphics_drawable_Drawable_Ljava_lang_String_IHandler")]
        protected virtual unsafe global::System.Collections.Generic.IDictionary<string, Java.Lang.Object> CreateItem ([global::Android.Runtime.IntDef (Type = "pdftron.PDF.Dialog.ViewModePickerDialogFragment", Fields = new string[] { "ItemIdContinuous", "ItemIdTextSize", "ItemIdRotation", "ItemIdUsercrop", "ItemIdRtlmode", "ItemIdBlank", "ItemIdColormode" })] int p0, global::Android.Graphics.Drawables.Drawable p1, string p2, [global::Android.Runtime.IntDef (Type = "pdftron.PDF.Dialog.ViewModePickerDialogFragment", Fields = new string[] { "ControlTypeRadio", "ControlTypeSwitch", "ControlTypeSize", "ControlTypeNone" })] int p3)
        {
            // The text becomes a new Java string local reference, or zero for null. The finally
            // deletes it whether or not the Java call throws.
            IntPtr native_p2 = JNIEnv.NewString (p2);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                // The arguments go in Java parameter order, as plain ints. For example, passing
                // ItemIdRotation with ControlTypeSwitch sends 103 and 1. Nothing on the managed
                // side checks the values against the IntDef lists.
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                __args [2] = new JniArgumentValue (native_p2);
                __args [3] = new JniArgumentValue (p3);
                // This is a virtual invoke, so a Java subclass's override of createItem runs, and
                // a managed override can be reached through the n_ callback.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createItem.(ILandroid/graphics/drawable/Drawable;Ljava/lang/String;I)Ljava/util/Map;", this, __args);
                return JavaDictionary<string, Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p2);
                // KeepAlive holds the drawable wrapper until the Java call returns, so its handle
                // cannot be collected while Java is still using it.
                GC.KeepAlive (p1);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='ViewModePickerDialogFragment']/method[@name='newInstance' and count(parameter)=4 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl.PagePresentationMode'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='int']]"
        [Register ("newInstance", "(Lcom/pdftron/pdf/PDFViewCtrl$PagePresentationMode;ZZI)Lcom/pdftron/pdf/dialog/ViewModePickerDialogFragment;", "")]
        public static unsafe ViewModePickerDialogFragment NewInstance (global::ixratra.PDF.PDFViewCtrl.PagePresentationModes p0, bool p1, bool p2, int p3)
        {
            // The static factory sends the presentation-mode object, two booleans and an int in
            // the Java signature's order.
            JniArgumentValue* __args = stackalloc JniArgumentValue [4];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JniArgumentValue (p1);
            __args [2] = new JniArgumentValue (p2);
            __args [3] = new JniArgumentValue (p3);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstance.(Lcom/pdftron/pdf/PDFViewCtrl$PagePresentationMode;ZZI)Lcom/pdftron/pdf/dialog/ViewModePickerDialogFragment;", __args);
            // TransferLocalRef makes the returned wrapper own the Java result. If Java returns
            // null, GetObject yields null.
            var __rsval = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.ViewModePickerDialogFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            // This keeps the mode object's wrapper alive until after the static call has used its
            // handle.
            GC.KeepAlive (p0);
            return __rsval;
        }

        static Delegate cb_populateOptionsList;
#pragma warning disable 0169
        /// <summary>
        /// This creates and caches the dispatch delegate for populateOptionsList, the same way as
        /// for the other overridable methods.
        /// </summary>
        static Delegate GetPopulateOptionsListHandler ()
        {
            if (cb_populateOptionsList == null)
                cb_populateOptionsList = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PopulateOptionsList);
            return cb_populateOptionsList;
        }

        static void n_PopulateOptionsList (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<ViewModePickerDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The call goes to the managed PopulateOptionsList, so an override in a managed
            // subclass replaces the Java behaviour when Java calls it.
            __this.PopulateOptionsList ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='ViewModePickerDialogFragment']/method[@name='populateOptionsList' and count(parameter)=0]"
        [Register ("populateOptionsList", "()V", "GetPopulateOptionsListHandler")]
        protected virtual unsafe void PopulateOptionsList ()
        {
            // The method takes no arguments, so null is passed for the argument block.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("populateOptionsList.()V", this, null);
        }

        static Delegate cb_setActiveColorMode_I;
#pragma warning disable 0169
        static Delegate GetSetActiveColorMode_IHandler ()
        {
            if (cb_setActiveColorMode_I == null)
                cb_setActiveColorMode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetActiveColorMode_I);
            return cb_setActiveColorMode_I;
        }

        /// <summary>
        /// This resolves the managed instance and forwards the int unchanged to SetActiveColorMode.
        /// </summary>
        static void n_SetActiveColorMode_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<ViewModePickerDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetActiveColorMode (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='ViewModePickerDialogFragment']/method[@name='setActiveColorMode' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("setActiveColorMode", "(I)V", "GetSetActiveColorMode_IHandler")]
        protected virtual unsafe void SetActiveColorMode (int p0)
        {
            // A single int travels as a primitive, so no references need cleanup.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setActiveColorMode.(I)V", this, __args);
        }

        static Delegate cb_setListViewHeightBasedOnChildren_Landroid_widget_ListView_Landroid_widget_LinearLayout_;
#pragma warning disable 0169
        static Delegate GetSetListViewHeightBasedOnChildren_Landroid_widget_ListView_Landroid_widget_LinearLayout_Handler ()
        {
            if (cb_setListViewHeightBasedOnChildren_Landroid_widget_ListView_Landroid_widget_LinearLayout_ == null)
                cb_setListViewHeightBasedOnChildren_Landroid_widget_ListView_Landroid_widget_LinearLayout_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetListViewHeightBasedOnChildren_Landroid_widget_ListView_Landroid_widget_LinearLayout_);
            return cb_setListViewHeightBasedOnChildren_Landroid_widget_ListView_Landroid_widget_LinearLayout_;
        }

        /// <summary>
        /// Java calls this for overrides of setListViewHeightBasedOnChildren. Both views are
        /// wrapped without taking their references, which stay with the Java caller.
        /// </summary>
        static void n_SetListViewHeightBasedOnChildren_Landroid_widget_ListView_Landroid_widget_LinearLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<ViewModePickerDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.ListView> (native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<global::Android.Widget.LinearLayout> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.SetListViewHeightBasedOnChildren (p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='ViewModePickerDialogFragment']/method[@name='setListViewHeightBasedOnChildren' and count(parameter)=2 and parameter[1][@type='android.widget.ListView'] and parameter[2][@type='android.widget.LinearLayout']]"
        [Register ("setListViewHeightBasedOnChildren", "(Landroid/widget/ListView;Landroid/widget/LinearLayout;)V", "GetSetListViewHeightBasedOnChildren_Landroid_widget_ListView_Landroid_widget_LinearLayout_Handler")]
        public virtual unsafe void SetListViewHeightBasedOnChildren (global::Android.Widget.ListView p0, global::Android.Widget.LinearLayout p1)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            // A null view is sent as a zero handle, which Java receives as null.
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setListViewHeightBasedOnChildren.(Landroid/widget/ListView;Landroid/widget/LinearLayout;)V", this, __args);
            // KeepAlive on both views keeps their handles valid for the whole Java call.
            GC.KeepAlive (p0);
            GC.KeepAlive (p1);
        }

        static Delegate cb_setViewModePickerDialogFragmentListener_Lcom_pdftron_pdf_dialog_ViewModePickerDialogFragment_ViewModePickerDialogFragmentListener_;
#pragma warning disable 0169
        static Delegate GetSetViewModePickerDialogFragmentListener_Lcom_pdftron_pdf_dialog_ViewModePickerDialogFragment_ViewModePickerDialogFragmentListener_Handler ()
        {
            if (cb_setViewModePickerDialogFragmentListener_Lcom_pdftron_pdf_dialog_ViewModePickerDialogFragment_ViewModePickerDialogFragmentListener_ == null)
                cb_setViewModePickerDialogFragmentListener_Lcom_pdftron_pdf_dialog_ViewModePickerDialogFragment_ViewModePickerDialogFragmentListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetViewModePickerDialogFragmentListener_Lcom_pdftron_pdf_dialog_ViewModePickerDialogFragment_ViewModePickerDialogFragmentListener_);
            return cb_setViewModePickerDialogFragmentListener_Lcom_pdftron_pdf_dialog_ViewModePickerDialogFragment_ViewModePickerDialogFragmentListener_;
        }

        /// <summary>
        /// This forwards a listener from Java to a managed override. The listener arrives as a
        /// managed peer or as an invoker.
        /// </summary>
        static void n_SetViewModePickerDialogFragmentListener_Lcom_pdftron_pdf_dialog_ViewModePickerDialogFragment_ViewModePickerDialogFragmentListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<ViewModePickerDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetViewModePickerDialogFragmentListener (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='ViewModePickerDialogFragment']/method[@name='setViewModePickerDialogFragmentListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.dialog.ViewModePickerDialogFragment.ViewModePickerDialogFragmentListener']]"
        [Register ("setViewModePickerDialogFragmentListener", "(Lcom/pdftron/pdf/dialog/ViewModePickerDialogFragment$ViewModePickerDialogFragmentListener;)V", "GetSetViewModePickerDialogFragmentListener_Lcom_pdftron_pdf_dialog_ViewModePickerDialogFragment_ViewModePickerDialogFragmentListener_Handler")]
        public virtual unsafe void SetViewModePickerDialogFragmentListener (ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null listener is sent as a zero handle. The remove paths of the events below
            // depend on this to detach the current listener.
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setViewModePickerDialogFragmentListener.(Lcom/pdftron/pdf/dialog/ViewModePickerDialogFragment$ViewModePickerDialogFragmentListener;)V", this, __args);
            GC.KeepAlive (p0);
        }

        /// <summary>
        /// On add, EventHelper reuses the live implementor in the shared weak field. If none is
        /// alive, it creates one with the factory, registers it with the Java side through the
        /// setter and stores it weakly. It then attaches the handler.
        /// </summary>
        public event EventHandler<CheckTabConversionAndAlertEventArgs> CheckTabConversionAndAlert {
            add {
                global::Java.Interop.EventHelper.AddEventHandler<ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener, ViewModePickerDialogFragment.IViewModePickerDialogFragmentListenerImplementor> (
                        ref weak_implementor_SetViewModePickerDialogFragmentListener,
                        __CreateIViewModePickerDialogFragmentListenerImplementor,
                        SetViewModePickerDialogFragmentListener,
                        __h => __h.CheckTabConversionAndAlertHandler += value);
            }
            // On remove, the handler is detached first. If __IsEmpty then reports that no handler
            // of any kind is left, the listener is cleared by passing null to the setter.
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener, ViewModePickerDialogFragment.IViewModePickerDialogFragmentListenerImplementor> (
                        ref weak_implementor_SetViewModePickerDialogFragmentListener,
                        ViewModePickerDialogFragment.IViewModePickerDialogFragmentListenerImplementor.__IsEmpty,
                        __v => SetViewModePickerDialogFragmentListener (null),
                        __h => __h.CheckTabConversionAndAlertHandler -= value);
            }
        }

        /// <summary>
        /// This event follows the same pattern on the shared implementor. Only the handler field it
        /// changes is different.
        /// </summary>
        public event EventHandler<CustomColorModeSelectedEventArgs> CustomColorModeSelected {
            add {
                global::Java.Interop.EventHelper.AddEventHandler<ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener, ViewModePickerDialogFragment.IViewModePickerDialogFragmentListenerImplementor> (
                        ref weak_implementor_SetViewModePickerDialogFragmentListener,
                        __CreateIViewModePickerDialogFragmentListenerImplementor,
                        SetViewModePickerDialogFragmentListener,
                        __h => __h.OnCustomColorModeSelectedHandler += value);
            }
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener, ViewModePickerDialogFragment.IViewModePickerDialogFragmentListenerImplementor> (
                        ref weak_implementor_SetViewModePickerDialogFragmentListener,
                        ViewModePickerDialogFragment.IViewModePickerDialogFragmentListenerImplementor.__IsEmpty,
                        __v => SetViewModePickerDialogFragmentListener (null),
                        __h => __h.OnCustomColorModeSelectedHandler -= value);
            }
        }

        /// <summary>
        /// The getter returns null when no implementor was ever set or when its target has been
        /// collected. In either case the ReflowZoomInOut setter creates a fresh one.
        /// </summary>
        ViewModePickerDialogFragment.IViewModePickerDialogFragmentListenerImplementor ImplReflowZoomInOut {
            get {
                if (weak_implementor_ReflowZoomInOut is null)
                    return null;
                if (weak_implementor_ReflowZoomInOut.IsAlive)
                    return weak_implementor_ReflowZoomInOut.Target as ViewModePickerDialogFragment.IViewModePickerDialogFragmentListenerImplementor;
                return null;
            }
            set {
                // The implementor is held only weakly here, with resurrection tracking. The
                // listener registered on the Java side is what keeps the peer in use.
                weak_implementor_ReflowZoomInOut = new System.WeakReference (value, true);
            }
        }

        /// <summary>
        /// This is a plain delegate, not an event, because the callback returns an int. The
        /// property setter replaces any earlier delegate rather than combining with it.
        /// </summary>
        public delegate int ViewModePickerDialogFragmentOnReflowZoomInOutHandler (bool p0);
        public ViewModePickerDialogFragmentOnReflowZoomInOutHandler ReflowZoomInOut {
            get {
                return ImplReflowZoomInOut?.OnReflowZoomInOutHandler;
            }
            set {
                // If no live implementor exists, one is made with the handler already set,
                // remembered weakly and registered with Java. Otherwise only its handler field is
                // replaced, and there is no new registration.
                var __i = ImplReflowZoomInOut;
                if (__i is null) {
                    __i = new ViewModePickerDialogFragment.IViewModePickerDialogFragmentListenerImplementor (this) {
                        OnReflowZoomInOutHandler = value,
                    };
                    ImplReflowZoomInOut = __i;
                    SetViewModePickerDialogFragmentListener (__i);
                } else {
                    // Assigning null here leaves the implementor registered. OnReflowZoomInOut
                    // then returns 0.
                    __i.OnReflowZoomInOutHandler = value;
                }
            }
        }

        public event EventHandler<ViewModeColorSelectedEventArgs> ViewModeColorSelected {
            add {
                // This event also uses the shared weak field and factory, so adding it when
                // another event already has handlers creates no second listener.
                global::Java.Interop.EventHelper.AddEventHandler<ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener, ViewModePickerDialogFragment.IViewModePickerDialogFragmentListenerImplementor> (
                        ref weak_implementor_SetViewModePickerDialogFragmentListener,
                        __CreateIViewModePickerDialogFragmentListenerImplementor,
                        SetViewModePickerDialogFragmentListener,
                        __h => __h.OnViewModeColorSelectedHandler += value);
            }
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener, ViewModePickerDialogFragment.IViewModePickerDialogFragmentListenerImplementor> (
                        ref weak_implementor_SetViewModePickerDialogFragmentListener,
                        ViewModePickerDialogFragment.IViewModePickerDialogFragmentListenerImplementor.__IsEmpty,
                        __v => SetViewModePickerDialogFragmentListener (null),
                        __h => __h.OnViewModeColorSelectedHandler -= value);
            }
        }

        public event EventHandler ViewModePickerDialogFragmentDismiss {
            add {
                // The dismiss event carries no data, so it uses the non-generic EventHandler.
                // Otherwise it follows the same add and remove pattern.
                global::Java.Interop.EventHelper.AddEventHandler<ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener, ViewModePickerDialogFragment.IViewModePickerDialogFragmentListenerImplementor> (
                        ref weak_implementor_SetViewModePickerDialogFragmentListener,
                        __CreateIViewModePickerDialogFragmentListenerImplementor,
                        SetViewModePickerDialogFragmentListener,
                        __h => __h.OnViewModePickerDialogFragmentDismissHandler += value);
            }
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener, ViewModePickerDialogFragment.IViewModePickerDialogFragmentListenerImplementor> (
                        ref weak_implementor_SetViewModePickerDialogFragmentListener,
                        ViewModePickerDialogFragment.IViewModePickerDialogFragmentListenerImplementor.__IsEmpty,
                        __v => SetViewModePickerDialogFragmentListener (null),
                        __h => __h.OnViewModePickerDialogFragmentDismissHandler -= value);
            }
        }

        public event EventHandler<ViewModeSelectedEventArgs> ViewModeSelected {
            add {
                // Add and remove work as for the other events. This one changes
                // OnViewModeSelectedHandler.
                global::Java.Interop.EventHelper.AddEventHandler<ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener, ViewModePickerDialogFragment.IViewModePickerDialogFragmentListenerImplementor> (
                        ref weak_implementor_SetViewModePickerDialogFragmentListener,
                        __CreateIViewModePickerDialogFragmentListenerImplementor,
                        SetViewModePickerDialogFragmentListener,
                        __h => __h.OnViewModeSelectedHandler += value);
            }
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener, ViewModePickerDialogFragment.IViewModePickerDialogFragmentListenerImplementor> (
                        ref weak_implementor_SetViewModePickerDialogFragmentListener,
                        ViewModePickerDialogFragment.IViewModePickerDialogFragmentListenerImplementor.__IsEmpty,
                        __v => SetViewModePickerDialogFragmentListener (null),
                        __h => __h.OnViewModeSelectedHandler -= value);
            }
        }

        /// <summary>
        /// The factory passes this fragment as the sender, so every event handler receives the
        /// fragment as its sender argument.
        /// </summary>
        private ViewModePickerDialogFragment.IViewModePickerDialogFragmentListenerImplementor __CreateIViewModePickerDialogFragmentListenerImplementor ()
        {
            return new ViewModePickerDialogFragment.IViewModePickerDialogFragmentListenerImplementor (this);
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='ViewModePickerDialogFragment']/constructor[@name='ViewModePickerDialogFragment' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe ViewModePickerDialogFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already non-zero when the runtime is activating a Java-created instance.
            // In that case no second Java object is made.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Passing GetType() means a managed subclass creates its own matching Java type
                // rather than the base class.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // FinishCreateInstance runs the Java no-argument constructor on the object just
                // allocated.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='ViewModePickerDialogFragment$SeparatedListAdapter']"
        [Register ("com/pdftron/pdf/dialog/ViewModePickerDialogFragment$SeparatedListAdapter", DoNotGenerateAcw=true)]
        protected internal class SeparatedListAdapter : global::Android.Widget.BaseAdapter
        {
            /// <summary>
            /// The 'new' hides the outer _members, so the adapter's own members resolve against the
            /// nested Java class and not against the fragment.
            /// </summary>
            internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/dialog/ViewModePickerDialogFragment$SeparatedListAdapter", typeof (SeparatedListAdapter));

            internal new static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            public override JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }

            protected override IntPtr ThresholdClass {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            protected override global::System.Type ThresholdType {
                get {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// This is used by the runtime to wrap existing Java adapter instances. No managed
            /// construction of a new Java adapter is bound.
            /// </summary>
            protected SeparatedListAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            static Delegate cb_getCount;
#pragma warning disable 0169
            static Delegate GetGetCountHandler ()
            {
                if (cb_getCount == null)
                    cb_getCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCount);
                return cb_getCount;
            }

            /// <summary>
            /// Java calls this when a managed subclass overrides Count. It returns that override's
            /// value to the adapter machinery.
            /// </summary>
            static int n_GetCount (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<ViewModePickerDialogFragment.SeparatedListAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.Count;
            }
#pragma warning restore 0169

            public override unsafe int Count {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='ViewModePickerDialogFragment$SeparatedListAdapter']/method[@name='getCount' and count(parameter)=0]"
                [Register ("getCount", "()I", "GetGetCountHandler")]
                get {
                    // Every read is a fresh Java getCount call, and no value is cached on the
                    // managed side.
                    return _members.InstanceMethods.InvokeVirtualInt32Method ("getCount.()I", this, null);
                }
            }

            static Delegate cb_getItem_I;
#pragma warning disable 0169
            static Delegate GetGetItem_IHandler ()
            {
                if (cb_getItem_I == null)
                    cb_getItem_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetItem_I);
                return cb_getItem_I;
            }

            /// <summary>
            /// The object returned by a GetItem override is turned into a local reference for the
            /// Java caller, or zero for null.
            /// </summary>
            static IntPtr n_GetItem_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = global::Java.Lang.Object.GetObject<ViewModePickerDialogFragment.SeparatedListAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.GetItem (p0));
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='ViewModePickerDialogFragment$SeparatedListAdapter']/method[@name='getItem' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("getItem", "(I)Ljava/lang/Object;", "GetGetItem_IHandler")]
            public override unsafe Java.Lang.Object GetItem (int p0)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                // The result wrapper takes ownership of the returned reference. Its concrete
                // managed type is whatever peer the runtime has or makes for that Java object.
                return global::Java.Lang.Object.GetObject<Java.Lang.Object> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getItem.(I)Ljava/lang/Object;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate cb_getItemId_I;
#pragma warning disable 0169
            static Delegate GetGetItemId_IHandler ()
            {
                if (cb_getItemId_I == null)
                    cb_getItemId_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, long>) n_GetItemId_I);
                return cb_getItemId_I;
            }

            /// <summary>
            /// This forwards position-based id lookups to a managed override and returns its long
            /// unchanged.
            /// </summary>
            static long n_GetItemId_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = global::Java.Lang.Object.GetObject<ViewModePickerDialogFragment.SeparatedListAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.GetItemId (p0);
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='ViewModePickerDialogFragment$SeparatedListAdapter']/method[@name='getItemId' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("getItemId", "(I)J", "GetGetItemId_IHandler")]
            public override unsafe long GetItemId (int p0)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                // The "J" signature means the Java method returns a 64-bit long, which matches the
                // override's type.
                return _members.InstanceMethods.InvokeVirtualInt64Method ("getItemId.(I)J", this, __args);
            }

            static Delegate cb_getView_ILandroid_view_View_Landroid_view_ViewGroup_;
#pragma warning disable 0169
            static Delegate GetGetView_ILandroid_view_View_Landroid_view_ViewGroup_Handler ()
            {
                if (cb_getView_ILandroid_view_View_Landroid_view_ViewGroup_ == null)
                    cb_getView_ILandroid_view_View_Landroid_view_ViewGroup_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr>) n_GetView_ILandroid_view_View_Landroid_view_ViewGroup_);
                return cb_getView_ILandroid_view_View_Landroid_view_ViewGroup_;
            }

            /// <summary>
            /// This bridges view requests: the recycled view and the parent are wrapped without
            /// ownership, and the returned view goes back as a local reference.
            /// </summary>
            static IntPtr n_GetView_ILandroid_view_View_Landroid_view_ViewGroup_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
            {
                var __this = global::Java.Lang.Object.GetObject<ViewModePickerDialogFragment.SeparatedListAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p1 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p1, JniHandleOwnership.DoNotTransfer);
                var p2 = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_p2, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.GetView (p0, p1, p2));
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='ViewModePickerDialogFragment$SeparatedListAdapter']/method[@name='getView' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='android.view.View'] and parameter[3][@type='android.view.ViewGroup']]"
            [Register ("getView", "(ILandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;", "GetGetView_ILandroid_view_View_Landroid_view_ViewGroup_Handler")]
            public override unsafe global::Android.Views.View GetView (int p0, global::Android.Views.View p1, global::Android.Views.ViewGroup p2)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (p0);
                // The recycled view is often null, and a null becomes a zero handle, which Java
                // sees as null.
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                __args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getView.(ILandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;", this, __args);
                var __rsval = global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                // Both KeepAlive calls come after the Java call, so the view and parent handles
                // stay valid during getView.
                GC.KeepAlive (p1);
                GC.KeepAlive (p2);
                return __rsval;
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='ViewModePickerDialogFragment$ViewModeEntryAdapter']"
        [Register ("com/pdftron/pdf/dialog/ViewModePickerDialogFragment$ViewModeEntryAdapter", DoNotGenerateAcw=true)]
        protected internal class ViewModeEntryAdapter : global::Android.Widget.ArrayAdapter
        {
            /// <summary>
            /// This table is separate from the outer one, so setEntries resolves on the nested
            /// entry adapter's Java class.
            /// </summary>
            internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/dialog/ViewModePickerDialogFragment$ViewModeEntryAdapter", typeof (ViewModeEntryAdapter));

            internal new static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            public override JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }

            protected override IntPtr ThresholdClass {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            protected override global::System.Type ThresholdType {
                get {
                    return _members.ManagedPeerType;
                }
            }

            protected ViewModeEntryAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            static Delegate cb_setEntries_Ljava_util_List_;
#pragma warning disable 0169
            static Delegate GetSetEntries_Ljava_util_List_Handler ()
            {
                if (cb_setEntries_Ljava_util_List_ == null)
                    cb_setEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEntries_Ljava_util_List_);
                return cb_setEntries_Ljava_util_List_;
            }

            static void n_SetEntries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<ViewModePickerDialogFragment.ViewModeEntryAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The Java list is wrapped as a managed list of dictionaries without taking
                // ownership, and its elements are converted as they are accessed.
                var p0 = JavaList<global::System.Collections.Generic.IDictionary<string, Java.Lang.Object>>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.SetEntries (p0);
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='ViewModePickerDialogFragment$ViewModeEntryAdapter']/method[@name='setEntries' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.util.Map&lt;java.lang.String, java.lang.Object&gt;&gt;']]"
            [Register ("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
            public virtual unsafe void SetEntries (global::System.Collections.Generic.IList<global::System.Collections.Generic.IDictionary<string, Java.Lang.Object>> p0)
            {
                // The managed list becomes a local Java List reference, which the finally deletes
                // after the call whether or not it throws.
                var native_p0 = JavaList<global::System.Collections.Generic.IDictionary<string, Java.Lang.Object>>.ToLocalJniHandle (p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setEntries.(Ljava/util/List;)V", this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                    // KeepAlive keeps the managed list reachable until the conversion and the Java
                    // call have both finished.
                    GC.KeepAlive (p0);
                }
            }

            // Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='ViewModePickerDialogFragment$ViewModeEntryAdapter$ViewHolder']"
            [Register ("com/pdftron/pdf/dialog/ViewModePickerDialogFragment$ViewModeEntryAdapter$ViewHolder", DoNotGenerateAcw=true)]
            public class ViewHolder : global::Java.Lang.Object
            {
                /// <summary>
                /// Only peer plumbing is bound for the holder class, and it exposes no fields or
                /// methods.
                /// </summary>
                internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/dialog/ViewModePickerDialogFragment$ViewModeEntryAdapter$ViewHolder", typeof (ViewHolder));

                internal new static IntPtr class_ref {
                    get {
                        return _members.JniPeerType.PeerReference.Handle;
                    }
                }

                public override JniPeerMembers JniPeerMembers {
                    get {
                        return _members;
                    }
                }

                protected override IntPtr ThresholdClass {
                    get {
                        return _members.JniPeerType.PeerReference.Handle;
                    }
                }

                protected override global::System.Type ThresholdType {
                    get {
                        return _members.ManagedPeerType;
                    }
                }

                protected ViewHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
                {
                }
            }
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='ViewModePickerDialogFragment']/interface[@name='ViewModePickerDialogFragment.ViewModePickerDialogFragmentListener']"
        [Register ("com/pdftron/pdf/dialog/ViewModePickerDialogFragment$ViewModePickerDialogFragmentListener", "", "pdftron.PDF.Dialog.ViewModePickerDialogFragment/IViewModePickerDialogFragmentListenerInvoker")]
        public interface IViewModePickerDialogFragmentListener : IJavaObject, IDisposable
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='ViewModePickerDialogFragment']/interface[@name='ViewModePickerDialogFragment.ViewModePickerDialogFragmentListener']/method[@name='checkTabConversionAndAlert' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
            [Register ("checkTabConversionAndAlert", "(IZ)Z", "GetCheckTabConversionAndAlert_IZHandler:pdftron.PDF.Dialog.ViewModePickerDialogFragment/IViewModePickerDialogFragmentListenerInvoker, Tools")]
            bool CheckTabConversionAndAlert (int p0, bool p1);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='ViewModePickerDialogFragment']/interface[@name='ViewModePickerDialogFragment.ViewModePickerDialogFragmentListener']/method[@name='onCustomColorModeSelected' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
            [Register ("onCustomColorModeSelected", "(II)Z", "GetOnCustomColorModeSelected_IIHandler:pdftron.PDF.Dialog.ViewModePickerDialogFragment/IViewModePickerDialogFragmentListenerInvoker, Tools")]
            bool OnCustomColorModeSelected (int bgColor, int txtColor);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='ViewModePickerDialogFragment']/interface[@name='ViewModePickerDialogFragment.ViewModePickerDialogFragmentListener']/method[@name='onReflowZoomInOut' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register ("onReflowZoomInOut", "(Z)I", "GetOnReflowZoomInOut_ZHandler:pdftron.PDF.Dialog.ViewModePickerDialogFragment/IViewModePickerDialogFragmentListenerInvoker, Tools")]
            int OnReflowZoomInOut (bool p0);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='ViewModePickerDialogFragment']/interface[@name='ViewModePickerDialogFragment.ViewModePickerDialogFragmentListener']/method[@name='onViewModeColorSelected' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("onViewModeColorSelected", "(I)Z", "GetOnViewModeColorSelected_IHandler:pdftron.PDF.Dialog.ViewModePickerDialogFragment/IViewModePickerDialogFragmentListenerInvoker, Tools")]
            bool OnViewModeColorSelected (int colorMode);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='ViewModePickerDialogFragment']/interface[@name='ViewModePickerDialogFragment.ViewModePickerDialogFragmentListener']/method[@name='onViewModePickerDialogFragmentDismiss' and count(parameter)=0]"
            [Register ("onViewModePickerDialogFragmentDismiss", "()V", "GetOnViewModePickerDialogFragmentDismissHandler:pdftron.PDF.Dialog.ViewModePickerDialogFragment/IViewModePickerDialogFragmentListenerInvoker, Tools")]
            void OnViewModePickerDialogFragmentDismiss ();

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='ViewModePickerDialogFragment']/interface[@name='ViewModePickerDialogFragment.ViewModePickerDialogFragmentListener']/method[@name='onViewModeSelected' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("onViewModeSelected", "(Ljava/lang/String;)V", "GetOnViewModeSelected_Ljava_lang_String_Handler:pdftron.PDF.Dialog.ViewModePickerDialogFragment/IViewModePickerDialogFragmentListenerInvoker, Tools")]
            void OnViewModeSelected (string viewMode);

        }

        /// <summary>
        /// This wraps a Java object that implements the listener interface. Each interface method
        /// looks up the Java method on the object's real class and calls it through JNI.
        /// </summary>
        [Register ("com/pdftron/pdf/dialog/ViewModePickerDialogFragment$ViewModePickerDialogFragmentListener", DoNotGenerateAcw=true)]
        internal class IViewModePickerDialogFragmentListenerInvoker : global::Java.Lang.Object, IViewModePickerDialogFragmentListener {

            internal new static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/dialog/ViewModePickerDialogFragment$ViewModePickerDialogFragmentListener", typeof (IViewModePickerDialogFragmentListenerInvoker));

            /// <summary>
            /// This is a global reference to the wrapped object's actual class. Every method ID
            /// lookup uses it, and Dispose releases it.
            /// </summary>
            IntPtr class_ref;

            public static IViewModePickerDialogFragmentListener GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IViewModePickerDialogFragmentListener> (handle, transfer);
            }

            /// <summary>
            /// This runs before the base constructor. A handle that is not an instance of the
            /// listener interface fails here with InvalidCastException naming its real Java class,
            /// before any wrapper is set up.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.dialog.ViewModePickerDialogFragment.ViewModePickerDialogFragmentListener"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                // The global class reference is released before base disposal. Setting it to zero
                // afterwards makes a repeated Dispose skip the delete.
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public IViewModePickerDialogFragmentListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // GetObjectClass returns a local reference. It is promoted to a global one so it
                // outlives the current JNI frame, and then the local one is deleted.
                IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            static IntPtr java_class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                // This returns the object's own class rather than the interface, so dispatch is
                // decided by what the wrapped instance really is.
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            static Delegate cb_checkTabConversionAndAlert_IZ;
#pragma warning disable 0169
            static Delegate GetCheckTabConversionAndAlert_IZHandler ()
            {
                if (cb_checkTabConversionAndAlert_IZ == null)
                    cb_checkTabConversionAndAlert_IZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool, bool>) n_CheckTabConversionAndAlert_IZ);
                return cb_checkTabConversionAndAlert_IZ;
            }

            /// <summary>
            /// The interface's Register connectors point here, so Java calls on a managed listener
            /// such as the implementor reach its CheckTabConversionAndAlert through this callback.
            /// </summary>
            static bool n_CheckTabConversionAndAlert_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
            {
                var __this = global::Java.Lang.Object.GetObject<ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.CheckTabConversionAndAlert (p0, p1);
            }
#pragma warning restore 0169

            /// <summary>
            /// The method ID is cached per invoker instance. It stays zero until the first call,
            /// which then does one GetMethodID lookup.
            /// </summary>
            IntPtr id_checkTabConversionAndAlert_IZ;
            public unsafe bool CheckTabConversionAndAlert (int p0, bool p1)
            {
                if (id_checkTabConversionAndAlert_IZ == IntPtr.Zero)
                    id_checkTabConversionAndAlert_IZ = JNIEnv.GetMethodID (class_ref, "checkTabConversionAndAlert", "(IZ)Z");
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                // The Java boolean result is returned unchanged to the managed caller.
                return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_checkTabConversionAndAlert_IZ, __args);
            }

            static Delegate cb_onCustomColorModeSelected_II;
#pragma warning disable 0169
            static Delegate GetOnCustomColorModeSelected_IIHandler ()
            {
                if (cb_onCustomColorModeSelected_II == null)
                    cb_onCustomColorModeSelected_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, bool>) n_OnCustomColorModeSelected_II);
                return cb_onCustomColorModeSelected_II;
            }

            /// <summary>
            /// This routes Java's two-int callback to the managed listener and returns its boolean
            /// to Java.
            /// </summary>
            static bool n_OnCustomColorModeSelected_II (IntPtr jnienv, IntPtr native__this, int bgColor, int txtColor)
            {
                var __this = global::Java.Lang.Object.GetObject<ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.OnCustomColorModeSelected (bgColor, txtColor);
            }
#pragma warning restore 0169

            IntPtr id_onCustomColorModeSelected_II;
            public unsafe bool OnCustomColorModeSelected (int bgColor, int txtColor)
            {
                if (id_onCustomColorModeSelected_II == IntPtr.Zero)
                    id_onCustomColorModeSelected_II = JNIEnv.GetMethodID (class_ref, "onCustomColorModeSelected", "(II)Z");
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (bgColor);
                __args [1] = new JValue (txtColor);
                return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onCustomColorModeSelected_II, __args);
            }

            static Delegate cb_onReflowZoomInOut_Z;
#pragma warning disable 0169
            static Delegate GetOnReflowZoomInOut_ZHandler ()
            {
                if (cb_onReflowZoomInOut_Z == null)
                    cb_onReflowZoomInOut_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int>) n_OnReflowZoomInOut_Z);
                return cb_onReflowZoomInOut_Z;
            }

            /// <summary>
            /// The int that the managed listener returns is passed back to Java as the callback
            /// result.
            /// </summary>
            static int n_OnReflowZoomInOut_Z (IntPtr jnienv, IntPtr native__this, bool p0)
            {
                var __this = global::Java.Lang.Object.GetObject<ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.OnReflowZoomInOut (p0);
            }
#pragma warning restore 0169

            IntPtr id_onReflowZoomInOut_Z;
            public unsafe int OnReflowZoomInOut (bool p0)
            {
                if (id_onReflowZoomInOut_Z == IntPtr.Zero)
                    id_onReflowZoomInOut_Z = JNIEnv.GetMethodID (class_ref, "onReflowZoomInOut", "(Z)I");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // CallIntMethod is used because this is the only listener method that returns an
                // int.
                return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_onReflowZoomInOut_Z, __args);
            }

            static Delegate cb_onViewModeColorSelected_I;
#pragma warning disable 0169
            static Delegate GetOnViewModeColorSelected_IHandler ()
            {
                if (cb_onViewModeColorSelected_I == null)
                    cb_onViewModeColorSelected_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_OnViewModeColorSelected_I);
                return cb_onViewModeColorSelected_I;
            }

            static bool n_OnViewModeColorSelected_I (IntPtr jnienv, IntPtr native__this, int colorMode)
            {
                var __this = global::Java.Lang.Object.GetObject<ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The managed listener's boolean becomes the Java return value of
                // onViewModeColorSelected.
                return __this.OnViewModeColorSelected (colorMode);
            }
#pragma warning restore 0169

            IntPtr id_onViewModeColorSelected_I;
            public unsafe bool OnViewModeColorSelected (int colorMode)
            {
                if (id_onViewModeColorSelected_I == IntPtr.Zero)
                    id_onViewModeColorSelected_I = JNIEnv.GetMethodID (class_ref, "onViewModeColorSelected", "(I)Z");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (colorMode);
                return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onViewModeColorSelected_I, __args);
            }

            static Delegate cb_onViewModePickerDialogFragmentDismiss;
#pragma warning disable 0169
            static Delegate GetOnViewModePickerDialogFragmentDismissHandler ()
            {
                if (cb_onViewModePickerDialogFragmentDismiss == null)
                    cb_onViewModePickerDialogFragmentDismiss = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnViewModePickerDialogFragmentDismiss);
                return cb_onViewModePickerDialogFragmentDismiss;
            }

            static void n_OnViewModePickerDialogFragmentDismiss (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // This callback has no arguments and returns nothing, so it just forwards the
                // call.
                __this.OnViewModePickerDialogFragmentDismiss ();
            }
#pragma warning restore 0169

            IntPtr id_onViewModePickerDialogFragmentDismiss;
            public void OnViewModePickerDialogFragmentDismiss ()
            {
                if (id_onViewModePickerDialogFragmentDismiss == IntPtr.Zero)
                    id_onViewModePickerDialogFragmentDismiss = JNIEnv.GetMethodID (class_ref, "onViewModePickerDialogFragmentDismiss", "()V");
                // A void call with no arguments needs no argument block.
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onViewModePickerDialogFragmentDismiss);
            }

            static Delegate cb_onViewModeSelected_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetOnViewModeSelected_Ljava_lang_String_Handler ()
            {
                if (cb_onViewModeSelected_Ljava_lang_String_ == null)
                    cb_onViewModeSelected_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnViewModeSelected_Ljava_lang_String_);
                return cb_onViewModeSelected_Ljava_lang_String_;
            }

            static void n_OnViewModeSelected_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_viewMode)
            {
                var __this = global::Java.Lang.Object.GetObject<ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The Java string is copied into a managed string without taking the caller's
                // reference.
                string p0 = JNIEnv.GetString (native_viewMode, JniHandleOwnership.DoNotTransfer);
                __this.OnViewModeSelected (p0);
            }
#pragma warning restore 0169

            IntPtr id_onViewModeSelected_Ljava_lang_String_;
            public unsafe void OnViewModeSelected (string viewMode)
            {
                if (id_onViewModeSelected_Ljava_lang_String_ == IntPtr.Zero)
                    id_onViewModeSelected_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onViewModeSelected", "(Ljava/lang/String;)V");
                // The string is turned into a local Java reference for the call and deleted right
                // after it returns.
                IntPtr native_viewMode = JNIEnv.NewString (viewMode);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_viewMode);
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onViewModeSelected_Ljava_lang_String_, __args);
                JNIEnv.DeleteLocalRef (native_viewMode);
            }

        }

        /// <summary>
        /// This carries the arguments of checkTabConversionAndAlert. Handled is the only settable
        /// member, and its final value becomes the callback's boolean result.
        /// </summary>
        public class CheckTabConversionAndAlertEventArgs : global::System.EventArgs
        {

            public CheckTabConversionAndAlertEventArgs (bool handled, int p0, bool p1)
            {
                // The implementor always constructs this with handled set to true, so a handler
                // that never touches Handled answers true.
                this.handled = handled;
                this.p0 = p0;
                this.p1 = p1;
            }

            bool handled;
            public bool Handled {
                get { return handled; }
                set { handled = value; }
            }

            int p0;
            public int P0 {
                get { return p0; }
            }

            bool p1;
            public bool P1 {
                get { return p1; }
            }
        }

        /// <summary>
        /// This carries the two colour ints passed to onCustomColorModeSelected, plus the Handled
        /// flag that the implementor returns to Java.
        /// </summary>
        public class CustomColorModeSelectedEventArgs : global::System.EventArgs
        {

            public CustomColorModeSelectedEventArgs (bool handled, int bgColor, int txtColor)
            {
                this.handled = handled;
                this.bgColor = bgColor;
                this.txtColor = txtColor;
            }

            bool handled;
            public bool Handled {
                get { return handled; }
                set { handled = value; }
            }

            int bgColor;
            public int BgColor {
                get { return bgColor; }
            }

            int txtColor;
            public int TxtColor {
                get { return txtColor; }
            }
        }

        /// <summary>
        /// This carries the colour-mode int, and Handled decides the boolean the implementor
        /// returns to Java.
        /// </summary>
        public class ViewModeColorSelectedEventArgs : global::System.EventArgs
        {

            public ViewModeColorSelectedEventArgs (bool handled, int colorMode)
            {
                this.handled = handled;
                this.colorMode = colorMode;
            }

            bool handled;
            public bool Handled {
                get { return handled; }
                set { handled = value; }
            }

            int colorMode;
            public int ColorMode {
                get { return colorMode; }
            }
        }

        /// <summary>
        /// There is no Handled flag here, because onViewModeSelected returns void and Java has
        /// nothing to receive.
        /// </summary>
        public class ViewModeSelectedEventArgs : global::System.EventArgs
        {

            public ViewModeSelectedEventArgs (string viewMode)
            {
                this.viewMode = viewMode;
            }

            string viewMode;
            public string ViewMode {
                get { return viewMode; }
            }
        }

        /// <summary>
        /// This is registered under a Java peer class name, so Java can hold a real listener object
        /// whose calls are sent into this managed class.
        /// </summary>
        [global::Android.Runtime.Register ("mono/com/pdftron/pdf/dialog/ViewModePickerDialogFragment_ViewModePickerDialogFragmentListenerImplementor")]
        internal sealed class IViewModePickerDialogFragmentListenerImplementor : global::Java.Lang.Object, IViewModePickerDialogFragmentListener {
            object sender;

            /// <summary>
            /// The Java peer is allocated first and handed to the base constructor, which takes
            /// ownership of the local reference. Then FinishCreateInstance runs its constructor,
            /// and the sender is stored.
            /// </summary>
            public IViewModePickerDialogFragmentListenerImplementor (object sender)
                : base (
                    global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/dialog/ViewModePickerDialogFragment_ViewModePickerDialogFragmentListenerImplementor", "()V"),
                    JniHandleOwnership.TransferLocalRef)
            {
                global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                this.sender = sender;
            }

            public System.EventHandler<ViewModePickerDialogFragment.CheckTabConversionAndAlertEventArgs> CheckTabConversionAndAlertHandler;
            public bool CheckTabConversionAndAlert (int p0, bool p1)
            {
                // The handler is copied to a local before the null check, so an unsubscribe
                // between the check and the call cannot make the call fail.
                var __h = CheckTabConversionAndAlertHandler;
                // With no subscribers the result is false. With subscribers the result is Handled,
                // which starts as true. For example, one handler that sets Handled to false makes
                // the result false; if several handlers run, the last value written wins.
                if (__h == null)
                    return default(bool);
                var __e = new ViewModePickerDialogFragment.CheckTabConversionAndAlertEventArgs (true, p0, p1);
                __h (sender, __e);
                return __e.Handled;
            }

            public System.EventHandler<ViewModePickerDialogFragment.CustomColorModeSelectedEventArgs> OnCustomColorModeSelectedHandler;
            public bool OnCustomColorModeSelected (int bgColor, int txtColor)
            {
                // This is the same pattern: false with no subscribers, otherwise the Handled value
                // left by the handlers, starting from true.
                var __h = OnCustomColorModeSelectedHandler;
                if (__h == null)
                    return default(bool);
                var __e = new ViewModePickerDialogFragment.CustomColorModeSelectedEventArgs (true, bgColor, txtColor);
                __h (sender, __e);
                return __e.Handled;
            }

            public ViewModePickerDialogFragment.ViewModePickerDialogFragmentOnReflowZoomInOutHandler OnReflowZoomInOutHandler;
            public int OnReflowZoomInOut (bool p0)
            {
                var __h = OnReflowZoomInOutHandler;
                // Only one delegate is called, and 0 is returned when ReflowZoomInOut was never
                // set or was set to null.
                return __h != null ? __h (p0) : default (int);
            }

            public System.EventHandler<ViewModePickerDialogFragment.ViewModeColorSelectedEventArgs> OnViewModeColorSelectedHandler;
            public bool OnViewModeColorSelected (int colorMode)
            {
                var __h = OnViewModeColorSelectedHandler;
                // With no handler this returns false. Otherwise the shared args start Handled at
                // true, and the handlers may change it.
                if (__h == null)
                    return default(bool);
                var __e = new ViewModePickerDialogFragment.ViewModeColorSelectedEventArgs (true, colorMode);
                __h (sender, __e);
                return __e.Handled;
            }

            public System.EventHandler OnViewModePickerDialogFragmentDismissHandler;
            public void OnViewModePickerDialogFragmentDismiss ()
            {
                var __h = OnViewModePickerDialogFragmentDismissHandler;
                // Each dismiss raises a new empty EventArgs with the fragment as sender, and it is
                // skipped when nobody subscribes.
                if (__h != null)
                    __h (sender, new global::System.EventArgs ());
            }

            public System.EventHandler<ViewModePickerDialogFragment.ViewModeSelectedEventArgs> OnViewModeSelectedHandler;
            public void OnViewModeSelected (string viewMode)
            {
                // The view-mode string is handed to the handlers unchanged, including null.
                var __h = OnViewModeSelectedHandler;
                if (__h != null)
                    __h (sender, new ViewModePickerDialogFragment.ViewModeSelectedEventArgs (viewMode));
            }

            internal static bool __IsEmpty (ViewModePickerDialogFragment.IViewModePickerDialogFragmentListenerImplementor value)
            {
                // This is true only when all six handler fields are null. The event remove paths
                // use it to decide when to detach the listener. Because the reflow delegate is
                // included, an implementor that still has it set never counts as empty.
                return value.CheckTabConversionAndAlertHandler == null && value.OnCustomColorModeSelectedHandler == null && value.OnReflowZoomInOutHandler == null && value.OnViewModeColorSelectedHandler == null && value.OnViewModePickerDialogFragmentDismissHandler == null && value.OnViewModeSelectedHandler == null;
            }
        }
    }
}
