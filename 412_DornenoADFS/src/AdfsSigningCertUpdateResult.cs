/*
 * Lists the outcomes of a signing certificate update, from no change or a needed update to a
 * metadata retrieval failure or an unexpected error. Two alias names share the values of Updated
 * and Unchanged.
 */
using System.Web;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using System.IdentityModel.Selectors;
using System.Security.Principal;
using System.Security.Cryptography.X509Certificates;
using Microsoft.IdentityModel.Tokens;
using System.Security.Cryptography;
using System.IO.Compression;

namespace Dorneno.ADFS
{
    public enum AdfsSigningCertUpdateResult
    {
        /// <summary>
        /// Value 0, so a default result reads as unchanged and compares equal to
        /// SigningCertAlreadyUp2date.
        /// </summary>
        Unchanged,
        Updated,
        NeedsUpdate,
        CouldNotRetrieveMetadata,
        UnexpectedError,
        // The names the background service's directory sync (460) gives the same outcomes.
        SigningCertUpdated = Updated,
        SigningCertAlreadyUp2date = Unchanged,
    }
}
