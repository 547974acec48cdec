using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Dorneno.Certificates.Client.Models;

namespace Dorneno.Certificates.Client.Endpoints
{
    /// <summary>
    /// Provides access to the applications endpoint.
    /// </summary>
    public class ApplicationsEndpoint
    {
        private readonly RestApiClient _apiClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationsEndpoint"/>
        /// </summary>
        /// <param name="apiClient">The API client used to execute requests.</param>
        public ApplicationsEndpoint(RestApiClient apiClient)
        {
            _apiClient = apiClient;
        }

        /// <summary>
        /// Returns a list of all applications.
        /// </summary>
        /// <param name="top">The maximum number of applications to return.</param>
        /// <param name="skip">The number of applications to skip.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns>The list of applications.</returns>
        public async Task<ApplicationListSegment> ListAsync(int top, int skip, CancellationToken cancellationToken)
        {
            // Both values are placed into the query string as given, so the server alone decides
            // what a negative or zero count means.
            string resource = $"applications?$top={top}&$skip={skip}";
            return await _apiClient.GetAsync<ApplicationListSegment>(resource, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns a list of all applications.
        /// </summary>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns>The list of applications.</returns>
        public async Task<ReadOnlyCollection<ApplicationSummary>> ListAsync(CancellationToken cancellationToken)
        {
            // Starts from the first page of 20 items and lets the segment fetch the rest, so the
            // result holds every application the server reports, not just the first 20.
            var result = await ListAsync(20, 0, cancellationToken).ConfigureAwait(false);
            // Every later page is requested with the same cancellation token, so cancelling stops
            // the walk partway through and the partial list is discarded.
            return await result.ContinueAsync(_apiClient, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Adds a new client.
        /// </summary>
        /// <param name="application">The client details.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns>A <see cref="NewApplicationDetails"/> describing the added client.</returns>
        public async Task<NewApplicationDetails> AddAsync(ApplicationRequest application, CancellationToken cancellationToken)
        {
            // The service must answer with 201 Created; a 404 here is treated as an error rather
            // than as a missing item.
            var response = await _apiClient.PostAsync("applications", application, cancellationToken).ConfigureAwait(false);
            return await response.ExpectAsync<NewApplicationDetails>(System.Net.HttpStatusCode.Created, NotFoundBehavior.Throw).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets a client by client id.
        /// </summary>
        /// <param name="clientId">The client id of the client.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns>A <see cref="ApplicationDetails"/> describing the client, or <c>null</c> if the client was not found.</returns>
        public async Task<ApplicationDetails> GetAsync(string clientId, CancellationToken cancellationToken)
        {
            // The client id is escaped so that characters such as '/', '?' or '#' stay part of the
            // path segment and cannot change the route or start a query.
            string resource = "applications/" + Uri.EscapeDataString(clientId);
            var response = await _apiClient.GetAsync(resource, cancellationToken).ConfigureAwait(false);
            // A 404 yields null instead of throwing; this await has no ConfigureAwait(false),
            // unlike the other calls in the class.
            return await response.ExpectAsync<ApplicationDetails>(System.Net.HttpStatusCode.OK, NotFoundBehavior.ReturnDefault);
        }

        /// <summary>
        /// Deletes a client.
        /// </summary>
        /// <param name="clientId">The client id of the client.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        public async Task DeleteAsync(string clientId, CancellationToken cancellationToken)
        {
            string resource = "applications/" + Uri.EscapeDataString(clientId);
            var response = await _apiClient.DeleteAsync(resource, cancellationToken).ConfigureAwait(false);
            // A 404 is accepted alongside 204, so deleting an application that is already gone
            // still completes without an exception.
            response.Expect(System.Net.HttpStatusCode.NoContent, System.Net.HttpStatusCode.NotFound);
        }

        /// <summary>
        /// Returns a list of all security groups.
        /// </summary>
        /// <param name="clientId">The client id of the client.</param>
        /// <param name="top">The maximum number of security groups to return.</param>
        /// <param name="skip">The number of security groups to skip.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns>The list of security groups.</returns>
        public async Task<SecurityGroupListSegment> ListSecurityGroupsAsync(string clientId, int top, int skip, CancellationToken cancellationToken)
        {
            // The client id is escaped while top and skip are integers, so only the id could ever
            // reshape the path.
            string resource = $"applications/{Uri.EscapeDataString(clientId)}/groups?$top={top}&$skip={skip}";
            return await _apiClient.GetAsync<SecurityGroupListSegment>(resource, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns a list of all security groups.
        /// </summary>
        /// <param name="clientId">The client id of the client.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns>The list of security groups.</returns>
        public async Task<ReadOnlyCollection<SecurityGroupSummary>> ListSecurityGroupsAsync(string clientId, CancellationToken cancellationToken)
        {
            // Returns all security groups of the application by following pages from an initial
            // size of 20.
            var result = await ListSecurityGroupsAsync(clientId, 20, 0, cancellationToken).ConfigureAwait(false);
            return await result.ContinueAsync(_apiClient, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Adds the specified client to the specified security group.
        /// </summary>
        /// <param name="clientId">The client id of the client.</param>
        /// <param name="objectId">The object id of the security group to add the client to.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        public async Task AddSecurityGroupAsync(string clientId, string objectId, CancellationToken cancellationToken)
        {
            // The group is named in the query string, not in the path, and the POST has no body.
            string resource = $"applications/{Uri.EscapeDataString(clientId)}/groups?objectId={Uri.EscapeDataString(objectId)}";
            // The cast selects the HttpContent overload of PostAsync; a bare null would be
            // ambiguous with the overload that serializes a model.
            var response = await _apiClient.PostAsync(resource, (System.Net.Http.HttpContent)null, cancellationToken).ConfigureAwait(false);
            // Only 201 is accepted, so adding a membership that cannot be created, including a 404
            // for an unknown client or group, ends in an exception.
            response.Expect(System.Net.HttpStatusCode.Created);
        }

        /// <summary>
        /// Returns the security group with specified object id.
        /// </summary>
        /// <param name="clientId">The client id of the client.</param>
        /// <param name="objectId">The object id of the security group.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns><see cref="SecurityGroupDetails"/> describing the security group, or <c>null</c> if no such security group and/or client was found.</returns>
        public async Task<SecurityGroupDetails> GetSecurityGroupAsync(string clientId, string objectId, CancellationToken cancellationToken)
        {
            string resource = $"applications/{Uri.EscapeDataString(clientId)}/groups/{Uri.EscapeDataString(objectId)}";
            var response = await _apiClient.GetAsync(resource, cancellationToken).ConfigureAwait(false);
            // Null means that either the client or the group was not found; the two cases are not
            // told apart.
            return await response.ExpectAsync<SecurityGroupDetails>(System.Net.HttpStatusCode.OK, NotFoundBehavior.ReturnDefault).ConfigureAwait(false);
        }

        /// <summary>
        /// Removes the specified client from the specified security group.
        /// </summary>
        /// <param name="clientId">The client id of the client.</param>
        /// <param name="objectId">The object id of the security group to remove the client from.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        public async Task DeleteSecurityGroupAsync(string clientId, string objectId, CancellationToken cancellationToken)
        {
            string resource = $"applications/{Uri.EscapeDataString(clientId)}/groups/{Uri.EscapeDataString(objectId)}";
            var response = await _apiClient.DeleteAsync(resource, cancellationToken).ConfigureAwait(false);
            // A 404 is accepted, so removing a membership that does not exist is not an error.
            response.Expect(System.Net.HttpStatusCode.NoContent, System.Net.HttpStatusCode.NotFound);
        }
    }
}
