/*
 * Supplies the history list's item template, where each new cell gets its details command bound to
 * the page's view model.
 */
using CommunityToolkit.Mvvm.Messaging;
using IxroTra.Modules.History.ViewModels;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.ListView;
using System.Runtime.CompilerServices;
using Syncfusion.Maui.Shimmer;
using IxroTra.Strings;
using Microsoft.Maui.Controls;
using IxroTra.Modules.History.Views.CustomControl;

namespace IxroTra.Modules.History.Views;

public partial class HistoryLandingPage : BasePage
{

  /// <summary>
  /// Each read of this property builds a fresh DataTemplate.
  /// </summary>
  private DataTemplate HistoryItemTemplate => new DataTemplate(() =>
  {
    var historyListItemCell = new HistoryListItemCell();
    // The source is the page, not the cell's item, so OpenDetailsCommand is read from the page's
    // BindingContext.
    historyListItemCell.SetBinding(
      HistoryListItemCell.OpenDetailsCommandProperty,
      new Binding("BindingContext.OpenDetailsCommand", source: this));
    return historyListItemCell;
  });
}
