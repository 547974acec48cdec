/*
 * Builds an HTML table fragment for the setup wizard from three arguments: an install mode, a
 * settings XML file and an output file path. ReadSettings fills the shared Settings dictionary
 * first, and the license helpers read it afterwards. In "licensecheck" mode one row reports the
 * LicenseCheck result. In any other mode the license is loaded through InitLicense, built-in
 * handlers are appended, and handlers are grouped by content type. Each handler then becomes
 * either a plain label or a checkbox, and a checkbox starts ticked when the deployment service
 * config lists a matching executable. Errors are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Setup.Common;
using Microsoft.Win32;
using log4net;
using log4net.Repository.Hierarchy;

namespace Dorneno.Kcs.Setup.LicenseCheck
{
    public class Program
    {
        public static string OutputDirectory = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Form values from the settings file, keyed by element name. Main replaces it through
        /// ReadSettings, and InitLicense and LicenseCheck read it, so both must run after that
        /// call.
        /// </summary>
        public static Dictionary<string, string> Settings = new Dictionary<string, string>();
        public static log4net.ILog logger = LogManager.GetLogger(typeof(Program));
        // ReSharper disable once StyleCop.SA1600
        private static void Main(string[] args)
        {
            // Any exception is only logged, such as fewer than three arguments, an unreadable
            // settings file or a license error. The writer is then never flushed or closed, so the
            // output file may be incomplete or empty.
            try
            {
                logger.Debug("Checking license components");

                // args[2] is the output path, and an existing file there is overwritten.
                var fileStream = new StreamWriter(args[2]);

                // Must come before either branch, since both read Settings.
                Settings = ReadSettings(args[1]);

                fileStream.WriteLine("<table class=\"prerequisites\">");

                string installMode = args[0];

                // The mode is compared case-insensitively; every other value, "upgrade" included,
                // takes the component branch.
                if (string.Compare(installMode, "licensecheck", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    InstallationCheckresult licenseCheckResult = LicenseCheck();
                    fileStream.WriteLine("<tr><td><span class=\"prerequisiteTitle\">" + licenseCheckResult.CheckName + "</span><br/><span class=\"prerequisiteDescription\">" + licenseCheckResult.CheckDescription + "</span></td>");
                    // Success.ToString() gives "True" or "False", so the image is successTrue.png
                    // or successFalse.png.
                    fileStream.WriteLine("<td><img src=\"images/success" + licenseCheckResult.Success.ToString() + ".png\" /></td></tr>");
                    if (!licenseCheckResult.Success)
                    {
                        // Details go in as raw markup, which is how the "<br/>" that LicenseCheck
                        // puts between exception message and stack trace shows as a line break.
                        fileStream.WriteLine("<tr><td colspan=\"2\" class=\"prerequisiteDetails\">" + licenseCheckResult.Details + "</td></tr>");
                    }
                }
                else
                {
                    // Read once before the loop; entries are upper-case executable names without
                    // extension, compared with the upper-cased Fqdn below.
                    List<string> enabledDeploymentComponents = GetEnabledDeploymentComponents();

                    KcsLicenseManager kcsLicenseManager = InitLicense(installMode);

                    // When no license loaded or it lists no handlers, only the table tags are
                    // written. The built-in components are then not shown either, since they are
                    // added only inside this check.
                    if (kcsLicenseManager != null && kcsLicenseManager.LicenseFile != null && kcsLicenseManager.LicenseFile.HandlerInfoList != null && kcsLicenseManager.LicenseFile.HandlerInfoList.Count > 0)
                    {
                        // GroupBy keeps the order in which content types and handlers first
                        // appear. For example, the three built-in email handlers end up together
                        // in one Email group after any licensed email handlers.
                        foreach (var byEntity in AddNativeComponents(kcsLicenseManager.LicenseFile.HandlerInfoList).GroupBy(k => k.ContentType, s => s, (key, g) => new { Entity = key, Handlers = g.ToList() }))
                        {
                            // Content types containing ADDRESSABLEOBJECTMARK, in any letter case,
                            // are left out together with all their handlers.
                            if (!byEntity.Entity.ToUpperInvariant().Contains("ADDRESSABLEOBJECTMARK"))
                            {
                                fileStream.WriteLine("<tr><td><span class=\"prerequisiteTitle\">" + Resources.GetEntityName(byEntity.Entity) + "</span><br/><span class=\"prerequisiteDescription\">Enable/disable component</span></td></tr>");
                                foreach (HandlerInfoDto handler in byEntity.Handlers)
                                {
                                    // The tests run in order, so a PINKGBAV handler always gets a
                                    // label showing its component id, even if its Fqdn also
                                    // contains a later keyword.
                                    if (handler.Fqdn.ToUpperInvariant().Contains("PINKGBAV"))
                                    {
                                        fileStream.WriteLine("<tr><td style='padding-left:20px'>" + GetComponentId(handler) + "</td></tr>");
                                    }
                                    else if (handler.Fqdn.ToUpperInvariant().Contains("AVG") ||
                                            handler.Fqdn.ToUpperInvariant().Contains("WALLBOARD") ||
                                            handler.Fqdn.ToUpperInvariant().Contains("LOCALGROUP") ||
                                            handler.Fqdn.ToUpperInvariant().Contains("FORWARDSESSION") ||
                                            handler.Fqdn.ToUpperInvariant().Contains("SUGGESTION") ||
                                            handler.Fqdn.ToUpperInvariant().Contains("VIEWER") ||
                                            handler.Fqdn.ToUpperInvariant().Contains("ROLE") ||
                                            handler.Fqdn.ToUpperInvariant().Contains("EXPORTCONTACT") ||
                                            handler.Fqdn.ToUpperInvariant().Contains("DEEPLINK") ||
                                            handler.Fqdn.ToUpperInvariant().Contains("API"))
                                    {
                                        // A handler whose Fqdn contains any of these substrings
                                        // gets a label and no checkbox, so it cannot be toggled.
                                        // Matching is by substring, so an Fqdn with API or ROLE
                                        // anywhere in it lands here.
                                        fileStream.WriteLine("<tr><td style='padding-left:20px'>" + Resources.GetComponentName(handler.Fqdn) + "</td></tr>");
                                    }
                                    else
                                    {
                                        // For example, an ExecutablePaths entry ending in
                                        // Dorneno.Kcs.Email.Send.exe becomes
                                        // DORNENO.KCS.EMAIL.SEND and ticks the handler with that
                                        // Fqdn. The value attribute mirrors the ticked state as 1
                                        // or 0.
                                        string checkboxState = enabledDeploymentComponents.Contains(handler.Fqdn.ToUpperInvariant()) ? "checked value='1'" : " value='0'";
                                        // The checkbox name is the id from GetComponentId, for
                                        // example email_send.
                                        fileStream.WriteLine("<tr><td> <input type='checkbox' name='" + GetComponentId(handler) + "' " + checkboxState + " onclick='toggleCheckBoxValue(this)'>" + Resources.GetComponentName(handler.Fqdn) + "</td></tr>");
                                    }
                                }
                            }
                        }
                    }
                }

                // Reached only when nothing threw; Close would also flush.
                fileStream.WriteLine("</table>");
                fileStream.Flush();
                fileStream.Close();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Appends a fixed set of built-in handlers to the list passed in and returns that same
        /// list, so the license's own HandlerInfoList is changed. A second call would add them
        /// again.
        /// </summary>
        private static List<HandlerInfoDto> AddNativeComponents(List<HandlerInfoDto> handlerInfoList)
        {
            handlerInfoList.Add(new HandlerInfoDto() { ContentType = "Dorneno.Kcs.Email.Entities.Email", Fqdn = "DORNENO.KCS.EMAIL.EWS" });
            handlerInfoList.Add(new HandlerInfoDto() { ContentType = "Dorneno.Kcs.Email.Entities.Email", Fqdn = "DORNENO.KCS.EMAIL.SEND" });
            handlerInfoList.Add(new HandlerInfoDto() { ContentType = "Dorneno.Kcs.Email.Entities.Email", Fqdn = "DORNENO.KCS.EMAIL.SCHEDULE" });
            handlerInfoList.Add(new HandlerInfoDto() { ContentType = "Dorneno.Kcs.Entities.EmployeeEntities.Employee", Fqdn = "DORNENO.KCS.EMPLOYEES.LDAP" });
            handlerInfoList.Add(new HandlerInfoDto() { ContentType = "Dorneno.Kcs.Entities.EmployeeEntities.Employee", Fqdn = "DORNENO.KCS.EMPLOYEES.ADFS" });
            handlerInfoList.Add(new HandlerInfoDto() { ContentType = "Dorneno.Kcs.Entities.AvailabilityEntities.Availability", Fqdn = "DORNENO.KCS.AVAILABILITY.CDR" });
            handlerInfoList.Add(new HandlerInfoDto() { ContentType = "Dorneno.Kcs.Users.Entities.User", Fqdn = "DORNENO.KCS.USERS.LDAP" });
            handlerInfoList.Add(new HandlerInfoDto() { ContentType = "Dorneno.Kcs.Users.Entities.User", Fqdn = "DORNENO.KCS.USERS.ADFS" });
            handlerInfoList.Add(new HandlerInfoDto() { ContentType = "Dorneno.Kcs.Users.Entities.User", Fqdn = "DORNENO.KCS.USERS.NOVELL" });
            handlerInfoList.Add(new HandlerInfoDto() { ContentType = "Dorneno.Kcs.Users.Entities.Authentication", Fqdn = "DORNENO.KCS.USERS.AUTHENTICATION.LDAP" });
            handlerInfoList.Add(new HandlerInfoDto() { ContentType = "Dorneno.Kcs.Users.Entities.Authentication", Fqdn = "DORNENO.KCS.USERS.AUTHENTICATION.NOVELL" });
            handlerInfoList.Add(new HandlerInfoDto() { ContentType = "Dorneno.Kcs.Users.Entities.Authentication", Fqdn = "DORNENO.KCS.USERS.AUTHENTICATION.ADFS" });
            handlerInfoList.Add(new HandlerInfoDto() { ContentType = "Dorneno.Kcs.Users.Entities.Authentication", Fqdn = "DORNENO.KCS.USERS.AUTHENTICATION.OIDC" });
            handlerInfoList.Add(new HandlerInfoDto() { ContentType = "Dorneno.Kcs.Users.Entities.Authentication", Fqdn = "DORNENO.KCS.USERS.AUTHENTICATION.SAML2" });
            handlerInfoList.Add(new HandlerInfoDto() { ContentType = "Dorneno.Kcs.Configuration.Entities.Configuration", Fqdn = "DORNENO.KCS.CONFIGURATION.CLOUDSYNC" });
            handlerInfoList.Add(new HandlerInfoDto() { ContentType = "Dorneno.Kcs.Users.Entities.User", Fqdn = "DORNENO.KCS.USERS.CLOUDSYNC" });
            return handlerInfoList;
        }

        /// <summary>
        /// Builds a lower-case id from the last dot-separated part of Fqdn. The prefix is
        /// "Prefill_" or "Availability_" when Fqdn contains that word, otherwise the last part of
        /// ContentType. For example, ContentType Dorneno.Kcs.Email.Entities.Email with Fqdn
        /// DORNENO.KCS.EMAIL.SEND gives email_send, and Fqdn DORNENO.KCS.AVAILABILITY.CDR gives
        /// availability_cdr.
        /// </summary>
        private static string GetComponentId(HandlerInfoDto handlerInfo)
        {
            string componentId = string.Empty;
            string[] ctSplit = handlerInfo.ContentType.Split('.');
            string[] fqdnSplit = handlerInfo.Fqdn.Split('.');

            // PREFILL is tested first, so it wins when an Fqdn contains both words.
            if (handlerInfo.Fqdn.ToUpperInvariant().Contains("PREFILL"))
            {
                componentId = "Prefill_" + fqdnSplit[fqdnSplit.Length - 1];
            }
            else if (handlerInfo.Fqdn.ToUpperInvariant().Contains("AVAILABILITY"))
            {
                componentId = "Availability_" + fqdnSplit[fqdnSplit.Length - 1];
            }
            else
            {
                componentId = ctSplit[ctSplit.Length - 1] + "_" + fqdnSplit[fqdnSplit.Length - 1];
            }

            return componentId.ToLowerInvariant();
        }

        /// <summary>
        /// Loads every root/formElement and keeps its name and value attributes. Elements missing
        /// either attribute or having an empty name are skipped, and for duplicate names the first
        /// one wins. An empty value is kept, and a missing or malformed file makes Load throw.
        /// </summary>
        private static Dictionary<string, string> ReadSettings(string file)
        {
            var dict = new Dictionary<string, string>();
            XmlDocument doc = new XmlDocument();
            doc.Load(file);

            foreach (XmlNode setting in doc.SelectNodes("root/formElement"))
            {
                XmlNode name = setting.Attributes.GetNamedItem("name");
                XmlNode value = setting.Attributes.GetNamedItem("value");

                if (name != null && value != null && !string.IsNullOrEmpty(name.Value) && !dict.ContainsKey(name.Value))
                {
                    dict.Add(name.Value, value.Value);
                }
            }

            return dict;
        }

        /// <summary>
        /// Always returns a new manager. In upgrade mode it tries the settings license file and
        /// falls back to the database when the file is not given, does not exist or fails
        /// IsLicensed. In every other mode it only loads from the file, so with no usable file the
        /// manager stays unloaded and Main writes no component rows.
        /// </summary>
        private static KcsLicenseManager InitLicense(string installMode)
        {
            var kcsLicenseManager = new KcsLicenseManager();
            if (string.Compare(installMode, "upgrade", StringComparison.OrdinalIgnoreCase) == 0)
            {
                if (Settings.ContainsKey("license_file") && !string.IsNullOrEmpty(Settings["license_file"])
                    && File.Exists(Settings["license_file"]))
                {
                    var licenseXml = File.ReadAllText(Settings["license_file"]);
                    LicenseAuthenticationResult result = kcsLicenseManager.IsLicensed(licenseXml);
                    if (result != LicenseAuthenticationResult.Success)
                    {
                        // The failure is only logged, and the database license is used in its
                        // place.
                        logger.ErrorFormat("Failed to load new license, due to [{0}]", result.ToString());
                        kcsLicenseManager.LoadFromDatabase();
                    }
                }
                else
                {
                    kcsLicenseManager.LoadFromDatabase();
                }
            }
            else
            {
                if (Settings.ContainsKey("license_file") && !string.IsNullOrEmpty(Settings["license_file"])
                    && File.Exists(Settings["license_file"]))
                {
                    var licenseXml = File.ReadAllText(Settings["license_file"]);
                    kcsLicenseManager.LoadFromFile(licenseXml);
                }
            }

            return kcsLicenseManager;
        }

        /// <summary>
        /// Starts as a success and turns to failure with Details when verification fails, the
        /// activation code is rejected or anything throws. A non-empty license_file selects the
        /// file, otherwise the database license is checked.
        /// </summary>
        private static InstallationCheckresult LicenseCheck()
        {
            InstallationCheckresult licenseCheckResult = new InstallationCheckresult();
            licenseCheckResult.CheckName = "ALDEVIK License";
            licenseCheckResult.CheckDescription = "Checking ALDEVIK license";
            licenseCheckResult.Success = true;
            try
            {
                // The indexer throws KeyNotFoundException when license_file is absent, and a
                // missing file makes ReadAllText throw. The catch below turns either into a failed
                // result.
                if (!string.IsNullOrEmpty(Settings["license_file"]))
                {
                    var licenseXml = File.ReadAllText(Settings["license_file"]);
                    var kcsLicenseManager = new KcsLicenseManager();
                    LicenseAuthenticationResult result = kcsLicenseManager.IsLicensed(licenseXml);
                    if (result != LicenseAuthenticationResult.Success)
                    {
                        licenseCheckResult.Details = "Failed to verify license, due to [" + result.ToString() + "]";
                        licenseCheckResult.Success = false;
                    }
                    else
                    {
                        // The activation code is checked only after the license verifies and only
                        // when it is non-empty; a missing activation_code key throws and is caught
                        // the same way.
                        if (!string.IsNullOrEmpty(Settings["activation_code"])
                            && kcsLicenseManager.CheckActivate(Settings["activation_code"]) != LicenseActivationResult.Success)
                        {
                            licenseCheckResult.Details = "Invalid activation code";
                            licenseCheckResult.Success = false;
                        }
                    }
                }
                else
                {
                    var kcsLicenseManager = new KcsLicenseManager();

                    LicenseAuthenticationResult result = kcsLicenseManager.IsLicensedFromDb();
                    if (result != LicenseAuthenticationResult.Success)
                    {
                        licenseCheckResult.Details = "Failed to verify license, due to [" + result.ToString() + "]";
                        licenseCheckResult.Success = false;
                    }
                }
            }
            catch (Exception ex)
            {
                licenseCheckResult.Success = false;
                licenseCheckResult.Details = ex.Message + "<br/>" + ex.StackTrace;
            }

            return licenseCheckResult;
        }

        /// <summary>
        /// Reads the ExecutablePaths setting from the deployment service config, a '|'-separated
        /// list of paths, and reduces each to its upper-case file name with ".EXE" removed. The
        /// list stays empty when the config or the setting is absent. Errors are logged, not
        /// thrown; a null path, for instance, makes Path.Combine throw here.
        /// </summary>
        private static List<string> GetEnabledDeploymentComponents()
        {
            List<string> enabledDeploymentComponents = new List<string>();

            string deploymentPath = GetDeploymentServicePath();
            try
            {
                string configPath = Path.Combine(deploymentPath, "Dorneno.Kcs.Deployment.Service.exe.config");
                if (File.Exists(configPath))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(configPath);
                    XmlNode executablePathsNode = doc.SelectSingleNode("configuration/appSettings/add[@key='ExecutablePaths']");
                    if (executablePathsNode != null && executablePathsNode.Attributes["value"].Value != null)
                    {
                        enabledDeploymentComponents = executablePathsNode.Attributes["value"].Value.Split('|').ToList();
                        if (enabledDeploymentComponents != null && enabledDeploymentComponents.Count > 0)
                        {
                            for (int i = 0; i < enabledDeploymentComponents.Count; i++)
                            {
                                // Splits on backslash only, so a path written with forward slashes
                                // keeps its directories in the name.
                                string[] componentSplit = enabledDeploymentComponents[i].Split('\\');
                                enabledDeploymentComponents[i] = componentSplit[componentSplit.Length - 1].ToUpperInvariant().Replace(".EXE", "");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return enabledDeploymentComponents;
        }

        /// <summary>
        /// Takes the ALDEVIK_Folder environment variable, or failing that the InstallFolder value
        /// under HKLM\SOFTWARE\Dorneno\KCS, and appends Components\Dorneno.Kcs.Deployment.Service.
        /// When neither yields a value, the null or empty result is returned without the suffix.
        /// </summary>
        private static string GetDeploymentServicePath()
        {
            string path = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_Folder");
            if (string.IsNullOrEmpty(path))
            {
                // The using statement disposes the key; a missing key returns null, and path then
                // keeps its empty value.
                using (RegistryKey localKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Dorneno\KCS"))
                if (localKey != null)
                {
                    // The "as" cast turns a non-string registry value into null.
                    path = localKey.GetValue("InstallFolder", string.Empty) as string;
                }
            }

            if (!string.IsNullOrEmpty(path))
            {
                path = Path.Combine(path, "Components", "Dorneno.Kcs.Deployment.Service");
            }

            return path;
        }
    }
}
