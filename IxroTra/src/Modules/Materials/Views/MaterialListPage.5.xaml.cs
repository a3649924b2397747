using Microsoft.Maui.Controls;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Materials.Views;

public partial class MaterialListPage : BasePage
{
}
