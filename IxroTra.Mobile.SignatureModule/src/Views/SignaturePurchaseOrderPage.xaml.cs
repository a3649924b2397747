/*
 * Code-behind for a page without a navigation bar that sends hardware back presses to the view
 * model's back command and lets a tapped header label toggle its expander item's notes.
 */
using System;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.SignatureModule.Services.Interfaces;
using IxroTra.Mobile.SignatureModule.ViewModels;
using IxroTra.Strings;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace IxroTra.Mobile.SignatureModule.Views
{
    public partial class SignaturePurchaseOrderPage : ContentPage
    {
        public SignaturePurchaseOrderPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            NavigationPage.SetHasBackButton(this, false);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as SignaturePurchaseOrderViewModel)?.BackCommand.Execute(null);
            // Returning true cancels the default back navigation, leaving it to the command.
            return true;
        }

        void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            if (sender is Label labelHeader)
            {
                // The label must sit exactly six parents below the expander; changing the XAML
                // nesting makes this silently do nothing.
                if (labelHeader.Parent.Parent.Parent.Parent.Parent.Parent is Expander expander)
                {
                    (expander.BindingContext as SignaturePurchaseOrderListItemViewModel)?.ShowOrHideNotesCommand.Execute(null);
                    // This makes the expander re-measure after the notes are shown or hidden.
                    expander.ForceUpdateSize();
                }
            }
        }
    }
}
