/*
 * Builds, in code, the footer button that the selection list page uses as a data template, and
 * each call returns a new Button. Its visibility, command and text come from bindings, and its
 * colors and style come from dynamic resources.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.SelectionLists.Views
{
	public partial class SelectionListPage : global::IxroTra.MVVM.Views.Base.BasePage
	{
		private sealed partial class ReleaseFromHoldButtonTemplate
		{
			internal object LoadDataTemplate()
			{
				Button releaseFromHoldButton = new Button();

				IxroTraAutomationIdsExtension automationId = new IxroTraAutomationIdsExtension();
				automationId.Text = "ReleaseFromHold";
				// The automation id is read by calling the markup extension's ProvideValue
				// directly with no service provider.
				releaseFromHoldButton.SetValue(Element.AutomationIdProperty, ((IMarkupExtension)automationId).ProvideValue(null));

				releaseFromHoldButton.SetDynamicResource(VisualElement.BackgroundColorProperty, "VcsWhite");
				// These bindings set no Source, so they resolve against the BindingContext the
				// button receives from its container.
				releaseFromHoldButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsFooterButtonVisibile"));
				releaseFromHoldButton.SetBinding(Button.CommandProperty, new Binding("FooterButtonCommand"));
				// Because the style is a dynamic resource, the button picks up changes to that
				// resource, while the values set locally here override the style's setters.
				releaseFromHoldButton.SetDynamicResource(VisualElement.StyleProperty, "ReleaseFromHoldButtonStyle");
				releaseFromHoldButton.SetBinding(Button.TextProperty, new Binding("FooterButtonName"));
				releaseFromHoldButton.SetValue(Button.CornerRadiusProperty, 5);
				releaseFromHoldButton.SetValue(VisualElement.HeightRequestProperty, 33d);
				releaseFromHoldButton.SetValue(View.MarginProperty, new Thickness(0, 15, 0, 0));
				releaseFromHoldButton.SetValue(Button.FontAttributesProperty, FontAttributes.Bold);
				releaseFromHoldButton.SetDynamicResource(Button.TextColorProperty, "VcsAsphaltDark");
				return releaseFromHoldButton;
			}
		}
	}
}
