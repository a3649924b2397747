/*
 * Page code-behind that sends back-button presses to the bound view model's back command.
 */
using IxroTra.Modules.About.ViewModels;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.About.Views;

public partial class AboutPage : BasePage
{
	public AboutPage()
    {
        InitializeComponent();
    }
    public override bool OnBackButtonPressedCallback()
    {
        AboutViewModel? aboutViewModel = BindingContext as AboutViewModel;
        // If the binding context is not an AboutViewModel, no command runs, yet true is still
        // returned.
        aboutViewModel?.BackCommand.Execute(null);
        return true; 
    }
}
