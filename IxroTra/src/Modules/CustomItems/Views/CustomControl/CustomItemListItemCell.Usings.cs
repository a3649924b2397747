using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using IxroTra.Modules.CustomItems.ViewModels;

namespace IxroTra.Modules.CustomItems.Views.CustomControl;

public partial class CustomItemListItemCell : ContentView
{

}
