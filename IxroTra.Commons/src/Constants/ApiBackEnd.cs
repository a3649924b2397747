/*
 * Holds HTTP header names paired with the values the client sends with them, plus the header name
 * for the enterprise id, which has no value here.
 */
namespace IxroTra.Commons.Constants
{
    public static class ApiBackEnd
    {
        public const string ApiVersionHeaderKey = "X-ApiVersion";
        public const string ApiVersionHeadervalue = "2.6.0";
        public const string RequestedByHeaderKey = "X-Requested-By";
        public const string RequestedByHeaderValue = "XMLHttpRequest";
        public const string AcceptEncodingKey = "Accept-Encoding";
        public const string AcceptEncodingValue = @"gzip";
        public const string EnterpriseIdKey = "X-EnterpriseId";
    }
}
