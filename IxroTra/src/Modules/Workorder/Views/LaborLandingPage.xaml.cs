#nullable disable
using IxroTra.Modules.Workorder.ViewModels;
using System;

namespace IxroTra.Modules.Workorder.Views;

public partial class LaborLandingPage
{
    public LaborLandingPage()
    {
        InitializeComponent();
        // The technician row (LaborLandingItemCell), as the older page used, in place of the XAML's template.
        LaborListView.ItemTemplate = new DataTemplate(LoadDataTemplate);
    }

    private void CloseSlideMenuEventHandler(object sender, EventArgs e)
    {
        SlideMenuGrayStack.IsVisible = false;
        SlideMenuStack.IsVisible = false;
    }
}
