namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using IdentityModel.OidcClient.Browser;
    using System;
    using IxroTra.Mobile.Common.ViewModels;
    using Xamarin.Forms;

    /// <summary>
    /// Defines the interface for the browser to be used for login.
    /// </summary>
    public interface ILoginView : IBrowser
    {
        /// <summary>
        /// Gets Called when when a navigation has completed.
        /// </summary>
        event EventHandler<WebNavigatedEventArgs> OnLoaded;

        /// <summary>
        /// Gets or sets the url to that indicates that the redirect is still in progress
        /// </summary>
        string RedirectUrl { get; set; }
    }
}
