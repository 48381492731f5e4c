using System;
using System.Net;

namespace RenreRix.Models
{
    public class StatusCodeException : Exception
    {
        public HttpStatusCode StatusCode { get; }

        /// <summary>
        /// The message is the status name, e.g. "InternalServerError" for 500.
        /// </summary>
        public StatusCodeException(HttpStatusCode statusCode) : base(statusCode.ToString())
        {
            StatusCode = statusCode;
        }
    }
}
