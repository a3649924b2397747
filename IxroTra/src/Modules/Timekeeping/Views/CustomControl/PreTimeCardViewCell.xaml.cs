/*
 * A MAUI list-view cell whose layout is defined entirely in its paired XAML markup.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls.Xaml;

namespace IxroTra.Modules.Timekeeping.Views.CustomControl
{
    public partial class PreTimeCardViewCell : ViewCell
    {
        public PreTimeCardViewCell()
        {
            // Builds the cell's view from the XAML; without this call the cell has no content.
            InitializeComponent();
        }
    }
}
