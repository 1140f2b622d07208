// Stand-in for ServiceStack's WebServiceException (ServiceStack.Client is not served by NuGet
// here): an error status that the service answered with.
using System;

namespace ServiceStack
{
    public class WebServiceException : Exception
    {
        public WebServiceException(string message, int statusCode, string statusDescription)
            : base(message)
        {
            StatusCode = statusCode;
            StatusDescription = statusDescription;
        }

        public int StatusCode { get; }

        /// <summary>
        /// The reason phrase of the reply, for example "Busy".
        /// </summary>
        public string StatusDescription { get; }
    }
}
