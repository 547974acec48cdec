using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Security.Cryptography.X509Certificates;
using Dorneno.Certificates.Client.Models;

namespace Dorneno.Certificates.Client.Endpoints
{
    /// <summary>
    /// Provides access to the certificates endpoint.
    /// </summary>
    public class CertificatesEndpoint
    {
        /// <summary>
        /// Sent as the expected content type for the DER/PEM certificate export.
        /// </summary>
        private const string X509ContentType = "application/x-x509-user-cert";
        /// <summary>
        /// Sent as the expected content type for the PKCS#12 export, which includes the private
        /// key.
        /// </summary>
        private const string PfxContentType = "application/x-pkcs12";
        /// <summary>
        /// Sent as the expected content type for the private key export on its own.
        /// </summary>
        private const string Pkcs8ContentType = "application/pkcs8";
        private readonly RestApiClient _client;

        /// <summary>
        /// Initializes a new instance of the <see cref="CertificatesEndpoint"/>
        /// </summary>
        /// <param name="client">The API client used to execute requests.</param>
        public CertificatesEndpoint(RestApiClient client)
        {
            _client = client;
        }

        /// <summary>
        /// Returns a list of all certificates.
        /// </summary>
        /// <param name="top">The maximum number of certificates to return.</param>
        /// <param name="skip">The number of certificates to skip.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns>The list of certificates.</returns>
        public async Task<CertificateGroupListSegment> ListGroupsAsync(int top, int skip, CancellationToken cancellationToken)
        {
            return await _client.GetAsync<CertificateGroupListSegment>($"certificates?$top={top}&$skip={skip}", cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns a list of all certificates.
        /// </summary>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns>The list of certificates.</returns>
        public async Task<ReadOnlyCollection<CertificateGroupSummary>> ListGroupsAsync(CancellationToken cancellationToken)
        {
            var result = await ListGroupsAsync(20, 0, cancellationToken).ConfigureAwait(false);
            return await result.ContinueAsync(_client, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Uploads a new certificate.
        /// </summary>
        /// <param name="stream">A stream containing the certificate.</param>
        /// <param name="password">The password of the certificate, or <c>null</c> if the certificate contains no password.</param>
        /// <param name="fileName">The name of the certificate file (optional).</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        public async Task<ReadOnlyCollection<NewCertificateSummary>> UploadAsync(Stream stream, string? password, CancellationToken cancellationToken, string fileName = "file")
        {
            // Disposing the multipart content also disposes the StreamContent added to it, and
            // that closes the caller's stream once the upload is done.
            using var content = new MultipartFormDataContent();
            // The form field must be named "file"; the file name falls back to "file" when the
            // caller gives none.
            content.Add(new StreamContent(stream), "file", fileName);
            // The password part is only sent when a password is given, so an empty string is still
            // sent as a field while null leaves it out.
            if (password != null)
            {
                content.Add(new StringContent(password), "password");
            }
            var response = await _client.PostAsync("certificates", content, cancellationToken).ConfigureAwait(false);
            // One upload can produce several entries, for example a certificate and its key, so a
            // collection is returned.
            return await response.ExpectAsync<ReadOnlyCollection<NewCertificateSummary>>(HttpStatusCode.OK, NotFoundBehavior.Throw).ConfigureAwait(false);
        }

        /// <summary>
        /// Lists all versions of a certificate with the specified name.
        /// </summary>
        /// <param name="name">The name of the certificate.</param>
        /// <param name="top">The maximum number of certificates to return</param>
        /// <param name="skip">The number of certificates to skip.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns>The list of certificates.</returns>
        public async Task<GroupedCertificateListSegment> ListVersionsAsync(string name, int top, int skip, CancellationToken cancellationToken)
        {
            // The name is escaped so it stays one path segment, which matters because a thumbprint
            // lookup uses the same "certificates/{x}" shape.
            return await _client.GetAsync<GroupedCertificateListSegment>($"certificates/{Uri.EscapeDataString(name)}?$top={top}&$skip={skip}", cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Lists all versions of a certificate with the specified name.
        /// </summary>
        /// <param name="name">The name of the certificate.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns>The list of certificates.</returns>
        public async Task<ReadOnlyCollection<CertificateSummary>> ListVersionsAsync(string name, CancellationToken cancellationToken)
        {
            var result = await ListVersionsAsync(name, 20, 0, cancellationToken).ConfigureAwait(false);
            return await result.ContinueAsync(_client, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the specified version of the certificate with the specified name.
        /// </summary>
        /// <param name="name">The name of the certificate.</param>
        /// <param name="version">The version number to return, or <c>null</c> if the latest version should be returned.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        public async Task<CertificateDetails?> GetAsync(string name, int? version, CancellationToken cancellationToken = default)
        {
            // A null version maps to the literal segment "current", so a version of 3 gives
            // "certificates/name/3" and null gives "certificates/name/current".
            var segment = version?.ToString() ?? "current";
            // A 404 returns null, which covers both an unknown name and an unknown version.
            return await (await _client.GetAsync($"certificates/{Uri.EscapeDataString(name)}/{segment}", cancellationToken).ConfigureAwait(false))
                .ExpectAsync<CertificateDetails>(HttpStatusCode.OK, NotFoundBehavior.ReturnDefault);
        }

        /// <summary>
        /// Exports the specified version of the certificate with the specified name.
        /// </summary>
        /// <param name="name">The name of the certificate.</param>
        /// <param name="version">The version number to export, or <c>null</c> if the latest version should be exported.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns>The certificate.</returns>
        public async Task<X509Certificate2?> ExportAsync(string name, int? version, CancellationToken cancellationToken)
        {
            // Same version mapping as GetAsync.
            var segment = version?.ToString() ?? "current";
            // The response is buffered in memory before it is parsed, so a large payload is held
            // whole in memory.
            var result = await _client.GetAsync($"certificates/{Uri.EscapeDataString(name)}/{segment}/export", X509ContentType, cancellationToken).ConfigureAwait(false);
            using var stream = new MemoryStream();
            await result.ExpectAsync(stream, HttpStatusCode.OK, cancellationToken).ConfigureAwait(false);
            // The constructor runs on the buffered bytes and throws if the body is not a
            // certificate; despite the nullable return type, null is never returned here.
            return new X509Certificate2(stream.ToArray());
        }

        /// <summary>
        /// Writes the raw certificate bytes into a stream the caller owns and leaves that stream
        /// open.
        /// </summary>
        public async Task ExportAsync(string name, int? version, Stream destination, CancellationToken cancellationToken)
        {
            var segment = version?.ToString() ?? "current";
            var result = await _client.GetAsync($"certificates/{Uri.EscapeDataString(name)}/{segment}/export", X509ContentType, cancellationToken).ConfigureAwait(false);
            await result.ExpectAsync(destination, HttpStatusCode.OK, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Exports the certificate together with its private key as PKCS#12 into the given stream.
        /// </summary>
        public async Task ExportPfxAsync(string name, int? version, Stream destination, CancellationToken cancellationToken)
        {
            var segment = version?.ToString() ?? "current";
            var result = await _client.GetAsync($"certificates/{Uri.EscapeDataString(name)}/{segment}/pfx", PfxContentType, cancellationToken).ConfigureAwait(false);
            await result.ExpectAsync(destination, HttpStatusCode.OK, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Exports only the private key in PKCS#8 form into the given stream.
        /// </summary>
        public async Task ExportPrivateKeyAsync(string name, int? version, Stream destination, CancellationToken cancellationToken)
        {
            var segment = version?.ToString() ?? "current";
            var result = await _client.GetAsync($"certificates/{Uri.EscapeDataString(name)}/{segment}/private-key", Pkcs8ContentType, cancellationToken).ConfigureAwait(false);
            await result.ExpectAsync(destination, HttpStatusCode.OK, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns null on 404; what the server returns when it has no password is up to the
        /// server.
        /// </summary>
        public async Task<PrivateKeyDetails?> GetPasswordAsync(string name, int? version, CancellationToken cancellationToken)
        {
            var segment = version?.ToString() ?? "current";
            var result = await _client.GetAsync($"certificates/{Uri.EscapeDataString(name)}/{segment}/password", cancellationToken).ConfigureAwait(false);
            return await result.ExpectAsync<PrivateKeyDetails>(HttpStatusCode.OK, NotFoundBehavior.ReturnDefault);
        }

        /// <summary>
        /// Gets the certificate with the specified thumbprint.
        /// </summary>
        /// <param name="thumbprint">The thumbprint of the certificate.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        public async Task<CertificateDetails?> GetAsync(string thumbprint, CancellationToken cancellationToken = default)
        {
            // This overload uses a thumbprint as the single path segment, where the name overloads
            // add a version segment after it.
            return await (await _client.GetAsync($"certificates/{Uri.EscapeDataString(thumbprint)}", cancellationToken).ConfigureAwait(false))
                .ExpectAsync<CertificateDetails>(HttpStatusCode.OK, NotFoundBehavior.ReturnDefault);
        }

        /// <summary>
        /// Looks up the certificate by thumbprint; otherwise the same as the name-and-version
        /// export above, including its buffering and parse failure.
        /// </summary>
        public async Task<X509Certificate2?> ExportAsync(string thumbprint, CancellationToken cancellationToken)
        {
            var result = await _client.GetAsync($"certificates/{Uri.EscapeDataString(thumbprint)}/export", X509ContentType, cancellationToken).ConfigureAwait(false);
            using var stream = new MemoryStream();
            await result.ExpectAsync(stream, HttpStatusCode.OK, cancellationToken).ConfigureAwait(false);
            return new X509Certificate2(stream.ToArray());
        }

        /// <summary>
        /// Looks up by thumbprint and streams the raw certificate bytes into the caller's stream.
        /// </summary>
        public async Task ExportAsync(string thumbprint, Stream destination, CancellationToken cancellationToken)
        {
            var result = await _client.GetAsync($"certificates/{Uri.EscapeDataString(thumbprint)}/export", X509ContentType, cancellationToken).ConfigureAwait(false);
            await result.ExpectAsync(destination, HttpStatusCode.OK, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Looks up by thumbprint and streams the PKCS#12 export, including the private key, into
        /// the caller's stream.
        /// </summary>
        public async Task ExportPfxAsync(string thumbprint, Stream destination, CancellationToken cancellationToken = default)
        {
            var result = await _client.GetAsync($"certificates/{Uri.EscapeDataString(thumbprint)}/pfx", PfxContentType, cancellationToken).ConfigureAwait(false);
            await result.ExpectAsync(destination, HttpStatusCode.OK, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Looks up by thumbprint and streams the PKCS#8 private key into the caller's stream.
        /// </summary>
        public async Task ExportPrivateKeyAsync(string thumbprint, Stream destination, CancellationToken cancellationToken)
        {
            var result = await _client.GetAsync($"certificates/{Uri.EscapeDataString(thumbprint)}/private-key", Pkcs8ContentType, cancellationToken).ConfigureAwait(false);
            await result.ExpectAsync(destination, HttpStatusCode.OK, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Looks up the password by thumbprint; a 404 yields null.
        /// </summary>
        public async Task<PrivateKeyDetails?> GetPasswordAsync(string thumbprint, CancellationToken cancellationToken = default)
        {
            var result = await _client.GetAsync($"certificates/{Uri.EscapeDataString(thumbprint)}/password", cancellationToken).ConfigureAwait(false);
            return await result.ExpectAsync<PrivateKeyDetails>(HttpStatusCode.OK, NotFoundBehavior.ReturnDefault);
        }

        /// <summary>
        /// Returns a list of all access control list entries.
        /// </summary>
        /// <param name="name">The name of the certificate.</param>
        /// <param name="top">The maximum number of access control list entries to return.</param>
        /// <param name="skip">The number of access control list entries to skip.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns>The list of access control list entries.</returns>
        public async Task<AccessControlListSegment> ListAccessAsync(string name, int top, int skip, CancellationToken cancellationToken)
        {
            return await _client.GetAsync<AccessControlListSegment>($"certificates/{Uri.EscapeDataString(name)}/acl?$top={top}&$skip={skip}", cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns a list of all access control list entries.
        /// </summary>
        /// <param name="name">The name of the certificate.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        /// <returns>The list of access control list entries.</returns>
        public async Task<ReadOnlyCollection<AccessControlListItem>> ListAccessAsync(string name, CancellationToken cancellationToken)
        {
            // Collects every ACL entry by paging from an initial size of 20.
            var result = await ListAccessAsync(name, 20, 0, cancellationToken).ConfigureAwait(false);
            return await result.ContinueAsync(_client, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Grants the specified permission to the user/client/group with the specified object id.
        /// </summary>
        /// <param name="name">The name of the certificate.</param>
        /// <param name="objectId">The object id to grant the permission.</param>
        /// <param name="permission">The permission to grant.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        public async Task SetAccessAsync(string name, string objectId, PermissionRequest permission, CancellationToken cancellationToken)
        {
            // PUT replaces the permission for this object id, so repeating the call with the same
            // permission leaves the same state.
            var response = await _client.PutAsync($"certificates/{Uri.EscapeDataString(name)}/acl/{Uri.EscapeDataString(objectId)}", permission, cancellationToken).ConfigureAwait(false);
            // Only 204 is accepted; a 404 for an unknown certificate or object id throws.
            response.Expect(System.Net.HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Revokes any permission for the specified user/client/group with the specified object id.
        /// </summary>
        /// <param name="name">The name of the certificate.</param>
        /// <param name="objectId">The object id to revoke the permission.</param>
        /// <param name="cancellationToken">A token to cancel the operation.</param>
        public async Task RevokeAccessAsync(string name, string objectId, CancellationToken cancellationToken)
        {
            var response = await _client.DeleteAsync($"certificates/{Uri.EscapeDataString(name)}/acl/{Uri.EscapeDataString(objectId)}", cancellationToken).ConfigureAwait(false);
            // A 404 is accepted, so revoking access that was never granted completes without an
            // exception.
            response.Expect(System.Net.HttpStatusCode.NoContent, System.Net.HttpStatusCode.NotFound);
        }
    }
}
