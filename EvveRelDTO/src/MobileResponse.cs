using System;
using System.Net;
using System.Text.Json.Serialization;

namespace EvveRelDTO
{
   /// <summary>
   /// Envelope for every server reply; check HasError before reading Result.
   /// </summary>
   public class MobileResponse<TDto>
    {
        public bool HasError { get; set; }

        /// <summary>
        /// Server time of the reply.
        /// </summary>
        public DateTimeOffset SyncDate { get; set; }
        public HttpStatusCode HttpStatusCode { get; set; }
        // A corresponding error message that'll give additional guidance on how to correct the error from occurring again.
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Left at its default when HasError is true.
        /// </summary>
        public TDto Result { get; set; }
    }
}
