/*
 * Builds the other-charges page in code, using bindings to LoadingState to switch between skeleton
 * placeholders, the list with its item and footer templates, and an empty-list message.
 */
using Prism.Mvvm;
using IxroTra.Mobile.Common.Views.Controls;
using IxroTra.Strings.Controls;
using IxroTra.Strings.XamlMarkupExtensions;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.SignatureModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignatureOtherChargesListPage : ContentPage
    {
        private void InitializeComponent()
        {
            signatureOtherChargesListPage = this;
            SetValue(ViewModelLocator.AutowireViewModelProperty, true);
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
            AutomationId = ProvideText(new SignatureAutomationIdExtension { Text = "SignatureOtherChargesListPage" });

            var content = new StackLayout
            {
                BackgroundColor = GetResource<Color>("BritetecAluminum"),
                Orientation = StackOrientation.Vertical,
                Spacing = 0
            };

            SignatureOtherChargesListPage_NavigationBar = new TeamNavigationBar
            {
                ModalSubtitle = ProvideText(new SignatureLocalizationExtension { Text = "Signature" }),
                ModalTitle = ProvideText(new IxroTraLocalizationExtension { Text = "OtherCharges" }),
                AutomationId = ProvideText(new SignatureAutomationIdExtension { Text = "SignatureOtherChargesListPage_NavigationBar" })
            };
            SignatureOtherChargesListPage_NavigationBar.SetValue(TeamNavigationBar.LeftButtonStyleProperty, TeamNavigationBar.LeftButtonType.Close);
            content.Children.Add(SignatureOtherChargesListPage_NavigationBar);

            var header = new StackLayout
            {
                Padding = new Thickness(16, 10, 16, 10),
                BackgroundColor = GetResource<Color>("BritetecWhite"),
                Orientation = StackOrientation.Horizontal
            };
            header.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsSkeletonVisible", converter: GetResource<IValueConverter>("BooleanNegatedConverter")));

            var countLabel = new Label
            {
                FontFamily = GetResource<string>("FiraSansRegular"),
                TextColor = GetResource<Color>("BritetecGravel"),
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 16,
                AutomationId = ProvideText(new OtherChargesAutomationIdsExtension { Text = "OtherChargesCount" })
            };
            countLabel.SetBinding(Label.TextProperty, new Binding("ItemsCount", stringFormat: ProvideText(new OtherChargesLocalizationExtension { Text = "OtherChargesCount" })));
            header.Children.Add(countLabel);

            var addButton = new StackLayout
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                AutomationId = ProvideText(new OtherChargesAutomationIdsExtension { Text = "AddOtherChargesButton" }),
                BackgroundColor = GetResource<Color>("BritetecWhite"),
                Orientation = StackOrientation.Horizontal,
                Spacing = 3
            };
            addButton.SetBinding(VisualElement.IsVisibleProperty, "CanAddOtherCharge");
            var addTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            addTap.SetBinding(TapGestureRecognizer.CommandProperty, "AddOtherChargeCommand");
            addButton.GestureRecognizers.Add(addTap);

            var addLabel = new Label
            {
                FontFamily = GetResource<string>("FiraSansRegular"),
                FontSize = 16,
                Padding = new Thickness(0, 2, 5, 0),
                HorizontalOptions = LayoutOptions.Start,
                Text = ProvideText(new IxroTraLocalizationExtension { Text = "Add_AllCaps" }),
                TextColor = GetResource<Color>("BritetecBlue"),
                VerticalOptions = LayoutOptions.Center
            };
            addButton.Children.Add(addLabel);

            var plusIcon = new SvgIcon
            {
                HeightRequest = 18,
                HorizontalOptions = LayoutOptions.Start,
                IconColor = GetResource<Color>("BritetecBlue"),
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 18,
                AutomationId = ProvideText(new OtherChargesAutomationIdsExtension { Text = "PlusIcon" })
            };
            plusIcon.SetValue(SvgIcon.IconFilePathProperty, "SvgFiles.plus.svg");
            addButton.Children.Add(plusIcon);

            header.Children.Add(addButton);
            content.Children.Add(header);

            var divider = new BoxView
            {
                HeightRequest = 1,
                Style = GetResource<Style>("HorizontalDividerStyle")
            };
            content.Children.Add(divider);

            var skeletonHeader = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                BackgroundColor = GetResource<Color>("BritetecWhite"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = 40 }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(0.4, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.4, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.2, GridUnitType.Star) }
                }
            };
            skeletonHeader.SetBinding(VisualElement.IsVisibleProperty, "LoadingState.IsSkeletonVisible");

            var leftPlaceholder = new Label
            {
                FontSize = 14,
                Margin = new Thickness(15, 0, 0, 0),
                VerticalTextAlignment = TextAlignment.Center,
                BackgroundColor = GetResource<Color>("BritetecAluminum"),
                Text = " ",
                HeightRequest = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Fill
            };
            Grid.SetRow(leftPlaceholder, 0);
            skeletonHeader.Children.Add(leftPlaceholder);

            var rightPlaceholder = new Label
            {
                FontSize = 14,
                Margin = new Thickness(0, 0, 15, 0),
                VerticalTextAlignment = TextAlignment.Center,
                BackgroundColor = GetResource<Color>("BritetecAluminum"),
                Text = " ",
                HeightRequest = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Fill
            };
            Grid.SetRow(rightPlaceholder, 0);
            Grid.SetColumn(rightPlaceholder, 2);
            skeletonHeader.Children.Add(rightPlaceholder);

            content.Children.Add(skeletonHeader);

            var skeletonView = new SignatureOtherChargesListSkeletonView
            {
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            skeletonView.SetBinding(VisualElement.IsVisibleProperty, "LoadingState.IsSkeletonVisible");
            content.Children.Add(skeletonView);

            var listView = new SfListView
            {
                AutomationId = ProvideText(new SignatureAutomationIdExtension { Text = "SignatureOtherChargesList" }),
                VerticalOptions = LayoutOptions.FillAndExpand,
                AutoFitMode = AutoFitMode.DynamicHeight,
                Orientation = Orientation.Vertical,
                BackgroundColor = GetResource<Color>("BritetecAluminum"),
                SelectionBackgroundColor = Color.Transparent
            };
            listView.SetValue(Layout.PaddingProperty, new Thickness(0, 5, 0, 0));
            listView.SetBinding(VisualElement.IsVisibleProperty, "LoadingState.IsContentVisible");
            listView.SetBinding(SfListView.ItemsSourceProperty, "ItemList");

            var itemTemplate = new DataTemplate();
            var itemTemplateLoader = new ItemTemplateLoader
            {
                parentValues = new object[] { itemTemplate, listView, content, this },
                root = this
            };
            ((Xamarin.Forms.Internals.IDataTemplate)itemTemplate).LoadTemplate = itemTemplateLoader.LoadDataTemplate;
            listView.SetValue(SfListView.ItemTemplateProperty, itemTemplate);

            var footerTemplate = new DataTemplate();
            var footerTemplateLoader = new FooterTemplateLoader
            {
                parentValues = new object[] { footerTemplate, listView, content, this },
                root = this
            };
            ((Xamarin.Forms.Internals.IDataTemplate)footerTemplate).LoadTemplate = footerTemplateLoader.LoadDataTemplate;
            listView.SetValue(SfListView.FooterTemplateProperty, footerTemplate);

            content.Children.Add(listView);

            NoLaborExistMessage = new EmptyListPlaceholder
            {
                AutomationId = ProvideText(new SignatureAutomationIdExtension { Text = "SignatureOtherChargesList_EmptyList" }),
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            NoLaborExistMessage.SetValue(EmptyListPlaceholder.IsImageVisibleProperty, false);
            NoLaborExistMessage.SetValue(EmptyListPlaceholder.IsReloadButtonVisibleProperty, false);
            NoLaborExistMessage.SetBinding(VisualElement.IsVisibleProperty, "LoadingState.IsNoContentVisible");
            NoLaborExistMessage.SetValue(EmptyListPlaceholder.PlaceholderTextAlignmentProperty, TextAlignment.Start);
            NoLaborExistMessage.Text = ProvideText(new OtherChargesLocalizationExtension { Text = "EmptyOtherChargesText" });
            content.Children.Add(NoLaborExistMessage);

            Content = content;
        }

        private static T GetResource<T>(string key)
        {
            // A missing key throws, as does a resource whose type is not T.
            return (T)Application.Current.Resources[key];
        }

        private static string ProvideText(IMarkupExtension extension)
        {
            // No service provider is passed, so each extension used here must produce its text
            // from Text alone.
            return (string)extension.ProvideValue(null);
        }
    }
}
