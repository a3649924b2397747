/*
 * Describes how a reusable selection list page is configured. It covers commands for refreshing
 * and for custom item taps, the primary and secondary list types, header, search and placeholder
 * text, item and header templates, and sizing. GetItemSourceAsync builds the rows from navigation
 * parameters and any items already selected. StartInitialPull receives the parameters and a sync
 * manager, with isUserRequested false by default.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Prism.Navigation;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;

namespace IxroTra.SelectionLists.ViewModels;

public interface ISelectionListSettings
{
    ICommand UpdateListCommand { get; set; }

    ICommand CustomItemSelectionCommand { get; set; }

    SelectionListType SelectionListType { get; }

    SelectionListType PrimarySelectionListType { get; }

    SelectionListType SecondarySelectionListType { get; }

    PageMode PageModeForLeftButtonType { get; set; }

    DataTemplate ItemTemplate { get; }

    bool ShowSelectedItemSection { get; }

    bool ShowSecondarySelectedItemSection { get; }

    string SecondarySelectedItemSectionHeader { get; }

    string SelectedItemSectionHeader { get; }

    string ListHeader { get; }

    bool ShowExpanded { get; }

    bool IsGrouped { get; }

    bool IsSubSelectionNavigationRequired { get; }

    string EditListTitle { get; set; }

    string EditListSubTitle { get; set; }

    bool IsSearchVisible { get; }

    string SearchPlaceHolder { get; }

    string EmptyListPlaceHolder { get; }

    double ItemHeight { get; }

    string PrimaryColumnName { get; }

    string SecondaryColumnName { get; }

    int HeaderHeight { get; }

    DataTemplate HeaderTemplate { get; }

    /// <summary>
    /// selectedItemsInList defaults to null, so implementations see null when a caller passes no
    /// prior selection.
    /// </summary>
    Task<List<SelectableListItemViewModel>> GetItemSourceAsync(INavigationParameters parameters, List<object> selectedItemsInList = null);

    void StartInitialPull(INavigationParameters parameters, ISyncManager syncManager, bool isUserRequested = false);

    /// <summary>
    /// Takes an item and the search text and returns whether the item matches; as a property, one
    /// delegate serves every search.
    /// </summary>
    Func<object, string, bool> SearchPredicate { get; }
    void Destroy();
}
