/*
 * Supplies callers with an HttpClient through a single factory method.
 */
namespace IxroTra.Commons.Interface
{
    public interface IHttpClientBuilder
    {
        HttpClient GetHttpClient();
    }
}
