/*
 * Sets up a page without navigation bar or back button, whose slide menu is an AddDocsImagesView
 * shown when the add tap handler runs.
 */
using IxroTra.Mobile.Common.Utilities;
using IxroTra.Mobile.Common.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.DocsAndImagesModule.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DocsImagesListPage : TelemetryMenuContainerPage
	{
		#region Constructors
		public DocsImagesListPage()
		{
			InitializeComponent();
			NavigationPage.SetHasNavigationBar(this, false);
			NavigationPage.SetHasBackButton(this, false);

			// Assigned in the constructor, before any tap can reach ShowMenu.
			SlideMenu = new AddDocsImagesView();
		}
		#endregion

		#region Event Handlers
		void Handle_AddDocsImagesTapped(object sender, System.EventArgs e)
		{
			ShowMenu();
		}
		#endregion
	}
}
