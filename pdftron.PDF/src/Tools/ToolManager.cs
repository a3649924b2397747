/*
 * Exposes a Java tool manager class to managed code and lets managed subclasses override its
 * members. Each property forwards managed calls into Java through the shared _members table, using
 * a member string of the form "name.(args)return". Calls in the other direction go through the
 * Register attributes, each of which names a static Get...Handler method. That method lazily
 * builds and caches a delegate around an n_... function; Java calls the delegate, which finds the
 * managed peer with GetObject and forwards to the same virtual property. The public constructor
 * must create the Java instance before any property is used.
 */
using Android.Runtime;
using Android.Views;
using Java.Interop;
using Java.Lang;
using System;
using System.Text;

namespace pdftron.PDF.Tools
{
    /// <summary>
    /// The ToolManager class
    /// </summary>
    [Register("com/pdftron/pdf/tools/ToolManager", DoNotGenerateAcw = true)]
    public partial class ToolManager : Java.Lang.Object, global::ixratra.PDF.PDFViewCtrl.IActionCompletedListener, global::ixratra.PDF.PDFViewCtrl.IToolManager
    {
        /// <summary>
        /// Cached connector delegates, one for each Java method that a managed subclass can
        /// override. Each starts null, is filled on the first call to its matching Get...Handler
        /// method, and is then reused. The suffix after the method name mirrors the JNI parameter
        /// signature, so overloads get distinct fields.
        /// </summary>
        private static Delegate cb_getAddImageStamperTool;
        private static Delegate cb_setAddImageStamperTool_Z;
        private static Delegate cb_getAnnotManager;
        private static Delegate cb_isAnnotPermissionCheckEnabled;
        private static Delegate cb_setAnnotPermissionCheckEnabled_Z;
        private static Delegate cb_getAnnotationToolbarHeight;
        private static Delegate cb_getAuthorId;
        private static Delegate cb_setAuthorId_Ljava_lang_String_;
        private static Delegate cb_isAutoResizeFreeText;
        private static Delegate cb_setAutoResizeFreeText_Z;
        private static Delegate cb_isAutoSelectAnnotation;
        private static Delegate cb_setAutoSelectAnnotation_Z;
        private static Delegate cb_isBuiltInPageNumberIndicatorVisible;
        private static Delegate cb_setBuiltInPageNumberIndicatorVisible_Z;
        private static Delegate cb_getCacheFileName;
        private static Delegate cb_setCacheFileName_Ljava_lang_String_;
        private static Delegate cb_isCopyAnnotatedTextToNoteEnabled;
        private static Delegate cb_setCopyAnnotatedTextToNoteEnabled_Z;
        private static Delegate cb_getCurrentActivity;
        private static Delegate cb_setCurrentActivity_Landroid_support_v4_app_FragmentActivity_;
        private static Delegate cb_isDoubleTapToZoom;
        private static Delegate cb_setDoubleTapToZoom_Z;
        private static Delegate cb_isEditFreeTextOnTap;
        private static Delegate cb_setEditFreeTextOnTap_Z;
        private static Delegate cb_getFreeTextCacheFileName;
        private static Delegate cb_getFreeTextFonts;
        private static Delegate cb_setFreeTextFonts_Ljava_util_Set_;
        private static Delegate cb_hasCurrentActivity;
        private static Delegate cb_isInkSmoothingEnabled;
        private static Delegate cb_setInkSmoothingEnabled_Z;
        private static Delegate cb_isCreatingAnnotation;
        private static Delegate cb_isOpenEditToolbarFromPan;
        private static Delegate cb_isQuickMenuDisabled;
        private static Delegate cb_isShowSavedSignature;
        private static Delegate cb_isSkipNextTapEvent;
        private static Delegate cb_isNightMode;
        private static Delegate cb_setNightMode_Z;
        private static Delegate cb_getOldTools;
        private static Delegate cb_getPDFViewCtrl;
        private static Delegate cb_isQuickMenuJustClosed;
        private static Delegate cb_setQuickMenuJustClosed_Z;
        private static Delegate cb_isReadOnly;
        private static Delegate cb_setReadOnly_Z;
        private static Delegate cb_isRealTimeAnnotEdit;
        private static Delegate cb_setRealTimeAnnotEdit_Z;
        private static Delegate cb_getSelectedAnnotId;
        private static Delegate cb_isShowAnnotIndicators;
        private static Delegate cb_setShowAnnotIndicators_Z;
        private static Delegate cb_isShowAuthorDialog;
        private static Delegate cb_setShowAuthorDialog_Z;
        private static Delegate cb_getStickyNoteShowPopup;
        private static Delegate cb_setStickyNoteShowPopup_Z;
        private static Delegate cb_isStylusAsPen;
        private static Delegate cb_setStylusAsPen_Z;
        private static Delegate cb_getTTS;
        private static Delegate cb_isTextMarkupAdobeHack;
        private static Delegate cb_setTextMarkupAdobeHack_Z;
        private static Delegate cb_getTool;
        private static Delegate cb_setTool_Lcom_pdftron_pdf_tools_ToolManager_Tool_;
        private static Delegate cb_getToolbarHeight;
        private static Delegate cb_getUndoRedoManger;
        private static Delegate cb_addAnnotationModificationListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationModificationListener_;
        private static Delegate cb_addCustomizedTool_Lcom_pdftron_pdf_tools_Tool_;
        private static Delegate cb_addCustomizedTool_Lcom_pdftron_pdf_tools_Tool_arrayLjava_lang_Object_;
        private static Delegate cb_addCustomizedTool_Ljava_util_HashMap_;
        private static Delegate cb_addCustomizedToolParams_Ljava_util_HashMap_;
        private static Delegate cb_addOnLayoutListener_Lcom_pdftron_pdf_tools_ToolManager_OnLayoutListener_;
        private static Delegate cb_addPdfDocModificationListener_Lcom_pdftron_pdf_tools_ToolManager_PdfDocModificationListener_;
        private static Delegate cb_addPendingFreeText_Lcom_pdftron_pdf_model_FreeTextInfo_Z;
        private static Delegate cb_addToolChangedListener_Lcom_pdftron_pdf_tools_ToolManager_ToolChangedListener_;
        private static Delegate cb_annotationCouldNotBeAdded_Ljava_lang_String_;
        private static Delegate cb_canResumePdfDocWithoutReloading;
        private static Delegate cb_createDefaultTool;
        private static Delegate cb_createTool_Lcom_pdftron_pdf_tools_ToolManager_ToolModeBase_Lcom_pdftron_pdf_tools_ToolManager_Tool_;
        private static Delegate cb_defineTranslateSelected_Ljava_lang_String_Landroid_graphics_RectF_Ljava_lang_Boolean_;
        private static Delegate cb_deselectAll;
        private static Delegate cb_destroy;
        private static Delegate cb_disableAnnotEditing_arrayLjava_lang_Integer_;
        private static Delegate cb_disableToolMode_arrayLcom_pdftron_pdf_tools_ToolManager_ToolMode_;
        private static Delegate cb_editInkAnnots;
        private static Delegate cb_enableAnnotEditing_arrayLjava_lang_Integer_;
        private static Delegate cb_enableAnnotManager_Ljava_lang_String_;
        private static Delegate cb_enableAnnotManager_Ljava_lang_String_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_AnnotManager_AnnotationSyncingListener_;
        private static Delegate cb_enableAnnotManager_Ljava_lang_String_Lcom_pdftron_pdf_tools_AnnotManager_AnnotationSyncingListener_;
        private static Delegate cb_enableToolMode_arrayLcom_pdftron_pdf_tools_ToolManager_ToolMode_;
        private static Delegate cb_generateKey;
        private static Delegate cb_handleAnnotationChanged_Ljava_lang_String_ZLorg_json_JSONArray_;
        private static Delegate cb_handleGotNewAnnotationData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
        private static Delegate cb_handleUnreadMessageCountChanged_Lorg_json_JSONArray_;
        private static Delegate cb_hideBuiltInPageNumber;
        private static Delegate cb_initTTS;
        private static Delegate cb_isAnnotEditingDisabled_I;
        private static Delegate cb_isToolModeDisabled_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
        private static Delegate cb_onActionCompleted_Lcom_pdftron_pdf_Action_;
        private static Delegate cb_onAttachFileSelected_Landroid_graphics_PointF_;
        private static Delegate cb_onChangePointerIcon_Landroid_view_PointerIcon_;
        private static Delegate cb_onClose;
        private static Delegate cb_onConfigurationChanged_Landroid_content_res_Configuration_;
        private static Delegate cb_onControlReady;
        private static Delegate cb_onCustomEvent_Ljava_lang_Object_;
        private static Delegate cb_onDestroy;
        private static Delegate cb_onDocumentDownloadEvent_Lcom_pdftron_pdf_PDFViewCtrl_DownloadState_IIILjava_lang_String_;
        private static Delegate cb_onDoubleTap_Landroid_view_MotionEvent_;
        private static Delegate cb_onDoubleTapEnd_Landroid_view_MotionEvent_;
        private static Delegate cb_onDoubleTapEvent_Landroid_view_MotionEvent_;
        private static Delegate cb_onDoubleTapZoomAnimationBegin;
        private static Delegate cb_onDoubleTapZoomAnimationEnd;
        private static Delegate cb_onDown_Landroid_view_MotionEvent_;
        private static Delegate cb_onDraw_Landroid_graphics_Canvas_Landroid_graphics_Matrix_;
        private static Delegate cb_onDrawEdgeEffects_Landroid_graphics_Canvas_II;
        private static Delegate cb_onFileAttachmentSelected_Lcom_pdftron_pdf_annots_FileAttachment_;
        private static Delegate cb_onFlingStop;
        private static Delegate cb_onFreehandStylusUsedFirstTime;
        private static Delegate cb_onGenericMotionEvent_Landroid_view_MotionEvent_;
        private static Delegate cb_onImageSignatureSelected_Landroid_graphics_PointF_ILjava_lang_Long_;
        private static Delegate cb_onImageStamperSelected_Landroid_graphics_PointF_;
        private static Delegate cb_onInkEditSelected_Lcom_pdftron_pdf_Annot_;
        private static Delegate cb_onInlineFreeTextEditingStarted;
        private static Delegate cb_onKeyUp_ILandroid_view_KeyEvent_;
        private static Delegate cb_onLayout_ZIIII;
        private static Delegate cb_onLongPress_Landroid_view_MotionEvent_;
        private static Delegate cb_onMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF;
        private static Delegate cb_onOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
        private static Delegate cb_onOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
        private static Delegate cb_onPageTurning_II;
        private static Delegate cb_onPointerDown_Landroid_view_MotionEvent_;
        private static Delegate cb_onPostSingleTapConfirmed;
        private static Delegate cb_onPullEdgeEffects_IF;
        private static Delegate cb_onQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_;
        private static Delegate cb_onQuickMenuDismissed;
        private static Delegate cb_onQuickMenuShown;
        private static Delegate cb_onReleaseEdgeEffects;
        private static Delegate cb_onRenderingFinished;
        private static Delegate cb_onScale_FF;
        private static Delegate cb_onScaleBegin_FF;
        private static Delegate cb_onScaleEnd_FF;
        private static Delegate cb_onScrollChanged_IIII;
        private static Delegate cb_onSetDoc;
        private static Delegate cb_onShowPress_Landroid_view_MotionEvent_;
        private static Delegate cb_onShowQuickMenu_Lcom_pdftron_pdf_Annot_;
        private static Delegate cb_onSingleTapConfirmed_Landroid_view_MotionEvent_;
        private static Delegate cb_onSingleTapUp_Landroid_view_MotionEvent_;
        private static Delegate cb_onSystemFontsFinishedLoaded;
        private static Delegate cb_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_;
        private static Delegate cb_raiseAllAnnotationsRemovedEvent;
        private static Delegate cb_raiseAnnotationActionEvent;
        private static Delegate cb_raiseAnnotationsAddedEvent_Ljava_util_Map_;
        private static Delegate cb_raiseAnnotationsModifiedEvent_Ljava_util_Map_Landroid_os_Bundle_;
        private static Delegate cb_raiseAnnotationsPreModifyEvent_Ljava_util_Map_;
        private static Delegate cb_raiseAnnotationsPreRemoveEvent_Ljava_util_Map_;
        private static Delegate cb_raiseAnnotationsRemovedEvent_I;
        private static Delegate cb_raiseAnnotationsRemovedEvent_Ljava_util_Map_;
        private static Delegate cb_raiseBookmarkModified;
        private static Delegate cb_raiseInterceptAnnotationHandlingEvent_Lcom_pdftron_pdf_Annot_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
        private static Delegate cb_raiseInterceptDialogEvent_Landroid_app_AlertDialog_;
        private static Delegate cb_raisePageMoved_II;
        private static Delegate cb_raisePagesAdded_Ljava_util_List_;
        private static Delegate cb_raisePagesCropped;
        private static Delegate cb_raisePagesDeleted_Ljava_util_List_;
        private static Delegate cb_raisePagesRotated_Ljava_util_List_;
        private static Delegate cb_removeAnnotationModificationListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationModificationListener_;
        private static Delegate cb_removeOnLayoutListener_Lcom_pdftron_pdf_tools_ToolManager_OnLayoutListener_;
        private static Delegate cb_removePdfDocModificationListener_Lcom_pdftron_pdf_tools_ToolManager_PdfDocModificationListener_;
        private static Delegate cb_removeToolChangedListener_Lcom_pdftron_pdf_tools_ToolManager_ToolChangedListener_;
        private static Delegate cb_reselectAnnot;
        private static Delegate cb_resetIndicator;
        private static Delegate cb_resetSkipNextTapEvent;
        private static Delegate cb_selectAnnot_Lcom_pdftron_pdf_Annot_I;
        private static Delegate cb_selectAnnot_Ljava_lang_String_I;
        private static Delegate cb_setAdvancedAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_AdvancedAnnotationListener_;
        private static Delegate cb_setAnnotationToolbarListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationToolbarListener_;
        private static Delegate cb_setBasicAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_BasicAnnotationListener_;
        private static Delegate cb_setCanOpenEditToolbarFromPan_Z;
        private static Delegate cb_setCanResumePdfDocWithoutReloading_Z;
        private static Delegate cb_setDefaultToolCLass_Ljava_lang_Class_;
        private static Delegate cb_setDisableQuickMenu_Z;
        private static Delegate cb_setEditInkAnnots_Z;
        private static Delegate cb_setExternalAnnotationManagerListener_Lcom_pdftron_pdf_tools_ToolManager_ExternalAnnotationManagerListener_;
        private static Delegate cb_setOnGenericMotionEventListener_Lcom_pdftron_pdf_tools_ToolManager_OnGenericMotionEventListener_;
        private static Delegate cb_setPreToolManagerListener_Lcom_pdftron_pdf_tools_ToolManager_PreToolManagerListener_;
        private static Delegate cb_setQuickMenuListener_Lcom_pdftron_pdf_tools_ToolManager_QuickMenuListener_;
        private static Delegate cb_setSelectedAnnot_Lcom_pdftron_pdf_Annot_I;
        private static Delegate cb_setShowSavedSignatures_Z;
        private static Delegate cb_setSpecialAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_SpecialAnnotationListener_;
        private static Delegate cb_showBuiltInPageNumber;
        private static Delegate cb_skipNextTapEvent;

        private WeakReference weak_implementor_AddAnnotationModificationListener;
        private WeakReference weak_implementor_AddOnLayoutListener;
        private WeakReference weak_implementor_AddPdfDocModificationListener;
        private WeakReference weak_implementor_AddToolChangedListener;
        private WeakReference weak_implementor_SetAdvancedAnnotationListener;
        private WeakReference weak_implementor_AnnotationToolbarHeightEvent;
        private WeakReference weak_implementor_ToolbarHeightEvent;
        private WeakReference weak_implementor_SetAnnotationToolbarListener;
        private WeakReference weak_implementor_SetBasicAnnotationListener;
        private WeakReference weak_implementor_ExternalAnnotationManager;
        private WeakReference weak_implementor_SetExternalAnnotationManagerListener;
        private WeakReference weak_implementor_SetOnGenericMotionEventListener;
        private WeakReference weak_implementor_SetPreToolManagerListener;
        private WeakReference weak_implementor_SetQuickMenuListener;
        private WeakReference weak_implementor_SetSpecialAnnotationListener;

        /// <summary>
        /// Handle of the Java class object described by _members, for code that needs this class as
        /// a JNI class argument.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the runtime the member table that caches method IDs for this class; the
        /// InvokeVirtual... calls below look up methods through it.
        /// </summary>
        public override JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Together with ThresholdType, tells the Android runtime which Java class and managed type
        /// this binding sits at. The runtime uses this to tell a plain wrapper from a managed
        /// subclass when it chooses virtual or non-virtual dispatch.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java object; the runtime calls this when a Java reference of this
        /// class reaches managed code, and transfer says whether the wrapper takes over the given
        /// reference.
        /// </summary>
        protected ToolManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java instance bound to the given viewer control and makes this object its
        /// managed peer.
        /// </summary>
        [Register(".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
        public unsafe ToolManager(global::ixratra.PDF.PDFViewCtrl p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // JNI constructor descriptor: one PDFViewCtrl argument, void return. The same string
            // goes to both the start and finish steps, so both resolve the same constructor.
            const string signature = "(Lcom/pdftron/pdf/PDFViewCtrl;)V";

            // A nonzero handle here means the Java object already exists, as when Java itself
            // constructed a managed subclass and the runtime is activating its peer. In that case
            // no second Java object may be created.
            if (Handle != IntPtr.Zero)
                return;

            // One argument slot on the stack; it stays valid for the rest of this constructor,
            // which covers both JNI calls.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // A null control is passed to Java as a null reference instead of causing a managed
            // exception.
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
            // Passing GetType() lets a managed subclass get an instance of its own Java wrapper
            // class rather than the base Java class, so Java calls reach its overrides.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            // TransferLocalRef hands the new local reference to this object, which then owns it.
            // The handle must be set before FinishCreateInstance, which completes construction on
            // the object behind that handle.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            // Keeps p0 reachable until after the JNI calls, so its Java handle, already copied
            // into args, cannot be released by a finalizer mid-call.
            GC.KeepAlive(p0);
        }

        /// <summary>
        /// Returns the connector that Java uses for getAddImageStamperTool; the runtime finds it by
        /// the name given in the getter's Register attribute.
        /// </summary>
        private static Delegate GetGetAddImageStamperToolHandler()
        {
            // Built only on the first request. JNINativeWrapper.CreateDelegate wraps
            // n_GetAddImageStamperTool so that a managed exception is passed back to Java instead
            // of unwinding through native frames. The static field also keeps the delegate from
            // being collected while Java holds its function pointer.
            if (cb_getAddImageStamperTool == null)
                cb_getAddImageStamperTool = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_GetAddImageStamperTool));
            return cb_getAddImageStamperTool;
        }

        /// <summary>
        /// Entry point that Java calls with its environment pointer and the Java object. It
        /// resolves the managed peer and reads the virtual property, so a managed override of
        /// AddImageStamperTool answers Java callers.
        /// </summary>
        private static bool n_GetAddImageStamperTool(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the caller still owns native__this, so the lookup must not
            // take over or free that reference.
            return Java.Lang.Object.GetObject<ToolManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).AddImageStamperTool;
        }

        /// <summary>
        /// Same lazy pattern for the setter connector; Java's boolean argument arrives already
        /// converted to bool.
        /// </summary>
        private static Delegate GetSetAddImageStamperTool_ZHandler()
        {
            if (cb_setAddImageStamperTool_Z == null)
                cb_setAddImageStamperTool_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_SetAddImageStamperTool_Z));
            return cb_setAddImageStamperTool_Z;
        }

        /// <summary>
        /// Forwards a Java setAddImageStamperTool call to the managed setter, which a subclass may
        /// override.
        /// </summary>
        private static void n_SetAddImageStamperTool_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            Java.Lang.Object.GetObject<ToolManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).AddImageStamperTool = p0;
        }

        /// <summary>
        /// Virtual so that a managed subclass can override it. The Register attributes on its
        /// accessors link each accessor to a Java method and to the handler that exposes the
        /// override back to Java.
        /// </summary>
        public virtual unsafe bool AddImageStamperTool
        {
            // The arguments are the Java method name, the JNI descriptor ("()Z" means no
            // parameters and a boolean result), and the name of the static method that returns the
            // connector delegate.
            [Register("getAddImageStamperTool", "()Z", "GetGetAddImageStamperToolHandler")]
            get
            {
                // args is null because the method takes no parameters. The member string joins
                // name and descriptor with a dot, and InvokeVirtual... uses it to look up and
                // cache the method ID.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("getAddImageStamperTool.()Z", this, null);
            }
            // "(Z)V" means one boolean parameter and a void result.
            [Register("setAddImageStamperTool", "(Z)V", "GetSetAddImageStamperTool_ZHandler")]
            set
            {
                // A single boolean slot on the stack, valid only for this call.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                // In Java.Interop, the call is virtual when this object's type is the bound class.
                // When it is a managed subclass, the call is non-virtual on this class, so a
                // subclass override that calls base does not loop back into itself.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setAddImageStamperTool.(Z)V", this, args);
            }
        }

        /// <summary>
        /// Connector for getAnnotManager. Because that method returns a Java object, the delegate
        /// returns a raw handle instead of a value.
        /// </summary>
        private static Delegate GetGetAnnotManagerHandler()
        {
            if (cb_getAnnotManager == null)
                cb_getAnnotManager = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetAnnotManager));
            return cb_getAnnotManager;
        }

        /// <summary>
        /// Returns a JNI reference that Java receives as the method's result.
        /// </summary>
        private static IntPtr n_GetAnnotManager(IntPtr jnienv, IntPtr native__this)
        {
            // Looks up the managed peer without taking ownership of Java's reference.
            ToolManager toolManager = Java.Lang.Object.GetObject<ToolManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle creates a new local reference for Java to receive; a null manager
            // becomes a zero handle, which Java sees as null.
            return JNIEnv.ToLocalJniHandle(toolManager.AnnotManager);
        }

        /// <summary>
        /// Read-only: only a Java getter is bound, so no setter connector exists.
        /// </summary>
        public virtual unsafe AnnotManager AnnotManager
        {
            [Register("getAnnotManager", "()Lcom/pdftron/pdf/tools/AnnotManager;", "GetGetAnnotManagerHandler")]
            get
            {
                // The call returns a local reference that belongs to this caller.
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getAnnotManager.()Lcom/pdftron/pdf/tools/AnnotManager;", this, null);
                // TransferLocalRef lets GetObject take over and release the local reference.
                // GetObject reuses an existing managed peer for that Java object if there is one,
                // and a zero handle gives null.
                return Java.Lang.Object.GetObject<AnnotManager>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Same lazy connector pattern, for isAnnotPermissionCheckEnabled.
        /// </summary>
        private static Delegate GetIsAnnotPermissionCheckEnabledHandler()
        {
            if (cb_isAnnotPermissionCheckEnabled == null)
                cb_isAnnotPermissionCheckEnabled = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_IsAnnotPermissionCheckEnabled));
            return cb_isAnnotPermissionCheckEnabled;
        }

        /// <summary>
        /// Lets Java read a managed override of AnnotPermissionCheckEnabled.
        /// </summary>
        private static bool n_IsAnnotPermissionCheckEnabled(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ToolManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).AnnotPermissionCheckEnabled;
        }

        private static Delegate GetSetAnnotPermissionCheckEnabled_ZHandler()
        {
            if (cb_setAnnotPermissionCheckEnabled_Z == null)
                cb_setAnnotPermissionCheckEnabled_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_SetAnnotPermissionCheckEnabled_Z));
            return cb_setAnnotPermissionCheckEnabled_Z;
        }

        /// <summary>
        /// Applies Java's setAnnotPermissionCheckEnabled argument through the managed setter.
        /// </summary>
        private static void n_SetAnnotPermissionCheckEnabled_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            Java.Lang.Object.GetObject<ToolManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).AnnotPermissionCheckEnabled = p0;
        }

        /// <summary>
        /// The Java getter uses the "is" prefix; the managed name drops it, while the Register
        /// attribute keeps the Java name.
        /// </summary>
        public virtual unsafe bool AnnotPermissionCheckEnabled
        {
            [Register("isAnnotPermissionCheckEnabled", "()Z", "GetIsAnnotPermissionCheckEnabledHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("isAnnotPermissionCheckEnabled.()Z", this, null);
            }
            [Register("setAnnotPermissionCheckEnabled", "(Z)V", "GetSetAnnotPermissionCheckEnabled_ZHandler")]
            set
            {
                // The bool is stored in the argument slot as a JNI boolean.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setAnnotPermissionCheckEnabled.(Z)V", this, args);
            }
        }

        /// <summary>
        /// Connector for the int-returning getAnnotationToolbarHeight.
        /// </summary>
        private static Delegate GetGetAnnotationToolbarHeightHandler()
        {
            if (cb_getAnnotationToolbarHeight == null)
                cb_getAnnotationToolbarHeight = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetAnnotationToolbarHeight));
            return cb_getAnnotationToolbarHeight;
        }

        /// <summary>
        /// The int crosses JNI unchanged as a 32-bit value.
        /// </summary>
        private static int n_GetAnnotationToolbarHeight(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ToolManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).AnnotationToolbarHeight;
        }

        /// <summary>
        /// Read-only, and each read calls into Java, so no value is cached on the managed side.
        /// </summary>
        public virtual unsafe int AnnotationToolbarHeight
        {
            [Register("getAnnotationToolbarHeight", "()I", "GetGetAnnotationToolbarHeightHandler")]
            get
            {
                // "()I" means no parameters and a 32-bit int result.
                return _members.InstanceMethods.InvokeVirtualInt32Method("getAnnotationToolbarHeight.()I", this, null);
            }
        }

        /// <summary>
        /// Connector for getAuthorId, whose Java result is a String reference.
        /// </summary>
        private static Delegate GetGetAuthorIdHandler()
        {
            if (cb_getAuthorId == null)
                cb_getAuthorId = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetAuthorId));
            return cb_getAuthorId;
        }

        /// <summary>
        /// Converts the managed string returned by the property into a Java string for the caller.
        /// </summary>
        private static IntPtr n_GetAuthorId(IntPtr jnienv, IntPtr native__this)
        {
            // NewString makes a new local reference that is handed to Java as the result; a null
            // AuthorId gives a zero handle, which is a Java null.
            return JNIEnv.NewString(Java.Lang.Object.GetObject<ToolManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).AuthorId);
        }

        /// <summary>
        /// Connector for setAuthorId, which takes one String reference.
        /// </summary>
        private static Delegate GetSetAuthorId_Ljava_lang_String_Handler()
        {
            if (cb_setAuthorId_Ljava_lang_String_ == null)
                cb_setAuthorId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetAuthorId_Ljava_lang_String_));
            return cb_setAuthorId_Ljava_lang_String_;
        }

        /// <summary>
        /// native_p0 is the Java string passed in by the caller, which keeps ownership of it.
        /// </summary>
        private static void n_SetAuthorId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ToolManager toolManager = Java.Lang.Object.GetObject<ToolManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer copies the characters without deleting the caller's reference; a null
            // Java string becomes a null managed string.
            string authorId = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            toolManager.AuthorId = authorId;
        }

        /// <summary>
        /// Strings cross JNI by copying in each direction, and the getter and setter create and
        /// free their own temporary Java strings.
        /// </summary>
        public virtual unsafe string AuthorId
        {
            [Register("getAuthorId", "()Ljava/lang/String;", "GetGetAuthorIdHandler")]
            get
            {
                // result is a local reference to a Java String, or a null reference.
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getAuthorId.()Ljava/lang/String;", this, null);
                // TransferLocalRef converts the string and then deletes that local reference, so
                // each call leaves no reference behind.
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setAuthorId", "(Ljava/lang/String;)V", "GetSetAuthorId_Ljava_lang_String_Handler")]
            set
            {
                // Creates a temporary Java string; a null value becomes a zero handle and reaches
                // Java as null.
                IntPtr native_value = JNIEnv.NewString(value);
                // The try block makes sure the temporary reference is cleaned up even if the Java
                // call throws.
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setAuthorId.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    // Frees the temporary local reference. Without this, repeated sets inside one
                    // long-lived native frame could fill the local reference table.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Connector for isAutoResizeFreeText.
        /// </summary>
        private static Delegate GetIsAutoResizeFreeTextHandler()
        {
            if (cb_isAutoResizeFreeText == null)
                cb_isAutoResizeFreeText = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_IsAutoResizeFreeText));
            return cb_isAutoResizeFreeText;
        }

        /// <summary>
        /// Path by which Java reads AutoResizeFreeText from the managed peer.
        /// </summary>
        private static bool n_IsAutoResizeFreeText(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ToolManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).AutoResizeFreeText;
        }

        /// <summary>
        /// Connector for setAutoResizeFreeText.
        /// </summary>
        private static Delegate GetSetAutoResizeFreeText_ZHandler()
        {
            if (cb_setAutoResizeFreeText_Z == null)
                cb_setAutoResizeFreeText_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_SetAutoResizeFreeText_Z));
            return cb_setAutoResizeFreeText_Z;
        }

        /// <summary>
        /// Path by which Java writes AutoResizeFreeText; a subclass override of the setter runs
        /// here.
        /// </summary>
        private static void n_SetAutoResizeFreeText_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            Java.Lang.Object.GetObject<ToolManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).AutoResizeFreeText = p0;
        }

        /// <summary>
        /// Boolean property over isAutoResizeFreeText and setAutoResizeFreeText. Both accessors
        /// follow the same JNI pattern as AddImageStamperTool.
        /// </summary>
        public virtual unsafe bool AutoResizeFreeText
        {
            [Register("isAutoResizeFreeText", "()Z", "GetIsAutoResizeFreeTextHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("isAutoResizeFreeText.()Z", this, null);
            }
            [Register("setAutoResizeFreeText", "(Z)V", "GetSetAutoResizeFreeText_ZHandler")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setAutoResizeFreeText.(Z)V", this, args);
            }
        }

        /// <summary>
        /// Connector for isAutoSelectAnnotation, built lazily and cached like the others.
        /// </summary>
        private static Delegate GetIsAutoSelectAnnotationHandler()
        {
            if (cb_isAutoSelectAnnotation == null)
                cb_isAutoSelectAnnotation = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_IsAutoSelectAnnotation));
            return cb_isAutoSelectAnnotation;
        }

        /// <summary>
        /// Reads AutoSelectAnnotation on the managed peer for a Java caller.
        /// </summary>
        private static bool n_IsAutoSelectAnnotation(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ToolManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).AutoSelectAnnotation;
        }

        /// <summary>
        /// Connector for setAutoSelectAnnotation, which takes one boolean.
        /// </summary>
        private static Delegate GetSetAutoSelectAnnotation_ZHandler()
        {
            if (cb_setAutoSelectAnnotation_Z == null)
                cb_setAutoSelectAnnotation_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_SetAutoSelectAnnotation_Z));
            return cb_setAutoSelectAnnotation_Z;
        }

        /// <summary>
        /// Writes Java's value to AutoSelectAnnotation on the managed peer, so a managed override
        /// of the setter also sees calls made from Java.
        /// </summary>
        private static void n_SetAutoSelectAnnotation_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            Java.Lang.Object.GetObject<ToolManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).AutoSelectAnnotation = p0;
        }
    }
}
