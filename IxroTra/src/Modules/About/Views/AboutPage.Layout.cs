/*
 * Builds the About page's view tree in code. Two label styles go into the page's resources first,
 * then a navigation bar and a white scrolling panel of rows with dividers between them are stacked
 * under a vertical root. The version, backend and data-center rows pair a localized header with a
 * label bound to a binding-context property. The remaining rows bind a tap command by path and
 * show a chevron. Values from resource lookups and markup extensions pass through ApplyValue,
 * which attaches bindings and sets everything else directly.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using IxroTra.Commons.Constants;
using IxroTra.Commons.Enums;
using IxroTra.CustomControls;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.Modules.About.Views;

public partial class AboutPage : BasePage
{
    private AboutPage aboutPage;
    private IxroTraNavigationBar NavigationBar;

    private void InitializeComponent()
    {
        aboutPage = this;

        var resources = new ResourceDictionary();
        Resources = resources;
        resources.Add("LeftSideHeaders", new Style(typeof(Label))
        {
            Setters =
            {
                new Setter { Property = Label.FontSizeProperty, Value = 16d },
                new Setter { Property = Label.TextColorProperty, Value = FindResource("VcsAsphaltLight") },
                new Setter { Property = Label.FontFamilyProperty, Value = FindResource("OpenSansRegular") },
                new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Start },
                new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.CenterAndExpand },
                new Setter { Property = View.MarginProperty, Value = new Thickness(15, 0, 0, 0) }
            }
        });
        resources.Add("RightSideValues", new Style(typeof(Label))
        {
            Setters =
            {
                new Setter { Property = Label.FontSizeProperty, Value = 16d },
                new Setter { Property = Label.TextColorProperty, Value = FindResource("VcsGrayLight") },
                new Setter { Property = Label.FontFamilyProperty, Value = FindResource("OpenSansLight") },
                new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.End },
                new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.CenterAndExpand },
                new Setter { Property = View.MarginProperty, Value = new Thickness(0, 0, 15, 0) }
            }
        });

        ApplyValue(this, Element.AutomationIdProperty, AutomationIdFor("AboutPage"));
        Title = "AboutPage";

        var rootLayout = new StackLayout
        {
            Orientation = StackOrientation.Vertical,
            Spacing = 0,
            IsClippedToBounds = true,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        ApplyValue(rootLayout, VisualElement.BackgroundColorProperty, FindResource("VcsAluminum"));

        NavigationBar = new IxroTraNavigationBar();
        ApplyValue(NavigationBar, IxroTraNavigationBar.PageTitleProperty, Localize("HamburgerMenu_About"));
        NavigationBar.SetValue(IxroTraNavigationBar.PageModeProperty, PageMode.Back);
        rootLayout.Children.Add(NavigationBar);

        var scrollView = new ScrollView
        {
            Orientation = ScrollOrientation.Vertical,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.StartAndExpand,
            Margin = new Thickness(16, 16, 16, 0)
        };
        ApplyValue(scrollView, VisualElement.BackgroundColorProperty, FindResource("VcsWhite"));

        var content = new VerticalStackLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            Margin = new Thickness(0, 15, 0, 0),
            Spacing = 0
        };
        ApplyValue(content, VisualElement.BackgroundColorProperty, FindResource("VcsWhite"));

        var appVersionValue = CreateValueLabel("AboutScreen_AppVersionValue", "AppVersion");
        appVersionValue.GestureRecognizers.Add(CreateTapGesture("VersionNumberTapCommand"));
        var appVersionRow = new Grid();
        appVersionRow.Children.Add(CreateHeaderLabel("AboutScreen_AppVersionLabel", "AboutPage_AppVersion"));
        appVersionRow.Children.Add(appVersionValue);
        content.Children.Add(appVersionRow);
        content.Children.Add(CreateDivider());

        var backendVersionRow = new Grid { Margin = new Thickness(0, 15, 0, 0) };
        backendVersionRow.Children.Add(CreateHeaderLabel("AboutScreen_BackendVersionLabel", "AboutPage_BackendVersion"));
        backendVersionRow.Children.Add(CreateValueLabel("AboutScreen_BackendVersionValue", "BackendVersion"));
        content.Children.Add(backendVersionRow);
        content.Children.Add(CreateDivider());

        var dataCenterRow = new Grid { Margin = new Thickness(0, 15, 0, 0) };
        dataCenterRow.Children.Add(CreateHeaderLabel("AboutScreen_DataCenterLabel", "AboutPage_DataCenter"));
        dataCenterRow.Children.Add(CreateValueLabel("AboutScreen_DataCenterValue", "DataCenter"));
        content.Children.Add(dataCenterRow);
        content.Children.Add(CreateDivider());

        content.Children.Add(CreateLinkRow("OpenThirdPartyLicensesCommand", "AboutScreen_ThirdPartyLabel", "ThirdPartyLicenses", LayoutOptions.End));
        content.Children.Add(CreateDivider());

        content.Children.Add(CreateLinkRow("OpenPrivacyPolicyCommand", "AboutScreen_PrivacyPolicyLabel", "PrivacyPolicyAndTermsOfUse", LayoutOptions.End));
        content.Children.Add(CreateDivider());

        content.Children.Add(CreateLinkRow("ExportLogsCommand", "AboutScreen_ExportLogsLabel", "ExportLogs", LayoutOptions.EndAndExpand));
        content.Children.Add(CreateDivider());

        content.Children.Add(CreateLinkRow("GoToSyncingEntitiesCommand", "AboutScreen_GotoSyncingEntitiesLabel", "ViewCurrentlySyncingItems", LayoutOptions.EndAndExpand));
        content.Children.Add(CreateDivider());

        scrollView.Content = content;
        rootLayout.Children.Add(scrollView);
        Content = rootLayout;
    }

    private Label CreateHeaderLabel(string automationId, string textKey)
    {
        var label = new Label();
        // The style is found in the page's Resources only because InitializeComponent adds both
        // styles before building any row.
        ApplyValue(label, VisualElement.StyleProperty, FindResource("LeftSideHeaders"));
        ApplyValue(label, Element.AutomationIdProperty, AutomationIdFor(automationId));
        ApplyValue(label, Label.TextProperty, Localize(textKey));
        return label;
    }

    private Label CreateValueLabel(string automationId, string bindingPath)
    {
        var label = new Label();
        ApplyValue(label, VisualElement.StyleProperty, FindResource("RightSideValues"));
        ApplyValue(label, Element.AutomationIdProperty, AutomationIdFor(automationId));
        // A plain path such as "AppVersion" resolves against the inherited BindingContext.
        label.SetBinding(Label.TextProperty, bindingPath);
        return label;
    }

    private Grid CreateLinkRow(string commandPath, string automationId, string textKey, LayoutOptions chevronOptions)
    {
        var row = new Grid
        {
            Margin = new Thickness(0, 15, 0, 0),
            BackgroundColor = Colors.Transparent
        };
        // The recognizer sits on the whole grid, so a tap anywhere in the row fires the bound
        // command.
        row.GestureRecognizers.Add(CreateTapGesture(commandPath));
        row.Children.Add(CreateHeaderLabel(automationId, textKey));

        var chevron = new TintImage
        {
            HeightRequest = 25,
            HorizontalOptions = chevronOptions,
            Source = "chevron_right.png",
            Margin = new Thickness(0, 0, 10, 0),
            VerticalOptions = LayoutOptions.CenterAndExpand,
            WidthRequest = 25
        };
        FlexLayout.SetAlignSelf(chevron, FlexAlignSelf.Center);
        ApplyValue(chevron, TintImage.TintColorProperty, FindResource("VcsGrayLight"));
        row.Children.Add(chevron);

        return row;
    }

    private BoxView CreateDivider()
    {
        var divider = new BoxView
        {
            Margin = new Thickness(0, 15, -15, 0),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            HeightRequest = 4
        };
        ApplyValue(divider, BoxView.ColorProperty, FindResource("VcsAluminum"));
        return divider;
    }

    private static TapGestureRecognizer CreateTapGesture(string commandPath)
    {
        var tapGesture = new TapGestureRecognizer();
        tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
        return tapGesture;
    }

    private object FindResource(string key)
    {
        // Page resources are checked before application resources, so a page key shadows an
        // application key of the same name. A missing key yields null.
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return value;

        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;

        return null;
    }

    private static object Localize(string key) =>
        new IxroTraLocalizationExtension { Text = key }.ProvideValue(null);

    private static object AutomationIdFor(string key) =>
        new IxroTraAutomationIdsExtension { Text = key }.ProvideValue(null);

    private static void ApplyValue(BindableObject target, BindableProperty property, object value)
    {
        // A binding is attached so the property tracks its source. Any other value, null included,
        // is assigned once.
        if (value is BindingBase binding)
            target.SetBinding(property, binding);
        else
            target.SetValue(property, value);
    }
}
