/*
 * Supplies this page's toolbar background color by overriding the hook that BasePage declares.
 */
using IxroTra.Modules.Materials.ViewModels;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Materials.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AddOrEditMaterialItemPage : BasePage
{

    #region Overridden Method

    protected override Color GetToolbarBackground()
    {
        // Color.FromArgb parses the shared hex constant, so the color is changed in HexCode.
        return Color.FromArgb(HexCode.ToolbarHexCode761);
    }

    #endregion
}
