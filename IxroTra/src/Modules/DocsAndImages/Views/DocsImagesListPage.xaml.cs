using CommunityToolkit.Maui.Views;
using IxroTra.Commons.Models;
using IxroTra.Commons.Services;
using IxroTra.Interfaces;
using IxroTra.Modules.DocsAndImages.ViewModels;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.DocsAndImages.Views;

public partial class DocsImagesListPage : BasePage
{
	public DocsImagesListPage()
	{
		InitializeComponent();
		BuildDataTemplates();
	}

	/// <summary>
	/// Wired as the more-actions handler on a document item; opens the side menu rather than a
	/// per-item popup.
	/// </summary>
	private void Document_MoreButtonClicked(object sender, object e)
	{
		// Setting IsPresented slides the app's flyout open; nothing happens while the window's
		// root is not a FlyoutPage.
		if (Application.Current?.Windows.FirstOrDefault()?.Page is FlyoutPage flyoutPage)
		{
			flyoutPage.IsPresented = true;
		}
	}
}
