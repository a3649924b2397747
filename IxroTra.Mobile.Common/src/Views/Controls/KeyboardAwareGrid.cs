/*
 * Subclasses the Xamarin.Forms Grid, adding no layout or behaviour of its own.
 */
using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Views.Controls
{
	public class KeyboardAwareGrid : Grid
	{
        public KeyboardAwareGrid()
		{
		}
	}
}
