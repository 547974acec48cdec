using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.License.Dtos;
using Dorneno.Kcs.License.Entities;

namespace Dorneno.Kcs.License.Manager
{
    /// <summary>
    /// Contract for checking, activating and registering a license and listing its licensed
    /// features.
    /// </summary>
    public interface IKcsLicenseManager
    {
        /// <summary>
        /// Gets the type of the license.
        /// </summary>
        /// <value>The type of the license.</value>
        LicenseType LicenseType { get; }

        /// <summary>
        /// Determins whether query client or computer is licensed or not.
        /// </summary>
        /// <param name="fqdn">Unique identifier of query client or computer.</param>
        /// <returns>COMMONS_OK if client is authencated or an error code if authentication failed.</returns>
        LicenseAuthenticationResult IsLicensed(string fqdn);

        /// <summary>
        /// Determins whether query computer is license or not
        /// </summary>
        /// <returns>COMMONS_OK if client is authencated or an error code if authentication failed.></returns>
        LicenseAuthenticationResult IsLicensed();

        /// <summary>
        /// Call this function to activate using the activation code provided by dorneno.
        /// </summary>
        /// <param name="activationCode">Dorneno Activation Code</param>
        /// <returns>COMMONS_OK on successful activation.</returns>
        LicenseActivationResult Activate(string activationCode);

        /// <summary>
        /// Call this function to register the license.
        /// </summary>
        /// <param name="licenseInfo">Customer Info</param>
        /// <returns>The <see cref="LicenseRegistrationResult"/></returns>
        LicenseRegistrationResult Registration(string licenseInfo);

        /// <summary>
        /// The parsed license file behind the manager's license checks.
        /// </summary>
        LicenseFileDto LicenseFile { get; }
        /// <summary>
        /// Dispose method for Release UN managed resource
        /// </summary>
        void Dispose();
        
        /// <summary>
        /// To Get the Feature License Based on the Agent Applications (Like Email Processs)
        /// </summary>
        /// <returns>The <see cref="List&lt;LicenseSpecificFeatureDto&gt;"/></returns>
        List<LicenseSpecificFeatureDto> GetFeatureSpecificLicense();
    }
}
