/*
 * Gives the docs-and-images list a row template that builds a new DocsImagesItemCell for each row
 * and wires its three commands to the page-level view model.
 */
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.DocsAndImages.Views;

public partial class DocsImagesListPage : BasePage
{

	/// <summary>
	/// The constructor calls this after InitializeComponent, because DocsImagesListView and
	/// docsImages exist only once the XAML has loaded.
	/// </summary>
	private void BuildDataTemplates()
	{
		DocsImagesListView.ItemTemplate = new Microsoft.Maui.Controls.DataTemplate(() =>
		{
			var cell = new DocsImagesItemCell();
			// A cell's own context is its row item, so the commands are taken from docsImages's
			// BindingContext instead.
			cell.SetBinding(DocsImagesItemCell.EditDescriptionCommandProperty,
				new Microsoft.Maui.Controls.Binding("BindingContext.EditDescriptionCommand", source: docsImages));
			cell.SetBinding(DocsImagesItemCell.OpenFileCommandProperty,
				new Microsoft.Maui.Controls.Binding("BindingContext.OpenFileCommand", source: docsImages));
			cell.SetBinding(DocsImagesItemCell.IsSelectedForSharingCommandProperty,
				new Microsoft.Maui.Controls.Binding("BindingContext.IsSelectedForSharingCommand", source: docsImages));
			return cell;
		});
	}
}
