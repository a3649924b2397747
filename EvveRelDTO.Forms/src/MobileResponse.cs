/*
 * Generic envelope for a response: error flag and message, HTTP status code, sync time and a typed
 * Result.
 */
using System;
using System.Net;

namespace EvveRelDTO
{
    public class MobileResponse<TDto>
    {
        public bool HasError { get; set; }
        public DateTimeOffset SyncDate { get; set; }
        public HttpStatusCode HttpStatusCode { get; set; }
        public string ErrorMessage { get; set; }
        public TDto Result { get; set; }
    }
}
