/*
 * Managed form of a Java listener interface with six void callbacks. Four take no arguments, the
 * draw callback receives an int, a bool and an Android View, and the eraser callback receives a
 * bool and a View. Each Register attribute gives the Java method name, its JNI signature and the
 * invoker handler that routes Java calls to managed implementations.
 */
using System;
using Android.Runtime;

namespace pdftron.PDF.Controls
{
	/// <summary>Listener used for ink annotation tools</summary>
	[global::Android.Runtime.Register ("com/pdftron/pdf/controls/OnToolSelectedListener", "", "pdftron.PDF.Controls.IOnToolSelectedListenerInvoker")]
	public interface IOnToolSelectedListener : global::Android.Runtime.IJavaObject, IDisposable {
		[global::Android.Runtime.Register ("onClearSelected", "()V", "GetOnClearSelectedHandler:pdftron.PDF.Controls.IOnToolSelectedListenerInvoker, Tools")]
		void OnClearSelected ();

		[global::Android.Runtime.Register ("onCloseSelected", "()V", "GetOnCloseSelectedHandler:pdftron.PDF.Controls.IOnToolSelectedListenerInvoker, Tools")]
		void OnCloseSelected ();

		/// <summary>
		/// The signature (IZLandroid/view/View;)V maps, in order, to int, boolean and
		/// android.view.View, with a void result.
		/// </summary>
		[global::Android.Runtime.Register ("onDrawSelected", "(IZLandroid/view/View;)V", "GetOnDrawSelected_IZLandroid_view_View_Handler:pdftron.PDF.Controls.IOnToolSelectedListenerInvoker, Tools")]
		void OnDrawSelected (int p0, bool p1, global::Android.Views.View p2);

		/// <summary>
		/// Same layout as the draw callback without the leading int: (ZLandroid/view/View;)V.
		/// </summary>
		[global::Android.Runtime.Register ("onEraserSelected", "(ZLandroid/view/View;)V", "GetOnEraserSelected_ZLandroid_view_View_Handler:pdftron.PDF.Controls.IOnToolSelectedListenerInvoker, Tools")]
		void OnEraserSelected (bool p0, global::Android.Views.View p1);

		[global::Android.Runtime.Register ("onRedoSelected", "()V", "GetOnRedoSelectedHandler:pdftron.PDF.Controls.IOnToolSelectedListenerInvoker, Tools")]
		void OnRedoSelected ();

		[global::Android.Runtime.Register ("onUndoSelected", "()V", "GetOnUndoSelectedHandler:pdftron.PDF.Controls.IOnToolSelectedListenerInvoker, Tools")]
		void OnUndoSelected ();

	}
}
