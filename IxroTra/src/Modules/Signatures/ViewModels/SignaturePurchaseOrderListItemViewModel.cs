/*
 * Holds one purchase order row for the signature screen. The constructor copies the order's id,
 * code and items, cleans its notes through HtmlAgilityHelper and works out every display flag
 * once. Only ShowOrHideNotes raises change notifications, so a flag changed later through a plain
 * setter does not refresh a bound view.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;
using IxroTra.Commons.Helpers;
using IxroTra.Models;
using IxroTra.Strings;

namespace IxroTra.Modules.Signatures.ViewModels;

public class SignaturePurchaseOrderListItemViewModel : ObservableObject, IDisposable
{
    public Guid Id { get; set; }
    public string PurchaseOrderCode { get; set; }
    public bool IsExpanded { get; set; }

    /// <summary>
    /// Falls back to "NA" when the code is null or empty, so the formatted label always has a value
    /// to show.
    /// </summary>
    public string PONumber
    {
        get
        {
            if (!string.IsNullOrEmpty(PurchaseOrderCode))
                return string.Format(SignatureLocalization.PONumberFormat, PurchaseOrderCode);

            return string.Format(SignatureLocalization.PONumberFormat, "NA");
        }
    }

    public string Notes { get; set; }
    public bool IsNotesEmpty { get; set; }
    public bool CanDisplayNotes { get; set; }

    /// <summary>
    /// Starts empty so that ItemsCount is 0, not a null access, when the order has no item list.
    /// </summary>
    public ObservableCollection<PurchaseOrderItem> Items { get; set; } = [];
    public int ItemsCount { get; set; }
    public bool MultipleItems { get; set; }
    public bool NoItems => ItemsCount == 0;
    public bool ShowPlaceholder { get; set; }

    public ICommand ShowOrHideNotesCommand { get; set; }

    public string ShowHideNotesButton { get; set; }
    public bool CanViewPONotes { get; set; }

    public SignaturePurchaseOrderListItemViewModel(
        PurchaseOrder purchaseOrder,
        bool isExpanded,
        bool canViewPONotes,
        bool canDisplayNotes = false)
    {
        Id = purchaseOrder.Id;
        PurchaseOrderCode = purchaseOrder.PurchaseOrderCode;

        if (purchaseOrder.Items != null)
            Items = new ObservableCollection<PurchaseOrderItem>(purchaseOrder.Items);

        ItemsCount = Items.Count;
        MultipleItems = ItemsCount > 1;
        Notes = HtmlAgilityHelper.ParseWorkOrderNotesUsingHtmlAgility(purchaseOrder.Notes);
        // Notes count as empty when the cleaned text is blank and also when the user may not view
        // PO notes, so hidden notes behave like absent ones.
        IsNotesEmpty = string.IsNullOrWhiteSpace(Notes) || !canViewPONotes;

        ShowOrHideNotesCommand = new Command(ShowOrHideNotes);
        // The placeholder shows only when there is nothing else to show: no visible notes and zero
        // items.
        ShowPlaceholder = IsNotesEmpty && NoItems;
        IsExpanded = isExpanded;
        CanDisplayNotes = canDisplayNotes;
        // The button text names the next action: Hide when notes start shown, Show otherwise.
        ShowHideNotesButton = CanDisplayNotes ? SignatureLocalization.HideNotes : SignatureLocalization.ShowNotes;
        CanViewPONotes = canViewPONotes;
    }

    /// <summary>
    /// Flips note visibility and its button label, then notifies both by hand, because these
    /// auto-properties raise no change events themselves.
    /// </summary>
    private void ShowOrHideNotes()
    {
        CanDisplayNotes = !CanDisplayNotes;
        ShowHideNotesButton = CanDisplayNotes ? SignatureLocalization.HideNotes : SignatureLocalization.ShowNotes;

        OnPropertyChanged(nameof(CanDisplayNotes));
        OnPropertyChanged(nameof(ShowHideNotesButton));
    }

    public void Dispose()
    {
        Items = null;
    }
}
