/*
 * Builds the signature summary part of the landing page in code and returns it as one view. Each
 * row's text and visibility come from bindings named after properties of the signature landing
 * view model, resolved against the inherited BindingContext at runtime. Price rows hide on the
 * pricing flag. The task and equipment rows also depend on permission flags. The whole list sits
 * in a scroll view inside a pull-to-refresh control whose refresh command comes from the view
 * model.
 */
using Microsoft.Maui.Controls;
using IxroTra.Commons.Models;
using IxroTra.Modules.Signatures.ViewModels;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.PullToRefresh;


namespace IxroTra.Modules.Signatures.Views;

public partial class SignatureLandingPage : BasePage
{
    /// <summary>
    /// Creates a new, unshared tree of controls on each call, so calling it twice gives two
    /// independent views. The returned root is the pull-to-refresh control, not the stack.
    /// </summary>
    private View BuildSignatureSummaryContent()
    {
        var equipmentsTotalPriceLabel = new Label();
        equipmentsTotalPriceLabel.SetBinding(Label.TextProperty, nameof(SignatureLandingViewModel.UnbilledCompanyEquipmentsTotalPrice));
        // The equipment total needs CanShowPricing like the other price rows, and its row also
        // needs CanViewLabor, so it shows only when both are true.
        equipmentsTotalPriceLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(SignatureLandingViewModel.CanShowPricing));
        var equipmentsRow = new HorizontalStackLayout
        {
            Children = { equipmentsTotalPriceLabel }
        };
        equipmentsRow.SetBinding(VisualElement.IsVisibleProperty, nameof(SignatureLandingViewModel.CanViewLabor));

        // The count label has no visibility binding of its own, so the task count still shows when
        // pricing is hidden. Only the whole row depends on CanViewTask.
        var tasksCountLabel = new Label();
        tasksCountLabel.SetBinding(Label.TextProperty, nameof(SignatureLandingViewModel.UnbilledTasksCount));

        var tasksTotalPriceLabel = new Label();
        tasksTotalPriceLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(SignatureLandingViewModel.CanShowPricing));
        tasksTotalPriceLabel.SetBinding(Label.TextProperty, nameof(SignatureLandingViewModel.UnbilledTasksTotalPrice));

        var tasksRow = new HorizontalStackLayout
        {
            Children = { tasksCountLabel, tasksTotalPriceLabel }
        };
        tasksRow.SetBinding(VisualElement.IsVisibleProperty, nameof(SignatureLandingViewModel.CanViewTask));

        // Here the whole row is hidden when pricing is off. The tasks row hides only its price
        // label.
        var subTotalRow = new HorizontalStackLayout();
        subTotalRow.SetBinding(VisualElement.IsVisibleProperty, nameof(SignatureLandingViewModel.CanShowPricing));
        var subTotalPriceLabel = new Label();
        subTotalPriceLabel.SetBinding(Label.TextProperty, nameof(SignatureLandingViewModel.SubTotalPrice));
        subTotalRow.Children.Add(subTotalPriceLabel);

        var taxesLabel = new Label();
        taxesLabel.SetBinding(Label.TextProperty, nameof(SignatureLandingViewModel.TotalTaxes));
        var taxesRow = new HorizontalStackLayout
        {
            Children = { taxesLabel }
        };
        taxesRow.SetBinding(VisualElement.IsVisibleProperty, nameof(SignatureLandingViewModel.CanShowPricing));

        // A one-unit-high BoxView draws a rule above the total. It shares the pricing flag, so no
        // bare line is left when the prices are hidden.
        var totalSeparator = new BoxView { HeightRequest = 1 };
        totalSeparator.SetBinding(VisualElement.IsVisibleProperty, nameof(SignatureLandingViewModel.CanShowPricing));

        var totalPriceLabel = new Label();
        totalPriceLabel.SetBinding(Label.TextProperty, nameof(SignatureLandingViewModel.TotalPrice));
        var totalRow = new HorizontalStackLayout
        {
            Children = { totalPriceLabel }
        };
        totalRow.SetBinding(VisualElement.IsVisibleProperty, nameof(SignatureLandingViewModel.CanShowPricing));

        // The contact, email and additional-contact labels have no visibility bindings and always
        // show, even when empty.
        var contactNameLabel = new Label();
        contactNameLabel.SetBinding(Label.TextProperty, nameof(SignatureLandingViewModel.ContactNameForDisplay));

        // Only visibility is bound here. The indicator shows when navigating to site contact
        // selection is allowed.
        var siteContactSelectionIndicator = new Label();
        siteContactSelectionIndicator.SetBinding(VisualElement.IsVisibleProperty, nameof(SignatureLandingViewModel.CanNavigateToSiteContactSelection));

        var customerEmailLabel = new Label();
        customerEmailLabel.SetBinding(Label.TextProperty, nameof(SignatureLandingViewModel.CustomerEmailForDisplay));

        var additionalContactLabel = new Label();
        additionalContactLabel.SetBinding(Label.TextProperty, nameof(SignatureLandingViewModel.ViewAdditionalContactForDisplay));

        // Visibility and enablement come from separate flags. When CanConfirmSignature is true but
        // IsConfirmEnabled is false, the button shows but cannot be tapped.
        var confirmButton = new Button();
        confirmButton.SetBinding(Button.CommandProperty, nameof(SignatureLandingViewModel.ClickConfirmButtonCommand));
        confirmButton.SetBinding(VisualElement.IsEnabledProperty, nameof(SignatureLandingViewModel.IsConfirmEnabled));
        confirmButton.SetBinding(VisualElement.IsVisibleProperty, nameof(SignatureLandingViewModel.CanConfirmSignature));

        var confirmSeparator = new BoxView { HeightRequest = 1 };
        confirmSeparator.SetBinding(VisualElement.IsVisibleProperty, nameof(SignatureLandingViewModel.CanConfirmSignature));

        // The order of these children is the top-to-bottom display order. The confirm separator
        // sits above the button and hides with it.
        var summaryLayout = new VerticalStackLayout
        {
            Children =
            {
                equipmentsRow,
                tasksRow,
                subTotalRow,
                taxesRow,
                totalSeparator,
                totalRow,
                contactNameLabel,
                siteContactSelectionIndicator,
                customerEmailLabel,
                additionalContactLabel,
                confirmSeparator,
                confirmButton
            }
        };

        // The scroll view lets a long summary scroll inside the pullable area. Pulling down runs
        // the bound RefreshingCommand.
        var pullToRefresh = new SfPullToRefresh
        {
            PullableContent = new ScrollView { Content = summaryLayout }
        };
        pullToRefresh.SetBinding(SfPullToRefresh.RefreshCommandProperty, nameof(SignatureLandingViewModel.RefreshingCommand));

        return pullToRefresh;
    }
}
