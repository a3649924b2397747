/*
 * Code-behind for the add purchase order page, plus an editor control that never measures shorter
 * than 100 units.
 */
using System;
using IxroTra.Mobile.PurchaseOrderModule.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxroTra.Mobile.Common.Views.Controls;

namespace IxroTra.Mobile.PurchaseOrderModule.Views
{
    public partial class AddPurchaseOrderPage : ContentPage
    {
        public AddPurchaseOrderPage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returning true suppresses the default back navigation, so the view model's BackCommand
        /// decides what happens; if the binding context is not an AddPurchaseOrderViewModel,
        /// nothing runs and the page stays.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            (BindingContext as AddPurchaseOrderViewModel)?.BackCommand.Execute(null);
            return true;
        }
    }
    public class AutoSizeEditor : BorderlessEditor
    {
        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            var baseRequest = base.OnMeasure(widthConstraint, heightConstraint);
            // Keeps the measured width and raises the height to at least 100, so a base height of
            // 40 becomes 100 and 180 stays 180.
            return new SizeRequest(new Size(baseRequest.Request.Width, Math.Max(100, baseRequest.Request.Height)));
        }
    }
}
