/*
 * Builds the signature labor list page in code as a vertical stack. The stack holds a navigation
 * bar, a skeleton area, the labor list and an empty-list message, and each of the last three shows
 * from its own LoadingState binding. InitializeComponent registers the page and two children in
 * one name scope and keeps them in fields. It then resolves every resource, localized string and
 * automation id through ProvideMarkupValue, passing the target property and its parent chain.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Xaml.Internals;
using Microsoft.Maui.Graphics;
using IxroTra.Commons.Enums;
using IxroTra.CustomControls;
using IxroTra.Modules.Signatures.Views.CustomControl;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings.XamlMarkupExtension;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.Shimmer;

namespace IxroTra.Modules.Signatures.Views;

public partial class SignatureLaborListPage : BasePage
{
    /// <summary>
    /// Holds this page itself, registered by name so bindings can reference it.
    /// </summary>
    private SignatureLaborListPage signatureLaborListPage;
    private IxroTraNavigationBar SignatureLaborListPageNavigationBar;
    private Label NoLaborExistMessage;

    /// <summary>
    /// Builds the page tree and assigns the three named fields. The skeleton, list and empty
    /// message each show or hide from a LoadingState flag.
    /// </summary>
    [MemberNotNull("signatureLaborListPage")]
    [MemberNotNull("SignatureLaborListPageNavigationBar")]
    [MemberNotNull("NoLaborExistMessage")]
    private void InitializeComponent()
    {
        var mainLayout = new StackLayout();
        var navigationBar = new IxroTraNavigationBar();
        var skeletonLayout = new StackLayout();
        var skeletonListView = new SkeletonListView();
        var shimmerContainer = new Grid();
        var shimmerEffect = new SfShimmer();
        var shimmerContent = new Grid();
        var firstShimmerView = new ShimmerView();
        var secondShimmerView = new ShimmerView();
        var thirdShimmerView = new ShimmerView();
        var signatureLaborList = new SfListView();
        var noLaborExistMessage = new Label();

        INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
        NameScope.SetNameScope(this, nameScope);
        nameScope.RegisterName("signatureLaborListPage", this);
        if (StyleId == null)
            StyleId = "signatureLaborListPage";
        nameScope.RegisterName("SignatureLaborListPageNavigationBar", navigationBar);
        if (navigationBar.StyleId == null)
            navigationBar.StyleId = "SignatureLaborListPageNavigationBar";
        nameScope.RegisterName("NoLaborExistMessage", noLaborExistMessage);
        if (noLaborExistMessage.StyleId == null)
            noLaborExistMessage.StyleId = "NoLaborExistMessage";

        signatureLaborListPage = this;
        SignatureLaborListPageNavigationBar = navigationBar;
        NoLaborExistMessage = noLaborExistMessage;

        SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new SignatureAutomationIdExtension
        {
            Text = "SignatureLaborListPage",
        }, Element.AutomationIdProperty, nameScope, this));

        mainLayout.SetValue(VisualElement.BackgroundColorProperty, ProvideMarkupValue(new StaticResourceExtension
        {
            Key = "BritetecAluminum",
        }, VisualElement.BackgroundColorProperty, nameScope, mainLayout, this));
        mainLayout.SetValue(StackLayout.OrientationProperty, StackOrientation.Vertical);
        mainLayout.SetValue(StackBase.SpacingProperty, 0d);

        navigationBar.SetValue(IxroTraNavigationBar.PageTitleProperty, ProvideMarkupValue(new SignatureLocalizationExtension
        {
            Text = "Labor",
        }, IxroTraNavigationBar.PageTitleProperty, nameScope, navigationBar, mainLayout, this));
        navigationBar.SetValue(IxroTraNavigationBar.PageSubTitleProperty, ProvideMarkupValue(new SignatureLocalizationExtension
        {
            Text = "Signature",
        }, IxroTraNavigationBar.PageSubTitleProperty, nameScope, navigationBar, mainLayout, this));
        navigationBar.SetValue(IxroTraNavigationBar.PageModeProperty, PageMode.CHOOSE);
        navigationBar.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new SignatureAutomationIdExtension
        {
            Text = "SignatureLaborListPage_NavigationBar",
        }, Element.AutomationIdProperty, nameScope, navigationBar, mainLayout, this));
        mainLayout.Children.Add(navigationBar);

        skeletonLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsSkeletonVisible"));

        skeletonListView.SetValue(View.MarginProperty, new Thickness(16, 16, 16, 0));
        skeletonListView.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
        skeletonListView.SetValue(VisualElement.BackgroundColorProperty, ProvideMarkupValue(new StaticResourceExtension
        {
            Key = "BritetecAluminum",
        }, VisualElement.BackgroundColorProperty, nameScope, skeletonListView, skeletonLayout, mainLayout, this));
        skeletonListView.SetValue(SkeletonListView.SkeletonCountProperty, 5);
        skeletonListView.SetValue(ItemsView<Cell>.ItemTemplateProperty, new DataTemplate(() =>
        {
            var skeletonLaborListRow = new Grid();
            skeletonLaborListRow.SetValue(Microsoft.Maui.Controls.Layout.PaddingProperty, new Thickness(16, 10, 16, 10));
            skeletonLaborListRow.SetValue(Grid.ColumnSpacingProperty, 10d);
            skeletonLaborListRow.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollection(new RowDefinition(new GridLength(20))));
            skeletonLaborListRow.SetValue(Grid.ColumnDefinitionsProperty, new ColumnDefinitionCollection(
                new ColumnDefinition(new GridLength(0.3d, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.4d, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.3d, GridUnitType.Star))));
            var firstColumn = new Grid();
            firstColumn.SetValue(Grid.RowProperty, 0);
            firstColumn.SetValue(Grid.ColumnProperty, 0);
            firstColumn.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Start);
            firstColumn.SetValue(View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);
            firstColumn.SetValue(VisualElement.WidthRequestProperty, 60d);
            firstColumn.SetValue(VisualElement.HeightRequestProperty, 15d);
            skeletonLaborListRow.Children.Add(firstColumn);
            var secondColumn = new Grid();
            secondColumn.SetValue(Grid.RowProperty, 0);
            secondColumn.SetValue(Grid.ColumnProperty, 1);
            secondColumn.SetValue(View.HorizontalOptionsProperty, LayoutOptions.CenterAndExpand);
            secondColumn.SetValue(View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);
            secondColumn.SetValue(VisualElement.WidthRequestProperty, 70d);
            secondColumn.SetValue(VisualElement.HeightRequestProperty, 15d);
            skeletonLaborListRow.Children.Add(secondColumn);
            var thirdColumn = new Grid();
            thirdColumn.SetValue(Grid.RowProperty, 0);
            thirdColumn.SetValue(Grid.ColumnProperty, 2);
            thirdColumn.SetValue(View.HorizontalOptionsProperty, LayoutOptions.End);
            thirdColumn.SetValue(VisualElement.WidthRequestProperty, 60d);
            thirdColumn.SetValue(View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);
            thirdColumn.SetValue(VisualElement.HeightRequestProperty, 15d);
            skeletonLaborListRow.Children.Add(thirdColumn);
            return new ViewCell { View = skeletonLaborListRow };
        }));
        skeletonLayout.Children.Add(skeletonListView);

        shimmerContainer.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollection(new RowDefinition(new GridLength(60d))));
        shimmerContainer.SetValue(View.MarginProperty, new Thickness(16, 16, 16, 0));

        shimmerEffect.SetValue(Grid.RowProperty, 0);
        shimmerEffect.SetValue(SfShimmer.FillProperty, ProvideMarkupValue(new StaticResourceExtension
        {
            Key = "SkeletonBackgroundColor",
        }, SfShimmer.FillProperty, nameScope, shimmerEffect, shimmerContainer, skeletonLayout, mainLayout, this));
        shimmerEffect.SetValue(VisualElement.BackgroundColorProperty, Colors.White);
        shimmerEffect.SetValue(View.MarginProperty, new Thickness(0, 4, 0, 10));

        shimmerContent.SetValue(Microsoft.Maui.Controls.Layout.PaddingProperty, new Thickness(16, 10, 16, 10));
        shimmerContent.SetValue(Grid.ColumnSpacingProperty, 10d);
        shimmerContent.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollection(new RowDefinition(new GridLength(20d))));
        shimmerContent.SetValue(Grid.ColumnDefinitionsProperty, new ColumnDefinitionCollection(
            new ColumnDefinition(new GridLength(0.3, GridUnitType.Star)),
            new ColumnDefinition(new GridLength(0.4, GridUnitType.Star)),
            new ColumnDefinition(new GridLength(0.3, GridUnitType.Star))));

        firstShimmerView.SetValue(Grid.RowProperty, 0);
        firstShimmerView.SetValue(Grid.ColumnProperty, 0);
        firstShimmerView.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Start);
        firstShimmerView.SetValue(View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);
        firstShimmerView.SetValue(VisualElement.WidthRequestProperty, 60d);
        firstShimmerView.SetValue(VisualElement.HeightRequestProperty, 15d);
        shimmerContent.Children.Add(firstShimmerView);

        secondShimmerView.SetValue(Grid.RowProperty, 0);
        secondShimmerView.SetValue(Grid.ColumnProperty, 1);
        secondShimmerView.SetValue(View.HorizontalOptionsProperty, LayoutOptions.CenterAndExpand);
        secondShimmerView.SetValue(View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);
        secondShimmerView.SetValue(VisualElement.WidthRequestProperty, 70d);
        secondShimmerView.SetValue(VisualElement.HeightRequestProperty, 15d);
        shimmerContent.Children.Add(secondShimmerView);

        thirdShimmerView.SetValue(Grid.RowProperty, 0);
        thirdShimmerView.SetValue(Grid.ColumnProperty, 2);
        thirdShimmerView.SetValue(View.HorizontalOptionsProperty, LayoutOptions.End);
        thirdShimmerView.SetValue(VisualElement.WidthRequestProperty, 60d);
        thirdShimmerView.SetValue(View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);
        thirdShimmerView.SetValue(VisualElement.HeightRequestProperty, 15d);
        shimmerContent.Children.Add(thirdShimmerView);

        shimmerEffect.SetValue(SfShimmer.CustomViewProperty, shimmerContent);
        shimmerContainer.Children.Add(shimmerEffect);
        skeletonLayout.Children.Add(shimmerContainer);
        mainLayout.Children.Add(skeletonLayout);

        signatureLaborList.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new SignatureAutomationIdExtension
        {
            Text = "SignatureLaborList",
        }, Element.AutomationIdProperty, nameScope, signatureLaborList, mainLayout, this));
        signatureLaborList.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
        signatureLaborList.SetValue(SfListView.AutoFitModeProperty, AutoFitMode.DynamicHeight);
        signatureLaborList.SetValue(SfListView.OrientationProperty, ItemsLayoutOrientation.Vertical);
        signatureLaborList.SetValue(SfListView.SelectionBackgroundProperty, Brush.Transparent);
        signatureLaborList.SetValue(VisualElement.BackgroundColorProperty, ProvideMarkupValue(new StaticResourceExtension
        {
            Key = "BritetecAluminum",
        }, VisualElement.BackgroundColorProperty, nameScope, signatureLaborList, mainLayout, this));
        signatureLaborList.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsContentVisible"));
        signatureLaborList.SetBinding(SfListView.ItemsSourceProperty, new Binding("ItemList"));
        signatureLaborList.SetValue(SfListView.ItemTemplateProperty, new DataTemplate(() => new IxroTra.Modules.Signatures.Views.CustomControl.SignatureLaborListItemCell()));
        signatureLaborList.SetValue(SfListView.FooterTemplateProperty, new DataTemplate(() => new Grid()));
        mainLayout.Children.Add(signatureLaborList);

        noLaborExistMessage.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new SignatureAutomationIdExtension
        {
            Text = "SignatureLaborLis_EmptyList",
        }, Element.AutomationIdProperty, nameScope, noLaborExistMessage, mainLayout, this));
        noLaborExistMessage.SetValue(VisualElement.BackgroundColorProperty, Colors.Transparent);
        noLaborExistMessage.SetValue(View.HorizontalOptionsProperty, LayoutOptions.CenterAndExpand);
        noLaborExistMessage.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsNoContentVisible"));
        noLaborExistMessage.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.Center);
        noLaborExistMessage.SetValue(View.MarginProperty, new Thickness(0, 30, 0, 0));
        noLaborExistMessage.SetValue(Label.TextProperty, ProvideMarkupValue(new WorkOrderLocalizationExtension
        {
            Text = "EmptyLaborsText",
        }, Label.TextProperty, nameScope, noLaborExistMessage, mainLayout, this));
        noLaborExistMessage.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
        mainLayout.Children.Add(noLaborExistMessage);

        SetValue(ContentPage.ContentProperty, mainLayout);
    }

    /// <summary>
    /// Resolves a markup extension outside the XAML loader. targetAndParents runs from the target
    /// element outward to the page, so resource lookups such as StaticResource can walk up the
    /// parent chain.
    /// </summary>
    private static object ProvideMarkupValue(IMarkupExtension extension, BindableProperty property, INameScope nameScope, params object[] targetAndParents)
    {
        var serviceProvider = new XamlServiceProvider();
        var valueTargetProvider = new SimpleValueTargetProvider(targetAndParents, property, new[] { nameScope }, false);
        // One provider fills both service slots, answering target questions and name references
        // from the single scope passed in.
        serviceProvider.Add(typeof(IProvideValueTarget), valueTargetProvider);
        serviceProvider.Add(typeof(IReferenceProvider), valueTargetProvider);
        return extension.ProvideValue(serviceProvider);
    }
}
