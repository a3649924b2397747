using IxroTra.Modules.CustomItems.ViewModels;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.CustomItems.Views;

public partial class CustomItemLandingPage : BasePage
{
    public CustomItemLandingPage(CustomItemLandingViewModel viewModel)
    {
        InitializeComponent();
    }

    private CustomItemLandingViewModel ViewModel => BindingContext as CustomItemLandingViewModel;

    protected override void OnAppearing()
    {
        base.OnAppearing();
        if(DeviceInfo.Platform == DevicePlatform.Android)
        {
            CustomItemListView.Scrolled += OnListViewScrolled;
        }
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        if(DeviceInfo.Platform == DevicePlatform.Android)
        {
            // Pairs with the subscription in OnAppearing so repeated appearances never stack
            // handlers.
            CustomItemListView.Scrolled -= OnListViewScrolled;
        }
    }

    private void OnListViewScrolled(object sender, ItemsViewScrolledEventArgs e)
    {
        var verticalDelta = e.VerticalDelta;

        // Check if the delta's values are not equals to 1 and -1 to verify
        // if it's a real scrolling by user and not a internal process.
        // It's because scrolling with 1 or -1 only exist internally on the
        // scrolled call when there is internal movements on screen.
        bool isScrolledByUser = verticalDelta is > 1 or < -1;

        if (isScrolledByUser)
        {
            ViewModel.KeyBoardHelper.HideKeyboard();
        }
    }

    public override bool OnBackButtonPressedCallback()
    {
        // Without a matching binding context nothing runs, yet the press is still consumed.
        if(BindingContext is CustomItemLandingViewModel customItemLandingViewModel)
        {
            customItemLandingViewModel.CloseImageClickedCommand.Execute(default);
        }  
        
        // Returning true marks the back press as handled, so default back navigation never runs
        // and closing goes only through the close command.
        return true;
    }
}
