/*
 * Code-behind for a list cell whose layout lives in build-compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.NotesModule.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class NotesListCellSkeleton : ViewCell
	{
		public NotesListCellSkeleton()
		{
			// Builds the cell's XAML-declared content.
			InitializeComponent();
		}
	}
}
