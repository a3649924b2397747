/*
 * Code-behind for a navigation menu page that shows or hides menu rows from permission flags on
 * its bound view model, highlights the row for the current selection, and turns taps into
 * navigation commands. When the page appears, it applies permissions and the highlight once, then
 * subscribes to the view model's PermissionUpdated event. It unsubscribes when the page
 * disappears, so the handler runs only while the page is visible. Each tap handler flashes its
 * row, then passes a localized menu title to NavigateCommand. Dispose detaches those tap handlers
 * from each row's first gesture recognizer.
 */
namespace IxroTra.MVVM.Views.Base;

using IxroTra.Helpers;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Strings;

public partial class NavigationMenuView : ContentPage
{
    public NavigationMenuView()
    {
        // Builds the XAML tree and the named layouts that every other member touches, so it must
        // run before any of them.
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Runs before subscribing so the rows match the current permissions even if
        // PermissionUpdated never fires later.
        PermissionUpdated();
        HighlightSelectedMenu();
        // Paired with the removal in OnDisappearing, so each show and hide cycle adds and removes
        // exactly one subscription.
        ViewModel.PermissionUpdated += PermissionUpdated;
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        ViewModel.PermissionUpdated -= PermissionUpdated;
    }

    /// <summary>
    /// Each flag controls one row. For example, CanViewTimeKeeping false hides the timekeeping row,
    /// and rows not named here keep their visibility.
    /// </summary>
    private void PermissionUpdated()
    {
        TimeKeepingMenuLayout.IsVisible = ViewModel.CanViewTimeKeeping;
        NewWOMenuLayout.IsVisible = ViewModel.CanCreateNewWorkOrder;
    }

    /// <summary>
    /// Yields null when BindingContext is missing or is not a NavigationMenuViewModel, which is why
    /// several callers use null-conditional access.
    /// </summary>
    private NavigationMenuViewModel ViewModel => this.BindingContext as NavigationMenuViewModel;

    private void HighlightSelectedMenu()
    {
        if (this.ViewModel is null)
        {
            return;
        }

        // Checks SelectedMenu against each localized title in turn and highlights the first
        // matching row, then stops. A value that matches none, such as the suggestion box title,
        // leaves every row unhighlighted.
        if (this.ViewModel.SelectedMenu == IxroTraLocalization.HamburgerMenu_OpenAssignments)
        {
            this.OpenAssignmentMenuLayout.BackgroundColor = ColorsHelper.BritetecBlueLight;
            return;
        }

        if (this.ViewModel.SelectedMenu == IxroTraLocalization.HamburgerMenu_OtherAssignments)
        {
            this.OtherAssignmentMenuLayout.BackgroundColor = ColorsHelper.BritetecBlueLight;
            return;
        }

        if (this.ViewModel.SelectedMenu == IxroTraLocalization.HamburgerMenu_NewWorkOrder)
        {
            this.NewWOMenuLayout.BackgroundColor = ColorsHelper.BritetecBlueLight;
            return;
        }

        if (this.ViewModel.SelectedMenu == IxroTraLocalization.HamburgerMenu_Timekeeping)
        {
            this.TimeKeepingMenuLayout.BackgroundColor = ColorsHelper.BritetecBlueLight;
            return;
        }

        if (this.ViewModel.SelectedMenu == IxroTraLocalization.HamburgerMenu_About)
        {
            this.aboutMenuLayout.BackgroundColor = ColorsHelper.BritetecBlueLight;
        }
    }

    /// <summary>
    /// Event with user Sync Percentage is changed.
    /// </summary>
    public void OpenSyncPercentageSnackbar()
    {
        // Forwards to the view model so outside code can drive the sync snackbar through the page.
        // With no view model bound, the call does nothing.
        this.ViewModel?.OpenSyncPercentageSnackbar();
    }

    /// <summary>
    /// Event with user Sync Percentage complete.
    /// </summary>
    public void CloseSyncPercentageSnackbar()
    {
        this.ViewModel?.CloseSyncPercentageSnackbar();
    }

    private async void HelpButoon_Tapped(object sender, EventArgs e)
    {
        var helpLayout = sender as View;
        // Gives tap feedback by holding the highlight color for 250 ms, then restoring the
        // transparent color on the same view.
        helpLayout.BackgroundColor = ColorsHelper.BritetecBlueLight;
        await Task.Delay(250);
        helpLayout.BackgroundColor = ColorsHelper.BritetecTransparent;
    }

    private async void OpenAssignments_Tapped(object sender, TappedEventArgs e)
    {
        // Tapping the entry that is already selected only hides the menu, skipping both the flash
        // and navigation to the page already shown.
        if (this.ViewModel.SelectedMenu == IxroTraLocalization.HamburgerMenu_OpenAssignments)
        {
            this.ViewModel?.HideMenu?.Invoke();
            return;
        }

        this.OpenAssignmentMenuLayout.Background = ColorsHelper.BritetecBlueLight;
        // Keeps the highlight visible for a quarter second. Navigation starts only after the row
        // is cleared, so the feedback is seen before the page changes.
        await Task.Delay(250);
        this.OpenAssignmentMenuLayout.Background = ColorsHelper.BritetecTransparent;
        this.ViewModel?.NavigateCommand.Execute(IxroTraLocalization.HamburgerMenu_OpenAssignments);
    }

    private async void OtherAssignments_Tapped(object sender, TappedEventArgs e)
    {
        if (this.ViewModel.SelectedMenu == IxroTraLocalization.HamburgerMenu_OtherAssignments)
        {
            this.ViewModel?.HideMenu?.Invoke();
            return;
        }

        this.OtherAssignmentMenuLayout.Background = ColorsHelper.BritetecBlueLight;
        await Task.Delay(250);
        this.OtherAssignmentMenuLayout.Background = ColorsHelper.BritetecTransparent;
        this.ViewModel?.NavigateCommand.Execute(IxroTraLocalization.HamburgerMenu_OtherAssignments);
    }

    private async void CreateNewWorkOrder_Tapped(object sender, TappedEventArgs e)
    {
        if (this.ViewModel.SelectedMenu == IxroTraLocalization.HamburgerMenu_NewWorkOrder)
        {
            this.ViewModel?.HideMenu?.Invoke();
            return;
        }

        this.NewWOMenuLayout.Background = ColorsHelper.BritetecBlueLight;
        await Task.Delay(250);
        this.NewWOMenuLayout.Background = ColorsHelper.BritetecTransparent;
        this.ViewModel?.NavigateCommand.Execute(IxroTraLocalization.HamburgerMenu_NewWorkOrder);
    }

    private async void TimeKeeping_Tapped(object sender, TappedEventArgs e)
    {
        if (this.ViewModel.SelectedMenu == IxroTraLocalization.HamburgerMenu_Timekeeping)
        {
            this.ViewModel?.HideMenu?.Invoke();
            return;
        }

        this.TimeKeepingMenuLayout.Background = ColorsHelper.BritetecBlueLight;
        await Task.Delay(250);
        this.TimeKeepingMenuLayout.Background = ColorsHelper.BritetecTransparent;
        this.ViewModel?.NavigateCommand.Execute(IxroTraLocalization.HamburgerMenu_Timekeeping);
    }

    private async void AboutMenu_Tapped(object sender, TappedEventArgs e)
    {
        if (this.ViewModel.SelectedMenu == IxroTraLocalization.HamburgerMenu_About)
        {
            this.ViewModel?.HideMenu?.Invoke();
            return;
        }

        this.aboutMenuLayout.Background = ColorsHelper.BritetecBlueLight;
        await Task.Delay(250);
        this.aboutMenuLayout.Background = ColorsHelper.BritetecTransparent;
        this.ViewModel?.NavigateCommand.Execute(IxroTraLocalization.HamburgerMenu_About);
    }

    private async void Suggestion_Tapped(object sender, TappedEventArgs e)
    {
        if (this.ViewModel.SelectedMenu == IxroTraLocalization.HamburgerMenu_SuggestionBox)
        {
            this.ViewModel?.HideMenu?.Invoke();
            return;
        }

        this.SuggestionBoxMenuLayout.Background = ColorsHelper.BritetecBlueLight;
        this.SuggestionBoxMenuLayout.Background = ColorsHelper.BritetecTransparent;
        // Navigation here starts before the delay, unlike the rows above.
        this.ViewModel?.NavigateCommand.Execute(IxroTraLocalization.HamburgerMenu_SuggestionBox);
        await Task.Delay(250);
        // After the delay, closes the flyout if the app's main page is a FlyoutPage. Any other
        // main page is left as it is.
        if (Application.Current.MainPage is FlyoutPage flMain)
        {
            flMain.IsPresented = false;
        }
    }

    private async void SignOut_Tapped(object sender, TappedEventArgs e)
    {
        this.SignoutMenuLayout.Background = ColorsHelper.BritetecBlueLight;
        this.SignoutMenuLayout.Background = ColorsHelper.BritetecTransparent;
        // Sign-out has no already-selected check and always sends the sign-out title to
        // NavigateCommand.
        this.ViewModel?.NavigateCommand.Execute(IxroTraLocalization.SignOut);
        await Task.Delay(250);
        if (Application.Current.MainPage is FlyoutPage flMain)
        {
            flMain.IsPresented = false;
        }
    }

    private TapGestureRecognizer GetRecognizer(View layout)
    {
        // Returns the first recognizer when it is a TapGestureRecognizer. Otherwise it returns a
        // fresh recognizer that is not attached to anything, so callers never get null.
        return layout.GestureRecognizers.FirstOrDefault() as TapGestureRecognizer ?? new TapGestureRecognizer();
    }

    public void Dispose()
    {
        // Detaches a handler only when that row's first recognizer is a TapGestureRecognizer.
        // Removing a handler that was never added has no effect and does not throw.
        this.GetRecognizer(OpenAssignmentMenuLayout).Tapped -= OpenAssignments_Tapped;
        this.GetRecognizer(OtherAssignmentMenuLayout).Tapped -= OtherAssignments_Tapped;
        this.GetRecognizer(NewWOMenuLayout).Tapped -= CreateNewWorkOrder_Tapped;
        this.GetRecognizer(TimeKeepingMenuLayout).Tapped -= TimeKeeping_Tapped;
        this.GetRecognizer(aboutMenuLayout).Tapped -= AboutMenu_Tapped;
        this.GetRecognizer(SuggestionBoxMenuLayout).Tapped -= Suggestion_Tapped;
        this.GetRecognizer(SignoutMenuLayout).Tapped -= SignOut_Tapped;
    }
}
