/*
 * Hides the keyboard when the page's root grid is tapped, and sends back-button presses to the
 * view model's back command; the tap handler is attached only while the page is showing.
 */
namespace IxroTra.Modules.PurchaseOrders.Views;

using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.PurchaseOrders.ViewModels;

public partial class AddPurchaseOrderPage : BasePage
{
    private readonly TapGestureRecognizer _tapGestureRecognizer = new();

    public AddPurchaseOrderPage()
    {
        InitializeComponent();
        ParentGrid.GestureRecognizers.Add(_tapGestureRecognizer);
    }

    private AddPurchaseOrderViewModel? ViewModel => BindingContext as AddPurchaseOrderViewModel;

    protected override void OnAppearing()
    {
        base.OnAppearing();

        // Paired with the removal in OnDisappearing so the handler is attached once per
        // appearance.
        _tapGestureRecognizer.Tapped += ParentGrid_Tapped;

    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();

        _tapGestureRecognizer.Tapped -= ParentGrid_Tapped;
    }

    private void ParentGrid_Tapped(object sender, TappedEventArgs e)
    {
        ViewModel.KeyBoardHelper.HideKeyboard();
    }


    public override bool OnBackButtonPressedCallback()
    {
        // When BindingContext is not this view model, nothing executes, yet true is still
        // returned.
        ViewModel?.BackCommand.Execute(null);

        return true;
    }
}
