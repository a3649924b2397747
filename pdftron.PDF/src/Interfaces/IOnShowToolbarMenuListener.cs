/*
 * Binds a Java listener with one callback whose JNI signature (Z)V passes a single Java boolean,
 * marshalled to the C# bool parameter.
 */
using Android.Runtime;

namespace pdftron.PDF.Interfaces
{
	[Register ("com/pdftron/pdf/interfaces/OnShowToolbarMenuListener", "", "pdftron.PDF.Interfaces.IOnShowToolbarMenuListenerInvoker")]
	public interface IOnShowToolbarMenuListener : Android.Runtime.IJavaObject, System.IDisposable
	{

		[Register ("onShowToolbarMenu", "(Z)V", "GetOnShowToolbarMenu_ZHandler:pdftron.PDF.Interfaces.IOnShowToolbarMenuListenerInvoker, Tools")]
		void OnShowToolbarMenu (bool p0);
	}
}
