/*
 * A list cell that carries a bindable background color, transparent unless set, kept in the
 * bindable property so bindings and styles can supply it.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace IxroTra.CustomControls
{
	public class CustomViewCell : ViewCell
	{
		public static readonly BindableProperty CellBackgroundColorProperty =
			BindableProperty.Create(nameof(CellBackgroundColor), typeof(Color), typeof(CustomViewCell), Colors.Transparent, BindingMode.OneWay);

		public Color CellBackgroundColor
		{
			get
			{
				return (Color)GetValue(CellBackgroundColorProperty);
			}
			set
			{
				// Assigning an equal color does nothing, so no change notification is raised.
				if (CellBackgroundColor != value)
				{
					SetValue(CellBackgroundColorProperty, value);
					OnPropertyChanged(nameof(CellBackgroundColor));
				}
			}
		}
	}
}
