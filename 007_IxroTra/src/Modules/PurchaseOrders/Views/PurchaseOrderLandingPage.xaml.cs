using Microsoft.Maui.Controls.Xaml;
using IxroTra.Extensions;
using IxroTra.Helpers;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Modules.PurchaseOrders.Helpers;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.DataSource;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.ListView.Helpers;

namespace IxroTra.Modules.PurchaseOrders.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PurchaseOrderLandingPage : BasePage
{
    public PurchaseOrderLandingPage(ViewModelBase viewModel) : base(viewModel)
    {
        InitializeComponent();

        POListView.SelectedItem = false;

        InitializeExtensions();
    }

    private void InitializeExtensions()
    {
        var scrollGestureRecognizer = new PanGestureRecognizer();
        scrollGestureRecognizer.PanUpdated += (sender, args) =>
        {
            GestureExtensions.DismissKeyboardAutomatically();
        };
        POListView.GestureRecognizers.Add(scrollGestureRecognizer);

        NoPOExistMessage.AddClickAnimation();
    }
}
