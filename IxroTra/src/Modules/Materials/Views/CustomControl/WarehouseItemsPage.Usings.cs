using IxroTra.Modules.Materials.ViewModels;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.ListView;
using System.Runtime.CompilerServices;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using IxroTra.Modules.Materials.Views;
using Color = Microsoft.Maui.Graphics.Color;

namespace IxroTra.Modules.Materials.Views.CustomControl;

public partial class WarehouseItemsPage : BasePage
{
}
