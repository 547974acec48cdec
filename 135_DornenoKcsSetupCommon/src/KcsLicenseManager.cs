/*
 * Decides whether this installation is licensed and handles activation and registration, using
 * LicenseFileManager to parse and rebuild the encrypted license. A license is read either from
 * text the caller supplies (LoadFromFile, IsLicensed, Registration) or from the first License row
 * in the database (LoadFromDatabase, IsLicensedFromDb, Activate). The load methods replace the
 * held licenseFileManager before parsing, and activation and registration replace it on success.
 * LicenseFile and IsComponentLicensed read whatever manager is currently held, so they reflect the
 * most recent of these calls. Activation and registration edit the decoded license, rebuild its
 * bytes and save them through a lazily created persistence manager, and errors are logged and
 * reported as result values rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Management;

using log4net;

using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

using Dn = Dorneno.Kcs.License.Entities;
using Dorneno.Kcs.License.Dtos;
using Dorneno.Kcs.License.Manager;

namespace Dorneno.Kcs.Setup.Common
{
    public class KcsLicenseManager
    {
        #region Private Data Members

        private ILog logger = LogManager.GetLogger(typeof(KcsLicenseManager));

        /// <summary>
        /// Holds the license that LicenseFile and IsComponentLicensed answer from; the constructor
        /// sets a fresh, unloaded manager so this is not null before any load.
        /// </summary>
        private LicenseFileManager licenseFileManager = null;

        /// <summary>
        /// Created on first use by the PersistenceManager property; read it through that property,
        /// not through this field.
        /// </summary>
        private IPersistenceManager persistenceManger = null;

        #endregion

        #region Constructor

        public KcsLicenseManager()
        {
            this.licenseFileManager = new LicenseFileManager();
        }

        #endregion

        #region Public Operations

        /// <summary>
        /// Before any load this returns the empty dto that a new LicenseFileManager creates, not
        /// null.
        /// </summary>
        public LicenseFileDto LicenseFile
        {
            get
            {
                if (this.licenseFileManager != null)
                {
                    return this.licenseFileManager.LicenseFile;
                }

                return null;
            }
        }

        /// <summary>
        /// Returns Unlicensed when there is no row or its license text is empty, LicensedCorrupted
        /// when parsing fails and Success otherwise; Failed remains only when an exception reaches
        /// the catch here. GetLicenseFromDatabsae logs and swallows query errors and returns null,
        /// so a database failure reports Unlicensed rather than Failed.
        /// </summary>
        public LicenseAuthenticationResult LoadFromDatabase()
        {
            LicenseAuthenticationResult result = LicenseAuthenticationResult.Failed;

            try
            {
                Dn.License license = this.GetLicenseFromDatabsae();

                if (license != null && !string.IsNullOrEmpty(license.LicenseInfo))
                {
                    // The manager is replaced before parsing, so a failed load discards the
                    // previously loaded license instead of keeping it.
                    this.licenseFileManager = new LicenseFileManager();

                    if (this.licenseFileManager.LoadLicense(license.LicenseInfo))
                    {
                        result = LicenseAuthenticationResult.Success;
                    }
                    else
                    {
                        result = LicenseAuthenticationResult.LicensedCorrupted;
                    }
                }
                else
                {
                    result = LicenseAuthenticationResult.Unlicensed;
                }
            }
            catch(Exception ex)
            {
                logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// Uses the same outcome mapping as LoadFromDatabase, but for caller-supplied text. Null or
        /// empty text gives Unlicensed, and the held license is replaced even when parsing fails.
        /// </summary>
        public LicenseAuthenticationResult LoadFromFile(string licenseInfo)
        {
            LicenseAuthenticationResult result = LicenseAuthenticationResult.Failed;

            try
            {
                if (!string.IsNullOrEmpty(licenseInfo))
                {
                    this.licenseFileManager = new LicenseFileManager();

                    if (this.licenseFileManager.LoadLicense(licenseInfo))
                    {
                        result = LicenseAuthenticationResult.Success;
                    }
                    else
                    {
                        result = LicenseAuthenticationResult.LicensedCorrupted;
                    }
                }
                else
                {
                    result = LicenseAuthenticationResult.Unlicensed;
                }
            }
            catch(Exception ex)
            {
                logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// Adds an expiry check to LoadFromFile, but only NFR licenses are tested, so other license
        /// types report Success past their end date. IsLicenseExpired treats missing expiry info as
        /// expired, so an NFR license without it yields LicenseExpired.
        /// </summary>
        public LicenseAuthenticationResult IsLicensed(string licenseInfo)
        {
            LicenseAuthenticationResult result = LicenseAuthenticationResult.Failed;

            try
            {
                result = this.LoadFromFile(licenseInfo);

                if (result == LicenseAuthenticationResult.Success)
                {
                    if (this.LicenseFile.LicenseInfo.LicenseType == Core.Dtos.LicenseType.NFR && this.IsLicenseExpired(this.LicenseFile.LicenseInfo.ExpiryInfo))
                    {
                        result = LicenseAuthenticationResult.LicenseExpired;
                    }
                    else
                    {
                        result = LicenseAuthenticationResult.Success;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// Database counterpart of IsLicensed, with the same rule that only NFR licenses are
        /// checked for expiry.
        /// </summary>
        public LicenseAuthenticationResult IsLicensedFromDb()
        {
            LicenseAuthenticationResult result = LicenseAuthenticationResult.Failed;

            try
            {
                result = this.LoadFromDatabase();

                if (result == LicenseAuthenticationResult.Success)
                {
                    if (this.LicenseFile.LicenseInfo.LicenseType == Core.Dtos.LicenseType.NFR && this.IsLicenseExpired(this.LicenseFile.LicenseInfo.ExpiryInfo))
                    {
                        result = LicenseAuthenticationResult.LicenseExpired;
                    }
                    else
                    {
                        result = LicenseAuthenticationResult.Success;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// True when a license object is held and its handler list has an entry matching fqdn;
        /// GetHandlerInfo defines the matching.
        /// </summary>
        public bool IsComponentLicensed(string fqdn)
        {
            bool result = false;

            if (this.LicenseFile != null && this.GetHandlerInfo(fqdn) != null)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Activates the license stored in the database. The code must equal the hash of the
        /// license's customer info XML, and an already activated license returns AlreadyActivated
        /// without any change. On success the activation flag and date are written into the
        /// license, the rebuilt bytes are saved back to the same row, and the held manager becomes
        /// the activated one. A missing row, a license that fails to load or a failed rebuild all
        /// leave Failed.
        /// </summary>
        public LicenseActivationResult Activate(string activationCode)
        {
            LicenseActivationResult result = LicenseActivationResult.Failed;

            try
            {
                Dn.License license = this.GetLicenseFromDatabsae();

                if (license != null)
                {
                    /// Edit the license file. Set the activation information
                    LicenseFileManager manager = new LicenseFileManager();

                    if (manager.LoadLicense(license.LicenseInfo))
                    {
                        if (!manager.LicenseFile.LicenseInfo.ActivationInfo.IsActivated)
                        {
                            string customerXml = LicenseFileXmlConverter.ToXml(manager.LicenseFile.CustomerInfo);
                            string customerHash = HashConverter.GetHashForText(customerXml);

                            // Plain string.Compare is case-sensitive and culture-aware, so the
                            // code must match the hash text exactly, including letter case.
                            if (string.Compare(customerHash, activationCode) == 0)
                            {
                                byte[] licenseBytes = ByteHandler.GetBytes(license.LicenseInfo);

                                // This is only a check that the stored text converts to bytes; the
                                // value is overwritten by the rebuilt file below.
                                if (licenseBytes != null)
                                {
                                    // Must run before BuildLicenseFile, which re-serialises the
                                    // dto, so that the activation flag and date reach both the
                                    // saved bytes and their hash.
                                    manager.SetActivationInfo();

                                    licenseBytes = manager.BuildLicenseFile();

                                    if (licenseBytes != null)
                                    {
                                        license.LicenseInfo = ByteHandler.ToString(licenseBytes);
                                        license.LastChangedDate = DateTime.Now;
                                        // Saving before adopting the manager means the held
                                        // license changes only if the save did not throw.
                                        this.PersistenceManager.Save<Dn.License>(license);

                                        this.licenseFileManager = manager;
                                        result = LicenseActivationResult.Success;
                                    }
                                }
                            }
                            else
                            {
                                result = LicenseActivationResult.IncorrectActivationCode; ;
                            }
                        }
                        else
                        {
                            result = LicenseActivationResult.AlreadyActivated;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// Runs the same hash comparison as Activate against the currently held license only, and
        /// saves nothing. The result is meaningful only after a load has filled the held license.
        /// </summary>
        public LicenseActivationResult CheckActivate(string activationCode)
        {
            LicenseActivationResult result = LicenseActivationResult.Failed;

            try
            {
                if(this.licenseFileManager != null)
                {
                    string customerXml = LicenseFileXmlConverter.ToXml(this.licenseFileManager.LicenseFile.CustomerInfo);
                    string customerHash = HashConverter.GetHashForText(customerXml);

                    if(string.Compare(customerHash, activationCode) == 0)
                    {
                        result = LicenseActivationResult.Success;
                    }
                    else
                    {
                        result = LicenseActivationResult.IncorrectActivationCode;
                    }
                }
            }
            catch(Exception ex)
            {
                logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// Registers a license supplied as text. The text must load, pass CheckLicenseIntegrity
        /// (whose recomputed XML hash must equal the one stored in the file) and count as expired
        /// by IsLicenseExpired, where missing expiry info also counts as expired; otherwise the
        /// result is NotExpired. The registration date is then stamped, the file rebuilt and stored
        /// in the existing database row or a new entity, and the held manager replaced. Null or
        /// empty text, or text that fails to load, returns Failed.
        /// </summary>
        public LicenseRegistrationResult Registration(string licenseInfo)
        {
            LicenseRegistrationResult result = LicenseRegistrationResult.Failed;

            try
            {
                if (!string.IsNullOrEmpty(licenseInfo))
                {
                    /// Edit the license file. Set the registration informations.
                    LicenseFileManager manager = new LicenseFileManager();

                    manager.LoadLicense(licenseInfo);

                    if (manager.LoadLicense(licenseInfo))
                    {
                        if (manager.CheckLicenseIntegrity())
                        {
                            if (this.IsLicenseExpired(manager.LicenseFile.LicenseInfo.ExpiryInfo))
                            {
                                /// Edit the license file for new registration informations.

                                manager.SetRegistrationInfo();

                                byte[] licenseBytes = manager.BuildLicenseFile();

                                if (licenseBytes != null)
                                {
                                    // Only one stored license is kept: the first row returned is
                                    // overwritten rather than a second row being added.
                                    Dn.License license = this.GetLicenseFromDatabsae();

                                    if (license == null)
                                    {
                                        license = new License.Entities.License();
                                    }

                                    license.LicenseInfo = ByteHandler.ToString(licenseBytes);
                                    license.LastChangedDate = DateTime.Now;
                                    this.PersistenceManager.Save<Dn.License>(license);

                                    this.licenseFileManager = manager;
                                    result = LicenseRegistrationResult.Success;
                                }
                            }
                            else
                            {
                                result = LicenseRegistrationResult.NotExpired;
                            }
                        }
                        else
                        {
                            result = LicenseRegistrationResult.LicensedCorrupted;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                logger.Error(ex);
            }

            return result;
        }
        
        #endregion

        #region Private Operations

        /// <summary>
        /// Creates the native persistence manager once and reuses it for every later query and save
        /// made by this instance.
        /// </summary>
        private IPersistenceManager PersistenceManager
        {
            get
            {
                if (this.persistenceManger == null)
                {
                    this.persistenceManger = new PersistenceManager().NativePersistenceManager();
                }

                return this.persistenceManger;
            }
        }

        /// <summary>
        /// Returns the first handler whose Fqdn equals fqdn under an ordinal, case-insensitive
        /// comparison, so "Host.Local" matches "host.local". Handlers with an empty Fqdn are
        /// skipped, and an empty fqdn, a missing or empty list, or an error gives null.
        /// </summary>
        private HandlerInfoDto GetHandlerInfo(string fqdn)
        {
            HandlerInfoDto result = null;

            try
            {
                if (!string.IsNullOrEmpty(fqdn) && this.LicenseFile != null && this.LicenseFile.HandlerInfoList != null && this.LicenseFile.HandlerInfoList.Count > 0)
                {
                    foreach (HandlerInfoDto handler in this.LicenseFile.HandlerInfoList)
                    {
                        if (!string.IsNullOrEmpty(handler.Fqdn) && string.Compare(fqdn, handler.Fqdn, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            result = handler;
                            break;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// True when any entry of the semicolon-separated list equals the local adapter address,
        /// ignoring case. Entries are compared as they stand, without trimming, so they must use
        /// the dash-separated form that GetLocalMacAddress produces.
        /// </summary>
        private bool IsMacIdAssociated(string licenseMacAddress)
        {
            bool result = false;

            try
            {
                if (!string.IsNullOrEmpty(licenseMacAddress))
                {
                    string[] macAddresses = licenseMacAddress.Split(';');

                    if (macAddresses != null && macAddresses.Length > 0)
                    {
                        string physicalAddress = this.GetLocalMacAddress();

                        if (!string.IsNullOrEmpty(physicalAddress))
                        {
                            foreach (string address in macAddresses)
                            {
                                if (string.Compare(address, physicalAddress, StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    result = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// Defaults to true, so a null expiry or an error counts as expired. Otherwise the license
        /// is expired only when EndDate is strictly before the current local time.
        /// </summary>
        private bool IsLicenseExpired(ExpiryInfoDto expiryInfo)
        {
            bool result = true;

            try
            {
                if (expiryInfo != null)
                {
                    result = expiryInfo.EndDate < DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// An activated license never counts as expired here. Otherwise the free period is over
        /// when the whole days since registration exceed FreeActivationDays: with 30 free days, 30
        /// days and 23 hours after registration span.Days is 30 and the result is false, while on
        /// day 31 it is true. Null input or a failed date conversion gives true.
        /// </summary>
        private bool IsNotActivatedLicenseExpired(LicenseInfoDto licenseInfo)
        {
            bool result = true;

            try
            {
                if (licenseInfo != null)
                {
                    if (licenseInfo.ActivationInfo.IsActivated)
                    {
                        result = false;
                    }
                    else
                    {
                        TimeSpan span = DateTime.Now - Convert.ToDateTime(licenseInfo.LicenseRegistrationDate);

                        result = licenseInfo.ActivationInfo.FreeActivationDays < span.Days;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// Takes the address of the first IP-enabled adapter that WMI enumerates, replaces colons
        /// with dashes and upper-cases it, so "0a:1b" becomes "0A-1B". It returns an empty string
        /// when no adapter is IP-enabled or the query fails. Which adapter comes first depends on
        /// the WMI enumeration order.
        /// </summary>
        private string GetLocalMacAddress()
        {
            string address = "";

            try
            {
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");

                foreach (ManagementObject mo in mc.GetInstances())
                {
                    // If IPEnabled is missing, unboxing the null value throws, and the catch below
                    // turns that into an empty result.
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        address = mo["MacAddress"].ToString();
                        break;
                    }
                }

                address = address.Replace(":", "-").ToUpper();
            }
            catch(Exception ex)
            {
                logger.Error(ex);
            }

            return address;
        }

        /// <summary>
        /// Loads every License entity and returns the first one, or null when there are none or the
        /// query throws. The query has no ordering, so with several rows the database decides which
        /// row comes first.
        /// </summary>
        private Dn.License GetLicenseFromDatabsae()
        {
            Dn.License result = null;

            try
            {
                IList<Dn.License> licenses = this.PersistenceManager.Session.CreateQuery("select l from Dorneno.Kcs.License.Entities.License l").List<Dn.License>();

                if(licenses != null && licenses.Count > 0)
                {
                    result = licenses[0];
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return result;
        }

        #endregion
    }
}
