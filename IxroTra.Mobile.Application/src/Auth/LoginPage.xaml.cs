/*
 * Code-behind for a login page that gives itself to its LoginPageViewModel once bound, and sends
 * back-button presses to that view model's BackCommand.
 */
using Viewpoint.Mobile.Common.Authentication.Enums;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace IxroTra.Mobile.Application.Auth
{
	public partial class LoginPage : ILoginPageView
	{
		public Common.Services.Interfaces.ILoginView WebView => LoginWebView;
		
		public LoginPage()
		{
			InitializeComponent();
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			if (BindingContext == null)
			{
				return;
			}

			// A direct cast, so any other binding context type throws here.
			var context = (LoginPageViewModel)BindingContext;
			context.View = this;
		}
		protected override bool OnBackButtonPressed()
		{

			var loginPageViewModel = BindingContext as LoginPageViewModel;

			loginPageViewModel?.BackCommand.Execute(null);

			// Returning true stops the platform's own back navigation, even when no view model is
			// bound.
			return true;

		}
	}
}
