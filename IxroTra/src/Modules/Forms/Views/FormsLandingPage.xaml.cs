/*
 * Code-behind for a page that shows site forms and company forms in two Syncfusion list views,
 * filtered by a search bar. While the page is visible, it subscribes to view-model messages
 * through MessagingCenter and hooks pull-to-refresh, scroll and, on iOS, keyboard-height events.
 * All of these are removed when the page disappears. Typing, or a "RefreshPage" message, reapplies
 * the filter to both lists and then recomputes the view model's empty-state flags from the
 * filtered counts.
 */
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using IxroTra.Helpers;
using IxroTra.Modules.Forms.ViewModels;
using Microsoft.Maui.Controls;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.ListView;
using System;
using System.Linq;
using IxroTra.Models;
using Microsoft.Maui.Devices;

namespace IxroTra.Modules.Forms.Views;

public partial class FormsLandingPage : BasePage
{
    public FormsLandingPage()
	{
		InitializeComponent();
    }

    FormsLandingViewModel ViewModel => BindingContext as FormsLandingViewModel;

    /// <summary>
    /// Runs the view model's BackCommand, if a view model is bound, and always returns true.
    /// </summary>
    public override bool OnBackButtonPressedCallback()
    {
        ViewModel?.BackCommand.Execute(null);
        return true;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();


        MessagingCenter.Subscribe<FormsLandingViewModel>(this, "RefreshPage", (sender) =>
        {
            OnRefreshPageRequested();
        });

        MessagingCenter.Subscribe<FormsLandingViewModel>(this, "EmptyFormsList", (sender) =>
        {
            OnEmptyFormsListRequested();
        });

        AttachEvents();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();

        MessagingCenter.Unsubscribe<FormsLandingViewModel>(this, "RefreshPage");
        MessagingCenter.Unsubscribe<FormsLandingViewModel>(this, "EmptyFormsList");

        DismissKeyboard();

        DetachEvents();
    }

    private void AttachEvents()
    {
        FormsPullToRefresh.Pulling += OnListViewRefreshing;
        ParentScroll.Scrolled += OnScrollViewScrolled;

        // KeyBoardHelper is read from ViewModel without a null check, so on iOS the binding
        // context must be set before the page appears or disappears.
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            ViewModel.KeyBoardHelper.KeyboardHeightChanged += OnKeyboardHeightChanged;
        }
    }

    private void DetachEvents()
    {
        FormsPullToRefresh.Pulling -= OnListViewRefreshing;
        ParentScroll.Scrolled -= OnScrollViewScrolled;

        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            ViewModel.KeyBoardHelper.KeyboardHeightChanged -= OnKeyboardHeightChanged;
        }
    }

    private void OnListViewRefreshing(object sender, EventArgs e)
    {
        DismissKeyboard();
    }

    private void OnScrollViewScrolled(object sender, ScrolledEventArgs e)
    {
        DismissKeyboard();
    }

    private void DismissKeyboard()
    {
        // Unfocuses only when focused, so scrolling or pulling leaves an idle search bar alone.
        if (SearchBar.IsFocused)
        {
            SearchBar?.Unfocus();
        }
    }

    private void OnEmptyFormsListRequested()
    {
        if (SearchBar == null)
        {
            return;
        }

        if (SearchBar.IsFocused)
        {
            // The unfocus is queued through MainThreadHelper rather than run inline.
            MainThreadHelper.BeginInvokeOnMainThread(()=> 
            {
                SearchBar.Unfocus();
            });
        }

        if (ViewModel == null)
        {
            return;
        }

        // Clears the combined "no results" flag when the view model reports an empty forms list.
        if (ViewModel.IsEmptySearchResults)
        {
            ViewModel.IsEmptySearchResults = false;
        }
    }

    private void OnKeyboardHeightChanged(double keyboardHeight)
    {
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            if (keyboardHeight > 0)
            {
                // Lifts the scroll view above the keyboard: a 300-point keyboard gives a bottom
                // margin of 280. When the keyboard hides, the margin returns to 15.
                ParentScroll.Margin = new Thickness(0, 0, 0, keyboardHeight-20);
            }
            else
            {
                ParentScroll.Margin = new Thickness(0, 0, 0, 15);
            }
        }
    }

    private void SearchTextChanged(object sender, TextChangedEventArgs e)
    {
        RefreshFilter(e.NewTextValue);
    }

    private void OnRefreshPageRequested()
    {
        RefreshFilter(SearchBar.Text);
    }

    /// <summary>
    /// FilterList reads SearchBar.Text itself. The searchText argument only decides the empty-state
    /// flags below.
    /// </summary>
    private void RefreshFilter(string searchText)
    {
        SiteFormsListView.DataSource.Filter = FilterList;
        SiteFormsListView.DataSource.RefreshFilter();

        CompanyFormsListView.DataSource.Filter = FilterList;
        CompanyFormsListView.DataSource.RefreshFilter();

        if (ViewModel == null)
        {
            return;
        }

        // With search "abc" and no matching site forms, this flag is true. The next line then
        // stays false, so only one empty state shows.
        ViewModel.IsEmptySiteSearchResults = !string.IsNullOrEmpty(searchText) && SiteFormsListView?.DataSource?.Items.Count == 0;
        ViewModel.IsEmptySiteFormsList = ViewModel.SiteFormsList.Count == 0 && !ViewModel.IsEmptySiteSearchResults;

        ViewModel.IsEmptyCompanySearchResults = !string.IsNullOrEmpty(searchText) && CompanyFormsListView?.DataSource?.Items.Count == 0;
        ViewModel.IsEmptyCompanyFormsList = ViewModel.CompanyFormsList.Count == 0 && !ViewModel.IsEmptyCompanySearchResults;

        // True only when a search is active and both filtered lists are empty.
        ViewModel.IsEmptySearchResults = !string.IsNullOrEmpty(searchText)
            && SiteFormsListView?.DataSource?.Items.Count == 0
            && CompanyFormsListView?.DataSource?.Items.Count == 0;
    }

    /// <summary>
    /// A null item is hidden. A blank search or a non-FormTemplate item passes. Otherwise the item
    /// passes on a case-insensitive substring match against FormDescription, so "inspect" matches
    /// "Site Inspection", and an empty description never matches.
    /// </summary>
    private bool FilterList(object obj)
    {
        if (obj == null) 
        { 
            return false; 
        }

        FormTemplate filter = obj as FormTemplate;

        if (SearchBar == null || string.IsNullOrWhiteSpace(SearchBar.Text) || filter == null)
        {
            return true;
        }
        else
        {
            return !string.IsNullOrEmpty(filter.FormDescription)
                && filter.FormDescription.ToLower().Contains(SearchBar.Text.ToLower());
        }
    }

    private void SearchBarFocused(object sender, FocusEventArgs e)
    {
        // Focusing the search bar closes any open snack notification.
        ViewModel.LocalNotificationService.CloseSnackNotification();
    }
}
