/*
 * Managed form of a Java listener interface with one void callback that takes no arguments; the
 * Register attribute links the Java type to an invoker class that carries calls across JNI.
 */
using System;
using Android.Runtime;

namespace pdftron.PDF.Controls
{
	/// <summary>Listener used for updating the state of the annotation toolbar.</summary>
	[global::Android.Runtime.Register ("com/pdftron/pdf/controls/OnToolbarStateUpdateListener", "", "pdftron.PDF.Controls.IOnToolbarStateUpdateListenerInvoker")]
	public interface IOnToolbarStateUpdateListener : global::Android.Runtime.IJavaObject, IDisposable {
		[global::Android.Runtime.Register ("onToolbarStateUpdated", "()V", "GetOnToolbarStateUpdatedHandler:pdftron.PDF.Controls.IOnToolbarStateUpdateListenerInvoker, Tools")]
		void OnToolbarStateUpdated ();

	}
}
