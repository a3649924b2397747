/*
 * Login page that exposes its embedded web view to the view model through ILoginPageView. It hands
 * itself to the view model whenever the binding context changes, and forwards disappearing and
 * hardware back presses to the view model.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls.Xaml;
using IxroTra.CustomControls;
using IxroTra.Modules.Login.ViewModels;
using IxroTra.MVVM.Views.Base;
using IxroTra.Interfaces;

namespace IxroTra.Modules.Login.Views
{
    public partial class LoginPage : BasePage, ILoginPageView
    {
        public ILoginView WebView => LoginWebView;

        public LoginPage()
        {
            InitializeComponent();
        }

        LoginViewModel ViewModel => BindingContext as LoginViewModel;

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ViewModel.UnsubscribeEvents();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            ViewModel.View = this;
        }

        protected override bool OnBackButtonPressed()
        {
            ViewModel?.BackCommand.Execute(null);
            // Returning true consumes the back press, so the page never pops itself, even when no
            // view model is bound.
            return true;
        }
    }
}
