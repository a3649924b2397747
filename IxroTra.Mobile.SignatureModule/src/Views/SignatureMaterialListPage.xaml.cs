/*
 * Builds the signature materials page in code as a vertical stack. It contains a close-button
 * navigation bar, a count-and-add header, a skeleton header and view, a Syncfusion list bound to
 * ItemList, and an empty-list placeholder. The view model's LoadingState flags choose which parts
 * show, and the header appears only while the skeleton is hidden. The view model is autowired only
 * when no binding context exists beforehand.
 */
using System;
using System.CodeDom.Compiler;
using Prism.Mvvm;
using IxroTra.Mobile.Common.Views.Controls;
using IxroTra.Strings.Controls;
using IxroTra.Strings.XamlMarkupExtensions;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using iOSPage = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page;
using ListAutoFitMode = Syncfusion.ListView.XForms.AutoFitMode;
using ListOrientation = Syncfusion.ListView.XForms.Orientation;
namespace IxroTra.Mobile.SignatureModule.Views {
    
    
    public partial class SignatureMaterialListPage : ContentPage {
        /// <summary>
        /// Creates the name scope when the page has none, then registers the page, the navigation
        /// bar and the placeholder in it.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent() {
            var content = new StackLayout();
            var navigationBar = new TeamNavigationBar();
            var noContentMessage = new EmptyListPlaceholder();

            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("signatureMaterialListPage", this);
            if (StyleId == null) {
                StyleId = "signatureMaterialListPage";
            }
            nameScope.RegisterName("SignatureMaterialListPageNavigationBar", navigationBar);
            if (navigationBar.StyleId == null) {
                navigationBar.StyleId = "SignatureMaterialListPageNavigationBar";
            }
            nameScope.RegisterName("NoLaborExistMessage", noContentMessage);
            if (noContentMessage.StyleId == null) {
                noContentMessage.StyleId = "NoLaborExistMessage";
            }
            signatureMaterialListPage = this;
            SignatureMaterialListPageNavigationBar = navigationBar;
            NoLaborExistMessage = noContentMessage;

            if (BindingContext == null) {
                SetValue(ViewModelLocator.AutowireViewModelProperty, true);
            }
            SetValue(iOSPage.UseSafeAreaProperty, true);
            AutomationId = ProvideText(new SignatureAutomationIdExtension { Text = "SignatureMaterialListPage" });

            content.BackgroundColor = Resource<Color>("BritetecAluminum");
            content.Orientation = StackOrientation.Vertical;
            content.Spacing = 0d;

            navigationBar.SetValue(TeamNavigationBar.LeftButtonStyleProperty, TeamNavigationBar.LeftButtonType.Close);
            navigationBar.ModalSubtitle = ProvideText(new SignatureLocalizationExtension { Text = "Signature" });
            navigationBar.ModalTitle = ProvideText(new IxroTraLocalizationExtension { Text = "Materials" });
            navigationBar.AutomationId = ProvideText(new SignatureAutomationIdExtension { Text = "SignatureMaterialListPage_NavigationBar" });
            content.Children.Add(navigationBar);

            var header = new StackLayout();
            header.Padding = new Thickness(16d, 10d, 16d, 10d);
            header.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsSkeletonVisible", converter: Resource<IValueConverter>("BooleanNegatedConverter")));
            header.BackgroundColor = Resource<Color>("BritetecWhite");
            header.Orientation = StackOrientation.Horizontal;

            var materialsCountLabel = new Label();
            materialsCountLabel.FontFamily = Resource<string>("FiraSansRegular");
            materialsCountLabel.TextColor = Resource<Color>("BritetecGravel");
            materialsCountLabel.HorizontalTextAlignment = TextAlignment.Start;
            materialsCountLabel.VerticalTextAlignment = TextAlignment.Center;
            materialsCountLabel.FontSize = 16d;
            materialsCountLabel.AutomationId = ProvideText(new MaterialAutomationIdsExtension { Text = "MaterialsCount" });
            materialsCountLabel.SetBinding(Label.TextProperty, new Binding("ItemsCount", stringFormat: ProvideText(new MaterialLocalizationExtension { Text = "MaterialsCount" })));
            header.Children.Add(materialsCountLabel);

            var addMaterialButton = new StackLayout();
            addMaterialButton.HorizontalOptions = LayoutOptions.EndAndExpand;
            addMaterialButton.AutomationId = ProvideText(new MaterialAutomationIdsExtension { Text = "AddMaterialButton" });
            addMaterialButton.BackgroundColor = Resource<Color>("BritetecWhite");
            addMaterialButton.Orientation = StackOrientation.Horizontal;
            addMaterialButton.SetBinding(VisualElement.IsVisibleProperty, "CanAddMaterial");
            addMaterialButton.Spacing = 3d;

            var addMaterialTap = new TapGestureRecognizer();
            addMaterialTap.SetBinding(TapGestureRecognizer.CommandProperty, "AddMaterialCommand");
            addMaterialTap.NumberOfTapsRequired = 1;
            addMaterialButton.GestureRecognizers.Add(addMaterialTap);

            var addLabel = new Label();
            addLabel.FontFamily = Resource<string>("FiraSansRegular");
            addLabel.FontSize = 16d;
            addLabel.Padding = new Thickness(0d, 2d, 5d, 0d);
            addLabel.HorizontalOptions = LayoutOptions.Start;
            addLabel.Text = ProvideText(new IxroTraLocalizationExtension { Text = "Add_AllCaps" });
            addLabel.TextColor = Resource<Color>("BritetecBlue");
            addLabel.VerticalOptions = LayoutOptions.Center;
            addMaterialButton.Children.Add(addLabel);

            var plusIcon = new SvgIcon();
            plusIcon.HeightRequest = 18d;
            plusIcon.HorizontalOptions = LayoutOptions.Start;
            plusIcon.IconColor = Resource<Color>("BritetecBlue");
            plusIcon.SetValue(SvgIcon.IconFilePathProperty, "SvgFiles.plus.svg");
            plusIcon.VerticalOptions = LayoutOptions.Center;
            plusIcon.WidthRequest = 18d;
            plusIcon.AutomationId = ProvideText(new MaterialAutomationIdsExtension { Text = "PlusIcon" });
            addMaterialButton.Children.Add(plusIcon);

            header.Children.Add(addMaterialButton);
            content.Children.Add(header);

            var divider = new BoxView();
            Grid.SetRow(divider, 1);
            divider.HeightRequest = 1d;
            divider.Style = Resource<Style>("HorizontalDividerStyle");
            content.Children.Add(divider);

            var skeletonHeader = new Grid();
            skeletonHeader.HorizontalOptions = LayoutOptions.FillAndExpand;
            skeletonHeader.RowSpacing = 0d;
            skeletonHeader.BackgroundColor = Resource<Color>("BritetecWhite");
            skeletonHeader.SetBinding(VisualElement.IsVisibleProperty, "LoadingState.IsSkeletonVisible");
            skeletonHeader.VerticalOptions = LayoutOptions.FillAndExpand;
            skeletonHeader.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40d) });
            skeletonHeader.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.4d, GridUnitType.Star) });
            skeletonHeader.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.4d, GridUnitType.Star) });
            skeletonHeader.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.2d, GridUnitType.Star) });

            var skeletonCountLabel = new Label();
            Grid.SetRow(skeletonCountLabel, 0);
            skeletonCountLabel.FontSize = 14d;
            skeletonCountLabel.Margin = new Thickness(15d, 0d, 0d, 0d);
            skeletonCountLabel.VerticalTextAlignment = TextAlignment.Center;
            skeletonCountLabel.BackgroundColor = Resource<Color>("BritetecAluminum");
            skeletonCountLabel.Text = " ";
            skeletonCountLabel.HeightRequest = 15d;
            skeletonCountLabel.VerticalOptions = LayoutOptions.Center;
            skeletonCountLabel.HorizontalOptions = LayoutOptions.Fill;
            skeletonHeader.Children.Add(skeletonCountLabel);

            var skeletonAddLabel = new Label();
            Grid.SetRow(skeletonAddLabel, 0);
            Grid.SetColumn(skeletonAddLabel, 2);
            skeletonAddLabel.FontSize = 14d;
            skeletonAddLabel.Margin = new Thickness(0d, 0d, 15d, 0d);
            skeletonAddLabel.VerticalTextAlignment = TextAlignment.Center;
            skeletonAddLabel.BackgroundColor = Resource<Color>("BritetecAluminum");
            skeletonAddLabel.Text = " ";
            skeletonAddLabel.HeightRequest = 15d;
            skeletonAddLabel.VerticalOptions = LayoutOptions.Center;
            skeletonAddLabel.HorizontalOptions = LayoutOptions.Fill;
            skeletonHeader.Children.Add(skeletonAddLabel);

            content.Children.Add(skeletonHeader);

            var skeletonView = new SignatureMaterialListSkeletonView();
            skeletonView.SetBinding(VisualElement.IsVisibleProperty, "LoadingState.IsSkeletonVisible");
            skeletonView.VerticalOptions = LayoutOptions.FillAndExpand;
            content.Children.Add(skeletonView);

            var listView = new SfListView();
            listView.AutomationId = ProvideText(new SignatureAutomationIdExtension { Text = "SignatureMaterialList" });
            listView.VerticalOptions = LayoutOptions.FillAndExpand;
            listView.SetValue(SfListView.AutoFitModeProperty, ListAutoFitMode.DynamicHeight);
            listView.SetValue(SfListView.OrientationProperty, ListOrientation.Vertical);
            listView.SetValue(Layout.PaddingProperty, new Thickness(0d, 5d, 0d, 0d));
            listView.BackgroundColor = Resource<Color>("BritetecAluminum");
            listView.SetBinding(VisualElement.IsVisibleProperty, "LoadingState.IsContentVisible");
            listView.SetBinding(SfListView.ItemsSourceProperty, "ItemList");
            listView.SetValue(SfListView.SelectionBackgroundColorProperty, Color.Transparent);

            var itemTemplate = new DataTemplate();
            var itemTemplateLoader = new ItemTemplateLoader();
            itemTemplateLoader.parentValues = new object[] { itemTemplate, listView, content, this };
            itemTemplateLoader.root = this;
            ((IDataTemplate)itemTemplate).LoadTemplate = new Func<object>(itemTemplateLoader.LoadDataTemplate);
            listView.SetValue(SfListView.ItemTemplateProperty, itemTemplate);

            var footerTemplate = new DataTemplate();
            var footerTemplateLoader = new FooterTemplateLoader();
            footerTemplateLoader.parentValues = new object[] { footerTemplate, listView, content, this };
            footerTemplateLoader.root = this;
            ((IDataTemplate)footerTemplate).LoadTemplate = new Func<object>(footerTemplateLoader.LoadDataTemplate);
            listView.SetValue(SfListView.FooterTemplateProperty, footerTemplate);

            content.Children.Add(listView);

            noContentMessage.AutomationId = ProvideText(new SignatureAutomationIdExtension { Text = "SignatureMaterialList_EmptyList" });
            noContentMessage.BackgroundColor = Color.Transparent;
            noContentMessage.HorizontalOptions = LayoutOptions.FillAndExpand;
            noContentMessage.SetValue(EmptyListPlaceholder.IsImageVisibleProperty, false);
            noContentMessage.SetValue(EmptyListPlaceholder.IsReloadButtonVisibleProperty, false);
            noContentMessage.SetBinding(VisualElement.IsVisibleProperty, "LoadingState.IsNoContentVisible");
            noContentMessage.SetValue(EmptyListPlaceholder.PlaceholderTextAlignmentProperty, TextAlignment.Start);
            noContentMessage.Text = ProvideText(new MaterialLocalizationExtension { Text = "EmptyMaterialsText" });
            noContentMessage.VerticalOptions = LayoutOptions.FillAndExpand;
            content.Children.Add(noContentMessage);

            Content = content;
        }

        /// <summary>
        /// Casts the application-level resource straight to T, so a missing key or a resource of
        /// another type fails here at page construction instead of falling back to a default.
        /// </summary>
        private static T Resource<T>(string key) {
            return (T)Application.Current.Resources[key];
        }

        /// <summary>
        /// Extensions are resolved with no service provider, so each must produce its string
        /// without one.
        /// </summary>
        private static string ProvideText(IMarkupExtension extension) {
            return (string)extension.ProvideValue(null);
        }
    }
}
