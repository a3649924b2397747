/*
 * Wraps the Java class com/pdftron/pdf/tools/Tool as an abstract C# base for viewer tools. It
 * publishes the Java class's constants, declares two abstract getters that each concrete tool must
 * supply, and maps a set of protected state properties onto the Java object's instance fields over
 * JNI. Every property reads or writes its Java field on each access through the shared _members
 * accessor, using a "fieldName.signature" key, so the state lives in the Java object and changes
 * made from Java code or C# code are visible to both. Reference-typed getters wrap the returned
 * reference with TransferLocalRef, and setters create a temporary local JNI handle that a finally
 * block deletes. The static cb_ fields are each named after a Java method plus its JNI parameter
 * signature.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Java.Interop;
using Java.Lang;


namespace pdftron.PDF.Tools
{
    /// <summary>
    /// 	Tool base class.
    /// </summary>
    [Register("com/pdftron/pdf/tools/Tool", DoNotGenerateAcw = true)]
    public abstract partial class Tool : Java.Lang.Object, ToolManager.ITool, IJavaObject, IDisposable
    {
        /// <summary>A constant int.</summary>
        [Register("ANNOTATION_FREE_TEXT_PREFERENCE_DIALOG")]
        public const int AnnotationFreeTextPreferenceDialog = 2;

        /// <summary>A constant int.</summary>
        [Register("ANNOTATION_FREE_TEXT_PREFERENCE_EDITING_DEFAULT")]
        public const int AnnotationFreeTextPreferenceEditingDefault = 1;

        /// <summary>A constant int.</summary>
        [Register("ANNOTATION_FREE_TEXT_PREFERENCE_INLINE")]
        public const int AnnotationFreeTextPreferenceInline = 1;

        /// <summary>A constant int.</summary>
        [Register("ANNOT_PERMISSION_MENU")]
        public const int AnnotPermissionMenu = 1;

        /// <summary>A constant int.</summary>
        [Register("ANNOT_PERMISSION_SELECTION")]
        public const int AnnotPermissionSelection = 0;

        /// <summary>A constant String.</summary>
        [Register("ANNOTATION_FREE_TEXT_FONTS")]
        public const string AnnotationFreeTextFonts = "annotation_property_free_text_fonts_list";

        /// <summary>A constant String.</summary>
        [Register("ANNOTATION_FREE_TEXT_JSON_FONT")]
        public const string AnnotationFreeTextJsonFont = "fonts";

        /// <summary>A constant String.</summary>
        [Register("ANNOTATION_FREE_TEXT_JSON_FONT_DISPLAY_IN_LIST")]
        public const string AnnotationFreeTextJsonFontDisplayInList = "display font";

        /// <summary>A constant String.</summary>
        [Register("ANNOTATION_FREE_TEXT_JSON_FONT_DISPLAY_NAME")]
        public const string AnnotationFreeTextJsonFontDisplayName = "display name";

        /// <summary>A constant String.</summary>
        [Register("ANNOTATION_FREE_TEXT_JSON_FONT_FILE_PATH")]
        public const string AnnotationFreeTextJsonFontFilePath = "filepath";

        /// <summary>A constant String.</summary>
        [Register("ANNOTATION_FREE_TEXT_JSON_FONT_NAME")]
        public const string AnnotationFreeTextJsonFontName = "font name";

        /// <summary>A constant String.</summary>
        [Register("ANNOTATION_FREE_TEXT_JSON_FONT_PDFTRON_NAME")]
        public const string AnnotationFreeTextJsonFontPdftronName = "pdftron name";

        /// <summary>A constant String.</summary>
        [Register("ANNOTATION_FREE_TEXT_PREFERENCE_EDITING")]
        public const string AnnotationFreeTextPreferenceEditing = "annotation_free_text_preference_editing";

        /// <summary>A constant String.</summary>
        [Register("ANNOTATION_NOTE_ICON_FILE_POSTFIX_FILL")]
        public const string AnnotationNoteIconFilePostfixFill = "_fill";

        /// <summary>A constant String.</summary>
        [Register("ANNOTATION_NOTE_ICON_FILE_POSTFIX_OUTLINE")]
        public const string AnnotationNoteIconFilePostfixOutline = "_outline";

        /// <summary>A constant String.</summary>
        [Register("ANNOTATION_NOTE_ICON_FILE_PREFIX")]
        public const string AnnotationNoteIconFilePrefix = "annotation_note_icon_";

        /// <summary>A constant String.</summary>
        [Register("ANNOTATION_TOOLBAR_SIGNATURE_STATE")]
        public const string AnnotationToolbarSignatureState = "annotation_toolbar_signature_state";

        /// <summary>A constant String.</summary>
        [Register("FORM_FIELD_SYMBOL_CHECKBOX")]
        public const string FormFieldSymbolCheckbox = "4";

        /// <summary>A constant String.</summary>
        [Register("FORM_FIELD_SYMBOL_CIRCLE")]
        public const string FormFieldSymbolCircle = "l";

        /// <summary>A constant String.</summary>
        [Register("FORM_FIELD_SYMBOL_CROSS")]
        public const string FormFieldSymbolCross = "8";

        /// <summary>A constant String.</summary>
        [Register("FORM_FIELD_SYMBOL_DIAMOND")]
        public const string FormFieldSymbolDiamond = "u";

        /// <summary>A constant String.</summary>
        [Register("FORM_FIELD_SYMBOL_SQUARE")]
        public const string FormFieldSymbolSquare = "n";

        /// <summary>A constant String.</summary>
        [Register("FORM_FIELD_SYMBOL_STAR")]
        public const string FormFieldSymbolStar = "H";

        /// <summary>A constant String.</summary>
        [Register("KEYS")]
        public const string Keys = "PDFTRON_KEYS";

        /// <summary>A constant String.</summary>
        [Register("LAST_DEVICE_LOCALE_LANGUAGE")]
        public const string LastDeviceLocaleLanguage = "last_device_locale_language";

        /// <summary>A constant String.</summary>
        [Register("METHOD_FROM")]
        public const string MethodFrom = "METHOD_FROM";

        /// <summary>A constant String.</summary>
        [Register("PAGE_NUMBER")]
        public const string PageNumber = "PAGE_NUMBER";

        /// <summary>A constant String.</summary>
        [Register("PDFTRON_ID")]
        public const string PdftronId = "pdftron";

        /// <summary>A constant String.</summary>
        [Register("PDFTRON_THICKNESS")]
        public const string PdftronThickness = "pdftron_thickness";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_ARROW")]
        public const string PrefAnnotationCreationArrow = "annotation_creation_arrow";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_CLOUD")]
        public const string PrefAnnotationCreationCloud = "annotation_creation_cloud";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_COLOR")]
        public const string PrefAnnotationCreationColor = "_color";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_ERASER")]
        public const string PrefAnnotationCreationEraser = "annotation_creation_eraser";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_FILL_COLOR")]
        public const string PrefAnnotationCreationFillColor = "_fill_color";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_FONT")]
        public const string PrefAnnotationCreationFont = "_font";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_FREEHAND")]
        public const string PrefAnnotationCreationFreehand = "annotation_creation_freehand";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_FREETEXT")]
        public const string PrefAnnotationCreationFreetext = "annotation_creation_freetext";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_FREE_HIGHLIGHTER")]
        public const string PrefAnnotationCreationFreeHighlighter = "annotation_creation_free_highlighter";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_HIGHLIGHT")]
        public const string PrefAnnotationCreationHighlight = "annotation_creation_highlight";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_ICON")]
        public const string PrefAnnotationCreationIcon = "_icon";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_LINE")]
        public const string PrefAnnotationCreationLine = "annotation_creation";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_LINK")]
        public const string PrefAnnotationCreationLink = "annotation_creation_link";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_NOTE")]
        public const string PrefAnnotationCreationNote = "annotation_creation_note";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_OPACITY")]
        public const string PrefAnnotationCreationOpacity = "_opacity";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_OVAL")]
        public const string PrefAnnotationCreationOval = "annotation_creation_oval";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_POLYGON")]
        public const string PrefAnnotationCreationPolygon = "annotation_creation_polygon";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_POLYLINE")]
        public const string PrefAnnotationCreationPolyline = "annotation_creation_polyline";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_RECTANGLE")]
        public const string PrefAnnotationCreationRectangle = "annotation_creation_rectangle";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_SIGNATURE")]
        public const string PrefAnnotationCreationSignature = "annotation_creation_signature";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_SQUIGGLY")]
        public const string PrefAnnotationCreationSquiggly = "annotation_creation_squiggly";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_STRIKEOUT")]
        public const string PrefAnnotationCreationStrikeout = "annotation_creation_strikeout";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_TEXT_COLOR")]
        public const string PrefAnnotationCreationTextColor = "_text_color";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_TEXT_SIZE")]
        public const string PrefAnnotationCreationTextSize = "_text_size";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_THICKNESS")]
        public const string PrefAnnotationCreationThickness = "_thickness";

        /// <summary>A constant String.</summary>
        [Register("PREF_ANNOTATION_CREATION_UNDERLINE")]
        public const string PrefAnnotationCreationUnderline = "annotation_creation_text_markup";

        /// <summary>A constant String.</summary>
        [Register("PREF_TRANSLATION_SOURCE_LANGUAGE_CODE_DEFAULT")]
        public const string PrefTranslationSourceLanguageCodeDefault = "en";

        /// <summary>A constant String.</summary>
        [Register("PREF_TRANSLATION_SOURCE_LANGUAGE_CODE_KEY")]
        public const string PrefTranslationSourceLanguageCodeKey = "translation_source_language_code";

        /// <summary>A constant String.</summary>
        [Register("PREF_TRANSLATION_TARGET_LANGUAGE_CODE_DEFAULT")]
        public const string PrefTranslationTargetLanguageCodeDefault = "fr";

        /// <summary>A constant String.</summary>
        [Register("PREF_TRANSLATION_TARGET_LANGUAGE_CODE_KEY")]
        public const string PrefTranslationTargetLanguageCodeKey = "translation_target_language_code";

        /// <summary>A constant String.</summary>
        [Register("STAMP_SHOW_FLATTEN_WARNING")]
        public const string StampShowFlattenWarning = "stamp_show_flatten_warning";

        /// <summary>The whitelist of free text fonts.</summary>
        [Register("ANNOTATION_FREE_TEXT_WHITELIST_FONTS")]
        public static IList<string>AnnotationFreeTextWhitelistFonts {
            // Reads the static Java field on every access; the C# side keeps no cached copy, so a
            // change made in Java shows up on the next read.
            get {
                // The text after the dot is the JNI type descriptor, where [Ljava/lang/String;
                // means an array of java.lang.String. TransferLocalRef passes ownership of the
                // local reference to the conversion, so the caller has nothing to release; the
                // converted array is then cast to IList<string>.
                return (IList<string>)JavaArray<string>.FromJniHandle(_members.StaticFields.GetObjectValue("ANNOTATION_FREE_TEXT_WHITELIST_FONTS.[Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Static delegate slot for the Java getAnnotCanvasRect method. Being static, each of these
        /// slots is shared by all Tool instances and every subclass, and stays null until something
        /// assigns it.
        /// </summary>
        static Delegate cb_getAnnotCanvasRect;

        /// <summary>
        /// Slot names follow the Java method name; a method with no parameters, like getAnnotRect
        /// here, gets no signature suffix.
        /// </summary>
        static Delegate cb_getAnnotRect;

        /// <summary>
        /// Matches the getCreateAnnotType getter that the abstract CreateAnnotType property
        /// registers.
        /// </summary>
        static Delegate cb_getCreateAnnotType;

        static Delegate cb_getCurrentDefaultToolMode;

        /// <summary>
        /// Getter half of the isForceSameNextToolMode / setForceSameNextToolMode pair; both reach
        /// the same state that MForceSameNextToolMode exposes as a field.
        /// </summary>
        static Delegate cb_isForceSameNextToolMode;

        /// <summary>
        /// The _Z suffix is the JNI descriptor for a single boolean parameter, which is how this
        /// setter's slot is told apart from the no-argument getter above.
        /// </summary>
        static Delegate cb_setForceSameNextToolMode_Z;

        static Delegate cb_isCreatingAnnotation;

        static Delegate cb_isEditAnnotTool;

        static Delegate cb_isEditingAnnot;

        static Delegate cb_isQuickMenuShown;

        static Delegate cb_getModeAHLabel;

        static Delegate cb_getQuickMenuAnalyticType;

        /// <summary>
        /// Matches the getToolMode getter that the abstract ToolMode property registers.
        /// </summary>
        static Delegate cb_getToolMode;

        /// <summary>
        /// addAnnotView takes no parameters, so its slot name has no suffix; contrast
        /// removeAnnotView, which has both a plain and a _Z slot further down.
        /// </summary>
        static Delegate cb_addAnnotView;
        static Delegate cb_addOldTools;

        static Delegate cb_buildAnnotBBox;

        /// <summary>
        /// A suffix beginning with L names a class parameter in JNI form, with slashes turned into
        /// underscores and the trailing semicolon shown as a final underscore; here the single
        /// parameter is android.graphics.RectF.
        /// </summary>
        static Delegate cb_calculateQMAnchor_Landroid_graphics_RectF_;

        /// <summary>
        /// Two class parameters follow each other in the suffix: a com.pdftron.pdf.Annot and then a
        /// com.pdftron.pdf.model.AnnotStyle.
        /// </summary>
        static Delegate cb_canAddAnnotView_Lcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_model_AnnotStyle_;

        static Delegate cb_clearTargetPoint;

        static Delegate cb_closeQuickMenu;

        /// <summary>
        /// _F marks one float parameter; convPix2Dp below has the same shape, so the two slots
        /// differ only by method name.
        /// </summary>
        static Delegate cb_convDp2Pix_F;

        static Delegate cb_convPix2Dp_F;

        /// <summary>
        /// Mixed signature: a com.pdftron.pdf.Rect followed by an int (the trailing I).
        /// </summary>
        static Delegate cb_convertFromPageRectToScreenRect_Lcom_pdftron_pdf_Rect_I;

        static Delegate cb_createQuickMenu;

        static Delegate cb_customizeQuickMenuItems_Lcom_pdftron_pdf_tools_QuickMenu_;

        static Delegate cb_deleteAnnot;

        static Delegate cb_doneOneFingerScrollingWithStylus;

        static Delegate cb_doneTwoFingerScrolling;

        /// <summary>
        /// The parameter type here is com.pdftron.pdf.ActionParameter.
        /// </summary>
        static Delegate cb_executeAction_Lcom_pdftron_pdf_ActionParameter_;

        static Delegate cb_flattenAnnot;

        /// <summary>
        /// The get...Key slots from here to getThicknessKey all take one int (_I), so each needs
        /// its own method name to stay distinct.
        /// </summary>
        static Delegate cb_getColorFillKey_I;

        static Delegate cb_getColorKey_I;

        static Delegate cb_getIconKey_I;

        static Delegate cb_getOpacityKey_I;

        static Delegate cb_getRulerBaseUnitKey_I;

        static Delegate cb_getRulerBaseValueKey_I;

        static Delegate cb_getRulerTranslateUnitKey_I;

        static Delegate cb_getRulerTranslateValueKey_I;

        static Delegate cb_getStringFromResId_I;

        static Delegate cb_getTextColorKey_I;

        /// <summary>
        /// _FF marks two float parameters.
        /// </summary>
        static Delegate cb_getTextSelectRect_FF;

        static Delegate cb_getTextSizeKey_I;

        static Delegate cb_getThicknessKey_I;

        static Delegate cb_handleFlattenAnnot;

        static Delegate cb_hasMenuEntry_I;

        static Delegate cb_hasPermission_Lcom_pdftron_pdf_Annot_I;

        static Delegate cb_isInsideAnnot_Landroid_view_MotionEvent_;

        static Delegate cb_isInsideQuickMenu_FF;

        static Delegate cb_onClose;

        static Delegate cb_onConfigurationChanged_Landroid_content_res_Configuration_;

        static Delegate cb_onCreate;

        static Delegate cb_onCustomEvent_Ljava_lang_Object_;

        /// <summary>
        /// Five parameters: a nested PDFViewCtrl DownloadState (the $ in the Java name becomes an
        /// underscore here), three ints and a java.lang.String.
        /// </summary>
        static Delegate cb_onDocumentDownloadEvent_Lcom_pdftron_pdf_PDFViewCtrl_DownloadState_IIILjava_lang_String_;

        static Delegate cb_onDoubleTap_Landroid_view_MotionEvent_;

        static Delegate cb_onDoubleTapEnd_Landroid_view_MotionEvent_;

        static Delegate cb_onDoubleTapEvent_Landroid_view_MotionEvent_;

        static Delegate cb_onDoubleTapZoomAnimationBegin;

        static Delegate cb_onDoubleTapZoomAnimationEnd;

        static Delegate cb_onDown_Landroid_view_MotionEvent_;

        /// <summary>
        /// Two class parameters: an android.graphics.Canvas and then an android.graphics.Matrix.
        /// </summary>
        static Delegate cb_onDraw_Landroid_graphics_Canvas_Landroid_graphics_Matrix_;

        /// <summary>
        /// A Canvas followed by two ints.
        /// </summary>
        static Delegate cb_onDrawEdgeEffects_Landroid_graphics_Canvas_II;

        static Delegate cb_onFlingStop;

        static Delegate cb_onInterceptDialogEvent_Landroid_app_AlertDialog_;

        static Delegate cb_onKeyUp_ILandroid_view_KeyEvent_;

        /// <summary>
        /// Z then IIII: one boolean followed by four ints, in that order.
        /// </summary>
        static Delegate cb_onLayout_ZIIII;

        static Delegate cb_onLongPress_Landroid_view_MotionEvent_;

        /// <summary>
        /// Two MotionEvent parameters followed by two floats.
        /// </summary>
        static Delegate cb_onMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF;

        static Delegate cb_onNightModeUpdated_Z;

        /// <summary>
        /// Two int parameters.
        /// </summary>
        static Delegate cb_onPageTurning_II;

        static Delegate cb_onPointerDown_Landroid_view_MotionEvent_;

        static Delegate cb_onPostSingleTapConfirmed;

        static Delegate cb_onPullEdgeEffects_IF;

        static Delegate cb_onQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_;

        static Delegate cb_onReleaseEdgeEffects;

        static Delegate cb_onRenderingFinished;

        static Delegate cb_onScale_FF;

        static Delegate cb_onScaleBegin_FF;

        static Delegate cb_onScaleEnd_FF;

        /// <summary>
        /// Four int parameters.
        /// </summary>
        static Delegate cb_onScrollChanged_IIII;

        static Delegate cb_onSetDoc;

        static Delegate cb_onShowPress_Landroid_view_MotionEvent_;

        static Delegate cb_onSingleTapConfirmed_Landroid_view_MotionEvent_;

        static Delegate cb_onSingleTapUp_Landroid_view_MotionEvent_;

        /// <summary>
        /// A MotionEvent followed by the nested PDFViewCtrl PriorEventMode type.
        /// </summary>
        static Delegate cb_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_;

        static Delegate cb_raiseAnnotationActionEvent;

        /// <summary>
        /// raiseAnnotationAddedEvent has two overloads; this slot covers the Annot plus int form,
        /// and the next covers the java.util.Map form. Each overload needs its own slot because the
        /// signature is part of the key.
        /// </summary>
        static Delegate cb_raiseAnnotationAddedEvent_Lcom_pdftron_pdf_Annot_I;

        /// <summary>
        /// The java.util.Map overload of raiseAnnotationAddedEvent.
        /// </summary>
        static Delegate cb_raiseAnnotationAddedEvent_Ljava_util_Map_;

        /// <summary>
        /// raiseAnnotationModifiedEvent has three overloads, told apart only by these suffixes:
        /// Annot and int; Annot, int and android.os.Bundle; and java.util.Map.
        /// </summary>
        static Delegate cb_raiseAnnotationModifiedEvent_Lcom_pdftron_pdf_Annot_I;

        static Delegate cb_raiseAnnotationModifiedEvent_Lcom_pdftron_pdf_Annot_ILandroid_os_Bundle_;

        static Delegate cb_raiseAnnotationModifiedEvent_Ljava_util_Map_;

        /// <summary>
        /// The raiseAnnotationPreModifyEvent, raiseAnnotationPreRemoveEvent and
        /// raiseAnnotationRemovedEvent slots below repeat the same Annot-and-int versus Map
        /// overload pairing.
        /// </summary>
        static Delegate cb_raiseAnnotationPreModifyEvent_Lcom_pdftron_pdf_Annot_I;

        static Delegate cb_raiseAnnotationPreModifyEvent_Ljava_util_Map_;

        static Delegate cb_raiseAnnotationPreRemoveEvent_Lcom_pdftron_pdf_Annot_I;

        static Delegate cb_raiseAnnotationPreRemoveEvent_Ljava_util_Map_;

        static Delegate cb_raiseAnnotationRemovedEvent_Lcom_pdftron_pdf_Annot_I;

        static Delegate cb_raiseAnnotationRemovedEvent_Ljava_util_Map_;

        /// <summary>
        /// No-argument overload of removeAnnotView; the next slot is the overload that takes one
        /// boolean.
        /// </summary>
        static Delegate cb_removeAnnotView;

        static Delegate cb_removeAnnotView_Z;

        /// <summary>
        /// Parameter is the nested ToolManager ToolModeBase type, the same Java type that the
        /// ToolMode and MNextToolMode properties use.
        /// </summary>
        static Delegate cb_safeSetNextToolMode_Lcom_pdftron_pdf_tools_ToolManager_ToolModeBase_;

        static Delegate cb_selectAnnot_Lcom_pdftron_pdf_Annot_I;

        static Delegate cb_setAnnot_Lcom_pdftron_pdf_Annot_I;

        static Delegate cb_setAuthor_Lcom_pdftron_pdf_annots_Markup_;

        static Delegate cb_setCurrentDefaultToolModeHelper_Lcom_pdftron_pdf_tools_ToolManager_ToolModeBase_;

        static Delegate cb_setDateToNow_Lcom_pdftron_pdf_Annot_;

        static Delegate cb_setJustCreatedFromAnotherTool;

        /// <summary>
        /// Unlike the slot above, this one takes ToolManager ToolMode rather than ToolModeBase; the
        /// two are distinct Java types.
        /// </summary>
        static Delegate cb_setNextToolModeHelper_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;

        static Delegate cb_setPageNumberIndicatorVisible_Z;

        static Delegate cb_setUniqueID_Lcom_pdftron_pdf_annots_Markup_;

        static Delegate cb_setupAnnotProperty_Lcom_pdftron_pdf_model_AnnotStyle_;

        /// <summary>
        /// setupAnnotProperty has three overloads: one taking AnnotStyle, this one taking int,
        /// float, float, int, String, String, and the next adding a trailing int and float.
        /// </summary>
        static Delegate cb_setupAnnotProperty_IFFILjava_lang_String_Ljava_lang_String_;

        /// <summary>
        /// Same leading parameters as the overload above, plus an int and a float at the end (IF).
        /// </summary>
        static Delegate cb_setupAnnotProperty_IFFILjava_lang_String_Ljava_lang_String_IF;

        /// <summary>
        /// showMenu has two overloads: a RectF alone, and a RectF with a QuickMenu in the next
        /// slot.
        /// </summary>
        static Delegate cb_showMenu_Landroid_graphics_RectF_;

        static Delegate cb_showMenu_Landroid_graphics_RectF_Lcom_pdftron_pdf_tools_QuickMenu_;

        static Delegate cb_showTransientPageNumber;

        static Delegate cb_skipOnUpPriorEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_;

        static Delegate cb_unsetAnnot;

        static Delegate cb_updateQuickMenuNoteText_Ljava_lang_String_;

        static Delegate cb_updateQuickMenuStyleColor_I;

        /// <summary>
        /// Last slot; _F marks a single float parameter.
        /// </summary>
        static Delegate cb_updateQuickMenuStyleOpacity_F;

        /// <summary>The type of annotation this tool creates.</summary>
        public abstract int CreateAnnotType {
            // The JNI signature "()I" means no arguments and an int result. The third argument
            // names the connector method that the runtime looks up by name when a C# subclass
            // overrides this getter.
            [Register("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]

            get;
        }

        /// <summary>
        /// 	The mode of the current tool.
        /// </summary>
        public abstract ToolManager.IToolModeBase ToolMode {
            // The signature returns the nested Java type ToolManager$ToolModeBase; the $ separates
            // an outer class from its nested class in JVM naming.
            [Register("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]

            get;
        }

        /// <summary>This variable keeps track of whether one finger scrolling is allowed while using stylus.</summary>
        /// <remarks>
        /// 	This variable keeps track of whether one finger scrolling is allowed while using stylus.
        /// </remarks>

        [Register("mAllowOneFingerScrollWithStylus")]
        protected bool MAllowOneFingerScrollWithStylus {
            // Reads the live Java field each time; the ".Z" in the key is the JNI descriptor for
            // boolean.
            get {
                return _members.InstanceFields.GetBooleanValue("mAllowOneFingerScrollWithStylus.Z", this);
            }
            set {
                // Writes straight into the Java object's field, so Java code reading
                // mAllowOneFingerScrollWithStylus sees the new value at once.
                _members.InstanceFields.SetValue("mAllowOneFingerScrollWithStylus.Z", this, value);
            }
        }

        /// <summary>Whether two finger scrolling is allowed.</summary>
        [Register("mAllowTwoFingerScroll")]
        protected bool MAllowTwoFingerScroll {
            // Same boolean pattern as above: a round trip through JNI on every get.
            get {
                return _members.InstanceFields.GetBooleanValue("mAllowTwoFingerScroll.Z", this);
            }
            set {
                // No validation on the C# side; the value is stored as given.
                _members.InstanceFields.SetValue("mAllowTwoFingerScroll.Z", this, value);
            }
        }

        /// <summary>This variable keeps track of whether zooming is allowed.</summary>
        /// <remarks>
        /// 	This variable keeps track of whether zooming is allowed.
        /// </remarks>
        [Register("mAllowZoom")]
        protected bool MAllowZoom {
            get {
                // The key text must match the Java field name and type exactly, or the field
                // lookup fails at runtime.
                return _members.InstanceFields.GetBooleanValue("mAllowZoom.Z", this);
            }
            set {
                _members.InstanceFields.SetValue("mAllowZoom.Z", this, value);
            }
        }

        /// <summary>Current annotation that is being modified.</summary>
        [Register("mAnnot")]
        protected ixratra.PDF.Annot MAnnot {
            // Reference-typed field; the getter returns a wrapper for whatever Annot object the
            // Java field currently holds.
            get {
                // GetObjectValue returns a local JNI reference. TransferLocalRef lets GetObject
                // take ownership of it, so the reference is released after wrapping and repeated
                // reads do not use up the local reference table.
                return Java.Lang.Object.GetObject<ixratra.PDF.Annot>(_members.InstanceFields.GetObjectValue("mAnnot.Lcom/pdftron/pdf/Annot;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // Converts the C# value to a new local JNI handle. The cast requires the value to
                // be a Java-backed object; any other type throws InvalidCastException before the
                // field is touched.
                var __dest = JNIEnv.ToLocalJniHandle((IJavaObject) value);
                try {
                    // SetValue stores the reference into the Java field; the Java field then holds
                    // the object independently of this local handle.
                    _members.InstanceFields.SetValue("mAnnot.Lcom/pdftron/pdf/Annot;", this, new JniObjectReference(__dest));
                } finally {
                    // Deleting the local reference in finally releases it even when SetValue
                    // throws; skipping it would leak one local reference per assignment.
                    JNIEnv.DeleteLocalRef(__dest);
                }
            }
        }

        /// <summary>
        /// 	The rect around the annotation when it's selected.
        /// </summary>
        [Register("mAnnotBBox")]
        protected Android.Graphics.RectF MAnnotBBox {
            get {
                // Same ownership pattern as MAnnot, but the Java field holds an
                // android.graphics.RectF.
                return Java.Lang.Object.GetObject<Android.Graphics.RectF>(_members.InstanceFields.GetObjectValue("mAnnotBBox.Landroid/graphics/RectF;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // Local handle for the RectF; the cast has the same Java-backed requirement as the
                // other reference setters.
                var __dest = JNIEnv.ToLocalJniHandle((IJavaObject) value);
                try {
                    _members.InstanceFields.SetValue("mAnnotBBox.Landroid/graphics/RectF;", this, new JniObjectReference(__dest));
                } finally {
                    // Frees the temporary handle whether or not the store succeeded.
                    JNIEnv.DeleteLocalRef(__dest);
                }
            }
        }

        /// <summary>
        /// 	Current annotation's page number.
        /// </summary>
        [Register("mAnnotPageNum")]
        protected int MAnnotPageNum {
            get {
                // ".I" is the JNI descriptor for a 32-bit int, which maps directly to C# int with
                // no conversion.
                return _members.InstanceFields.GetInt32Value("mAnnotPageNum.I", this);
            }
            set {
                // The setter passes the number through unchanged; the C# side enforces no range.
                _members.InstanceFields.SetValue("mAnnotPageNum.I", this, value);
            }
        }

        /// <summary>
        /// 	This flag keeps track of whether the annotation has been pushed back.
        /// </summary>
        [Register("mAnnotPushedBack")]
        protected bool MAnnotPushedBack {
            get {
                // Boolean field read with the same ".Z" descriptor pattern.
                return _members.InstanceFields.GetBooleanValue("mAnnotPushedBack.Z", this);
            }
            set {
                // Stored directly into the Java field with no side effects on the C# side.
                _members.InstanceFields.SetValue("mAnnotPushedBack.Z", this, value);
            }
        }

        /// <summary>
        /// 	The <c>AnnotView</c> if one exists.
        /// </summary>
        [Register("mAnnotView")]
        protected pdftron.PDF.Widget.AnnotView MAnnotView {
            get {
                // The descriptor names the Java class com/pdftron/pdf/widget/AnnotView, which
                // matches the C# type pdftron.PDF.Widget.AnnotView used to wrap the result.
                return Java.Lang.Object.GetObject<pdftron.PDF.Widget.AnnotView>(_members.InstanceFields.GetObjectValue("mAnnotView.Lcom/pdftron/pdf/widget/AnnotView;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // Same local-handle conversion as the other reference setters.
                var __dest = JNIEnv.ToLocalJniHandle((IJavaObject) value);
                try {
                    _members.InstanceFields.SetValue("mAnnotView.Lcom/pdftron/pdf/widget/AnnotView;", this, new JniObjectReference(__dest));
                } finally {
                    // Releases the local handle created above on every path out of the setter.
                    JNIEnv.DeleteLocalRef(__dest);
                }
            }
        }

        /// <summary>This flag keeps track of whether a long press attempt should be avoided.</summary>
        [Register("mAvoidLongPressAttempt")]
        protected bool MAvoidLongPressAttempt {
            get {
                // Boolean read from the Java field on every access.
                return _members.InstanceFields.GetBooleanValue("mAvoidLongPressAttempt.Z", this);
            }
            set {
                _members.InstanceFields.SetValue("mAvoidLongPressAttempt.Z", this, value);
            }
        }

        /// <summary>
        /// 	The current default tool mode.
        /// </summary>
        [Register("mCurrentDefaultToolMode")]
        protected ToolManager.IToolModeBase MCurrentDefaultToolMode {
            get {
                // The result is wrapped as the interface ToolManager.IToolModeBase; the Java
                // field's declared type is the nested class ToolModeBase.
                return Java.Lang.Object.GetObject<ToolManager.IToolModeBase>(_members.InstanceFields.GetObjectValue("mCurrentDefaultToolMode.Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // Because the property type is an interface, the cast to IJavaObject is where a
                // plain C# implementation of IToolModeBase would fail with InvalidCastException.
                var __dest = JNIEnv.ToLocalJniHandle((IJavaObject) value);
                try {
                    _members.InstanceFields.SetValue("mCurrentDefaultToolMode.Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", this, new JniObjectReference(__dest));
                } finally {
                    // Frees the temporary handle even if the store throws.
                    JNIEnv.DeleteLocalRef(__dest);
                }
            }
        }

        /// <summary>This flag tells the next tool to be set to this one only.</summary>
        [Register("mForceSameNextToolMode")]
        protected bool MForceSameNextToolMode {
            get {
                // Reads the Java boolean that the isForceSameNextToolMode and
                // setForceSameNextToolMode methods also work with.
                return _members.InstanceFields.GetBooleanValue("mForceSameNextToolMode.Z", this);
            }
            set {
                // Assigning here sets the same Java field those methods use.
                _members.InstanceFields.SetValue("mForceSameNextToolMode.Z", this, value);
            }
        }

        /// <summary>
        /// 	This variable keeps track of whether the menu is permitted.
        /// </summary>
        [Register("mHasMenuPermission")]
        protected bool MHasMenuPermission {
            get {
                // Boolean field; its name pairs it with AnnotPermissionMenu among the constants
                // above.
                return _members.InstanceFields.GetBooleanValue("mHasMenuPermission.Z", this);
            }
            set {
                _members.InstanceFields.SetValue("mHasMenuPermission.Z", this, value);
            }
        }

        /// <summary>
        /// 	This variable keeps track of whether annot selection is permitted.
        /// </summary>
        [Register("mHasSelectionPermission")]
        protected bool MHasSelectionPermission {
            get {
                // Boolean field; its name pairs it with AnnotPermissionSelection among the
                // constants above.
                return _members.InstanceFields.GetBooleanValue("mHasSelectionPermission.Z", this);
            }
            set {
                _members.InstanceFields.SetValue("mHasSelectionPermission.Z", this, value);
            }
        }

        /// <summary>This flag keeps track of whether the current input motion event that is being processed is using a stylus or not.</summary>
        /// <remarks>
        /// 	This flag keeps track of whether the current input motion event that is being processed is using a stylus or not.
        /// </remarks>
        [Register("mIsStylus")]
        protected bool MIsStylus {
            get {
                // Read on every access; the C# side keeps no copy of this per-event flag between
                // reads.
                return _members.InstanceFields.GetBooleanValue("mIsStylus.Z", this);
            }
            set {
                _members.InstanceFields.SetValue("mIsStylus.Z", this, value);
            }
        }

        /// <summary>This flag keeps track of whether the tool had just previously been switched from another tool.</summary>
        /// <remarks>
        /// 	This flag keeps track of whether the tool had just previously been switched from another tool.
        /// </remarks>
        [Register("mJustSwitchedFromAnotherTool")]
        protected bool MJustSwitchedFromAnotherTool {
            get {
                // Boolean read through the same JNI field accessor as the other flags.
                return _members.InstanceFields.GetBooleanValue("mJustSwitchedFromAnotherTool.Z", this);
            }
            set {
                _members.InstanceFields.SetValue("mJustSwitchedFromAnotherTool.Z", this, value);
            }
        }

        /// <summary>The most recently used menu items.</summary>
        [Register("mMruMenuItems")]
        protected IList<string>MMruMenuItems {
            get {
                // "[Ljava/lang/String;" is the descriptor for a Java String array; the local
                // reference is handed to the conversion with TransferLocalRef.
                return (IList<string>)JavaArray<string>.FromJniHandle(_members.InstanceFields.GetObjectValue("mMruMenuItems.[Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // Converts the C# list into a local handle to a Java String array before storing
                // it.
                var __dest = JavaArray<string>.ToLocalJniHandle(value);
                try {
                    // Replaces the whole array reference in the Java field rather than changing
                    // elements one at a time.
                    _members.InstanceFields.SetValue("mMruMenuItems.[Ljava/lang/String;", this, new JniObjectReference(__dest));
                } finally {
                    // Deletes the local array handle after the store, on success or failure.
                    JNIEnv.DeleteLocalRef(__dest);
                }
            }
        }

        /// <summary>
        /// 	The next tool mode.
        /// </summary>
        [Register("mNextToolMode")]
        protected ToolManager.IToolModeBase MNextToolMode {
            get {
                // Same nested ToolModeBase descriptor as MCurrentDefaultToolMode; the two fields
                // have the same type but are stored separately.
                return Java.Lang.Object.GetObject<ToolManager.IToolModeBase>(_members.InstanceFields.GetObjectValue("mNextToolMode.Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // The cast to IJavaObject requires a Java-backed tool mode object, as in
                // MCurrentDefaultToolMode.
                var __dest = JNIEnv.ToLocalJniHandle((IJavaObject) value);
                try {
                    _members.InstanceFields.SetValue("mNextToolMode.Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", this, new JniObjectReference(__dest));
                } finally {
                    // Releases the temporary handle on every path so repeated assignments do not
                    // build up local references.
                    JNIEnv.DeleteLocalRef(__dest);
                }
            }
        }
    }
}
