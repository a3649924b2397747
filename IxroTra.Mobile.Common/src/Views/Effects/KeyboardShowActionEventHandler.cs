/*
 * Declares a keyboard-show handler receiving the sender and KeyboardShowActionEventArgs.
 */
using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Views.Effects
{
	public delegate void KeyboardShowActionEventHandler(object sender, KeyboardShowActionEventArgs args);
}
