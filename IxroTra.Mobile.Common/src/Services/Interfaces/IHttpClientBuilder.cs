namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System.Net.Http;

    /// <summary>
    /// Defines the builder for creating an http client
    /// </summary>
    public interface IHttpClientBuilder
    {
        /// <summary>
        /// constructs an http client with specified <see cref="HttpMessageHandler"/>.
        /// </summary>
        /// <returns>A <see cref="HttpClient"/> representing an http client. </returns>
        HttpClient GetHttpClient();
    }
}
