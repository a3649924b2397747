/*
 * Builds a list item template that shows a thin horizontal divider, styled and coloured from
 * static resources.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.OtherCharges.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class OtherChargesLandingPage : BasePage
{

	private DataTemplate CreateDividerTemplate()
	{
		// The factory runs for each item the template creates, so every cell gets its own BoxView.
		return new DataTemplate(() =>
		{
			var divider = new BoxView
			{
				HeightRequest = 1,
				Margin = new Thickness(0, 17, 0, 0),
				Style = (Style)FindStaticResource("HorizontalDividerStyle"),
				Color = (Color)FindStaticResource("BritetecAluminum")
			};

			// Cell-based lists take Cell objects, so the divider is wrapped in a ViewCell.
			return new ViewCell { View = divider };
		});
	}

}
