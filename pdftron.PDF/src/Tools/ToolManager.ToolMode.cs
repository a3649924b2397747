/*
 * Exposes a Java ToolManager's nested listener interfaces and its ToolMode enum to C# through JNI.
 * Each interface method carries a Register attribute that pairs the C# member with a Java method
 * name, its JNI type signature and a handler locator, so Java objects and C# implementations can
 * call each other. ToolMode reaches Java in three ways: static properties read enum constants,
 * static methods call Java static methods, and each returned local reference is wrapped as a
 * managed object. IToolModeBaseInvoker wraps any Java object of the ToolModeBase type. It keeps a
 * global reference to that object's runtime class so getValue can be resolved lazily, and it
 * exposes a native callback so Java can read a managed Value.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;
using Org.Json;

namespace pdftron.PDF.Tools
{
	public partial class ToolManager : Java.Lang.Object, ixratra.PDF.PDFViewCtrl.IActionCompletedListener, Android.Runtime.IJavaObject, IDisposable, ixratra.PDF.PDFViewCtrl.IToolManager
	{
		/// <summary>
		/// The three Register arguments are the Java interface name, an empty signature and the
		/// invoker type that wraps Java objects implementing this interface; every listener
		/// interface below follows the same pattern.
		/// </summary>
		[Android.Runtime.Register ("com/pdftron/pdf/tools/ToolManager$BasicAnnotationListener", "", "pdftron.PDF.Tools.ToolManager/IBasicAnnotationListenerInvoker")]
		public interface IBasicAnnotationListener : Android.Runtime.IJavaObject, IDisposable
		{
			[Android.Runtime.Register("onAnnotationSelected", "(Lcom/pdftron/pdf/Annot;I)V", "GetOnAnnotationSelected_Lcom_pdftron_pdf_Annot_IHandler:pdftron.PDF.Tools.ToolManager/IBasicAnnotationListenerInvoker, Tools")]
			void OnAnnotationSelected(ixratra.PDF.Annot annot, int pageNum);
			[Android.Runtime.Register("onAnnotationUnselected", "()V", "GetOnAnnotationUnselectedHandler:pdftron.PDF.Tools.ToolManager/IBasicAnnotationListenerInvoker, Tools")]
			void OnAnnotationUnselected();
			/// <summary>
			/// The trailing Z in the signature is a Java boolean return, surfaced here as bool.
			/// </summary>
			[Android.Runtime.Register("onInterceptDialog", "(Landroid/app/AlertDialog;)Z", "GetOnInterceptDialog_Landroid_app_AlertDialog_Handler:pdftron.PDF.Tools.ToolManager/IBasicAnnotationListenerInvoker, Tools")]
			bool OnInterceptDialog(Android.App.AlertDialog dialog);
			/// <summary>
			/// The signature lists three object parameters in the same order as the C# parameters,
			/// so reordering either side breaks the JNI match.
			/// </summary>
			[Android.Runtime.Register("onInterceptAnnotationHandling", "(Lcom/pdftron/pdf/Annot;Landroid/os/Bundle;Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)Z", "GetOnInterceptAnnotationHandling_Lcom_pdftron_pdf_Annot_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler:pdftron.PDF.Tools.ToolManager/IBasicAnnotationListenerInvoker, Tools")]
			bool OnInterceptAnnotationHandling(ixratra.PDF.Annot annot, Android.OS.Bundle extra, ToolMode toolMode);
		}

		/// <summary>
		/// Delegate shape matching the no-argument int methods ToolbarHeight on the toolbar
		/// listener.
		/// </summary>
		public delegate int AnnotationToolbarToolbarHeightHandler();
		/// <summary>
		/// Same shape as above, matching AnnotationToolbarHeight.
		/// </summary>
		public delegate int AnnotationToolbarAnnotationToolbarHeightHandler();
		[Android.Runtime.Register ("com/pdftron/pdf/tools/ToolManager$AnnotationToolbarListener", "", "pdftron.PDF.Tools.ToolManager/IAnnotationToolbarListenerInvoker")]
		public interface IAnnotationToolbarListener : Android.Runtime.IJavaObject, IDisposable
		{
			[Android.Runtime.Register("onOpenAnnotationToolbar", "(Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)V", "GetOnOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler:pdftron.PDF.Tools.ToolManager/IAnnotationToolbarListenerInvoker, Tools")]
			void OnOpenAnnotationToolbar(ToolMode p0);
			[Android.Runtime.Register("onOpenEditToolbar", "(Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)V", "GetOnOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler:pdftron.PDF.Tools.ToolManager/IAnnotationToolbarListenerInvoker, Tools")]
			void OnOpenEditToolbar(ToolMode p0);
			[Android.Runtime.Register("onInkEditSelected", "(Lcom/pdftron/pdf/Annot;)V", "GetOnInkEditSelected_Lcom_pdftron_pdf_Annot_Handler:pdftron.PDF.Tools.ToolManager/IAnnotationToolbarListenerInvoker, Tools")]
			void OnInkEditSelected(ixratra.PDF.Annot annot);
			/// <summary>
			/// "()I" means no arguments and an int return.
			/// </summary>
			[Android.Runtime.Register("toolbarHeight", "()I", "GetToolbarHeightHandler:pdftron.PDF.Tools.ToolManager/IAnnotationToolbarListenerInvoker, Tools")]
			int ToolbarHeight();
			[Android.Runtime.Register("annotationToolbarHeight", "()I", "GetAnnotationToolbarHeightHandler:pdftron.PDF.Tools.ToolManager/IAnnotationToolbarListenerInvoker, Tools")]
			int AnnotationToolbarHeight();
		}

		[Android.Runtime.Register ("com/pdftron/pdf/tools/ToolManager$OnLayoutListener", "", "pdftron.PDF.Tools.ToolManager/IOnLayoutListenerInvoker")]
		public interface IOnLayoutListener : Android.Runtime.IJavaObject, IDisposable
		{
			/// <summary>
			/// "(ZIIII)V" is one boolean then four ints, in the order changed, left, top, right,
			/// bottom; the C# parameter order has to stay aligned with it.
			/// </summary>
			[Android.Runtime.Register("onLayout", "(ZIIII)V", "GetOnLayout_ZIIIIHandler:pdftron.PDF.Tools.ToolManager/IOnLayoutListenerInvoker, Tools")]
			void OnLayout(bool changed, int left, int top, int right, int bottom);
		}

		[Android.Runtime.Register ("com/pdftron/pdf/tools/ToolManager$AdvancedAnnotationListener", "", "pdftron.PDF.Tools.ToolManager/IAdvancedAnnotationListenerInvoker")]
		public interface IAdvancedAnnotationListener : Android.Runtime.IJavaObject, IDisposable
		{
			[Android.Runtime.Register("fileAttachmentSelected", "(Lcom/pdftron/pdf/annots/FileAttachment;)V", "GetFileAttachmentSelected_Lcom_pdftron_pdf_annots_FileAttachment_Handler:pdftron.PDF.Tools.ToolManager/IAdvancedAnnotationListenerInvoker, Tools")]
			void FileAttachmentSelected(ixratra.PDF.Annots.FileAttachment attachment);
			/// <summary>
			/// p2 is Java.Lang.Long rather than long because the signature names the object type
			/// java.lang.Long and not the primitive J.
			/// </summary>
			[Android.Runtime.Register("imageSignatureSelected", "(Landroid/graphics/PointF;ILjava/lang/Long;)V", "GetImageSignatureSelected_Landroid_graphics_PointF_ILjava_lang_Long_Handler:pdftron.PDF.Tools.ToolManager/IAdvancedAnnotationListenerInvoker, Tools")]
			void ImageSignatureSelected(Android.Graphics.PointF p0, int p1, Java.Lang.Long p2);
			[Android.Runtime.Register("imageStamperSelected", "(Landroid/graphics/PointF;)V", "GetImageStamperSelected_Landroid_graphics_PointF_Handler:pdftron.PDF.Tools.ToolManager/IAdvancedAnnotationListenerInvoker, Tools")]
			void ImageStamperSelected(Android.Graphics.PointF targetPoint);
			[Android.Runtime.Register("attachFileSelected", "(Landroid/graphics/PointF;)V", "GetAttachFileSelected_Landroid_graphics_PointF_Handler:pdftron.PDF.Tools.ToolManager/IAdvancedAnnotationListenerInvoker, Tools")]
			void AttachFileSelected(Android.Graphics.PointF targetPoint);
			[Android.Runtime.Register("freehandStylusUsedFirstTime", "()V", "GetFreehandStylusUsedFirstTimeHandler:pdftron.PDF.Tools.ToolManager/IAdvancedAnnotationListenerInvoker, Tools")]
			void FreehandStylusUsedFirstTime();
			[Android.Runtime.Register("freeTextInlineEditingStarted", "()V", "GetFreeTextInlineEditingStartedHandler:pdftron.PDF.Tools.ToolManager/IAdvancedAnnotationListenerInvoker, Tools")]
			void FreeTextInlineEditingStarted();
		}

		[Android.Runtime.Register ("com/pdftron/pdf/tools/ToolManager$OnGenericMotionEventListener", "", "pdftron.PDF.Tools.ToolManager/IOnGenericMotionEventListenerInvoker")]
		public interface IOnGenericMotionEventListener : Android.Runtime.IJavaObject, IDisposable
		{
			[Android.Runtime.Register("onChangePointerIcon", "(Landroid/view/PointerIcon;)V", "GetOnChangePointerIcon_Landroid_view_PointerIcon_Handler:pdftron.PDF.Tools.ToolManager/IOnGenericMotionEventListenerInvoker, Tools")]
			void OnChangePointerIcon(Android.Views.PointerIcon p0);
			[Android.Runtime.Register("onGenericMotionEvent", "(Landroid/view/MotionEvent;)V", "GetOnGenericMotionEvent_Landroid_view_MotionEvent_Handler:pdftron.PDF.Tools.ToolManager/IOnGenericMotionEventListenerInvoker, Tools")]
			void OnGenericMotionEvent(Android.Views.MotionEvent p0);
		}

		[Android.Runtime.Register ("com/pdftron/pdf/tools/ToolManager$AnnotationModificationListener", "", "pdftron.PDF.Tools.ToolManager/IAnnotationModificationListenerInvoker")]
		public interface IAnnotationModificationListener : Android.Runtime.IJavaObject, IDisposable
		{
			/// <summary>
			/// A Java Map parameter arrives as an IDictionary keyed by Annot with boxed
			/// Java.Lang.Integer values, not C# ints.
			/// </summary>
			[Android.Runtime.Register("onAnnotationsPreModify", "(Ljava/util/Map;)V", "GetOnAnnotationsPreModify_Ljava_util_Map_Handler:pdftron.PDF.Tools.ToolManager/IAnnotationModificationListenerInvoker, Tools")]
			void OnAnnotationsPreModify(System.Collections.Generic.IDictionary<ixratra.PDF.Annot, Java.Lang.Integer> annots);

			/// <summary>
			/// Same map shape as the other modification callbacks, plus an Android Bundle carried
			/// through unchanged from the Java side.
			/// </summary>
			[Android.Runtime.Register("onAnnotationsModified", "(Ljava/util/Map;Landroid/os/Bundle;)V", "GetOnAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_Handler:pdftron.PDF.Tools.ToolManager/IAnnotationModificationListenerInvoker, Tools")]
			void OnAnnotationsModified(System.Collections.Generic.IDictionary<ixratra.PDF.Annot, Java.Lang.Integer> annots, Bundle extra);

			[Android.Runtime.Register("onAnnotationsRemovedOnPage", "(I)V", "GetOnAnnotationsRemovedOnPage_IHandler:pdftron.PDF.Tools.ToolManager/IAnnotationModificationListenerInvoker, Tools")]
			void OnAnnotationsRemovedOnPage(int pageNum);

			[Android.Runtime.Register("onAnnotationsPreRemove", "(Ljava/util/Map;)V", "GetOnAnnotationsPreRemove_Ljava_util_Map_Handler:pdftron.PDF.Tools.ToolManager/IAnnotationModificationListenerInvoker, Tools")]
			void OnAnnotationsPreRemove(System.Collections.Generic.IDictionary<ixratra.PDF.Annot, Java.Lang.Integer> annots);

			[Android.Runtime.Register("onAnnotationsRemoved", "(Ljava/util/Map;)V", "GetOnAnnotationsRemoved_Ljava_util_Map_Handler:pdftron.PDF.Tools.ToolManager/IAnnotationModificationListenerInvoker, Tools")]
			void OnAnnotationsRemoved(System.Collections.Generic.IDictionary<ixratra.PDF.Annot, Java.Lang.Integer> annots);

			[Android.Runtime.Register("onAnnotationsAdded", "(Ljava/util/Map;)V", "GetOnAnnotationsAdded_Ljava_util_Map_Handler:pdftron.PDF.Tools.ToolManager/IAnnotationModificationListenerInvoker, Tools")]
			void OnAnnotationsAdded(System.Collections.Generic.IDictionary<ixratra.PDF.Annot, Java.Lang.Integer> annots);

			/// <summary>
			/// The java.lang.String parameter is surfaced as a C# string.
			/// </summary>
			[Android.Runtime.Register("annotationsCouldNotBeAdded", "(Ljava/lang/String;)V", "GetAnnotationsCouldNotBeAdded_Ljava_lang_String_Handler:pdftron.PDF.Tools.ToolManager/IAnnotationModificationListenerInvoker, Tools")]
			void AnnotationsCouldNotBeAdded(string errorMessage);
		}

		/// <summary>
		/// Delegate shape matching GenerateKey: no arguments, string result.
		/// </summary>
		public delegate string ExternalAnnotationManagerHandler();
		[Android.Runtime.Register ("com/pdftron/pdf/tools/ToolManager$ExternalAnnotationManagerListener", "", "pdftron.PDF.Tools.ToolManager/IExternalAnnotationManagerListenerInvoker")]
		public interface IExternalAnnotationManagerListener : Android.Runtime.IJavaObject, IDisposable
		{
			/// <summary>
			/// "()Ljava/lang/String;" takes no arguments and returns a Java string, exposed as a C#
			/// string.
			/// </summary>
			[Android.Runtime.Register("generateKey", "()Ljava/lang/String;", "GetGenerateKeyHandler:pdftron.PDF.Tools.ToolManager/IExternalAnnotationManagerListenerInvoker, Tools")]
			string GenerateKey();
		}

		public sealed partial class ToolMode : Java.Lang.Enum, ToolManager.IToolModeBase, Android.Runtime.IJavaObject, IDisposable
		{
			/// <summary>
			/// A Register attribute holding only a field name binds this property to the Java enum
			/// constant of that name.
			/// </summary>
			[Android.Runtime.Register ("OVAL_CREATE")]
			public static ToolMode OvalCreate {
				// The field id has the form "NAME.Ltype;", a field name followed by its JNI type
				// descriptor, which is what StaticFields.GetObjectValue takes; every getter in
				// this class uses the same form.
				get { return GetStaticMode ("OVAL_CREATE.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;"); }
			}

			[Android.Runtime.Register ("PAN")]
			public static ToolMode Pan {
				get { return GetStaticMode ("PAN.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;"); }
			}

			[Android.Runtime.Register ("POLYGON_CREATE")]
			public static ToolMode PolygonCreate {
				get { return GetStaticMode ("POLYGON_CREATE.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;"); }
			}

			[Android.Runtime.Register ("POLYLINE_CREATE")]
			public static ToolMode PolylineCreate {
				get { return GetStaticMode ("POLYLINE_CREATE.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;"); }
			}

			[Android.Runtime.Register ("RECT_CREATE")]
			public static ToolMode RectCreate {
				get { return GetStaticMode ("RECT_CREATE.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;"); }
			}

			[Android.Runtime.Register ("RECT_LINK")]
			public static ToolMode RectLink {
				get { return GetStaticMode ("RECT_LINK.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;"); }
			}

			[Android.Runtime.Register ("RICH_MEDIA")]
			public static ToolMode RichMedia {
				get { return GetStaticMode ("RICH_MEDIA.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;"); }
			}

			[Android.Runtime.Register ("RUBBER_STAMPER")]
			public static ToolMode RubberStamper {
				get { return GetStaticMode ("RUBBER_STAMPER.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;"); }
			}

			[Android.Runtime.Register ("RULER_CREATE")]
			public static ToolMode RulerCreate {
				get { return GetStaticMode ("RULER_CREATE.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;"); }
			}

			[Android.Runtime.Register ("SIGNATURE")]
			public static ToolMode Signature {
				get { return GetStaticMode ("SIGNATURE.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;"); }
			}

			[Android.Runtime.Register ("SOUND_CREATE")]
			public static ToolMode SoundCreate {
				get { return GetStaticMode ("SOUND_CREATE.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;"); }
			}

			[Android.Runtime.Register ("STAMPER")]
			public static ToolMode Stamper {
				get { return GetStaticMode ("STAMPER.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;"); }
			}

			[Android.Runtime.Register ("TEXT_ANNOT_CREATE")]
			public static ToolMode TextAnnotCreate {
				get { return GetStaticMode ("TEXT_ANNOT_CREATE.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;"); }
			}

			[Android.Runtime.Register ("TEXT_CREATE")]
			public static ToolMode TextCreate {
				get { return GetStaticMode ("TEXT_CREATE.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;"); }
			}

			[Android.Runtime.Register ("TEXT_HIGHLIGHT")]
			public static ToolMode TextHighlight {
				get { return GetStaticMode ("TEXT_HIGHLIGHT.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;"); }
			}

			[Android.Runtime.Register ("TEXT_HIGHLIGHTER")]
			public static ToolMode TextHighlighter {
				get { return GetStaticMode ("TEXT_HIGHLIGHTER.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;"); }
			}

			[Android.Runtime.Register ("TEXT_LINK_CREATE")]
			public static ToolMode TextLinkCreate {
				get { return GetStaticMode ("TEXT_LINK_CREATE.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;"); }
			}

			[Android.Runtime.Register ("TEXT_REDACTION")]
			public static ToolMode TextRedaction {
				get { return GetStaticMode ("TEXT_REDACTION.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;"); }
			}

			[Android.Runtime.Register ("TEXT_SELECT")]
			public static ToolMode TextSelect {
				get { return GetStaticMode ("TEXT_SELECT.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;"); }
			}

			[Android.Runtime.Register ("TEXT_SQUIGGLY")]
			public static ToolMode TextSquiggly {
				get { return GetStaticMode ("TEXT_SQUIGGLY.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;"); }
			}

			[Android.Runtime.Register ("TEXT_STRIKEOUT")]
			public static ToolMode TextStrikeout {
				get { return GetStaticMode ("TEXT_STRIKEOUT.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;"); }
			}

			[Android.Runtime.Register ("TEXT_UNDERLINE")]
			public static ToolMode TextUnderline {
				get { return GetStaticMode ("TEXT_UNDERLINE.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;"); }
			}

			/// <summary>
			/// Each call does a fresh JNI static field read and caches nothing. TransferLocalRef
			/// hands the returned local reference to the wrapper, so it is not left in the JNI
			/// local reference table.
			/// </summary>
			static ToolMode GetStaticMode (string fieldId)
			{
				var __v = _members.StaticFields.GetObjectValue (fieldId);
				return global::Java.Lang.Object.GetObject<ToolMode> (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Handle of the Java ToolMode class reference held by _members.
			/// </summary>
			internal static nint class_ref
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// One shared peer-members object for the type, keyed by the Java class name
			/// "com/pdftron/pdf/tools/ToolManager$ToolMode". Every static field read and every
			/// static or instance method call in this class goes through it, and it is created once
			/// at type initialization.
			/// </summary>
			internal static readonly Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers("com/pdftron/pdf/tools/ToolManager$ToolMode", typeof (ToolMode));

			/// <summary>
			/// Reports the bound Java class; together with ThresholdType it ties this wrapper to
			/// the ToolMode class held by _members.
			/// </summary>
			protected override nint ThresholdClass
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType
			{
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object from its raw handle; no Java-side construction
			/// happens, and transfer states who owns the reference.
			/// </summary>
			internal ToolMode (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// With no arguments, null is passed instead of an argument array, and the result comes
			/// back typed as the ToolModeBase interface rather than ToolMode.
			/// </summary>
			[Android.Runtime.Register ("addNewMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "")]
			public unsafe static ToolManager.IToolModeBase AddNewMode ()
			{
				return global::Java.Lang.Object.GetObject<ToolManager.IToolModeBase> (_members.StaticMethods.InvokeObjectMethod ("addNewMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", null).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// The int overload packs p0 into a single JNI argument before calling the Java static
			/// addNewMode(int).
			/// </summary>
			[Android.Runtime.Register ("addNewMode", "(I)Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "")]
			public unsafe static ToolManager.IToolModeBase AddNewMode (int p0)
			{
				const string __id = "addNewMode.(I)Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;";
				// The argument block is stackalloc'd, so it lives only for this method call; the
				// pointer must not outlive it, which is why the method is unsafe.
				Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
				__args [0] = new Java.Interop.JniArgumentValue (p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<ToolManager.IToolModeBase> (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Same calling pattern as AddNewMode(int), but it calls the Java static
			/// toolModeFor(int) and wraps its result as IToolModeBase.
			/// </summary>
			[Android.Runtime.Register ("toolModeFor", "(I)Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "")]
			public unsafe static ToolManager.IToolModeBase ToolModeFor (int p0)
			{
				const string __id = "toolModeFor.(I)Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;";
				Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
				__args [0] = new Java.Interop.JniArgumentValue (p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<ToolManager.IToolModeBase> (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Looks up an enum constant by its Java name, for example "PAN" yields the same
			/// constant as Pan. The Java side throws for a name it does not know.
			/// </summary>
			[Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/pdftron/pdf/tools/ToolManager$ToolMode;", "")]
			public unsafe static ToolManager.ToolMode ValueOf (string p0)
			{
				// The C# string is turned into a Java string local reference first, because JNI
				// arguments must be Java references.
				IntPtr native_p0 = Android.Runtime.JNIEnv.NewString (p0);
				try {
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/pdftron/pdf/tools/ToolManager$ToolMode;";
					Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
					__args [0] = new Java.Interop.JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<ToolManager.ToolMode> (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deleted in finally so the local reference is released even when the Java
					// call throws.
					Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Android.Runtime.Register ("values", "()[Lcom/pdftron/pdf/tools/ToolManager$ToolMode;", "")]
			public unsafe static ToolManager.ToolMode[] Values ()
			{
				// Java returns an array reference; JNIEnv.GetArray converts it into a managed
				// ToolMode[] and TransferLocalRef releases the Java array reference.
				return (ToolManager.ToolMode[]) Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/pdftron/pdf/tools/ToolManager$ToolMode;", null).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (ToolManager.ToolMode));
			}

			/// <summary>
			/// Reads the Java getValue() int through InvokeAbstractInt32Method, which dispatches on
			/// the runtime class of this object.
			/// </summary>
			public unsafe int Value {
				[Android.Runtime.Register ("getValue", "()I", "GetGetValueHandler")]
				get
				{
					const string __id = "getValue.()I";

					try  {
						return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					} finally {
					}
				}
			}

			/// <summary>
			/// Points base Java.Lang.Object at the same _members used by the static members above.
			/// </summary>
			public override Java.Interop.JniPeerMembers JniPeerMembers
			{
				get { return _members; }
			}
		}

		/// <summary>
		/// DoNotGenerateAcw = true means no Java callable wrapper class is produced, so this type
		/// only wraps Java objects that already exist.
		/// </summary>
		[Android.Runtime.Register ("com/pdftron/pdf/tools/ToolManager$ToolModeBase", DoNotGenerateAcw = true)]
		internal class IToolModeBaseInvoker : Java.Lang.Object, ToolManager.IToolModeBase, Android.Runtime.IJavaObject, IDisposable
		{
			/// <summary>
			/// Peer members for the ToolModeBase interface type itself, not for any class that
			/// implements it.
			/// </summary>
			internal static readonly Java.Interop.JniPeerMembers _members = new Java.Interop.JniPeerMembers ("com/pdftron/pdf/tools/ToolManager$ToolModeBase", typeof (IToolModeBaseInvoker));

			/// <summary>
			/// Global reference to the concrete runtime class of the wrapped object. It is set in
			/// the constructor, used for method lookup and ThresholdClass, and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The interface class reference, used by Validate for the instance-of check.
			/// </summary>
			static IntPtr java_class_ref
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

			/// <summary>
			/// Returns the per-instance concrete class, not the interface, so dispatch follows the
			/// object's real class.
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
			/// Obtains a managed ToolModeBase for a raw handle using the given ownership rule.
			/// </summary>
			public static ToolManager.IToolModeBase GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<ToolManager.IToolModeBase> (handle, transfer);
			}

			/// <summary>
			/// Validate runs inside the base constructor argument, so a handle of the wrong Java
			/// type is rejected before the wrapper takes ownership. The error names the actual Java
			/// class and com.pdftron.pdf.tools.ToolManager.ToolModeBase.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.tools.ToolManager.ToolModeBase"));
				return handle;
			}

			/// <summary>
			/// Zeroing class_ref after deleting it means a second Dispose skips the delete; the
			/// global reference is released before base cleanup runs.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The order matters: validate, then base construction, then GetObjectClass yields a
			/// local reference. It is promoted to a global reference so it survives past the
			/// current JNI frame, and the local reference is deleted at once.
			/// </summary>
			public IToolModeBaseInvoker (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
				Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}

#pragma warning disable 0169
			/// <summary>
			/// Cached native callback delegate, held in a static field so it stays reachable while
			/// native code can call it.
			/// </summary>
			static Delegate cb_getValue;

			/// <summary>
			/// Builds the delegate lazily through JNINativeWrapper.CreateDelegate around n_GetValue
			/// on first request and returns the same instance afterwards.
			/// </summary>
			static Delegate GetGetValueHandler ()
			{
				if (cb_getValue == null)
					cb_getValue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetValue);
				return cb_getValue;
			}

			/// <summary>
			/// Entry point used when Java calls getValue on a managed implementation. DoNotTransfer
			/// is used because native__this belongs to the JNI caller, and the result is the
			/// managed object's Value.
			/// </summary>
			static int n_GetValue (IntPtr jnienv, IntPtr native__this)
			{
				ToolManager.IToolModeBase __this = global::Java.Lang.Object.GetObject<ToolManager.IToolModeBase> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return __this.Value;
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the getValue method ID, resolved against class_ref the first
			/// time Value is read.
			/// </summary>
			IntPtr id_getValue;
			public unsafe int Value {
				get
				{
					if (id_getValue == IntPtr.Zero)
						id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()I");
					// Calls the Java getValue through the cached method ID on this object's handle
					// and returns the int it produces.
					return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getValue);
				}
			}
		}
	}
}
