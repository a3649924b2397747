/*
 * Code-behind for a page that focuses the notes editor shortly after appearing, hides the keyboard
 * when the parent grid is tapped, and sends back presses to the view model's back command.
 */
using IxroTra.Commons.Enums;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.Modules.Workorder.Views;

public partial class AddWorkOrderSummaryPage : BasePage
{
    private readonly TapGestureRecognizer _tapGestureRecognizer = new();

    public AddWorkOrderSummaryPage()
    {
        InitializeComponent();
        ParentGrid.GestureRecognizers.Add(_tapGestureRecognizer);
    }

    private AddWorkOrderSummaryViewModel? ViewModel => BindingContext as AddWorkOrderSummaryViewModel;
    protected override async void OnAppearing()
    {
        base.OnAppearing();
        // Pairing this with the unsubscribe in OnDisappearing keeps one handler attached while
        // visible, so repeated appearances don't stack handlers.
        _tapGestureRecognizer.Tapped += ParentGrid_Tapped;
        await Task.Delay(50);

        NotesEditor.Focus();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();

        _tapGestureRecognizer.Tapped -= ParentGrid_Tapped;
    }
    private void ParentGrid_Tapped(object? sender, TappedEventArgs e)
    {
        // Requires BindingContext to be an AddWorkOrderSummaryViewModel whenever the grid is
        // tapped.
        ViewModel!.KeyBoardHelper.HideKeyboard();
    }

    public override bool OnBackButtonPressedCallback()
    {
        ViewModel?.BackCommand.Execute(null);
        // True is returned even when no view model is bound and the command is skipped.
        return true;
    }
}
