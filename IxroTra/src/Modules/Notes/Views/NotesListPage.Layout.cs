/*
 * Builds the notes page's view tree in code: a navigation bar, a no-content section with two info
 * banners, a grid holding the notes list, and a five-row skeleton list. LoadingState flags bound
 * on the view model decide which of the three sections shows.
 */
#nullable enable
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Xaml.Internals;
using IxroTra.Commons.Enums;
using IxroTra.Converters;
using IxroTra.CustomControls;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings.XamlMarkupExtension;
using Syncfusion.Maui.ListView;

namespace IxroTra.Modules.Notes.Views;

public partial class NotesListPage : BasePage
{
    // Named views this C# body builds (a XAML file would declare them).
    private NotesListPage notesPage;
    private IxroTraNavigationBar NotesPageNavigationBar;

  // Item templates of the notes list and of the skeleton list.
  private sealed class NoteItemTemplateLoader : ViewTemplateLoader { public override object LoadDataTemplate() => ((NotesListPage)root).LoadDataTemplate().CreateContent(); }
  private sealed class SkeletonItemTemplateLoader : ViewTemplateLoader<IxroTra.CustomControls.SkeletonItemCell> { }


  /// <summary>
  /// Assigns both named fields, as these attributes promise the nullable analysis, before building
  /// the layout.
  /// </summary>
  [MemberNotNull("notesPage")]
  [MemberNotNull("NotesPageNavigationBar")]
  private void InitializeComponent()
  {
    StringNullOrEmptyToBooleanConverter stringNullOrEmptyConverter = new StringNullOrEmptyToBooleanConverter();
    ResourceDictionary resources = new ResourceDictionary();
    this.Resources = resources;
    resources.Add("StringNullOrEmptyConverter", stringNullOrEmptyConverter);

    IxroTraNavigationBar navigationBar = new IxroTraNavigationBar();

    INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
    NameScope.SetNameScope(this, nameScope);
    nameScope.RegisterName("notesPage", this);
    if (this.StyleId == null)
      this.StyleId = "notesPage";
    nameScope.RegisterName("NotesPageNavigationBar", navigationBar);
    if (navigationBar.StyleId == null)
      navigationBar.StyleId = "NotesPageNavigationBar";
    notesPage = this;
    NotesPageNavigationBar = navigationBar;

    StackLayout rootLayout = new StackLayout();
    rootLayout.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("BritetecAluminum"));
    rootLayout.SetValue(StackLayout.OrientationProperty, StackOrientation.Vertical);

    navigationBar.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new NotesAutomationIdsExtension { Text = "NotesPage_NavigationBar" }));
    navigationBar.SetValue(IxroTraNavigationBar.PageModeProperty, PageMode.PageWithOnlyTitle);
    navigationBar.SetBinding(IxroTraNavigationBar.PageSubTitleProperty, new Binding("NavigationSubTitle"));
    navigationBar.SetValue(IxroTraNavigationBar.PageTitleProperty, ProvideMarkupValue(new IxroTraLocalizationExtension { Text = "Notes" }));
    rootLayout.Children.Add(navigationBar);

    StackLayout noContentLayout = new StackLayout();
    noContentLayout.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("BritetecWhite"));
    noContentLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsNoContentVisible"));
    noContentLayout.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);

    InfoBannerView connectivityBanner = new InfoBannerView();
    connectivityBanner.SetValue(View.MarginProperty, new Thickness(0.0, 5.0, 0.0, 0.0));
    connectivityBanner.SetBinding(InfoBannerView.ActionButtonCommandProperty, new Binding("ResyncCommand"));
    connectivityBanner.SetValue(InfoBannerView.ActionButtonTextProperty, ProvideMarkupValue(new IxroTraLocalizationExtension { Text = "Resync" }));
    connectivityBanner.SetValue(InfoBannerView.IconHeightProperty, 40.0);
    connectivityBanner.SetValue(InfoBannerView.IconWidthProperty, 40.0);
    connectivityBanner.SetValue(InfoBannerView.InfoIconFilePathProperty, "info_warning.png");
    object notesSource = ProvideMarkupValue(new IxroTraLocalizationExtension { Text = "Notes_AllSmall" });
    string? connectivityInfoFormat = (string?)ProvideMarkupValue(new IxroTraLocalizationExtension { Text = "ConnectivityIssueInfoText" });
    connectivityBanner.SetBinding(InfoBannerView.InfoTextProperty, new Binding(".", stringFormat: connectivityInfoFormat, source: notesSource));
    StringNullOrEmptyToBooleanConverter negatedConverter = new StringNullOrEmptyToBooleanConverter();
    negatedConverter.Negated = true;
    connectivityBanner.SetBinding(VisualElement.IsVisibleProperty, new Binding("EmptyNotesText", converter: negatedConverter));
    noContentLayout.Children.Add(connectivityBanner);

    InfoBannerView emptyNotesBanner = new InfoBannerView();
    emptyNotesBanner.SetValue(View.MarginProperty, new Thickness(0.0, 5.0, 0.0, 0.0));
    emptyNotesBanner.SetValue(InfoBannerView.IconHeightProperty, 40.0);
    emptyNotesBanner.SetValue(InfoBannerView.IconWidthProperty, 40.0);
    emptyNotesBanner.SetValue(InfoBannerView.InfoIconFilePathProperty, "info_warning.png");
    emptyNotesBanner.SetBinding(InfoBannerView.InfoTextProperty, new Binding("EmptyNotesText"));
    IValueConverter? emptyNotesConverter = (IValueConverter?)GetStaticResource("StringNullOrEmptyToBooleanConverter");
    emptyNotesBanner.SetBinding(VisualElement.IsVisibleProperty, new Binding("EmptyNotesText", converter: emptyNotesConverter));
    noContentLayout.Children.Add(emptyNotesBanner);
    rootLayout.Children.Add(noContentLayout);

    Grid contentGrid = new Grid();
    contentGrid.SetValue(View.MarginProperty, new Thickness(16.0));
    contentGrid.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new NotesAutomationIdsExtension { Text = "NotesPage_Content" }));
    contentGrid.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("BritetecAluminum"));
    contentGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsContentVisible"));
    contentGrid.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);

    SfListView notesListView = new SfListView();
    notesListView.SetValue(SfListView.AutoFitModeProperty, AutoFitMode.DynamicHeight);
    notesListView.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new NotesAutomationIdsExtension { Text = "NotesPage_NoteCategoriesListView" }));
    notesListView.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("BritetecAluminum"));
    notesListView.SetBinding(SfListView.ItemsSourceProperty, new Binding("ItemList"));

    DataTemplate noteItemTemplate = new DataTemplate();
    NoteItemTemplateLoader noteItemTemplateLoader = new NoteItemTemplateLoader();
    noteItemTemplateLoader.parentValues = new object[] { noteItemTemplate, notesListView, contentGrid, rootLayout, this };
    noteItemTemplateLoader.root = this;
    noteItemTemplate.LoadTemplate = noteItemTemplateLoader.LoadDataTemplate;
    notesListView.SetValue(SfListView.ItemTemplateProperty, noteItemTemplate);
    contentGrid.Children.Add(notesListView);
    rootLayout.Children.Add(contentGrid);

    StackLayout skeletonLayout = new StackLayout();
    skeletonLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsSkeletonVisible"));

    SkeletonListView skeletonListView = new SkeletonListView();
    skeletonListView.SetValue(View.MarginProperty, new Thickness(16.0, 16.0, 16.0, 0.0));
    skeletonListView.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("BritetecAluminum"));
    skeletonListView.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
    skeletonListView.SetValue(SkeletonListView.SkeletonCountProperty, 5);

    DataTemplate skeletonItemTemplate = new DataTemplate();
    SkeletonItemTemplateLoader skeletonItemTemplateLoader = new SkeletonItemTemplateLoader();
    skeletonItemTemplateLoader.parentValues = new object[] { skeletonItemTemplate, skeletonListView, skeletonLayout, rootLayout, this };
    skeletonItemTemplateLoader.root = this;
    skeletonItemTemplate.LoadTemplate = skeletonItemTemplateLoader.LoadDataTemplate;
    skeletonListView.SetValue(ItemsView<Cell>.ItemTemplateProperty, skeletonItemTemplate);
    skeletonLayout.Children.Add(skeletonListView);
    rootLayout.Children.Add(skeletonLayout);

    this.SetValue(ContentPage.ContentProperty, rootLayout);
  }

  private object? GetStaticResource(string key)
  {
    // Page resources win, so a local key shadows an application key of the same name.
    if (this.Resources.TryGetValue(key, out object? value))
      return value;
    if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
      return value;
    // Null when neither dictionary has the key.
    return null;
  }

  private static object ProvideMarkupValue(IMarkupExtension extension)
  {
    // Each call gets a fresh provider with no target object.
    return extension.ProvideValue(new XamlServiceProvider());
  }
}
