using System.Net;
using IxroTra.Commons.Interface;

namespace IxroTra.Services.PlatformServices;

/// <summary>
/// One shared HttpClient for the REST API, accepting gzip as RestApiService asks for.
/// </summary>
public class HttpClientBuilder : IHttpClientBuilder
{
    private static readonly Lazy<HttpClient> SharedClient = new(() => new HttpClient(new HttpClientHandler
    {
        AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate
    }));

    public HttpClient GetHttpClient() => SharedClient.Value;
}
