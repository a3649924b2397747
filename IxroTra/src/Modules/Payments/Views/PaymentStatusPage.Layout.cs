/*
 * Builds the payment status page in code, binding indicators, labels and a status-check button to
 * view-model properties so they follow payment state.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Modules.Payments.ViewModels;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings;

namespace IxroTra.Modules.Payments.Views;

public partial class PaymentStatusPage : BasePage
{
    #region Constructors
    #endregion

    #region Layout
    /// <summary>
    /// Child visibility nests: the status bar shows only when both its own flag and the initiation
    /// flag on its parent are true.
    /// </summary>
    private void InitializeComponent()
    {
        var paymentProgressIndicator = new ActivityIndicator();
        paymentProgressIndicator.SetBinding(ActivityIndicator.IsRunningProperty, nameof(PaymentStatusViewModel.IsPaymentInProgress));
        paymentProgressIndicator.SetBinding(VisualElement.IsVisibleProperty, nameof(PaymentStatusViewModel.IsPaymentInProgress));

        var requestProgressIndicator = new ActivityIndicator();
        requestProgressIndicator.SetBinding(ActivityIndicator.IsRunningProperty, nameof(PaymentStatusViewModel.IsPaymentRequestInProgress));
        requestProgressIndicator.SetBinding(VisualElement.IsVisibleProperty, nameof(PaymentStatusViewModel.IsPaymentRequestInProgress));

        var statusIndicator = new BoxView { HeightRequest = 8, CornerRadius = 4 };
        statusIndicator.SetBinding(BoxView.ColorProperty, nameof(PaymentStatusViewModel.StatusColor));
        statusIndicator.SetBinding(VisualElement.IsVisibleProperty, nameof(PaymentStatusViewModel.ShowPaymentInitiatedColor));

        var initiationLayout = new VerticalStackLayout { Children = { statusIndicator } };
        initiationLayout.SetBinding(VisualElement.IsVisibleProperty, nameof(PaymentStatusViewModel.IsPaymentInitiationSuccessful));

        var statusTitleLabel = new Label { FontSize = 18, HorizontalTextAlignment = TextAlignment.Center };
        statusTitleLabel.SetBinding(Label.TextProperty, nameof(PaymentStatusViewModel.PaymentStatusTitleNotifyText));
        statusTitleLabel.SetBinding(Label.TextColorProperty, nameof(PaymentStatusViewModel.StatusColor));
        var declinedTrigger = new DataTrigger(typeof(Label))
        {
            Binding = new Binding(nameof(PaymentStatusViewModel.IsPaymentDeclined)),
            Value = true
        };
        declinedTrigger.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
        statusTitleLabel.Triggers.Add(declinedTrigger);

        var statusSubTitleLabel = new Label { HorizontalTextAlignment = TextAlignment.Center };
        statusSubTitleLabel.SetBinding(Label.TextProperty, nameof(PaymentStatusViewModel.PaymentStatusSubTitleNotifyText));

        var workOrderStatusLabel = new Label { HorizontalTextAlignment = TextAlignment.Center };
        workOrderStatusLabel.SetBinding(Label.TextProperty, nameof(PaymentStatusViewModel.WorkOrderStatusUpdatedText));
        workOrderStatusLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(PaymentStatusViewModel.IsPaymentSuccessful));

        var statusMessagesLayout = new VerticalStackLayout
        {
            Spacing = 8,
            Children = { statusTitleLabel, statusSubTitleLabel, workOrderStatusLabel }
        };
        statusMessagesLayout.SetBinding(VisualElement.IsVisibleProperty, nameof(PaymentStatusViewModel.ShowPaymentStatusMessages));

        var checkStatusButton = new Button();
        checkStatusButton.SetBinding(Button.CommandProperty, nameof(PaymentStatusViewModel.CheckStatusCommand));
        checkStatusButton.SetBinding(VisualElement.IsVisibleProperty, nameof(PaymentStatusViewModel.ShowCheckStatusButton));
        checkStatusButton.SetBinding(VisualElement.IsEnabledProperty, nameof(PaymentStatusViewModel.IsConnectivityExists));

        var checkStatusIndicator = new ActivityIndicator();
        checkStatusIndicator.SetBinding(ActivityIndicator.IsRunningProperty, nameof(PaymentStatusViewModel.ShowLoadingStateInStatusCheck));
        checkStatusIndicator.SetBinding(VisualElement.IsVisibleProperty, nameof(PaymentStatusViewModel.ShowLoadingStateInStatusCheck));

        Content = new ScrollView
        {
            Content = new VerticalStackLayout
            {
                Padding = 16,
                Spacing = 12,
                Children =
                {
                    paymentProgressIndicator,
                    requestProgressIndicator,
                    initiationLayout,
                    statusMessagesLayout,
                    checkStatusButton,
                    checkStatusIndicator
                }
            }
        };
    }
    #endregion
}
