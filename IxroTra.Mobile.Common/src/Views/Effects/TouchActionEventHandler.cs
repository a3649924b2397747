/*
 * Declares a touch handler receiving the sender and TouchActionEventArgs.
 */
using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Views.Effects
{
	public delegate void TouchActionEventHandler(object sender, TouchActionEventArgs args);
}
