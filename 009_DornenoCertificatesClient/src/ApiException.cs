/*
 * Exception type for failed API calls. The base form may carry the HttpResponseMessage that
 * failed, and the generic form adds a deserialized error body of type T.
 */
using System;
using System.Net.Http;

namespace Dorneno.Certificates.Client
{
    public class ApiException : Exception
    {
        public ApiException() : this("The API returned an unexpected response.") { }

        public ApiException(string message)
            : base(message)
        { }

        public ApiException(string message, HttpResponseMessage response)
            : this(message)
        {
            Response = response;
        }

        public ApiException(string message, Exception innerException)
            : base(message, innerException)
        { }

        /// <summary>
        /// Builds its message from the numeric status and the reason phrase, for example "The API
        /// returned an unexpected response: 500 Internal Server Error".
        /// </summary>
        public ApiException(HttpResponseMessage response)
            : this($"The API returned an unexpected response: {response.StatusCode:d} {response.ReasonPhrase}", response)
        { }

        /// <summary>
        /// Null when the exception was created through a constructor that takes no response.
        /// </summary>
        public HttpResponseMessage Response { get; }
    }

    public class ApiException<T> : ApiException
    {
        public ApiException(string message, HttpResponseMessage response, T error)
            : base(message, response)
        {
            Error = error;
        }

        public T Error { get; }
    }
}
