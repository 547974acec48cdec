using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Dorneno.Certificates.Client.Models;

namespace Dorneno.Certificates.Client.Endpoints
{
    /// <summary>
    /// Provides access to the security groups endpoint.
    /// </summary>
    public class SecurityGroupsEndpoint
    {
        private readonly RestApiClient _client;

        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityGroupsEndpoint"/>
        /// </summary>
        /// <param name="client">The API client used to execute requests.</param>
        public SecurityGroupsEndpoint(RestApiClient client)
        {
            _client = client;
        }

        /// <summary>
        /// Returns a list of all security groups.
        /// </summary>
        /// <param name="top">The maximum number of security groups to return.</param>
        /// <param name="skip">The number of security groups to skip.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns>The list of security groups.</returns>
        public async Task<SecurityGroupListSegment> ListAsync(int top, int skip, CancellationToken cancellationToken)
        {
            // Top and skip are sent unchecked; the server applies any limits.
            string resource = $"groups?$top={top}&$skip={skip}";
            return await _client.GetAsync<SecurityGroupListSegment>(resource, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns a list of all security groups.
        /// </summary>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns>The list of security groups.</returns>
        public async Task<ReadOnlyCollection<SecurityGroupSummary>> ListAsync(CancellationToken cancellationToken)
        {
            // Gathers all groups by following pages that start at 20 items.
            var result = await ListAsync(20, 0, cancellationToken).ConfigureAwait(false);
            return await result.ContinueAsync(_client, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Adds a new security group.
        /// </summary>
        /// <param name="securityGroup">The security group details.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns>A <see cref="SecurityGroupDetails"/> describing the added security group.</returns>
        public async Task<SecurityGroupDetails> AddAsync(SecurityGroupRequest securityGroup, CancellationToken cancellationToken)
        {
            // Only 201 Created is a success; a 404 throws.
            var response = await _client.PostAsync("groups", securityGroup, cancellationToken).ConfigureAwait(false);
            return await response.ExpectAsync<SecurityGroupDetails>(HttpStatusCode.Created, NotFoundBehavior.Throw).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns the security group with the specified object id.
        /// </summary>
        /// <param name="objectId">The object id of the security group.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns>A <see cref="SecurityGroupDetails"/> describing the security group, or <c>null</c> if no such security group was found.</returns>
        public async Task<SecurityGroupDetails> GetAsync(string objectId, CancellationToken cancellationToken)
        {
            string resource = $"groups/{Uri.EscapeDataString(objectId)}";
            var response = await _client.GetAsync(resource, cancellationToken).ConfigureAwait(false);
            // A 404 yields null; this await runs without ConfigureAwait(false).
            return await response.ExpectAsync<SecurityGroupDetails>(HttpStatusCode.OK, NotFoundBehavior.ReturnDefault);
        }

        /// <summary>
        /// Sets the properties of the specified security group.
        /// </summary>
        /// <param name="objectId">The object id of the security group.</param>
        /// <param name="securityGroup">The security group details.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns>A <see cref="SecurityGroupDetails"/> describing the updated security group.</returns>
        public async Task<SecurityGroupDetails> SetAsync(string objectId, SecurityGroupRequest securityGroup, CancellationToken cancellationToken)
        {
            string resource = $"groups/{Uri.EscapeDataString(objectId)}";
            // PUT to a specific object id can create the group as well as update it, which is why
            // both 200 and 201 are accepted below.
            var response = await _client.PutAsync(resource, securityGroup, cancellationToken).ConfigureAwait(false);
            // A 404 throws here rather than returning null.
            return await response.ExpectAsync<SecurityGroupDetails>(new[] { HttpStatusCode.OK, HttpStatusCode.Created }, NotFoundBehavior.Throw).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns a list of all applications associated with a security group.
        /// </summary>
        /// <param name="objectId">The object id of the security group.</param>
        /// <param name="top">The maximum number of applications to return.</param>
        /// <param name="skip">The number of applications to skip.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns>The list of applications.</returns>
        public async Task<ApplicationListSegment> ListApplicationsAsync(string objectId, int top, int skip, CancellationToken cancellationToken)
        {
            // Lists the applications that belong to this group, one page at a time.
            string resource = $"groups/{Uri.EscapeDataString(objectId)}/applications?$top={top}&$skip={skip}";
            return await _client.GetAsync<ApplicationListSegment>(resource, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns a list of all applications associated with a security group.
        /// </summary>
        /// <param name="objectId">The object id of the security group.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns>The list of applications.</returns>
        public async Task<ReadOnlyCollection<ApplicationSummary>> ListApplicationsAsync(string objectId, CancellationToken cancellationToken)
        {
            // Follows every page starting at 20 items; an unknown group id fails or yields
            // whatever the segment call produces, not a null list.
            var result = await ListApplicationsAsync(objectId, 20, 0, cancellationToken).ConfigureAwait(false);
            return await result.ContinueAsync(_client, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns a list of all permissions associated with a security group.
        /// </summary>
        /// <param name="objectId">The object id of the security group.</param>
        /// <param name="top">The maximum number of permissions to return.</param>
        /// <param name="skip">The number of permissions to skip.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns>The list of permissions.</returns>
        public async Task<PermissionListSegment> ListPermissionsAsync(string objectId, int top, int skip, CancellationToken cancellationToken)
        {
            // Lists the permissions of this group, one page at a time.
            string resource = $"groups/{Uri.EscapeDataString(objectId)}/permissions?$top={top}&$skip={skip}";
            return await _client.GetAsync<PermissionListSegment>(resource, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns a list of all permissions associated with a security group.
        /// </summary>
        /// <param name="objectId">The object id of the security group.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns>The list of permissions.</returns>
        public async Task<ReadOnlyCollection<Permission>> ListPermissionsAsync(string objectId, CancellationToken cancellationToken)
        {
            // Gathers every permission by paging from an initial size of 20.
            var result = await ListPermissionsAsync(objectId, 20, 0, cancellationToken).ConfigureAwait(false);
            return await result.ContinueAsync(_client, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Grants a specific permission to the specified security group.
        /// </summary>
        /// <param name="objectId">The object id of the security group.</param>
        /// <param name="name">The name of the permission.</param>
        /// <param name="permission">The permission to set.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns>A task that indicates when the operation has finished.</returns>
        public async Task SetPermissionAsync(string objectId, string name, PermissionRequest permission, CancellationToken cancellationToken)
        {
            // The permission name is escaped as its own path segment, so names containing '/' do
            // not change the route.
            string resource = $"groups/{Uri.EscapeDataString(objectId)}/permissions/{Uri.EscapeDataString(name)}";
            var response = await _client.PutAsync(resource, permission, cancellationToken).ConfigureAwait(false);
            // Only 204 counts as success; a 404 throws.
            response.Expect(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Revokes a specific permission from the specified security group.
        /// </summary>
        /// <param name="objectId">The object id of the security group.</param>
        /// <param name="name">The name of the permission.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns>A task that indicates when the operation has finished.</returns>
        public async Task RevokePermissionAsync(string objectId, string name, CancellationToken cancellationToken)
        {
            string resource = $"groups/{Uri.EscapeDataString(objectId)}/permissions/{Uri.EscapeDataString(name)}";
            var response = await _client.DeleteAsync(resource, cancellationToken).ConfigureAwait(false);
            // A 404 is accepted, so revoking a permission that is not granted is not an error.
            response.Expect(HttpStatusCode.NoContent, HttpStatusCode.NotFound);
        }
    }
}
