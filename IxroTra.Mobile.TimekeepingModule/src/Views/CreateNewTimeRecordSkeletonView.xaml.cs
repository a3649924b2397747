/*
 * Code-behind for a Xamarin.Forms content view whose layout comes entirely from XAML.
 */
using Xamarin.Forms;

namespace IxroTra.Mobile.TimekeepingModule.Views
{
	public partial class CreateNewTimeRecordSkeletonView : ContentView
	{
		public CreateNewTimeRecordSkeletonView ()
		{
			// Builds the child elements declared in the paired XAML markup.
			InitializeComponent ();
		}
	}
}
