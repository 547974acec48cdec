/*
 * Extension methods that check an HTTP response's status code and then read its body, either as
 * JSON into a type or copied into a stream. An unexpected status becomes an ApiException whose
 * message lists the expected codes. When the body parses as an ErrorResponse that holds an error,
 * it becomes an ApiException<Error> carrying that error instead. If the caller passes
 * NotFoundBehavior.ReturnDefault, a 404 yields the type's default or leaves the destination
 * untouched. JSON is read with the shared RestApiClient serializer settings.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Dorneno.Certificates.Client.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Dorneno.Certificates.Client
{
    public static class HttpResponseMessageExtensions
    {
        /// <summary>
        /// Buffer size in bytes passed to CopyToAsync when a response body is streamed.
        /// </summary>
        private const int DefaultBufferSize = 81920;

        /// <summary>
        /// An empty list of expected codes makes every response throw.
        /// </summary>
        public static void Expect(this HttpResponseMessage response, params HttpStatusCode[] expectedStatusCodes)
        {
            if (response == null)
            {
                throw new System.ArgumentNullException(nameof(response));
            }

            if (expectedStatusCodes == null)
            {
                throw new System.ArgumentNullException(nameof(expectedStatusCodes));
            }

            if (!expectedStatusCodes.Contains(response.StatusCode))
            {
                throw UnexpectedResponse(response, expectedStatusCodes);
            }
        }

        /// <summary>
        /// Example: a 404 "Not Found" reply when 200 was expected gives "The API returned an
        /// unexpected response: 404 Not Found. Expected: 200 OK." before the body is looked at.
        /// </summary>
        private static ApiException UnexpectedResponse(HttpResponseMessage response, HttpStatusCode[] expectedStatusCodes)
        {
            var expected = string.Join(", ", expectedStatusCodes.Select(x => $"{x:d} {x:g}"));
            var message = $"The API returned an unexpected response: {response.StatusCode:d} " + response.ReasonPhrase + ". Expected: " + expected + ".";

            if (response.Content != null)
            {
                // The body is read synchronously here, because this method is not async and is
                // called from the synchronous Expect.
                var content = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (content != null)
                {
                    try
                    {
                        var error = JsonConvert.DeserializeObject<ErrorResponse>(content, RestApiClient.SerializerSettings);
                        if (error?.Error == null)
                        {
                            return new ApiException(message + " In addition, the error response body was of an unexpected type.", response);
                        }

                        // When an error is parsed, the exception message is the error's own
                        // message, not the status summary built above.
                        return new ApiException<Error>(error.Error.Message, response, error.Error);
                    }
                    catch (JsonException)
                    {
                        // A body that is not valid JSON for ErrorResponse falls back to the status
                        // message with a note appended.
                        return new ApiException(message + " In addition, the error response body was of an unexpected type.", response);
                    }
                }
            }

            return new ApiException(message, response);
        }

        public static Task<T> ExpectAsync<T>(this HttpResponseMessage response, HttpStatusCode expectedStatusCode, NotFoundBehavior notFoundBehavior = NotFoundBehavior.Throw)
        {
            return ExpectAsync<T>(response, new[] { expectedStatusCode }, notFoundBehavior);
        }

        public static async Task<T> ExpectAsync<T>(this HttpResponseMessage response, HttpStatusCode[] expectedStatusCodes, NotFoundBehavior notFoundBehavior = NotFoundBehavior.Throw)
        {
            // This 404 check runs before the status check, so with ReturnDefault a 404 never
            // throws, even if 404 is not in the expected list.
            if (response.StatusCode == HttpStatusCode.NotFound && notFoundBehavior == NotFoundBehavior.ReturnDefault)
            {
                return default(T);
            }

            // A null list of expected codes means only 200 OK is accepted.
            response.Expect(expectedStatusCodes ?? new[] { HttpStatusCode.OK });
            return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync().ConfigureAwait(false), RestApiClient.SerializerSettings);
        }

        public static Task ExpectAsync(this HttpResponseMessage response, Stream destination, HttpStatusCode expectedStatusCode, NotFoundBehavior notFoundBehavior, CancellationToken cancellationToken)
        {
            return ExpectAsync(response, destination, new[] { expectedStatusCode }, notFoundBehavior, cancellationToken);
        }

        public static Task ExpectAsync(this HttpResponseMessage response, Stream destination, HttpStatusCode expectedStatusCode, CancellationToken cancellationToken)
        {
            return ExpectAsync(response, destination, new[] { expectedStatusCode }, NotFoundBehavior.Throw, cancellationToken);
        }

        public static async Task ExpectAsync(this HttpResponseMessage response, Stream destination, HttpStatusCode[] expectedStatusCodes, NotFoundBehavior notFoundBehavior, CancellationToken cancellationToken)
        {
            if (notFoundBehavior == NotFoundBehavior.ReturnDefault && response.StatusCode == HttpStatusCode.NotFound)
            {
                return;
            }

            response.Expect(expectedStatusCodes ?? new[] { HttpStatusCode.OK });
            using (var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
            {
                await stream.CopyToAsync(destination, DefaultBufferSize, cancellationToken).ConfigureAwait(false);
            }
        }
    }
}
