/*
 * Builds this BasePage-derived page by loading its XAML-defined layout in the constructor.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using IxroTra.Modules.PurchaseOrders.ViewModels;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.Modules.PurchaseOrders.Views;


public partial class PurchaseOrderLandingPage : BasePage
{
    public PurchaseOrderLandingPage()
    {
        // Elements named in the XAML stay null until this call runs.
        InitializeComponent();
    }

}
