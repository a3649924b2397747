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
        InitializeComponent();
    }

    private sealed class GroupHeaderTemplate
    {
        internal object LoadDataTemplate()
        {
            var headerLabel = new Label
            {
                FontSize = 14d,
                Padding = new Thickness(0d, 0d, 0d, 5d),
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.EndAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // The extension's ProvideValue maps this key to the id UI tests look up; calling it
            // with a null service provider means it must not need one here.
            var automationId = new PurchaseOrderAutomationIdsExtension { Text = "POOrderDate_GroupHeader" };
            headerLabel.SetValue(Element.AutomationIdProperty, ((IMarkupExtension)automationId).ProvideValue(null));
            // Dynamic resources keep colour and font tied to app resources, so a theme swap
            // restyles existing headers.
            headerLabel.SetDynamicResource(Label.TextColorProperty, "VcsGray");
            headerLabel.SetDynamicResource(Label.FontFamilyProperty, "OpenSansSemiBold");
            // Group headers bind to the group, whose Key holds the order date shown.
            headerLabel.SetBinding(Label.TextProperty, "Key");

            var headerLayout = new StackLayout
            {
                HeightRequest = 42d,
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0d, 0d, 0d, 0d)
            };
            headerLayout.Children.Add(headerLabel);

            // Wrapped in ViewCell because list group headers expect a cell, not a bare view.
            return new ViewCell { View = headerLayout };
        }
    }
}
