/*
 * A page that hides the keyboard when its root grid is tapped and sends the hardware back button
 * to the view model's close command instead of default navigation.
 */
using Microsoft.Maui.Controls;
using IxroTra.Commons.Enums;
using IxroTra.CustomControls;
using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.Notes.ViewModels;

namespace IxroTra.Modules.Notes.Views.CustomControl;

public partial class NoteCategoryDetailPage : BasePage
{
    private readonly TapGestureRecognizer _tapGestureRecognizer = new();

    public NoteCategoryDetailPage()
    {
        InitializeComponent();
        ParentGrid.GestureRecognizers.Add(_tapGestureRecognizer);
    }

    private NoteCategoryDetailViewModel ViewModel => BindingContext as NoteCategoryDetailViewModel;

    protected override void OnAppearing()
    {
        base.OnAppearing();

        // Subscribed here and removed on disappearing, so a hidden page ignores taps and
        // reappearing never adds the handler twice.
        _tapGestureRecognizer.Tapped += ParentGrid_Tapped;
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();

        _tapGestureRecognizer.Tapped -= ParentGrid_Tapped;
    }

    private void ParentGrid_Tapped(object sender, TappedEventArgs e)
    {
        ViewModel.KeyBoardHelper.HideKeyboard();
    }

    protected override bool OnBackButtonPressed()
    {
        ViewModel?.CloseImageClickedCommand.Execute(null);

        // True marks the press as handled, so MAUI skips its default page pop.
        return true;
    }
}
