/*
 * Code-behind for a XAML content page; the constructor only loads its markup.
 */
using Microsoft.Maui.Controls.Xaml;

namespace IxroTra;

public partial class RootNavigation : ContentPage
{
    public RootNavigation()
    {
        InitializeComponent();
    }
}
