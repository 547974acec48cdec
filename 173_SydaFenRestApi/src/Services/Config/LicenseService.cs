/*
 * Reads and writes the application license through App.Config.License. UpdateLicense passes every
 * field of the REST model to SetLicense and commits only when that returns true. It answers false
 * on rejection or on any exception, which is traced. GetCurrentLicense rebuilds the model from the
 * license's current properties.
 */
using Dorneno.DornenoApp;
using System;
using System.Diagnostics;

namespace SydaFen.RestApi.Services.Config
{
    public class LicenseService : BaseApiService, ILicenseService
    {
        // <snippet_UpdateLicense>
        /// <summary>
        /// Updates the license
        /// </summary>
        public bool UpdateLicense(Portal.RestApi.Model.License license)
        {
            try
            {
                // SetLicense receives the fields by position, so the argument order must match its
                // parameter list. A false result returns early without committing anything.
                if (!App.Config.License.SetLicense(
                    license.Name, 
                    license.Key, 
                    license.Options, 
                    license.Users, 
                    license.ViewClients, 
                    license.JoinNowUsers, 
                    license.BulkScanUsers,
                    license.DspUsers,
                    license.PostalCode,
                    license.Modules))
                {
                    return false;
                }

                // The commit runs only after a successful SetLicense. An exception thrown here is
                // also caught and reported as false.
                App.Config.License.CommitLicense();
                return true;
            }
            catch(Exception ex)
            {
                // Exceptions are logged rather than rethrown, so callers only ever see false.
                Trace.WriteLine(ex);
            }

            return false;
        }

        // </snippet_UpdateLicense>

        // <snippet_GetCurrentLicense>
        /// <summary>
        /// Gets the current license
        /// </summary>
        public Portal.RestApi.Model.License GetCurrentLicense()
        {
            // Model names differ from the licence names: JoinNowUsers is DornenoDirectUsers,
            // BulkScanUsers is WorkstationUsers and PostalCode is PostCode, matching the mapping
            // in UpdateLicense.
            return new Portal.RestApi.Model.License
            {
                Name = App.Config.License.CompanyName,
                Key = App.Config.License.LicenseKey,
                Options = App.Config.License.LicenseOptions,
                Users = App.Config.License.Users,
                ViewClients = App.Config.License.ViewClients,
                JoinNowUsers = App.Config.License.DornenoDirectUsers,
                BulkScanUsers = App.Config.License.WorkstationUsers,
                DspUsers = App.Config.License.DSPUsers,
                PostalCode = App.Config.License.PostCode,
                Modules = App.Config.License.Modules
            };
        }
    }
}
// </snippet_GetCurrentLicense>
