/*
 * Supplies a template that builds a horizontal divider, looking up its style and color by key in
 * the page's resources first, then the application's.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Materials.Views;

public partial class MaterialListPage : BasePage
{

    private DataTemplate CreateHorizontalDividerTemplate()
    {
        // The factory runs for each instantiation, so every item gets its own BoxView.
        return new DataTemplate(() =>
        {
            var divider = new BoxView();
            divider.SetValue(VisualElement.StyleProperty, FindStaticResource("HorizontalDividerStyle"));
            divider.SetValue(BoxView.ColorProperty, FindStaticResource("BritetecAluminum"));
            return divider;
        });
    }

    private object FindStaticResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
        {
            return value;
        }

        // If neither dictionary holds the key, null is returned and applied to the divider.
        return null;
    }
}
