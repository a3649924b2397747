/*
 * Wraps one purchase order model as a bindable list row. The constructor copies its fields into
 * observable properties once and derives display values there: a fallback code, a notes flag,
 * sorted items and a formatted date. Dispose later clears the list and model references.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using IxroTra.Commons.Helpers;
using IxroTra.Models;
using static Microsoft.Maui.ApplicationModel.Permissions;
using Forms = Microsoft.Maui.Controls;
using IxroTra.Strings;
using Microsoft.Maui.Platform;

namespace IxroTra.Modules.PurchaseOrders.ViewModels
{
    public partial class PurchaseOrderLandingItemCellViewModel : ObservableObject, IDisposable
    {
        [ObservableProperty]
        Guid purchaseOrderId;

        [ObservableProperty]
        string purchaseOrderCode;

        [ObservableProperty]
        string pOCode;

        [ObservableProperty]
        string vendorName;

        [ObservableProperty]
        string pOStatus;

        [ObservableProperty]
        bool isPurchaseOrerHasNotes;

        [ObservableProperty]
        bool isPurchaseOrerHasItems;

        [ObservableProperty]
        List<PurchaseOrderItem> items;

        [ObservableProperty]
        DateTime? pOOrderDate;

        [ObservableProperty]
        string pOOrderDateForDisplay;

        [ObservableProperty]
        private IxroTra.Models.PurchaseOrder purchaseOrder;

        [ObservableProperty]
        private bool canNavigate;


        /// <summary>
        /// purchaseOrder must not be null, since its Id is read directly.
        /// </summary>
        public PurchaseOrderLandingItemCellViewModel(IxroTra.Models.PurchaseOrder purchaseOrder, bool canNavigate)
        {
            PurchaseOrder = purchaseOrder;
            PurchaseOrderId = purchaseOrder.Id;
            POCode = purchaseOrder.PurchaseOrderCode;
            // The localized placeholder is used only when the code is null. An empty code passes
            // through unchanged, while POCode keeps the raw value.
            PurchaseOrderCode = purchaseOrder.PurchaseOrderCode ?? IxroTra.Strings.PurchaseOrderLocalization.POCodePlaceHolder;
            VendorName = purchaseOrder.Vendor;
            // The flag is true only when the helper's result for the notes is neither null nor
            // empty.
            IsPurchaseOrerHasNotes = !String.IsNullOrEmpty(HtmlAgilityHelper.ParseWorkOrderNotesUsingHtmlAgility(purchaseOrder.Notes));
            // A null item collection becomes an empty list, so the Count check below cannot throw.
            Items = purchaseOrder.Items != null ? purchaseOrder.Items.OrderBy(i => i.ItemCode).ToList() : new List<PurchaseOrderItem>();
            IsPurchaseOrerHasItems = Items.Count > 0;
            POOrderDate = purchaseOrder.OrderDate;
            POStatus = purchaseOrder.POStatus;
            CanNavigate = canNavigate;
            // Without an order date the text is the literal "No Date".
            POOrderDateForDisplay = purchaseOrder.OrderDate != null ? string.Format(IxroTra.Strings.TimekeepingLocalization.DateFormatWithDay, purchaseOrder.OrderDate) : "No Date";
        }

        const decimal ItemSize = 45;

        public void Dispose()
        {
            Items = null;
            PurchaseOrder = null;
        }
    }
}
