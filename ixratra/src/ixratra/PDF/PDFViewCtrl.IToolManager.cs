using System;
using Android.Runtime;
using Java.Interop;

namespace ixratra.PDF {
	public partial class PDFViewCtrl {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']"
		[Register ("com/pdftron/pdf/PDFViewCtrl$ToolManager", "", "ixratra.PDF.PDFViewCtrl/IToolManagerInvoker")]
		public interface IToolManager : IJavaObject, IDisposable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='isCreatingAnnotation' and count(parameter)=0]"
			bool IsCreatingAnnotation {
				[Register ("isCreatingAnnotation", "()Z", "GetIsCreatingAnnotationHandler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
				get;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onChangePointerIcon' and count(parameter)=1 and parameter[1][@type='android.view.PointerIcon']]"
			[Register ("onChangePointerIcon", "(Landroid/view/PointerIcon;)V", "GetOnChangePointerIcon_Landroid_view_PointerIcon_Handler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			void OnChangePointerIcon (Android.Views.PointerIcon p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onClose' and count(parameter)=0]"
			[Register ("onClose", "()V", "GetOnCloseHandler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			void OnClose ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onConfigurationChanged' and count(parameter)=1 and parameter[1][@type='android.content.res.Configuration']]"
			[Register ("onConfigurationChanged", "(Landroid/content/res/Configuration;)V", "GetOnConfigurationChanged_Landroid_content_res_Configuration_Handler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			void OnConfigurationChanged (Android.Content.Res.Configuration p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onControlReady' and count(parameter)=0]"
			[Register ("onControlReady", "()V", "GetOnControlReadyHandler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			void OnControlReady ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onCustomEvent' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
			[Register ("onCustomEvent", "(Ljava/lang/Object;)V", "GetOnCustomEvent_Ljava_lang_Object_Handler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			void OnCustomEvent (Java.Lang.Object p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onDestroy' and count(parameter)=0]"
			[Register ("onDestroy", "()V", "GetOnDestroyHandler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			void OnDestroy ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onDocumentDownloadEvent' and count(parameter)=5 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl.DownloadState'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String']]"
			[Register ("onDocumentDownloadEvent", "(Lcom/pdftron/pdf/PDFViewCtrl$DownloadState;IIILjava/lang/String;)V", "GetOnDocumentDownloadEvent_Lcom_pdftron_pdf_PDFViewCtrl_DownloadState_IIILjava_lang_String_Handler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			void OnDocumentDownloadEvent (PDFViewCtrl.DownloadState state, int pageNum, int pageDownloaded, int pageCount, string message);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onDoubleTap' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
			[Register ("onDoubleTap", "(Landroid/view/MotionEvent;)Z", "GetOnDoubleTap_Landroid_view_MotionEvent_Handler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			bool OnDoubleTap (Android.Views.MotionEvent p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onDoubleTapEnd' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
			[Register ("onDoubleTapEnd", "(Landroid/view/MotionEvent;)V", "GetOnDoubleTapEnd_Landroid_view_MotionEvent_Handler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			void OnDoubleTapEnd (Android.Views.MotionEvent p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onDoubleTapEvent' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
			[Register ("onDoubleTapEvent", "(Landroid/view/MotionEvent;)Z", "GetOnDoubleTapEvent_Landroid_view_MotionEvent_Handler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			bool OnDoubleTapEvent (Android.Views.MotionEvent p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onDoubleTapZoomAnimationBegin' and count(parameter)=0]"
			[Register ("onDoubleTapZoomAnimationBegin", "()V", "GetOnDoubleTapZoomAnimationBeginHandler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			void OnDoubleTapZoomAnimationBegin ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onDoubleTapZoomAnimationEnd' and count(parameter)=0]"
			[Register ("onDoubleTapZoomAnimationEnd", "()V", "GetOnDoubleTapZoomAnimationEndHandler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			void OnDoubleTapZoomAnimationEnd ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onDown' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
			[Register ("onDown", "(Landroid/view/MotionEvent;)Z", "GetOnDown_Landroid_view_MotionEvent_Handler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			bool OnDown (Android.Views.MotionEvent p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onDraw' and count(parameter)=2 and parameter[1][@type='android.graphics.Canvas'] and parameter[2][@type='android.graphics.Matrix']]"
			[Register ("onDraw", "(Landroid/graphics/Canvas;Landroid/graphics/Matrix;)V", "GetOnDraw_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Handler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			void OnDraw (Android.Graphics.Canvas canvas, Android.Graphics.Matrix tfm);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onDrawEdgeEffects' and count(parameter)=3 and parameter[1][@type='android.graphics.Canvas'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
			[Register ("onDrawEdgeEffects", "(Landroid/graphics/Canvas;II)Z", "GetOnDrawEdgeEffects_Landroid_graphics_Canvas_IIHandler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			bool OnDrawEdgeEffects (Android.Graphics.Canvas p0, int p1, int p2);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onFlingStop' and count(parameter)=0]"
			[Register ("onFlingStop", "()Z", "GetOnFlingStopHandler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			bool OnFlingStop ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onGenericMotionEvent' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
			[Register ("onGenericMotionEvent", "(Landroid/view/MotionEvent;)Z", "GetOnGenericMotionEvent_Landroid_view_MotionEvent_Handler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			bool OnGenericMotionEvent (Android.Views.MotionEvent p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onKeyUp' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.view.KeyEvent']]"
			[Register ("onKeyUp", "(ILandroid/view/KeyEvent;)Z", "GetOnKeyUp_ILandroid_view_KeyEvent_Handler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			bool OnKeyUp (int event_, Android.Views.KeyEvent p1);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onLayout' and count(parameter)=5 and parameter[1][@type='boolean'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
			[Register ("onLayout", "(ZIIII)V", "GetOnLayout_ZIIIIHandler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			void OnLayout (bool changed, int left, int top, int right, int bottom);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onLongPress' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
			[Register ("onLongPress", "(Landroid/view/MotionEvent;)Z", "GetOnLongPress_Landroid_view_MotionEvent_Handler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			bool OnLongPress (Android.Views.MotionEvent p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onMove' and count(parameter)=4 and parameter[1][@type='android.view.MotionEvent'] and parameter[2][@type='android.view.MotionEvent'] and parameter[3][@type='float'] and parameter[4][@type='float']]"
			[Register ("onMove", "(Landroid/view/MotionEvent;Landroid/view/MotionEvent;FF)Z", "GetOnMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FFHandler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			bool OnMove (Android.Views.MotionEvent e1, Android.Views.MotionEvent e2, float xDist, float yDist);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onPageTurning' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
			[Register ("onPageTurning", "(II)V", "GetOnPageTurning_IIHandler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			void OnPageTurning (int oldPage, int curPage);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onPointerDown' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
			[Register ("onPointerDown", "(Landroid/view/MotionEvent;)Z", "GetOnPointerDown_Landroid_view_MotionEvent_Handler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			bool OnPointerDown (Android.Views.MotionEvent p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onPostSingleTapConfirmed' and count(parameter)=0]"
			[Register ("onPostSingleTapConfirmed", "()V", "GetOnPostSingleTapConfirmedHandler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			void OnPostSingleTapConfirmed ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onPullEdgeEffects' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='float']]"
			[Register ("onPullEdgeEffects", "(IF)V", "GetOnPullEdgeEffects_IFHandler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			void OnPullEdgeEffects (int p0, float p1);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onReleaseEdgeEffects' and count(parameter)=0]"
			[Register ("onReleaseEdgeEffects", "()V", "GetOnReleaseEdgeEffectsHandler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			void OnReleaseEdgeEffects ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onRenderingFinished' and count(parameter)=0]"
			[Register ("onRenderingFinished", "()V", "GetOnRenderingFinishedHandler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			void OnRenderingFinished ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onScale' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
			[Register ("onScale", "(FF)Z", "GetOnScale_FFHandler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			bool OnScale (float p0, float p1);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onScaleBegin' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
			[Register ("onScaleBegin", "(FF)Z", "GetOnScaleBegin_FFHandler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			bool OnScaleBegin (float p0, float p1);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onScaleEnd' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
			[Register ("onScaleEnd", "(FF)Z", "GetOnScaleEnd_FFHandler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			bool OnScaleEnd (float p0, float p1);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onScrollChanged' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
			[Register ("onScrollChanged", "(IIII)V", "GetOnScrollChanged_IIIIHandler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			void OnScrollChanged (int left, int top, int oldLeft, int oldTop);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onSetDoc' and count(parameter)=0]"
			[Register ("onSetDoc", "()V", "GetOnSetDocHandler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			void OnSetDoc ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onShowPress' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
			[Register ("onShowPress", "(Landroid/view/MotionEvent;)Z", "GetOnShowPress_Landroid_view_MotionEvent_Handler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			bool OnShowPress (Android.Views.MotionEvent p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onSingleTapConfirmed' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
			[Register ("onSingleTapConfirmed", "(Landroid/view/MotionEvent;)Z", "GetOnSingleTapConfirmed_Landroid_view_MotionEvent_Handler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			bool OnSingleTapConfirmed (Android.Views.MotionEvent p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onSingleTapUp' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
			[Register ("onSingleTapUp", "(Landroid/view/MotionEvent;)Z", "GetOnSingleTapUp_Landroid_view_MotionEvent_Handler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			bool OnSingleTapUp (Android.Views.MotionEvent p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.ToolManager']/method[@name='onUp' and count(parameter)=2 and parameter[1][@type='android.view.MotionEvent'] and parameter[2][@type='com.pdftron.pdf.PDFViewCtrl.PriorEventMode']]"
			[Register ("onUp", "(Landroid/view/MotionEvent;Lcom/pdftron/pdf/PDFViewCtrl$PriorEventMode;)Z", "GetOnUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_Handler:ixratra.PDF.PDFViewCtrl/IToolManagerInvoker, PDFNetAndroid")]
			bool OnUp (Android.Views.MotionEvent p0, PDFViewCtrl.PriorEventType p1);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.UniversalDocumentConversionListener']"
		[Register ("com/pdftron/pdf/PDFViewCtrl$UniversalDocumentConversionListener", "", "ixratra.PDF.PDFViewCtrl/IUniversalDocumentConversionListenerInvoker")]
		public interface IUniversalDocumentConversionListener : IJavaObject, IDisposable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.UniversalDocumentConversionListener']/method[@name='onConversionEvent' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl.ConversionState'] and parameter[2][@type='int']]"
			[Register ("onConversionEvent", "(Lcom/pdftron/pdf/PDFViewCtrl$ConversionState;I)V", "GetOnConversionEvent_Lcom_pdftron_pdf_PDFViewCtrl_ConversionState_IHandler:ixratra.PDF.PDFViewCtrl/IUniversalDocumentConversionListenerInvoker, PDFNetAndroid")]
			void OnConversionEvent (PDFViewCtrl.ConversionState state, int totalPagesConverted);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.UniversalDocumentProgressIndicatorListener']"
		[Register ("com/pdftron/pdf/PDFViewCtrl$UniversalDocumentProgressIndicatorListener", "", "ixratra.PDF.PDFViewCtrl/IUniversalDocumentProgressIndicatorListenerInvoker")]
		public interface IUniversalDocumentProgressIndicatorListener : IJavaObject, IDisposable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.UniversalDocumentProgressIndicatorListener']/method[@name='onAddProgressIndicator' and count(parameter)=0]"
			[Register ("onAddProgressIndicator", "()V", "GetOnAddProgressIndicatorHandler:ixratra.PDF.PDFViewCtrl/IUniversalDocumentProgressIndicatorListenerInvoker, PDFNetAndroid")]
			void OnAddProgressIndicator ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.UniversalDocumentProgressIndicatorListener']/method[@name='onPositionProgressIndicatorPage' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Rect']]"
			[Register ("onPositionProgressIndicatorPage", "(Lcom/pdftron/pdf/Rect;)V", "GetOnPositionProgressIndicatorPage_Lcom_pdftron_pdf_Rect_Handler:ixratra.PDF.PDFViewCtrl/IUniversalDocumentProgressIndicatorListenerInvoker, PDFNetAndroid")]
			void OnPositionProgressIndicatorPage (Rect position);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.UniversalDocumentProgressIndicatorListener']/method[@name='onProgressIndicatorPageVisibilityChanged' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("onProgressIndicatorPageVisibilityChanged", "(Z)V", "GetOnProgressIndicatorPageVisibilityChanged_ZHandler:ixratra.PDF.PDFViewCtrl/IUniversalDocumentProgressIndicatorListenerInvoker, PDFNetAndroid")]
			void OnProgressIndicatorPageVisibilityChanged (bool isVisible);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.UniversalDocumentProgressIndicatorListener']/method[@name='onRemoveContentPendingIndicator' and count(parameter)=0]"
			[Register ("onRemoveContentPendingIndicator", "()V", "GetOnRemoveContentPendingIndicatorHandler:ixratra.PDF.PDFViewCtrl/IUniversalDocumentProgressIndicatorListenerInvoker, PDFNetAndroid")]
			void OnRemoveContentPendingIndicator ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.UniversalDocumentProgressIndicatorListener']/method[@name='onRemoveProgressIndicator' and count(parameter)=0]"
			[Register ("onRemoveProgressIndicator", "()V", "GetOnRemoveProgressIndicatorHandler:ixratra.PDF.PDFViewCtrl/IUniversalDocumentProgressIndicatorListenerInvoker, PDFNetAndroid")]
			void OnRemoveProgressIndicator ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='PDFViewCtrl.UniversalDocumentProgressIndicatorListener']/method[@name='onShowContentPendingIndicator' and count(parameter)=0]"
			[Register ("onShowContentPendingIndicator", "()V", "GetOnShowContentPendingIndicatorHandler:ixratra.PDF.PDFViewCtrl/IUniversalDocumentProgressIndicatorListenerInvoker, PDFNetAndroid")]
			void OnShowContentPendingIndicator ();

		}
	}
}
