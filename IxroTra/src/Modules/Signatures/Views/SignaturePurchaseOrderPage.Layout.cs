/*
 * Builds the signature purchase order page's visual tree in code: a navigation bar, a header with
 * an item count and add button, a shimmer skeleton, and a bound purchase order list with an
 * empty-list message. The header, skeleton, separator, list and empty message toggle visibility
 * through LoadingState bindings as the view model's state changes.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Prism.Events;
using IxroTra.Commons.Enums;
using IxroTra.CustomControls;
using IxroTra.MVVM.ViewModels;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings.XamlMarkupExtension;
using Syncfusion.Maui.DataSource.Extensions;
using Syncfusion.Maui.Shimmer;

namespace IxroTra.Modules.Signatures.Views;

public partial class SignaturePurchaseOrderPage : BasePage
{
    // Named views this C# body builds (a XAML file would declare them).
    private Label NoPurchaseOrderExistMessage;
    private IxroTraNavigationBar SignaturePurchaseOrderListPageNavigationBar;
    private StackLayout poList;
    private SignaturePurchaseOrderPage signaturePurchaseOrderPage;

    [MemberNotNull("signaturePurchaseOrderPage")]
    [MemberNotNull("SignaturePurchaseOrderListPageNavigationBar")]
    [MemberNotNull("poList")]
    [MemberNotNull("NoPurchaseOrderExistMessage")]
    private void InitializeComponent()
    {
        INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
        NameScope.SetNameScope(this, nameScope);
        RegisterElementName(nameScope, "signaturePurchaseOrderPage", this);

        var rootLayout = new StackLayout
        {
            Orientation = StackOrientation.Vertical,
            Spacing = 0
        };
        rootLayout.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("BritetecAluminum"));

        var navigationBar = new IxroTraNavigationBar();
        RegisterElementName(nameScope, "SignaturePurchaseOrderListPageNavigationBar", navigationBar);
        navigationBar.SetValue(IxroTraNavigationBar.PageTitleProperty, ProvideMarkupValue(new IxroTraLocalizationExtension { Text = "PurchaseOrders" }));
        navigationBar.SetValue(IxroTraNavigationBar.PageSubTitleProperty, ProvideMarkupValue(new SignatureLocalizationExtension { Text = "Signature" }));
        navigationBar.SetValue(IxroTraNavigationBar.PageModeProperty, PageMode.Back);
        rootLayout.Children.Add(navigationBar);

        var headerLayout = new StackLayout
        {
            Padding = new Thickness(16, 10, 16, 10),
            Orientation = StackOrientation.Horizontal,
            Margin = new Thickness(16, 8, 16, 0)
        };
        headerLayout.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("BritetecWhite"));
        headerLayout.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("LoadingState.IsSkeletonVisible", converter: (IValueConverter)FindStaticResource("BooleanNegatedConverter")));

        var countLabel = new Label
        {
            HorizontalTextAlignment = TextAlignment.Start,
            VerticalTextAlignment = TextAlignment.Center,
            FontSize = 16,
            FontAttributes = FontAttributes.Bold
        };
        countLabel.SetValue(Label.FontFamilyProperty, FindStaticResource("OpenSansSemiBold"));
        countLabel.SetValue(Label.TextColorProperty, FindStaticResource("BritetecAsphaltLight"));
        countLabel.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new PurchaseOrderAutomationIdsExtension { Text = "PurchaseOrdersCount" }));
        countLabel.SetBinding(Label.TextProperty,
            new Binding("ItemsCount", stringFormat: (string)ProvideMarkupValue(new PurchaseOrderLocalizationExtension { Text = "POsCount" })));
        headerLayout.Children.Add(countLabel);

        var addButton = new HorizontalStackLayout
        {
            HorizontalOptions = LayoutOptions.EndAndExpand,
            Spacing = 3
        };
        addButton.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new PurchaseOrderAutomationIdsExtension { Text = "AddPurchaseOrderButton" }));
        addButton.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("BritetecWhite"));
        addButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanAddPO"));

        var addTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
        addTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("AddPurchaseOrderCommand"));
        addButton.GestureRecognizers.Add(addTap);

        var addLabel = new Label
        {
            FontSize = 16,
            Padding = new Thickness(0, 2, 5, 0),
            HorizontalOptions = LayoutOptions.Start,
            FontAttributes = FontAttributes.Bold,
            VerticalOptions = LayoutOptions.Center
        };
        addLabel.SetValue(Label.FontFamilyProperty, FindStaticResource("OpenSansSemiBold"));
        addLabel.SetValue(Label.TextProperty, ProvideMarkupValue(new IxroTraLocalizationExtension { Text = "Add" }));
        addLabel.SetValue(Label.TextColorProperty, FindStaticResource("BritetecBlue"));
        addButton.Children.Add(addLabel);

        var plusIcon = new TintImage
        {
            HeightRequest = 18,
            HorizontalOptions = LayoutOptions.Start,
            Source = "plus.png",
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 18
        };
        plusIcon.SetValue(TintImage.TintColorProperty, FindStaticResource("BritetecBlue"));
        plusIcon.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new PurchaseOrderAutomationIdsExtension { Text = "PlusIcon" }));
        addButton.Children.Add(plusIcon);

        headerLayout.Children.Add(addButton);
        rootLayout.Children.Add(headerLayout);

        var separator = new BoxView { HeightRequest = 15 };
        separator.SetValue(BoxView.ColorProperty, FindStaticResource("BritetecAluminum"));
        separator.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsContentVisible"));
        rootLayout.Children.Add(separator);

        var skeletonLayout = new StackLayout();
        skeletonLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsSkeletonVisible"));

        var skeletonHeaderGrid = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(new RowDefinition(new GridLength(50))),
            Margin = new Thickness(16, 16, 16, 0)
        };

        var headerShimmer = new SfShimmer
        {
            BackgroundColor = Colors.White,
            Margin = new Thickness(0, 4, 0, 10)
        };
        Grid.SetRow(headerShimmer, 0);
        headerShimmer.SetValue(SfShimmer.FillProperty, FindStaticResource("SkeletonBackgroundColor"));

        var shimmerContent = new Grid
        {
            Padding = new Thickness(16, 10, 16, 10),
            ColumnSpacing = 10,
            RowDefinitions = new RowDefinitionCollection(new RowDefinition(new GridLength(20))),
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(new GridLength(0.7, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.3, GridUnitType.Star)))
        };

        var titleShimmer = new ShimmerView
        {
            HorizontalOptions = LayoutOptions.Start,
            WidthRequest = 150,
            HeightRequest = 15
        };
        Grid.SetRow(titleShimmer, 0);
        Grid.SetColumn(titleShimmer, 0);
        shimmerContent.Children.Add(titleShimmer);

        var actionShimmer = new ShimmerView
        {
            HorizontalOptions = LayoutOptions.End,
            WidthRequest = 50,
            HeightRequest = 15
        };
        Grid.SetRow(actionShimmer, 0);
        Grid.SetColumn(actionShimmer, 1);
        shimmerContent.Children.Add(actionShimmer);

        headerShimmer.CustomView = shimmerContent;
        skeletonHeaderGrid.Children.Add(headerShimmer);
        skeletonLayout.Children.Add(skeletonHeaderGrid);

        var skeletonList = new SkeletonListView
        {
            Margin = new Thickness(16, 16, 16, 0),
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        skeletonList.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("BritetecAluminum"));
        skeletonList.SetValue(SkeletonListView.SkeletonCountProperty, 5);
        skeletonList.SetValue(ItemsView<Cell>.ItemTemplateProperty, new DataTemplate(LoadSkeletonItemTemplate));
        skeletonLayout.Children.Add(skeletonList);
        rootLayout.Children.Add(skeletonLayout);

        var listScrollView = new ScrollView { VerticalOptions = LayoutOptions.FillAndExpand };
        listScrollView.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new SignatureAutomationIdExtension { Text = "SignaturePurchaseOrderList" }));

        var listContainer = new StackLayout
        {
            Orientation = StackOrientation.Vertical,
            Padding = new Thickness(0, 5, 0, 0),
            Spacing = 0
        };
        listContainer.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("BritetecAluminum"));

        var purchaseOrderList = new StackLayout
        {
            Margin = new Thickness(16, 0, 16, 0),
            VerticalOptions = LayoutOptions.FillAndExpand,
            Spacing = 5
        };
        RegisterElementName(nameScope, "poList", purchaseOrderList);
        purchaseOrderList.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("BritetecAluminum"));
        purchaseOrderList.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsContentVisible"));
        purchaseOrderList.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("ItemList"));
        BindableLayout.SetItemTemplate(purchaseOrderList, new DataTemplate(LoadPurchaseOrderItemTemplate));
        listContainer.Children.Add(purchaseOrderList);

        var emptyMessage = new Label
        {
            BackgroundColor = Colors.Transparent,
            Margin = new Thickness(0, 40, 0, 0),
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        RegisterElementName(nameScope, "NoPurchaseOrderExistMessage", emptyMessage);
        emptyMessage.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new SignatureAutomationIdExtension { Text = "SignaturePurchaseOrderList_EmptyList" }));
        emptyMessage.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsNoContentVisible"));
        emptyMessage.SetValue(Label.TextProperty, ProvideMarkupValue(new PurchaseOrderLocalizationExtension { Text = "EmptyPurchadeOrdersText" }));
        listContainer.Children.Add(emptyMessage);

        listScrollView.Content = listContainer;
        rootLayout.Children.Add(listScrollView);

        signaturePurchaseOrderPage = this;
        SignaturePurchaseOrderListPageNavigationBar = navigationBar;
        poList = purchaseOrderList;
        NoPurchaseOrderExistMessage = emptyMessage;

        Content = rootLayout;
    }

    /// <summary>
    /// Registers the name in the page's name scope; StyleId is filled only when unset, so an
    /// existing value is kept.
    /// </summary>
    private static void RegisterElementName(INameScope nameScope, string name, Element element)
    {
        nameScope.RegisterName(name, element);
        if (element.StyleId == null)
        {
            element.StyleId = name;
        }
    }

    private object FindStaticResource(string key)
    {
        // Page resources take precedence over application resources; null is returned when neither
        // holds the key.
        if (Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
        {
            return value;
        }

        return null;
    }

    private static object ProvideMarkupValue(IMarkupExtension extension)
    {
        // Resolves the extension once, at build time, with a null service provider.
        return extension.ProvideValue(null);
    }
}
