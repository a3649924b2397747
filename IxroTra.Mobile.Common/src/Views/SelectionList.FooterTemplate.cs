/*
 * Builds the page's footer template: one button whose visibility, command and text are bound to
 * its binding context, with colours and style from page resources.
 */
using IxroTra.Strings.XamlMarkupExtensions;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace IxroTra.Mobile.Common.Views
{
    public partial class SelectionList : ContentPage
    {
        DataTemplate CreateFooterButtonTemplate()
        {
            // The factory runs each time the template is inflated, giving each footer its own
            // button.
            return new DataTemplate(() =>
            {
                var footerButton = new Button();
                // Invokes the markup extension in code, with no service provider.
                footerButton.AutomationId = (string)((IMarkupExtension)new IxroTraAutomationIdsExtension { Text = "ReleaseFromHold" }).ProvideValue(null);
                footerButton.BackgroundColor = (Color)FindResource("BritetecWhite");
                footerButton.SetBinding(VisualElement.IsVisibleProperty, "IsFooterButtonVisibile");
                footerButton.SetBinding(Button.CommandProperty, "FooterButtonCommand");
                // Values set directly on the button override the style's setters.
                footerButton.Style = (Style)FindResource("ReleaseFromHoldButtonStyle");
                footerButton.SetBinding(Button.TextProperty, "FooterButtonName");
                footerButton.Margin = new Thickness(0, 15, 0, 0);
                footerButton.TextColor = (Color)FindResource("BritetecGravelDark");
                return footerButton;
            });
        }
    }
}
