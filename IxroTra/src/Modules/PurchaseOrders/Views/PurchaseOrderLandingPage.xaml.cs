/*
 * Sets up the purchase order landing page: the injected view model becomes the binding context,
 * then the order list gets a pan gesture that dismisses the keyboard while scrolling, and the
 * empty-list message gets a click animation.
 */
using Microsoft.Maui.Controls.Xaml;
using IxroTra.Extensions;
using IxroTra.Helpers;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.PurchaseOrders.ViewModels;
using Syncfusion.Maui.DataSource;
using Syncfusion.Maui.ListView;

namespace IxroTra.Modules.PurchaseOrders.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PurchaseOrderLandingPage : BasePage
{
    public PurchaseOrderLandingPage(PurchaseOrderLandingViewModel viewModel) : this()
    {
        BindingContext = viewModel;

        POListView.SelectedItem = false;

        InitializeExtensions();
    }

    private void InitializeExtensions()
    {
        var scrollGestureRecognizer = new PanGestureRecognizer();
        // PanUpdated fires on every pan update, not once per gesture, so the keyboard dismissal
        // repeats while the finger moves.
        scrollGestureRecognizer.PanUpdated += (sender, args) =>
        {
            GestureExtensions.DismissKeyboardAutomatically();
        };
        POListView.GestureRecognizers.Add(scrollGestureRecognizer);

        NoPOExistMessage.AddClickAnimation();
    }
}
