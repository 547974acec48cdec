using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Caching;
using VelviVia.Exceptions;
using VelviVia.Mapping;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace VelviVia.WCF
{
    using System;
    using System.Linq;
    using System.Management;
    using System.Net.NetworkInformation;
    using System.Net.Security;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.ServiceModel.Security;
    using System.Text.RegularExpressions;
    using System.Web.Hosting;
    using VelviVia.Filters;
    using Microsoft.Win32;

    public class Common
    {
        /// <summary>
        /// Stays null until SetConnectAppObject receives an app with a Config, and both TripleDES
        /// helpers use whatever value it holds then.
        /// </summary>
        private static byte[] ConnectTokenEncryptionKey = null;
        /// <summary>
        /// Shared fallback app for callers without a system name or online customer; it is rebuilt
        /// once its CreationTime is more than 15 minutes old.
        /// </summary>
        private static App m_AppAnonymous = null;
        private static Dictionary<string, App> m_dicServiceApps = new Dictionary<string, App>();
        private static bool? m_isProfilingEnabled = null;
        /// <summary>
        /// Captured once so that CreateAppObject can read its "env" parameter; if reading the
        /// command line fails it stays null.
        /// </summary>
        private static string m_sCommandLine = null;

        static Common()
        {
            try
            {
                m_sCommandLine = Environment.CommandLine;
            }
            catch
            { }
        }

        public static bool? ProfilingEnabled
        {
            get
            {
                // The config value is read on first access only; later config changes are not seen
                // until the process restarts.
                if (!m_isProfilingEnabled.HasValue)
                {
                    m_isProfilingEnabled = Config.IsConnectProfilingEnabled;
                }
                return m_isProfilingEnabled;
            }
        }

        /// <summary>
        /// The input is turned into ASCII bytes (other characters become '?'), encrypted with the
        /// shared key, and returned as Base64. Default PKCS7 padding rounds up to 8-byte blocks: a
        /// 5-character input gives 8 bytes, which is 12 Base64 characters.
        /// </summary>
        public static String EncryptUsingTripleDES(string sInputText)
        {
            string sOutput = string.Empty;
            //Get the byte array from Input text
            byte[] toEncryptArray = new byte[1];
            TripleDESCryptoServiceProvider objCrptoService =new TripleDESCryptoServiceProvider();
            objCrptoService.Key = ConnectTokenEncryptionKey;
            objCrptoService.Mode = CipherMode.ECB;
            ICryptoTransform objCryptoTransform = objCrptoService.CreateEncryptor();
            toEncryptArray = System.Text.Encoding.ASCII.GetBytes(sInputText);
            sOutput = System.Convert.ToBase64String(objCryptoTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length));
            return sOutput;
        }

        /// <summary>
        /// Reverses EncryptUsingTripleDES and needs the same key. Bad Base64 throws
        /// FormatException, and text produced under another key normally fails padding removal with
        /// CryptographicException; neither is caught here.
        /// </summary>
        public static String DecryptUsingTripleDES(string base64EncryptedText)
        {
            string sOutput = string.Empty;
            //Get the byte array from Input text
            byte[] toEncryptArray = new byte[1];
            TripleDESCryptoServiceProvider objCrptoService = new TripleDESCryptoServiceProvider();
            objCrptoService.Key = ConnectTokenEncryptionKey;
            objCrptoService.Mode = CipherMode.ECB;
            ICryptoTransform objCryptoTransform = objCrptoService.CreateDecryptor();
            toEncryptArray = System.Convert.FromBase64String(base64EncryptedText);
            sOutput = System.Text.Encoding.ASCII.GetString(objCryptoTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length));
            return sOutput;
        }

        /// <summary>
        /// On online servers the first app seen for a database name is kept, so a later app with
        /// the same database does not replace it. The anonymous app is overwritten on every call,
        /// even with null.
        /// </summary>
        public static void SetConnectAppObject(App app)
        {
            if (ConfigDornenoOnline.IsDornenoOnlineServer)
            {
                string sApplicationPool = app.DataConn.DatabaseName;
                using (TimedLock.Lock(m_dicServiceApps))
                {
                    if (!(m_dicServiceApps.ContainsKey(sApplicationPool)))
                    {
                        m_dicServiceApps.Add(sApplicationPool, app);
                    }
                }
            }
            m_AppAnonymous = app;

            if (app != null && app.Config != null)
            {
                // The key is only replaced when a config is present, so a null app keeps the
                // previous key.
                ConnectTokenEncryptionKey = app.Config.ConnectTokenEncryptionKey;
            }
        }

        public static App GetConnectWebAppObject()
        {
            // An empty string gives an empty system and user name, which resolves to the anonymous
            // app or the plain "Connect" web app.
            return GetConnectWebAppObject(string.Empty);
        }

        /// <summary>
        /// Only entries added by SetConnectAppObject are keyed by database name; an empty name or a
        /// miss falls back to the anonymous lookup.
        /// </summary>
        public static App GetConnectWebAppObjectFromDatabase(string sDatabaseName)
        {
            App oApp = null;

            if (!string.IsNullOrEmpty(sDatabaseName))
            {
                using (TimedLock.Lock(m_dicServiceApps))
                {
                    if (m_dicServiceApps.TryGetValue(sDatabaseName, out oApp))
                    {
                        return oApp;
                    }
                }
            }

            return GetConnectWebAppObject();
        }

        public static App GetConnectServiceAppObject(App app, string sSystemUserName)
        {
            try
            {
                // "ERP\jan" splits into "ERP" and "jan"; input without a backslash leaves both
                // names empty. A null argument throws here, and the catch below returns the passed
                // app unchanged.
                int sep = sSystemUserName.IndexOf('\\');
                string sSystemName = string.Empty;
                string sUserName = string.Empty;
                if (sep >= 0)
                {
                    sSystemName = sSystemUserName.Substring(0, sep);
                    sUserName = sSystemUserName.Substring(sep + 1);
                }
                if (!AppMatchesSystemUser(app, sSystemName, sUserName))
                {
                    app = GetConnectWebAppObject(sSystemUserName);
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.Write(exc);
            }
            return app;
        }

        /// <summary>
        /// Apps whose AppId starts with "CONNECT-" must match the system name, ignoring case
        /// ("CONNECT-ERP" matches "erp"). Other AppIds skip that check, and only the user name
        /// decides.
        /// </summary>
        private static bool AppMatchesSystemUser(App app, string sSystemName, string sUserName)
        {
            if (app == null)
            {
                return false;
            }

            // explicit check on sSystemName 
            if (app.AppId.StartsWith("CONNECT-") && string.Compare(app.AppId, "CONNECT-"+sSystemName, true) != 0)
            {
                return false;
            }

            return string.Compare(app.User.UserName, sUserName, true) == 0;

        }

        /// <summary>
        /// Parsing: null gives empty names, "ERP" gives system "ERP" with no user, "ERP\jan" gives
        /// both, and "\jan" gives only the user. The split stops at the first backslash, so
        /// "ERP\a\b" gives user "a\b".
        /// </summary>
        public static App GetConnectWebAppObject(string sSystemUserName)
        {
            string sSystemName = string.Empty;
            string sUserName = string.Empty;

            if (sSystemUserName != null)
            {
                if (sSystemUserName.IndexOf('\\') == -1)
                {
                    sSystemName = sSystemUserName;
                }
                else
                {
                    // split in two
                    string[] sParts = sSystemUserName.Split(new char[] { '\\' }, 2);
                    if (sParts.Length == 2)
                    {
                        if (!string.IsNullOrEmpty(sParts[0]))
                        {
                            sSystemName = sParts[0];
                        }
                        if (!string.IsNullOrEmpty(sParts[1]))
                        {
                            sUserName = sParts[1];
                        }
                    }
                }
            }

            App app = null;
            string sDornenoOnlineCustomerName = string.Empty;
            try
            {
                // Without an HttpContext (not ASP.NET-hosted) the apps come from this class's own
                // caches; with one, DornenoGlobal's web app cache is used.
                if (System.Web.HttpContext.Current == null)
                {
                    // "ERP" with user "jan" gives the key "ERP\jan"; a system with no user gives
                    // "ERP\".
                    string sAppLookupKey = string.Format("{0}\\{1}", sSystemName, sUserName);
                    bool isCustomerApp = false;
                    try
                    {
                        if (ConfigDornenoOnline.IsDornenoOnlineServer && OperationContext.Current != null)
                        {
                            // The customer is taken from the request's To address, so each hosted
                            // customer gets its own key, such as "cust.ERP\jan". Any failure is
                            // traced, and the unprefixed key is used.
                            sDornenoOnlineCustomerName = ConfigDornenoOnline.GetDornenoOnlineCustomerFromMideTecSite(OperationContext.Current.RequestContext.RequestMessage.Headers.To.ToString());

                            if (!string.IsNullOrEmpty(sDornenoOnlineCustomerName))
                            {
                                sAppLookupKey = sDornenoOnlineCustomerName + "." + sAppLookupKey;
                                isCustomerApp = true;
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        System.Diagnostics.Trace.Write(exc);
                    }

                    // Only calls with a customer or a system name get their own dictionary entry;
                    // the rest share m_AppAnonymous.
                    if (isCustomerApp || sSystemName.Length > 0)
                    {
                        using (TimedLock.Lock(m_dicServiceApps))
                        {
                            if (m_dicServiceApps.TryGetValue(sAppLookupKey, out app))
                            {
                                // A cached app is reused for 15 minutes from creation: one created
                                // at 10:00 is returned until 10:15, then rebuilt and stored again
                                // under the same key while the lock is still held.
                                if (app.CreationTime.AddMinutes(15) >= DateTime.Now)
                                {
                                    if (app.User != null)
                                    {
                                        // The format language is set again on each hit because the
                                        // app object is shared between calls.
                                        app.SetFormatLanguage(app.User.Language);
                                    }
                                    return app;
                                }
                            }
                            app = CreateAppObject(sSystemName, sUserName, sDornenoOnlineCustomerName);
                            if (app.User != null)
                            {
                                app.SetFormatLanguage(app.User.Language);
                            }
                            m_dicServiceApps[sAppLookupKey] = app;
                            return app;
                        }
                    }

                    // The anonymous app is refreshed without taking the dictionary lock.
                    if (m_AppAnonymous == null || m_AppAnonymous.CreationTime.AddMinutes(15) < DateTime.Now)
                    {
                        m_AppAnonymous = CreateAppObject(sSystemName, sUserName, sDornenoOnlineCustomerName);
                    }
                    app = m_AppAnonymous;
                    if (app.User != null)
                    {
                        app.SetFormatLanguage(app.User.Language);
                    }
                }
                else
                {

                    DornenoGlobal.WebAppCacheProperties properties = DornenoGlobal.WebAppCacheProperties.ModulesAndMetadata;
                    // There are three cases: no names gives the shared "Connect" app, a system
                    // name only gives an app named "Connect-" plus that name, and a user name
                    // gives a per-user app.
                    if (string.IsNullOrEmpty(sSystemName) && string.IsNullOrEmpty(sUserName))
                    {
                        // typical case with anonymous wcf app objects
                        app = DornenoGlobal.GetWebAppObject(System.Web.HttpContext.Current, "Connect", properties);
                    }
                    else if (String.IsNullOrEmpty(sUserName))
                    {
                        // WARNING WARNING - THIS IS STILL POSSIBLE AT THIS VERY MOMENT: "mapping" as application token in misschien theoretisch nog onderscheidende login, waarmee ANONIEM ingelogd kan worden
                        app = DornenoGlobal.GetWebAppObject(System.Web.HttpContext.Current, "Connect-" + sSystemName, properties);
                    }
                    else
                    {
                        // Per-user web apps also load app settings on top of modules and metadata.
                        properties |= DornenoGlobal.WebAppCacheProperties.AppSettings;
                        app = DornenoGlobal.GetWebAppObject(System.Web.HttpContext.Current, "Connect", sUserName, 2, properties);
                    }
                }

                if (app != null)
                {
                    // Both the anonymous and the web app paths end here, but dictionary hits
                    // return earlier. A system name "erp" becomes AppId "CONNECT-ERP"; an empty
                    // one gives "CONNECT-".
                    app.AppId = "CONNECT-" + sSystemName.ToUpper();
                    // The user is replaced when the requested name differs, ignoring case. When no
                    // user name was given, the user is named after the AppId, so anonymous callers
                    // act as "CONNECT-...".
                    if (sUserName.Length > 0 && string.Compare(sUserName, app.User.UserName, true) != 0)
                    {
                        app.User = new DornenoUser(app, sUserName);
                    }
                    else if (string.IsNullOrEmpty(sUserName) && app.User.UserName != app.AppId)
                    {
                        app.User = new DornenoUser(app, app.AppId);
                    }
                    if (app.User != null)
                    {
                        app.SetFormatLanguage(app.User.Language);
                    }
                }

                return app;
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.Write(exc);
            }
            return app;
        }


        /// <summary>
        /// Chooses the source by priority: the online customer's configuration, IIS appSettings, or
        /// the ini file with the "env" value from the process command line. Exceptions are traced
        /// and give null.
        /// </summary>
        private static App CreateAppObject(string sSystemName
                            , string sUserName
                            , string sDornenoOnlineCustomerName)
        {
            App app = null;
            try
            {
                if (sDornenoOnlineCustomerName.Length > 0)
                {
                    ConfigDornenoOnline.ConnectDornenoOnlineCustomerApp(ref app, sDornenoOnlineCustomerName);
                }
                else if (IsIIS)
                {
                    app = new App(System.Configuration.ConfigurationManager.AppSettings);
                }
                else
                {
                    string sEnvironment = App.ExtractParam(m_sCommandLine, "env");
                    app = new App(App.GetQuanoBexIniPath(), sEnvironment);
                }

                if (app != null)
                {
                    // The same AppId rule as in GetConnectWebAppObject is applied, so freshly
                    // created and reused apps carry matching ids.
                    app.AppId = "CONNECT-" + sSystemName.ToUpper();
                    if (sUserName.Length > 0)
                    {
                        app.User = new DornenoUser(app, sUserName);
                    }
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.Write(exc);
            }
            return app;
        }

        private static bool IsIIS
        {
            get
            {
                try
                {
                    // IIS worker processes run as w3wp; any failure reading the process name
                    // counts as not IIS.
                    if (System.Diagnostics.Process.GetCurrentProcess().ProcessName.Contains("w3wp"))
                        return true;
                }
                catch
                {
                }

                return false;
            }
        }

        /// <summary>
        /// Only traces that the database is down; the app itself is left unchanged.
        /// </summary>
        private static void VerifyDatabaseConnectionState(App oApp)
        {
            try
            {
                if (!oApp.DataConn.ValidConnection())
                {
                    System.Diagnostics.Trace.WriteLine("Database down");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        public static void ThrowException(BussinessExceptionType oBEType, string sLanguage)
        {
            Common.ThrowException(oBEType, sLanguage, string.Empty);
        }

        public static void ThrowException(BussinessExceptionType oBEType, string sLanguage, string sMessage)
        {
            // BussinessException supplies the code and the message in the given language; the
            // FaultException carries them to the WCF client as a SOAP fault.
            BussinessException oBEError = new BussinessException(oBEType, sLanguage, sMessage);
            if (oBEError != null)
            {
                FaultCode oFaultCode = new FaultCode(oBEError.Code);
                throw new FaultException(new FaultReason(oBEError.Message), oFaultCode);
            }
        }

        public static void AddDornenoServiceThrottleBehavior(ServiceHost svc)
        {
            // Allows 1000 concurrent calls but at most 100 instances and 100 sessions.
            ServiceThrottlingBehavior oBehavior = new ServiceThrottlingBehavior();
            oBehavior.MaxConcurrentCalls = 1000;
            oBehavior.MaxConcurrentInstances = 100;
            oBehavior.MaxConcurrentSessions = 100;

            // A behavior collection holds one behavior per type and adding a second throws, so any
            // existing throttling behavior is removed first.
            if (svc.Description.Behaviors.Contains(typeof(ServiceThrottlingBehavior)))
            {
                svc.Description.Behaviors.Remove<ServiceThrottlingBehavior>();
            }

            svc.Description.Behaviors.Add(oBehavior);
        }

        private static string GetConnectionStringHashValue(App oDornenoApp)
        {
            // The hash depends only on the connection string, so every container that uses the
            // same database gets the same id.
            return Encryption.MD5(oDornenoApp.DataConn.ConnectionString);
        }

        public static string GetCustomerId(App oDornenoApp)
        {
            // A configured relay id is used as it is; only a blank one leads to a generated id.
            string sCustomerId = oDornenoApp.Config.ServiceBusRelayId;

            try
            {
                if (string.IsNullOrWhiteSpace(sCustomerId))
                {
                    string sCustomerID = string.Empty;

                    if (DornenoGlobal.RunningInContainer())
                    {
                        // Mac Address cannot be used when running in a container
                        sCustomerID = GetConnectionStringHashValue(oDornenoApp);
                        System.Diagnostics.Trace.WriteLine("Connect relay address generated using database connection string hash value: " + sCustomerID);
                    }
                    else
                    {
                        sCustomerID = UniqueIdentifierOfComputer;
                    }
                    // Characters other than letters, digits and underscore are dropped: "My
                    // Relay-1" becomes "MyRelay1", and a machine id "ABC" then gives
                    // "ABC-MyRelay1".
                    string sRelayName = Regex.Replace(oDornenoApp.Config.ConnectCustomerRelayName, @"[^A-Za-z0-9_]", String.Empty);
                    sCustomerId = sCustomerID + "-" + sRelayName;
                }
            }
            catch (Exception exc)
            {
                // On failure the configured value, which is blank at that point, is returned.
                System.Diagnostics.Trace.Write(exc);
            }

            return sCustomerId;
        }

        /// <summary>
        /// Resolved in order: the stored registry value, the WMI Win32_ComputerSystemProduct UUID,
        /// then the MAC of the first network interface that is up. A newly found value is written
        /// back to the registry, so later calls return it even if the hardware changes.
        /// </summary>
        public static string UniqueIdentifierOfComputer
        {
            get
            {
                string sUniqueIdentifierOfComputer = string.Empty;
                try
                {
                    // first try to read the computer id from the registry, if exists...
                    using (RegistryKey oKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Dorneno\Dorneno JOIN Connect Service", false)) // using => close & dispose key
                    {
                        if (oKey != null)
                        {
                            sUniqueIdentifierOfComputer = oKey.GetValue("UniqueComputerId") as string;
                            if (!string.IsNullOrEmpty(sUniqueIdentifierOfComputer))
                            {
                                return sUniqueIdentifierOfComputer;
                            }
                        }
                    }

                    // ...or else fetch ComputerID ...
                    using (ManagementClass oMC = new ManagementClass("Win32_ComputerSystemProduct"))
                    if (oMC != null)
                    {
                        using (ManagementObjectCollection oMOC = oMC.GetInstances())
                        if (oMOC != null)
                        {
                            // The first instance that has a UUID property wins; each
                            // ManagementObject is disposed as the loop moves on.
                            foreach (ManagementObject oMO in oMOC)
                            using (oMO)
                            {
                                PropertyData oProperty = oMO.Properties["UUID"]; // identical for virtual machine and host
                                if (oProperty != null)
                                {
                                    sUniqueIdentifierOfComputer = (string)oProperty.Value;
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex);
                }

                // Generate unique MAC address if DMI failed; if there are multiple ethernet cards, select the first one
                if (string.IsNullOrEmpty(sUniqueIdentifierOfComputer))
                {
                    // PhysicalAddress.ToString returns uppercase hex with no separators, for
                    // example "00155D012A0B".
                    sUniqueIdentifierOfComputer = NetworkInterface.GetAllNetworkInterfaces().Where(ni => ni.OperationalStatus == OperationalStatus.Up).FirstOrDefault().GetPhysicalAddress().ToString();
                }

                // ...and store the desired key value...
                try
                {
                    if (!string.IsNullOrEmpty(sUniqueIdentifierOfComputer))
                    {
                        // The key path is created first because OpenSubKey returns null for a
                        // missing key; writing to LocalMachine needs enough rights, and failures
                        // are only traced.
                        DornenoGlobal.CheckRegistryPath(Registry.LocalMachine, @"SOFTWARE\Dorneno\Dorneno JOIN Connect Service");
                        using (RegistryKey oKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Dorneno\Dorneno JOIN Connect Service", true)) // using => close & dispose key
                        {
                            if (oKey != null)
                            {
                                oKey.SetValue("UniqueComputerId", sUniqueIdentifierOfComputer);
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    System.Diagnostics.Trace.Write(exc);
                }

                return sUniqueIdentifierOfComputer;
            }
        }

        internal static bool ForceOutdatedConnectCertificate()
        {
            // Uses the anonymous app's global var "UseOutdatedCertificate", which defaults to "1",
            // so the outdated certificate is forced unless it is configured to another value; the
            // comparison ignores case.
            return string.Compare(GetConnectWebAppObject().Config.GetGlobalVar("UseOutdatedCertificate", "1"), "1", true) == 0;
        }

        internal static void SetConnectCertificate(X509CertificateRecipientServiceCredential sc, bool bUseSHA256Certificate)
        {
            // Passes the SHA-256 choice and the forced-outdated flag to Global.GetCertificate and
            // assigns the result to the service credential.
            sc.Certificate = Global.GetCertificate(bUseSHA256Certificate, ForceOutdatedConnectCertificate());
        }

    }
}
