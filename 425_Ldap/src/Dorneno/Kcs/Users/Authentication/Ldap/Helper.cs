using System;
using System.Collections.Generic;
using System.Text;
using log4net;
using System.DirectoryServices;
using System.Linq;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Users.Dtos;

namespace Dorneno.Kcs.Users.Authentication.Ldap
{
    internal class Helper
    {
        private static ILog _logger;
        static Helper()
        {
            _logger = LogManager.GetLogger(typeof(Helper));
        }

        public static bool AuthenticateFromLdap(string logOnName, string logOnPassword, out string userid, bool isSingleSignOnAuthentication = false)
        {
            bool isValidUser = false;
            userid = string.Empty;
            // The entry and searcher are disposed when the method leaves, including on the early
            // false return and on thrown exceptions.
            using (DirectoryEntry dirEntry = new DirectoryEntry())
            {
                using (KcsDirectorySearcher dirSearcher = new KcsDirectorySearcher(dirEntry))
                {
                    // A null server path throws outside any try block here, so the exception
                    // reaches the caller instead of becoming a false result.
                    if (HandlerSettings.AppSettings["LDAPSERVERNAME"] != null)
                    {
                        dirEntry.Path = HandlerSettings.AppSettings["LDAPSERVERNAME"];
                    }
                    else
                    {
                        throw new BusinessException("CE15039");
                    }
                    if (isSingleSignOnAuthentication)
                    {
                        _logger.Debug("Authenticating user through LDAP with Single sign on mode");
                        string[] domainUserName = null;
                        if (!string.IsNullOrEmpty(logOnName))
                        {
                            if (HandlerSettings.AppSettings.Keys.Contains("LDAPUSERSEARCHQUERY"))
                            {
                                _logger.Debug("LDAPUSERSEARCHQUERY key found");
                                domainUserName = logOnName.Split('\\');
                                if (domainUserName.Length == 2)
                                {
                                    string ldapUserSearchQuery = HandlerSettings.AppSettings["LDAPUSERSEARCHQUERY"];
                                    ldapUserSearchQuery = ldapUserSearchQuery.Replace("%1%", EscapeLdapFilterValue(domainUserName[1]));
                                    dirSearcher.Filter = ldapUserSearchQuery;
                                    _logger.Debug("Directory sercher filter: " + dirSearcher.Filter);
                                    if (HandlerSettings.AppSettings.Keys.Contains("LDAPOBJECTUNIQUEID"))
                                    {
                                        dirSearcher.PropertiesToLoad.Add(HandlerSettings.AppSettings["LDAPOBJECTUNIQUEID"]);
                                    }
                                    if (HandlerSettings.AppSettings.Keys.Contains("LDAPUSERFIRSTNAME"))
                                    {
                                        dirSearcher.PropertiesToLoad.Add(HandlerSettings.AppSettings["LDAPUSERFIRSTNAME"]);
                                    }
                                    if (HandlerSettings.AppSettings.Keys.Contains("LDAPUSERLASTNAME"))
                                    {
                                        dirSearcher.PropertiesToLoad.Add(HandlerSettings.AppSettings["LDAPUSERLASTNAME"]);
                                    }
                                }
                            }
                            else
                            {
                                // An empty name never reaches this check, so a missing search
                                // template only throws when a name was given.
                                throw new BusinessException("CE15039");
                            }

                        }
                        try
                        {
                            if (domainUserName != null && domainUserName.Length == 2)
                            {
                                ApplicationSettings appSetting = new ApplicationSettings();
                                string supportedDomains = appSetting.GetApplicationSetting("SupportedDomains");
                                if (string.IsNullOrEmpty(supportedDomains) || !string.IsNullOrEmpty(domainUserName[0])
                                    && !string.IsNullOrEmpty(supportedDomains)
                                    && supportedDomains.ToUpperInvariant().Split('|').Contains
                                        (domainUserName[0].ToUpperInvariant()))
                                {
                                    _logger.Debug("Searching for user from : " + domainUserName[0]);
                                    // No password is involved in this mode: finding the user with
                                    // a non-empty id is enough.
                                    UserDto user = dirSearcher.FindOne(HandlerSettings.AppSettings);
                                    if (user != null && !String.IsNullOrEmpty(user.Id))
                                    {
                                        userid = user.Id;
                                        isValidUser = true;
                                    }
                                    else
                                    {
                                        _logger.Debug("User not found");
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            _logger.Error(e);
                            isValidUser = false;
                        }
                    }
                    else
                    {
                        _logger.Debug("Authenticating user through LDAP without Single sign on mode");
                        // Returns before touching the directory, so no search or bind is
                        // attempted.
                        if (string.IsNullOrEmpty(logOnPassword))
                        {
                            _logger.Debug("Password not supplied");
                            return false;
                        }
                        // Credentials are set only for a non-empty name. The search filter still
                        // receives the name as given.
                        if (!string.IsNullOrEmpty(logOnName))
                        {
                            dirEntry.Username = logOnName;
                            dirEntry.Password = logOnPassword;
                        }
                        // Read outside the try block, so an unparseable setting throws a
                        // BusinessException to the caller instead of returning false.
                        dirEntry.AuthenticationType = (AuthenticationTypes)
                            HandlerSettings.LdapAuthenticationType;

                        _logger.Debug("Connecting to LDAP using Server");
                        try
                        {
                            // Any exception from the lookup is logged and yields false rather than
                            // propagating.
                            UserDto user = GetUser(logOnName, HandlerSettings.AppSettings, dirSearcher);
                            if (user != null && !String.IsNullOrEmpty(user.Id))
                            {
                                userid = user.Id;
                                isValidUser = true;
                            }
                        }
                        catch (Exception e)
                        {
                            _logger.Error(e);
                            isValidUser = false;

                        }
                    }
                }
            }

            return isValidUser;
        }
        /// <summary>
        /// Fills the searcher's filter from the template and runs the lookup. A missing template
        /// throws a BusinessException, which the caller's catch turns into false.
        /// </summary>
        private static UserDto GetUser(string logOnName, IDictionary<string, string> configurationSettings, KcsDirectorySearcher dirSearcher)
        {
            if(configurationSettings.Keys.Contains("LDAPUSERSEARCHQUERY"))
            {
                _logger.Debug("LDAPUSERSEARCHQUERY key found");
                string ldapUserSearchQuery = configurationSettings["LDAPUSERSEARCHQUERY"];
                ldapUserSearchQuery = ldapUserSearchQuery.Replace("%1%", EscapeLdapFilterValue(logOnName));
                dirSearcher.Filter = ldapUserSearchQuery;
            }
            else
            {
                throw new BusinessException("CE15039");
            }
            return dirSearcher.FindOne(configurationSettings);
        }

        /// <summary>
        /// Escapes the characters that carry meaning in a search filter as a backslash plus two hex
        /// digits and leaves all others unchanged. For example, a*b(c) becomes a\2ab\28c\29. Null
        /// or empty input is returned as is.
        /// </summary>
        private static string EscapeLdapFilterValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            var escaped = new StringBuilder();
            foreach (char character in value)
            {
                switch (character)
                {
                    case '\\': escaped.Append("\\5c"); break;
                    case '*': escaped.Append("\\2a"); break;
                    case '(': escaped.Append("\\28"); break;
                    case ')': escaped.Append("\\29"); break;
                    case '\0': escaped.Append("\\00"); break;
                    default: escaped.Append(character); break;
                }
            }
            return escaped.ToString();
        }
    }
}
