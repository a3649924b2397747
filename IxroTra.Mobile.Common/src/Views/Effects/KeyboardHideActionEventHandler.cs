/*
 * Declares a keyboard-hide handler that receives only the sender, with no event arguments.
 */
using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Views.Effects
{
	public delegate void KeyboardHideActionEventHandler(object sender);
}
