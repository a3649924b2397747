using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using CommunityToolkit.Maui.Core;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.DataSource;
using IxroTra.Modules.Workorder.Models;
using Microsoft.Maui.Controls;
using System.Linq;

namespace IxroTra.Modules.Workorder.Views;

public partial class CreateNewWOLandingPage : BasePage
{
    ILayout contentPanelSideContainer;
    private bool _gestureDetected;
    CreateNewWOLandingViewModel viewModel;

    public CreateNewWOLandingPage(CreateNewWOLandingViewModel model)
    {
        InitializeComponent();
        contentPanelSideContainer = this.Content as ILayout;
        this.BindingContext = model;
        viewModel = model;

        LoadingContent.BindingContext = model;
        var searchBar = MainSearchBar;
#if IOS
        Microsoft.Maui.Controls.NavigationPage.SetBackButtonTitle(this, "");
        searchBar.Unfocused += SearchBar_Unfocused;
        searchBar.Focused += SearchBar_Focused;
#else
        searchBar.Unfocused += SearchBar_Unfocused;
        searchBar.Focused += SearchBar_Focused;
#endif
        MessagingCenter.Subscribe<CreateNewWOLandingViewModel>(this, "ActivateGesture", (sender) =>
        {
            _gestureDetected = true;
        });



    }

    private void SetupBreadcrumb()
    {
        BreadcrumbViewModel breadcrumbViewModel = new BreadcrumbViewModel()
        {
            ShowBreadCrumb = false
        };
        if (IsBackNavigation)
        {
            breadcrumbViewModel.ShowBreadCrumb = true;
            breadcrumbViewModel.LevelOneVisible = false;
            breadcrumbViewModel.LevelOneLabel = WorkOrderResources.WorkOrderGlobalLabel;
            breadcrumbViewModel.LevelTwoVisible = true;
            breadcrumbViewModel.LevelTwoLabel = WorkOrderResources.NewWorkOrderLabel;
            breadcrumbViewModel.LevelThreeVisible = false;
            breadcrumbViewModel.LevelFourVisible = false;

            if (!string.IsNullOrWhiteSpace(viewModel.SelectedGroupName) && !string.IsNullOrWhiteSpace(viewModel.SelectedGroupGuid))
            {
                breadcrumbViewModel.LevelOne = HierarchyLevel.Create(() => { viewModel.ClearUpBeforeNavigation(); viewModel.GroupSelectedCommand?.Execute(null); }, viewModel.SelectedGroupName, isLastBreadCrumb: false);
            }
            else
            {
                breadcrumbViewModel.LevelOne = DefaultBreadcrumb(null);
            }
            breadcrumbViewModel.LevelTwo = HierarchyLevel.Create(() => { viewModel.ClearUpBeforeNavigation(); viewModel.ReloadNewWOPage.Execute(null); }, breadcrumbViewModel.LevelTwoLabel, isLastBreadCrumb: true);
            MainBreadCrumb.SetUp(breadcrumbViewModel);
        }
        else
        {
            MainBreadCrumb.IsVisible = false;
        }
    }

    private void SearchBar_Focused(object sender, FocusEventArgs e)
    {
        var searchBarLabel = SearchPageLabel;
        var searchPageLabelText = SearchPageLabelText;
        var searchBarLabelSubTitle = SearchPageSubTitle;

        searchBarLabel.ResetColumnDefinitions(0);
        searchBarLabel.ResetColumnDefinitions(2);
        searchBarLabelSubTitle.IsVisible = true;
        searchPageLabelText.IsVisible = false;
        MainSearchBar.SetValue(Grid.ColumnProperty, 0);
        MainSearchBar.SetValue(Grid.ColumnSpanProperty, searchBarLabel.ColumnDefinitions.Count);
        MainSearchBar.WidthRequest = -1;
    }

    private void SearchBar_Unfocused(object sender, FocusEventArgs e)
    {
        var searchBarLabel = SearchPageLabel;
        var searchPageLabelText = SearchPageLabelText;
        var searchBarLabelSubTitle = SearchPageSubTitle;

        searchBarLabel.ResetColumnDefinitions(0);
        searchBarLabel.ResetColumnDefinitions(2);
        searchBarLabelSubTitle.IsVisible = false;
        searchPageLabelText.IsVisible = true;

        MainSearchBar.SetValue(Grid.ColumnProperty, 2);
        MainSearchBar.SetValue(Grid.ColumnSpanProperty, 1);
        MainSearchBar.WidthRequest = 160;
    }

    private void SearchItemTapped(object sender, Syncfusion.Maui.ListView.ItemTappedEventArgs e)
    {
        MainSearchBar.Unfocus();
        if (e.DataItem is CreateNewWOLandingItemCellViewModel item)
        {
            item.RowFocusedCommand?.Execute(item);
        }
    }

    private void SearchCancelling(object sender, EventArgs e)
    {
        MainSearchBar.Unfocus();
        ViewModel.ClearUpBeforeNavigation();
        ViewModel.GoBackCommand?.Execute(null);
    }

    private void SearchBarTextChanged(object sender, EventArgs e)
    {
        searchList.RefreshView();
    }

}
