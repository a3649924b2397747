/*
 * Builds the notes page's view tree in code: a navigation bar above no-content, notes-list and
 * loading-skeleton sections, each shown by its own LoadingState flag on the bound view model.
 * Whether EmptyNotesText is set decides between the connectivity banner and the empty message.
 */
using Prism.Mvvm;
using IxroTra.Mobile.Common.Converters;
using IxroTra.Mobile.Common.Views.Controls;
using IxroTra.Strings.XamlMarkupExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.NotesModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotesListPage : ContentPage
    {
        private NotesListPage notesPage;
        private TeamNavigationBar NotesPageNavigationBar;
        private EmptyListPlaceholder NoNotesExistMessage;
        private Grid notesGrid;
        private ListView NoteCategoriesListView;

        private void InitializeComponent()
        {
            notesPage = this;

            Resources = new ResourceDictionary
            {
                { "StringNullOrEmptyConverter", new StringNullOrEmptyToBooleanConverter() }
            };
            SetValue(ViewModelLocator.AutowireViewModelProperty, true);
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
            AutomationId = GetAutomationId("WorkOrderNotesPage");

            var rootLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                BackgroundColor = GetResource<Color>("VcsAluminum")
            };

            notesGrid = new Grid
            {
                RowSpacing = 0,
                BackgroundColor = GetResource<Color>("VcsAluminum"),
                AutomationId = GetAutomationId("NotesPage_Content"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = 42 },
                    new RowDefinition { Height = 12 },
                    new RowDefinition { Height = GridLength.Star }
                }
            };
            notesGrid.SetBinding(VisualElement.IsVisibleProperty, "LoadingState.IsContentVisible");

            var skeletonGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                BackgroundColor = GetResource<Color>("VcsWhite"),
                RowDefinitions =
                {
                    new RowDefinition { Height = 40 },
                    new RowDefinition { Height = 1 },
                    new RowDefinition { Height = 10 },
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(0.25, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.75, GridUnitType.Star) }
                }
            };
            skeletonGrid.SetBinding(VisualElement.IsVisibleProperty, "LoadingState.IsSkeletonVisible");

            // Navigation bar
            NotesPageNavigationBar = new TeamNavigationBar
            {
                ModalTitle = GetLocalizedText("Notes"),
                AutomationId = GetAutomationId("NotesPage_NavigationBar")
            };
            NotesPageNavigationBar.SetValue(TeamNavigationBar.LeftButtonStyleProperty, TeamNavigationBar.LeftButtonType.Close);
            NotesPageNavigationBar.SetBinding(TeamNavigationBar.ModalSubtitleProperty, "NavigationSubTitle");

            // No content: connectivity banner and empty message
            var connectivityBanner = new InfoBannerView
            {
                ActionButtonText = GetLocalizedText("Resync_AllCaps")
            };
            connectivityBanner.SetValue(InfoBannerView.InfoIconFilePathProperty, "SvgFiles.InfoWarning.svg");
            connectivityBanner.SetBinding(InfoBannerView.InfoTextProperty,
                new Binding(".", source: GetLocalizedText("Notes_AllSmall"), stringFormat: GetLocalizedText("ConnectivityIssueInfoText")));
            connectivityBanner.SetBinding(InfoBannerView.ActionButtonCommandProperty, "ResyncCommand");
            connectivityBanner.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("EmptyNotesText", converter: new StringNullOrEmptyToBooleanConverter { Negated = true }));

            NoNotesExistMessage = new EmptyListPlaceholder
            {
                AutomationId = GetAutomationId("EmptyNotesText"),
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            NoNotesExistMessage.SetValue(EmptyListPlaceholder.IsImageVisibleProperty, false);
            NoNotesExistMessage.SetValue(EmptyListPlaceholder.IsReloadButtonVisibleProperty, false);
            NoNotesExistMessage.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("EmptyNotesText", converter: GetResource<IValueConverter>("StringNullOrEmptyToBooleanConverter")));
            NoNotesExistMessage.SetValue(EmptyListPlaceholder.PlaceholderTextAlignmentProperty, TextAlignment.Start);
            NoNotesExistMessage.SetBinding(EmptyListPlaceholder.TextProperty, "EmptyNotesText");

            var noContentGrid = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            noContentGrid.SetBinding(VisualElement.IsVisibleProperty, "LoadingState.IsNoContentVisible");
            noContentGrid.Children.Add(connectivityBanner);
            noContentGrid.Children.Add(NoNotesExistMessage);

            // Notes list
            var headerLabel = new Label
            {
                Margin = new Thickness(14, 12, 0, 12),
                TextColor = GetResource<Color>("VcsBlack"),
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 16,
                FontFamily = GetResource<string>("FiraSansRegular"),
                AutomationId = GetAutomationId("WorkOrderInfoText")
            };
            headerLabel.SetBinding(Label.TextProperty, "NoteListHeader");

            var headerLayout = new StackLayout
            {
                BackgroundColor = GetResource<Color>("VcsWhite"),
                Orientation = StackOrientation.Vertical,
                Children = { headerLabel }
            };
            Grid.SetRow(headerLayout, 0);
            notesGrid.Children.Add(headerLayout);

            var spacer = new BoxView
            {
                BackgroundColor = GetResource<Color>("VcsAluminum")
            };
            Grid.SetRow(spacer, 1);
            notesGrid.Children.Add(spacer);

            var headerDivider = new BoxView
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = GetResource<Style>("HorizontalDividerStyle")
            };
            Grid.SetRow(headerDivider, 1);
            notesGrid.Children.Add(headerDivider);

            NoteCategoriesListView = new ListView(ListViewCachingStrategy.RecycleElementAndDataTemplate)
            {
                BackgroundColor = GetResource<Color>("VcsAluminum"),
                SeparatorVisibility = SeparatorVisibility.None,
                HasUnevenRows = true,
                AutomationId = GetAutomationId("NotesPage_NoteCategoriesListView")
            };
            Grid.SetRow(NoteCategoriesListView, 2);
            NoteCategoriesListView.SetBinding(ListView.ItemsSourceProperty, "ItemList");

            var noteCategoryTemplate = new DataTemplate();
            ((Xamarin.Forms.Internals.IDataTemplate)noteCategoryTemplate).LoadTemplate = new NoteCategoryItemTemplate
            {
                parentValues = new object[] { noteCategoryTemplate, NoteCategoriesListView, notesGrid, rootLayout, this },
                root = this
            }.LoadDataTemplate;
            NoteCategoriesListView.ItemTemplate = noteCategoryTemplate;
            notesGrid.Children.Add(NoteCategoriesListView);

            // Loading skeleton
            var skeletonHeaderLabel = new Label
            {
                Margin = new Thickness(15, 0, 0, 0),
                FontSize = 14,
                VerticalTextAlignment = TextAlignment.Center,
                BackgroundColor = GetResource<Color>("VcsAluminum"),
                Text = " ",
                HeightRequest = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Fill
            };
            Grid.SetRow(skeletonHeaderLabel, 0);
            Grid.SetColumn(skeletonHeaderLabel, 0);
            skeletonGrid.Children.Add(skeletonHeaderLabel);

            var skeletonDivider = new BoxView
            {
                Style = GetResource<Style>("HorizontalDividerStyle")
            };
            Grid.SetRow(skeletonDivider, 1);
            Grid.SetColumnSpan(skeletonDivider, 2);
            skeletonGrid.Children.Add(skeletonDivider);

            var skeletonSpacer = new BoxView
            {
                BackgroundColor = GetResource<Color>("VcsAluminum")
            };
            Grid.SetRow(skeletonSpacer, 2);
            Grid.SetColumnSpan(skeletonSpacer, 2);
            skeletonGrid.Children.Add(skeletonSpacer);

            var skeletonListView = new SkeletonListView
            {
                BackgroundColor = GetResource<Color>("VcsAluminum"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                AutomationId = GetAutomationId("NotesListSkeleton")
            };
            Grid.SetRow(skeletonListView, 3);
            Grid.SetColumnSpan(skeletonListView, 2);
            skeletonListView.SetValue(SkeletonListView.SkeletonCountProperty, 5);

            var skeletonTemplate = new DataTemplate();
            ((Xamarin.Forms.Internals.IDataTemplate)skeletonTemplate).LoadTemplate = new SkeletonItemTemplate
            {
                parentValues = new object[] { skeletonTemplate, skeletonListView, skeletonGrid, rootLayout, this },
                root = this
            }.LoadDataTemplate;
            skeletonListView.ItemTemplate = skeletonTemplate;
            skeletonGrid.Children.Add(skeletonListView);

            rootLayout.Children.Add(NotesPageNavigationBar);
            rootLayout.Children.Add(noContentGrid);
            rootLayout.Children.Add(notesGrid);
            rootLayout.Children.Add(skeletonGrid);

            Content = rootLayout;
        }

        private static string GetAutomationId(string key)
        {
            return (string)((IMarkupExtension)new NotesAutomationIdsExtension { Text = key }).ProvideValue(null);
        }

        private static string GetLocalizedText(string key)
        {
            return (string)((IMarkupExtension)new IxroTraLocalizationExtension { Text = key }).ProvideValue(null);
        }

        private static T GetResource<T>(string key)
        {
            var value = Application.Current.Resources[key];
            // A platform-specific resource stored as OnPlatform<T> is converted to the current
            // platform's value; anything else is cast directly.
            return value is OnPlatform<T> onPlatform ? (T)onPlatform : (T)value;
        }
    }
}
