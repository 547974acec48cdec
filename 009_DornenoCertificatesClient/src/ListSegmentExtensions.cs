/*
 * Collects every item of a paged listing by starting from one segment and following NextLink until
 * a segment has none.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using Dorneno.Certificates.Client.Models;
using System.Threading.Tasks;
using System.Threading;
using System.Net.Http;

namespace Dorneno.Certificates.Client
{
    public static class ListSegmentExtensions
    {
        public static async Task<ReadOnlyCollection<T>> ContinueAsync<T>(this ListSegment<T> segment, RestApiClient client, CancellationToken cancellationToken)
        {
            if (segment is null)
            {
                throw new ArgumentNullException(nameof(segment));
            }

            if (client is null)
            {
                throw new ArgumentNullException(nameof(client));
            }

            // Throws if the first segment's Value is null.
            var values = new List<T>(segment.Value);
            while (segment.NextLink != null)
            {
                // NextLink is used as an absolute URI and sent as a GET without the client's base
                // address. Each page must answer 200, or an ApiException is thrown.
                var link = new Uri(segment.NextLink);
                var response = await client.SendAsync(HttpMethod.Get, link, null, "application/json", cancellationToken).ConfigureAwait(false);
                segment = await response.ExpectAsync<ListSegment<T>>(HttpStatusCode.OK).ConfigureAwait(false);
                values.AddRange(segment.Value);
            }

            return values.AsReadOnly();
        }
    }
}
