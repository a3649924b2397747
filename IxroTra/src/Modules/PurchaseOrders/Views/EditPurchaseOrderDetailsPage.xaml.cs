/*
 * MAUI page derived from BasePage whose compiled XAML markup is loaded by its constructor.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using IxroTra.Modules.PurchaseOrders.ViewModels;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.PurchaseOrders.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class EditPurchaseOrderDetailsPage : BasePage
{
    public EditPurchaseOrderDetailsPage()
    {
        // Without this call the controls declared in the XAML are never created.
        InitializeComponent();
    }
}
