/*
 * Code-behind for a BasePage-derived page whose constructor only loads its XAML layout.
 */
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Workorder.Views;

public partial class SyncDownloadStatusDetailPage : global::IxroTra.MVVM.Views.Base.BasePage
{
	public SyncDownloadStatusDetailPage()
		=> this.InitializeComponent();
}
