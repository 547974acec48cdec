/*
 * Decides whether the product and its individual handlers are licensed, using a single license
 * record read from the database and parsed by LicenseFileManager. The parsed license is cached in
 * _licenseFileManager, and most checks load it lazily through Initialize the first time they need
 * it. Activate and Registration build a new license image, save it through the persistence manager
 * and only then replace the cache. Registration then applies the license by switching off the
 * HANDLERENABLED setting of unlicensed handlers and passing the licensed handler list on to
 * ImportApplicationSetttings. A built-in list of native handlers is always treated as licensed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Text;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.License.Dtos;
using Dorneno.Kcs.License.Entities;
using log4net;

namespace Dorneno.Kcs.License.Manager
{
    /// <summary>
    /// Create one instance per persistence scope; Dispose also disposes a persistence manager that
    /// the instance created lazily.
    /// </summary>
    public class KcsLicenseManager : IDisposable, IKcsLicenseManager
    {

        #region Private Members
        /// <summary>
        /// Holds the parsed license, and stays null until a license loads successfully. Every
        /// failed load or activation path either leaves it null or leaves the previous value in
        /// place.
        /// </summary>
        private LicenseFileManager _licenseFileManager;
        /// <summary>
        /// Supplied by the constructor, or created on first use by the PersistenceManager property.
        /// </summary>
        private IPersistenceManager _persistenceManager;
        /// <summary>
        /// Static and reassigned by every constructor, so all instances share one logger.
        /// </summary>
        private static ILog Logger;
        /// <summary>
        /// Static and shared by all instances, and built once by InitializeNativeHandlers. Its
        /// entries are upper-case, and IsNativeHandler depends on that.
        /// </summary>
        private static List<string> _nativeHandlers;
        #endregion

        #region Constructor and Initialization Method

        public KcsLicenseManager()
        {
            Logger = LogManager.GetLogger(typeof(KcsLicenseManager));
            InitializeNativeHandlers();
        }

        public KcsLicenseManager(IPersistenceManager persistenceManager)
        {
            Logger = LogManager.GetLogger(typeof(KcsLicenseManager));
            _persistenceManager = persistenceManager;
            InitializeNativeHandlers();
        }

        #endregion

        #region Public Methods

        public LicenseFileDto LicenseFile
        {
            // Null means no license has been loaded yet, or the last load failed. The IsLicensed
            // overloads and GetLicensedHandlerList test for this to decide whether to call
            // Initialize.
            get { return _licenseFileManager == null ? null : _licenseFileManager.LicenseFile; }
        }

        private IPersistenceManager PersistenceManager
        {
            get
            {
                // Creates the native persistence manager on first access and stores it in the
                // field, so later reads of _persistenceManager see the same object.
                return _persistenceManager ?? (_persistenceManager = new PersistenceManager().NativePersistenceManager());
            }
        }

        public LicenseType LicenseType
        {
            get
            {
                // Reports Base when nothing is loaded, which is the same type whose end date
                // IsLicensed checks.
                return _licenseFileManager == null ? LicenseType.Base : _licenseFileManager.LicenseFile.LicenseInfo.LicenseType;
            }
        }

        /// <summary>
        /// Reloads the stored license into _licenseFileManager. It returns Success only when
        /// parsing succeeds, Unlicensed when there is no row or the stored text is empty,
        /// LicensedCorrupted when parsing fails, and Failed when an exception occurs.
        /// </summary>
        private LicenseAuthenticationResult Initialize()
        {
            var result = LicenseAuthenticationResult.Failed;

            try
            {
                // read the license info from database
                var licenseObj = GetLicenseFromDatabsae();
                if (licenseObj != null && !string.IsNullOrEmpty(licenseObj.LicenseInfo))
                {
                    _licenseFileManager = new LicenseFileManager();
                    if (_licenseFileManager.LoadLicense(licenseObj.LicenseInfo))
                    {
                        result = LicenseAuthenticationResult.Success;
                    }
                    else
                    {
                        // Clears the cache so that LicenseFile stays null and the next check tries
                        // the database again.
                        result = LicenseAuthenticationResult.LicensedCorrupted;
                        _licenseFileManager = null;
                    }
                }
                else
                {
                    result = LicenseAuthenticationResult.Unlicensed;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // Any exception leaves the result as Failed and the cache empty.
                _licenseFileManager = null;
            }

            return result;
        }

        /// <summary>
        /// Checks one handler by its fully qualified name. Native handlers return Success without
        /// touching the database. Otherwise the license is loaded if needed, and the handler must
        /// appear in the license's handler list.
        /// </summary>
        public LicenseAuthenticationResult IsLicensed(string fqdn)
        {
            var result = LicenseAuthenticationResult.Success;

            /*
             * Bypass if the input:
             *   i.   is a native handler that cannot be licensed
             */
            if (!IsNativeHandler(fqdn))
            {
                // A null or empty fqdn is not native, so it reaches this point and ends as
                // UnlicensedHandler, because GetHandlerInfo ignores it.
                if (LicenseFile == null)
                {
                    result = Initialize();
                }

                if (result == LicenseAuthenticationResult.Success)
                {
                    // checking if the handler is in the handler list
                    var handler = GetHandlerInfo(fqdn);
                    if (handler != null)
                    {
                        // check the license if it is expired
                        if (handler.LicenseType == LicenseType.Base && IsLicenseExpired(handler.ExpiryInfo))
                        {
                            result = LicenseAuthenticationResult.HandlerLicenseExpired;
                        }
                        else
                        {
                            result = LicenseAuthenticationResult.Success;
                        }
                    }
                    else
                    {
                        result = LicenseAuthenticationResult.UnlicensedHandler;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Checks the license as a whole. A Base license must be within its end date, and any
        /// license type must be activated or still within its free activation days. Exceptions
        /// leave the result as Failed.
        /// </summary>
        public LicenseAuthenticationResult IsLicensed()
        {
            var result = LicenseAuthenticationResult.Failed;

            try
            {
                // When a license is already cached it is not reloaded, so database changes made
                // elsewhere are not seen here.
                result = LicenseFile == null ? Initialize() : LicenseAuthenticationResult.Success;

                if (result == LicenseAuthenticationResult.Success && LicenseFile != null)
                {
                    // check the license if it is expired
                    if (LicenseFile.LicenseInfo.LicenseType == LicenseType.Base && IsLicenseExpired(LicenseFile.LicenseInfo.ExpiryInfo))
                    {
                        result = LicenseAuthenticationResult.LicenseExpired;
                    }
                    else if (IsNotActivatedLicenseExpired(LicenseFile.LicenseInfo))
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
                Logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// Activates the stored license when activationCode equals the hash of its customer info
        /// XML. The result stays Failed when there is no stored license, the license will not
        /// parse, a build step returns null, or an exception occurs.
        /// </summary>
        public LicenseActivationResult Activate(string activationCode)
        {
            var result = LicenseActivationResult.Failed;

            try
            {
                // read the license info from database
                var licenseObj = GetLicenseFromDatabsae();
                if (licenseObj != null)
                {
                    var tempLicense = new LicenseFileManager();
                    if (tempLicense.LoadLicense(licenseObj.LicenseInfo))
                    {
                        if (!tempLicense.LicenseFile.LicenseInfo.ActivationInfo.IsActivated)
                        {
                            // matching the build customer data
                            var customerInfo = LicenseFileXmlConverter.ToXml(tempLicense.LicenseFile.CustomerInfo);
                            // Ordinal comparison, so the code must match the hash text exactly,
                            // including letter case.
                            if (string.Compare(HashConverter.GetHashForText(customerInfo), activationCode, StringComparison.Ordinal) == 0)
                            {
                                //update the license info with activation info
                                var activatedLecense = ByteHandler.GetBytes(licenseObj.LicenseInfo);
                                // These bytes only serve as a non-null check; they are replaced by
                                // the rebuilt license two lines below.
                                if (activatedLecense != null)
                                {
                                    tempLicense.SetActivationInfo();

                                    // write the license info into license file and update the license object
                                    activatedLecense = tempLicense.BuildLicenseFile();
                                    if (activatedLecense != null)
                                    {
                                        licenseObj.LicenseInfo = ByteHandler.ToString(activatedLecense);
                                        licenseObj.LastChangedDate = DateTime.Now;

                                        // The record is saved before the cache is replaced, so a
                                        // failing save leaves the previously loaded license in
                                        // effect.
                                        PersistenceManager.Save(licenseObj);
                                        _licenseFileManager = tempLicense;
                                        result = LicenseActivationResult.Success;
                                    }
                                }
                            }
                            else
                            {
                                result = LicenseActivationResult.IncorrectActivationCode;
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
                Logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// register the license
        /// </summary>
        /// <param name="licenseInfo"></param>
        /// <returns></returns>
        public LicenseRegistrationResult Registration(string licenseInfo)
        {
            var result = LicenseRegistrationResult.Failed;

            try
            {
                if (!string.IsNullOrEmpty(licenseInfo))
                {
                    //create an instance of license file manager
                    var tempLicense = new LicenseFileManager();
                    tempLicense.LoadLicense(licenseInfo);

                    // check the license
                    if (tempLicense.LoadLicense(licenseInfo))
                    {
                        if (tempLicense.CheckLicenseIntegrity())
                        {
                            if (!IsLicenseExpired(tempLicense.LicenseFile.LicenseInfo.ExpiryInfo))
                            {
                                // set the registration information 
                                tempLicense.SetRegistrationInfo();

                                // write the registration info into license file and create the license object
                                var registeredLicense = tempLicense.BuildLicenseFile();
                                if (registeredLicense != null)
                                {
                                    // Reuses the first stored license row if one exists, so
                                    // registering again overwrites it rather than adding a second
                                    // row.
                                    var licenseObj = GetLicenseFromDatabsae() ?? new Entities.License();
                                    licenseObj.LicenseInfo = ByteHandler.ToString(registeredLicense);
                                    licenseObj.LastChangedDate = DateTime.Now;

                                    // save the license object into database and update the license file instance
                                    PersistenceManager.Save(licenseObj);
                                    // ApplyLicense reads LicenseFile, so the new license must be
                                    // cached before it runs.
                                    _licenseFileManager = tempLicense;

                                    // Set before ApplyLicense runs, so an exception while applying
                                    // the rules is logged but the result is still Success.
                                    result = LicenseRegistrationResult.Success;

                                    // Apply License rules
                                    ApplyLicense();
                                }
                            }
                            else
                            {
                                result = LicenseRegistrationResult.RegisteredContract;
                            }
                        }
                        else
                        {
                            result = LicenseRegistrationResult.LicensedCorrupted;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// Returns one entry for each LicenseSpecificFeature value, or an empty list when there are
        /// no licensed handler names. A feature is Licensed when some licensed handler name
        /// contains that feature's keyword.
        /// </summary>
        public List<LicenseSpecificFeatureDto> GetFeatureSpecificLicense()
        {
            // Shared by every feature and handler in the loop below and never reset. A handler
            // with no HANDLERENABLED setting therefore reuses the last value that was parsed.
            bool isHandlerEnabled = false;
            var licenseResult = new List<LicenseSpecificFeatureDto>();

            // Retrieve licence specific features
            var licensedHandlerList = GetLicensedHandlerList();

            if (licensedHandlerList != null && licensedHandlerList.Count > 0)
            {
                Logger.Debug("Licensed handlers list from database: " + string.Join(";", licensedHandlerList));

                foreach (LicenseSpecificFeature item in Enum.GetValues(typeof(LicenseSpecificFeature)))
                {
                    var licenseSpecificFeatureDto = new LicenseSpecificFeatureDto
                    {
                        LicenseTypeFeature = item,
                        LicenseSpecificFeatureResult = LicenseSpecificFeatureResult.UnLicensed
                    };

                    //License is for Scan Edition
                    if (item == LicenseSpecificFeature.AVGPrivacy)
                    {
                        // Substring match ignoring case: any handler whose name contains AVG
                        // counts.
                        var handlerList = licensedHandlerList.FindAll(h => h.Contains("AVG", StringComparison.InvariantCultureIgnoreCase));

                        if (handlerList != null && handlerList.Any())
                        {
                            licenseSpecificFeatureDto.LicenseSpecificFeatureResult = LicenseSpecificFeatureResult.Licensed;
                        }
                    }
                    //License is for Wallboard
                    else if (item == LicenseSpecificFeature.Wallboard)
                    {
                        var handlerList = licensedHandlerList.FindAll(h => h.Contains("WALLBOARD", StringComparison.InvariantCultureIgnoreCase));

                        if (handlerList != null && handlerList.Any())
                        {
                            licenseSpecificFeatureDto.LicenseSpecificFeatureResult = LicenseSpecificFeatureResult.Licensed;
                        }
                    }

                    // This chain is separate from the one above, so AVGPrivacy and Wallboard also
                    // reach its final else. That branch can only set Licensed, so it can add a
                    // grant but never remove one.
                    if (item == LicenseSpecificFeature.ForwardSession)
                    {
                        var handlerList = licensedHandlerList.FindAll(h => h.Contains("FORWARDSESSION", StringComparison.InvariantCultureIgnoreCase));

                        if (handlerList != null && handlerList.Any())
                        {
                            licenseSpecificFeatureDto.LicenseSpecificFeatureResult = LicenseSpecificFeatureResult.Licensed;
                        }
                    }
                    else if (item == LicenseSpecificFeature.LocalGroup)
                    {
                        var handlerList = licensedHandlerList.FindAll(h => h.Contains("LOCALGROUP", StringComparison.InvariantCultureIgnoreCase));

                        if (handlerList != null && handlerList.Any())
                        {
                            licenseSpecificFeatureDto.LicenseSpecificFeatureResult = LicenseSpecificFeatureResult.Licensed;
                        }
                    }
                    else if (item == LicenseSpecificFeature.Suggestion)
                    {
                        var handlerList = licensedHandlerList.FindAll(h => h.Contains("SUGGESTION", StringComparison.InvariantCultureIgnoreCase));

                        if (handlerList != null && handlerList.Any())
                        {
                            licenseSpecificFeatureDto.LicenseSpecificFeatureResult = LicenseSpecificFeatureResult.Licensed;
                        }
                    }
                    else if (item == LicenseSpecificFeature.Viewer)
                    {
                        var handlerList = licensedHandlerList.FindAll(h => h.Contains("VIEWER", StringComparison.InvariantCultureIgnoreCase));

                        if (handlerList != null && handlerList.Any())
                        {
                            licenseSpecificFeatureDto.LicenseSpecificFeatureResult = LicenseSpecificFeatureResult.Licensed;
                        }
                    }
                    else if (item == LicenseSpecificFeature.Viewer)
                    {
                        var handlerList = licensedHandlerList.FindAll(h => h.Contains("SECURE", StringComparison.InvariantCultureIgnoreCase));

                        if (handlerList != null && handlerList.Any())
                        {
                            licenseSpecificFeatureDto.LicenseSpecificFeatureResult = LicenseSpecificFeatureResult.Licensed;
                        }
                    }
                    else if (item == LicenseSpecificFeature.Role)
                    {
                        var handlerList = licensedHandlerList.FindAll(h => h.Contains("ROLE", StringComparison.InvariantCultureIgnoreCase));

                        if (handlerList != null && handlerList.Any())
                        {
                            licenseSpecificFeatureDto.LicenseSpecificFeatureResult = LicenseSpecificFeatureResult.Licensed;
                        }
                    }
                    else if (item == LicenseSpecificFeature.CallerRecentActivity)
                    {
                        var handlerList = licensedHandlerList.FindAll(h => h.Contains("CallerRecentActivity", StringComparison.InvariantCultureIgnoreCase)); 

                        if (handlerList != null && handlerList.Any())
                        {
                            licenseSpecificFeatureDto.LicenseSpecificFeatureResult = LicenseSpecificFeatureResult.Licensed;
                        }
                    }
                    else if (item == LicenseSpecificFeature.PersonDeeplink)
                    {
                        var handlerList = licensedHandlerList.FindAll(h => h.Contains("Persons.Deeplink", StringComparison.InvariantCultureIgnoreCase));

                        if (handlerList != null && handlerList.Any())
                        {
                            licenseSpecificFeatureDto.LicenseSpecificFeatureResult = LicenseSpecificFeatureResult.Licensed;
                        }
                    }
                    else
                    {
                        // Other features are matched by a name prefix built from the enum name,
                        // and the handler must also be enabled in configuration.
                        string handlerName = string.Empty;

                        if (item == LicenseSpecificFeature.Caching)
                        {
                            // For example, Caching produces
                            // "dorneno.kcs.systemcomponents.Caching", and any lower-cased handler
                            // name that contains it, ignoring case, matches.
                            handlerName = "dorneno.kcs.systemcomponents." + item.ToString();
                        }
                        else
                        {
                            handlerName = "dorneno.kcs." + item.ToString();
                        }
                        var handlers = licensedHandlerList.FindAll(h => h.Contains(handlerName, StringComparison.InvariantCultureIgnoreCase));

                        if (handlers.Count > 0)
                        {
                            foreach (string handler in handlers)
                            {
                                string handlerEnabled = ConfigurationSettings.GetHandlerSettingByKey(handler, "HANDLERENABLED");

                                if (!string.IsNullOrEmpty(handlerEnabled))
                                {
                                    // Convert.ToBoolean throws on text other than true or false.
                                    // This method has no catch, so the exception reaches the
                                    // caller.
                                    isHandlerEnabled = Convert.ToBoolean(handlerEnabled);
                                }

                                if (isHandlerEnabled)
                                {
                                    licenseSpecificFeatureDto.LicenseSpecificFeatureResult = LicenseSpecificFeatureResult.Licensed;
                                    break;
                                }
                            }
                        }
                    }
                    licenseResult.Add(licenseSpecificFeatureDto);
                }
            }

            return licenseResult;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Returns the first license handler entry whose Fqdn equals fqdn ignoring case. It returns
        /// null when there is no match, no license is loaded, or an error occurs.
        /// </summary>
        private HandlerInfoDto GetHandlerInfo(string fqdn)
        {
            HandlerInfoDto result = null;

            try
            {
                if (!string.IsNullOrEmpty(fqdn) && LicenseFile != null && LicenseFile.HandlerInfoList != null && LicenseFile.HandlerInfoList.Count > 0)
                {
                    foreach (var item in LicenseFile.HandlerInfoList)
                    {
                        if (!string.IsNullOrEmpty(item.Fqdn) && string.Compare(fqdn, item.Fqdn, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            result = item;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// Reads licenseMacAddress as a semicolon-separated list and returns true when any entry
        /// equals the local MAC address ignoring case. Entries must use hyphens, because
        /// GetLocalMacAddress converts colons to hyphens.
        /// </summary>
        private static bool IsMacIdAssociated(string licenseMacAddress)
        {
            bool result = false;

            try
            {
                if (!string.IsNullOrEmpty(licenseMacAddress))
                {
                    string[] macAddresses = licenseMacAddress.Split(';');

                    if (macAddresses.Length > 0)
                    {
                        var macAddress = GetLocalMacAddress();
                        if (!string.IsNullOrEmpty(macAddress))
                        {
                            foreach (var address in macAddresses)
                            {
                                if (string.Compare(address, macAddress, StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    result = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return result;
        }

        private static bool IsLicenseExpired(ExpiryInfoDto expiryInfo)
        {
            bool result = false;

            try
            {
                if (expiryInfo != null)
                {
                    // Strict comparison against local time: the license counts as expired only
                    // after EndDate has passed. A null expiryInfo never expires.
                    result = (expiryInfo.EndDate < DateTime.Now);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return result;
        }
        /// <summary>
        /// Check if the license is Expired or Not
        /// </summary>
        /// <param name="licenseInfo"></param>
        /// <returns></returns>
        private static bool IsNotActivatedLicenseExpired(LicenseInfoDto licenseInfo)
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
                        // For example, with FreeActivationDays 30, a registration 30 days and 23
                        // hours ago gives Days 30, so 30 < 30 is false and the license is still
                        // valid. At 31 days the license counts as expired.
                        var expiredDays = DateTime.Now - Convert.ToDateTime(licenseInfo.LicenseRegistrationDate);

                        result = licenseInfo.ActivationInfo.FreeActivationDays < expiredDays.Days;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// Returns the MAC address of the first IP-enabled adapter reported by WMI
        /// Win32_NetworkAdapterConfiguration, in upper case with hyphens. It returns an empty
        /// string when there is none or an error occurs.
        /// </summary>
        private static string GetLocalMacAddress()
        {
            var macAddress = "";
            ManagementClass mc = null;
            ManagementObjectCollection moc = null;

            try
            {
                mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                moc = mc.GetInstances();

                foreach (ManagementObject mo in moc)
                {
                    if ((bool)mo["IPEnabled"])
                    {
                        macAddress = mo["MacAddress"].ToString();
                        break;
                    }
                }

                // For example, "aa:bb:cc:dd:ee:ff" becomes "AA-BB-CC-DD-EE-FF".
                macAddress = macAddress.Replace(":", "-").ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            if (mc != null && moc != null)
            {
                mc.Dispose();
                moc.Dispose();
            }

            return macAddress;
        }

        private Entities.License GetLicenseFromDatabsae()
        {
            Entities.License result = null;
            try
            {
                // An HQL query over all license rows; only the first row is used.
                var query = PersistenceManager.Session.CreateQuery("select l from Dorneno.Kcs.License.Entities.License l");
                // A timeout of -1 is passed to the query, on the same pattern as the configuration
                // query in DisableUnlicensedHandlersMethod.
                query.SetTimeout(-1);
                var objects = query.List<Entities.License>();
                if (objects != null && objects.Count > 0)
                {
                    // Returns null when the table is empty or the query fails; both cases are
                    // reported to callers as unlicensed.
                    result = objects[0];
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return result;
        }

        #endregion

        private static bool IsNativeHandler(string handler)
        {
            // Upper-cases the input so it can be compared with the upper-case list, making the
            // match case-insensitive.
            return !string.IsNullOrEmpty(handler) &&
                   _nativeHandlers != null &&
                   _nativeHandlers.Contains(handler.ToUpperInvariant());
        }

        /// <summary>
        /// Initializes the native handlers list, if not already initialized
        /// </summary>
        private static void InitializeNativeHandlers()
        {
            // The list is static, so only the first constructor to run builds it.
            if (_nativeHandlers != null)
            {
                return;
            }

            _nativeHandlers = new List<string>
            {
                "DORNENO.KCS.USERS.AUTHENTICATION.NOVELL",
                "DORNENO.KCS.CONFIGURATIONS.NATIVE",
                "DORNENO.KCS.CONTACTHISTORY.CDR",
                "DORNENO.KCS.EMAIL.RECEIVE",
                "DORNENO.KCS.EMAIL.SEND",
                "DORNENO.KCS.EMAIL.EWS",
                "DORNENO.KCS.EMPLOYEES.NATIVE",
                "DORNENO.KCS.EMPLOYEES.EXCHANGE",
                "DORNENO.KCS.EMPLOYEES.GROUPWISE",
                "DORNENO.KCS.EMPLOYEES.LDAP",
                "DORNENO.KCS.EMPLOYEES.ADFS",
                "DORNENO.KCS.EMPLOYEES.NATIVE",
                "DORNENO.KCS.NEWS.RSS",
                "DORNENO.KCS.NOTES.CDR",
                "DORNENO.KCS.PERSONS.CDR",
                "DORNENO.KCS.REPORTS.NATIVE",
                "DORNENO.KCS.SESSIONS.NATIVE",
                "DORNENO.KCS.TASKS.CDR",
                "DORNENO.KCS.TASKS.EXCHANGE",
                "DORNENO.KCS.USERS.LDAP",
                "DORNENO.KCS.USERS.ADFS",
                "DORNENO.KCS.USERS.NOVELL",
                "DORNENO.KCS.BASKETS.NATIVE",
                "DORNENO.KCS.PREFILL.SAGA",
                "DORNENO.KCS.PHONE.CALLERID",
                "DORNENO.KCS.FILES.CDR",
                "DORNENO.KCS.AVAILABILITY.CDR",
                "DORNENO.KCS.ORGANIZATIONS.CDR"
            };
        }

        #region IDisposable

        public void Dispose()
        {
            if (_persistenceManager != null)
            {
                _persistenceManager.Dispose();
            }
            // The class has no finalizer of its own, so this call only keeps a finalizer from
            // running in a subclass.
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Methods to Apply Rules

        /// <summary>
        /// Method created to apply License functionalities
        /// </summary>
        private void ApplyLicense()
        {
            // Runs first, so handlers the license no longer covers are switched off before the
            // licensed list is applied.
            DisableUnlicensedHandlersMethod();

            var licensedHandlerList = GetLicensedHandlerList();

            var importApplicationSetttings = new ImportApplicationSetttings(PersistenceManager);

            importApplicationSetttings.ApplyLicense(licensedHandlerList);
        }

        /// <summary>
        /// Returns list of handlers in license along with hard coded list of native handlers
        /// </summary>
        /// <returns></returns>
        private List<string> GetLicensedHandlerList()
        {
            var handlerList = new List<string>();

            //Check License file exist or not. If not exist then try to initialize.
            if (LicenseFile == null)
            {
                Initialize();
            }

            if (LicenseFile != null && LicenseFile.HandlerInfoList != null && LicenseFile.HandlerInfoList.Count > 0)
            {
                foreach (var item in LicenseFile.HandlerInfoList)
                {
                    if (!string.IsNullOrEmpty(item.Fqdn))
                    {
                        handlerList.Add(item.Fqdn.ToLower());
                    }
                }
            }

            if (_nativeHandlers != null && _nativeHandlers.Count > 0)
            {
                handlerList.AddRange(_nativeHandlers.Select(fqdn => fqdn.ToLower()));
            }

            Logger.Debug("licensed handler list.");

            return handlerList;
        }

        /// <summary>
        /// Returns list of handlers which have license for Deployment Kit
        /// Only non-expired handlers details are returned.
        /// </summary>
        /// <returns></returns>
        public List<string> GetLicensedDeploymentList()
        {
            var list = new List<string>();

            if (LicenseFile != null && LicenseFile.HandlerInfoList != null && LicenseFile.HandlerInfoList.Count > 0)
            {
                list.AddRange(LicenseFile.HandlerInfoList
                                         .Where(handlerInfo => handlerInfo.LicenseType != LicenseType.Base ||
                                                               !IsLicenseExpired(handlerInfo.ExpiryInfo))
                                         .Select(handlerInfo => handlerInfo.Fqdn));
            }

            list.AddRange(_nativeHandlers);

            return list;
        }

        /// <summary>
        /// Sets every HANDLERENABLED configuration value that is TRUE to FALSE when its namespace
        /// fails IsLicensed. It only ever switches handlers off. Native handlers pass IsLicensed,
        /// so they are never changed.
        /// </summary>
        private void DisableUnlicensedHandlersMethod()
        {
            // Reads the field directly, not the lazy property, so _persistenceManager must already
            // be set, as it is by the constructor or by the Save call in Registration.
            var _query = _persistenceManager.Session.CreateQuery("select c from Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c where upper(c.Name)=:Name");
            _query.SetParameter("Name", "HANDLERENABLED");
            _query.SetTimeout(-1);
            var _handlers = _query.List<Configuration.Entities.ConfigurationVariable>();

            if (_handlers != null && _handlers.Count > 0)
            {
                Logger.Debug("DisableUnlicensedHandlersMethod : count of handlers : " + _handlers.Count);

                foreach (var _handler in _handlers)
                {
                    if (!string.IsNullOrEmpty(_handler.NamespaceFqdn))
                    {
                        if (IsLicensed(_handler.NamespaceFqdn) != LicenseAuthenticationResult.Success
                            && string.Compare(_handler.Value, "TRUE", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            Logger.Debug("Fqdn which is unlicensed but enabled in the database : " +
                                         _handler.NamespaceFqdn);
                            _handler.Value = "FALSE";
                            _handler.LastChangedDate = DateTime.Now;
                            _persistenceManager.Save(_handler);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
