/*
 * Content page whose constructor only builds the UI defined in its markup.
 */
using System.Runtime.CompilerServices;
using Microsoft.Maui.Graphics;

namespace IxroTra.CommonViews;
public partial class LoadingIndicatorPage : ContentPage
{
    public LoadingIndicatorPage()
    {
        InitializeComponent();
    }
}
