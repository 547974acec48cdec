using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using System.Xml.Xsl;

using log4net;

namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// Shared string, path, date and environment helpers of the KCS components.
    /// </summary>
    public static class StringFunctions
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(StringFunctions));

        private static readonly Dictionary<EntityFqdn, string> _entityFqdnNames = typeof(EntityFqdn).GetFields(BindingFlags.Public | BindingFlags.Static)
            .ToDictionary(f => (EntityFqdn)f.GetValue(null), f => (f.GetCustomAttribute<EnumMemberAttribute>()?.Value ?? f.Name).Replace('_', '.'));

        private static bool _environmentVariablesAvailable;

        #region Entity names

        /// <summary>
        /// Gives the fully qualified type name of the entity, for example
        /// "Dorneno.Kcs.Persons.Entities.Person" for EntityFqdn.Person.
        /// </summary>
        public static string ToString(EntityFqdn entityFqdn)
        {
            string name;
            return _entityFqdnNames.TryGetValue(entityFqdn, out name) ? name : entityFqdn.ToString();
        }

        /// <summary>
        /// Reads a fully qualified entity name, written with dots or with underscores, or an
        /// EntityFqdn member name. A name that matches no entity gives NotFoundEntity.
        /// </summary>
        public static EntityFqdn ToEntityFqdn(this string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                string name = value.Trim().Replace('_', '.');
                foreach (KeyValuePair<EntityFqdn, string> pair in _entityFqdnNames)
                {
                    if (string.Equals(pair.Value, name, StringComparison.OrdinalIgnoreCase))
                    {
                        return pair.Key;
                    }
                }
                EntityFqdn result;
                if (Enum.TryParse(value.Trim(), true, out result) && Enum.IsDefined(typeof(EntityFqdn), result))
                {
                    return result;
                }
            }
            return EntityFqdn.NotFoundEntity;
        }

        #endregion

        #region Text

        public static string Encrypt(this string value)
        {
            return Cryptographer.Encrypt(value);
        }

        public static string EncryptOrDecryptUsingXOR(string value)
        {
            const string key = "Dorneno.Kcs";
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            StringBuilder result = new StringBuilder(value.Length);
            for (int i = 0; i < value.Length; i++)
            {
                result.Append((char)(value[i] ^ key[i % key.Length]));
            }
            return result.ToString();
        }

        public static string ReplaceDoubleQuote(string value, char replacement = '\'')
        {
            return string.IsNullOrEmpty(value) ? value : value.Replace('"', replacement);
        }

        /// <summary>
        /// Removes each prefix in turn when the value starts with it, for example
        /// { "+31", "00", "0" } turns "+310612345678" into "612345678".
        /// </summary>
        public static string RemoveStringsFromStart(string[] prefixes, string value)
        {
            if (string.IsNullOrEmpty(value) || prefixes == null)
            {
                return value;
            }
            foreach (string prefix in prefixes)
            {
                if (!string.IsNullOrEmpty(prefix) && value.StartsWith(prefix, StringComparison.Ordinal))
                {
                    value = value.Substring(prefix.Length);
                }
            }
            return value;
        }

        public static bool IsDate(string value, out DateTime date)
        {
            return DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out date);
        }

        public static bool IsNumber(string value)
        {
            return !string.IsNullOrEmpty(value) && Regex.IsMatch(value.Trim(), @"^\d+$");
        }

        public static bool IsValidEmail(string email)
        {
            return !string.IsNullOrWhiteSpace(email) && Regex.IsMatch(email.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        public static string GenerateCharacterGuid()
        {
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Gives the href values of the anchors in the html, in document order.
        /// </summary>
        public static List<string> GetLinksFromHtml(string html)
        {
            List<string> links = new List<string>();
            if (!string.IsNullOrEmpty(html))
            {
                foreach (Match match in Regex.Matches(html, "<a\\s[^>]*?href\\s*=\\s*(?:\"([^\"]*)\"|'([^']*)'|([^\\s>]+))", RegexOptions.IgnoreCase))
                {
                    links.Add(match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Success ? match.Groups[2].Value : match.Groups[3].Value);
                }
            }
            return links;
        }

        #endregion

        #region Xslt

        /// <summary>
        /// Applies the xslt to the xml and returns the result without an xml declaration.
        /// </summary>
        public static string Transform(string xslt, string xml)
        {
            XslCompiledTransform transform = LoadXslt(xslt);
            XmlWriterSettings settings = transform.OutputSettings.Clone();
            settings.OmitXmlDeclaration = true;
            settings.ConformanceLevel = ConformanceLevel.Auto;
            using (StringWriter output = new StringWriter())
            {
                using (XmlReader input = XmlReader.Create(new StringReader(xml)))
                using (XmlWriter writer = XmlWriter.Create(output, settings))
                {
                    transform.Transform(input, null, writer);
                }
                return output.ToString();
            }
        }

        /// <summary>
        /// Applies the xslt to the xml and returns the output as the stylesheet writes it (text
        /// output stays plain text).
        /// </summary>
        public static string TransformToText(string xslt, string xml)
        {
            XslCompiledTransform transform = LoadXslt(xslt);
            using (StringWriter output = new StringWriter())
            {
                using (XmlReader input = XmlReader.Create(new StringReader(xml)))
                {
                    transform.Transform(input, null, output);
                }
                return output.ToString();
            }
        }

        private static XslCompiledTransform LoadXslt(string xslt)
        {
            XslCompiledTransform transform = new XslCompiledTransform();
            using (XmlReader reader = XmlReader.Create(new StringReader(xslt)))
            {
                transform.Load(reader);
            }
            return transform;
        }

        #endregion

        #region Dates

        /// <summary>
        /// Counts the working days (Monday to Friday, not a holiday) from the start date to the end
        /// date. The end day counts; the start day counts only when firstDayAsBusinessDay is set.
        /// </summary>
        public static int GetBusinessDays(this DateTime startDate, DateTime endDate, List<DateTime> holidays, bool firstDayAsBusinessDay)
        {
            return CountDays(startDate, endDate, holidays, firstDayAsBusinessDay, true);
        }

        /// <summary>
        /// Counts the weekend days and holidays from the start date to the end date, with the same
        /// bounds as GetBusinessDays.
        /// </summary>
        public static int GetNonBusinessDays(DateTime startDate, DateTime endDate, List<DateTime> holidays, bool firstDayAsBusinessDay)
        {
            return CountDays(startDate, endDate, holidays, firstDayAsBusinessDay, false);
        }

        private static int CountDays(DateTime startDate, DateTime endDate, List<DateTime> holidays, bool firstDayAsBusinessDay, bool businessDays)
        {
            int count = 0;
            DateTime day = firstDayAsBusinessDay ? startDate.Date : startDate.Date.AddDays(1);
            for (; day <= endDate.Date; day = day.AddDays(1))
            {
                bool isBusinessDay = day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday
                    && (holidays == null || !holidays.Any(h => h.Date == day));
                if (isBusinessDay == businessDays)
                {
                    count++;
                }
            }
            return count;
        }

        #endregion

        #region Paths

        /// <summary>
        /// The install folder of the application, from ALDEVIK_Folder.
        /// </summary>
        public static string GetApplicationInstallFolderPath()
        {
            return EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_Folder");
        }

        /// <summary>
        /// The Temp folder under the install folder, created on first use.
        /// </summary>
        public static string GetApplicationTempFolderPath()
        {
            string path = Path.Combine(GetApplicationInstallFolderPath(), "Temp");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        public static string GetPhysicalPathForWeb()
        {
            return Path.Combine(GetApplicationInstallFolderPath(), "Web", "Dorneno.Kcs.Web");
        }

        /// <summary>
        /// The address a mail's image is fetched from: a web address, or a file inside the web's
        /// folder <paramref name="cachingFolder"/>; any other source gives null and is not fetched.
        /// </summary>
        public static Uri ResolveImageUri(string imagePathUrl, string cachingFolder)
        {
            Uri uri = ToAbsoluteUri(imagePathUrl);
            if (uri == null) return null;
            if (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps) return uri;
            if (!uri.IsFile) return null;
            Uri cacheUri = ToAbsoluteUri(GetPhysicalPathForWeb() + "/" + cachingFolder);
            if (cacheUri == null || !cacheUri.IsFile) return null;
            string cacheRoot = Path.GetFullPath(cacheUri.LocalPath).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            string target = Path.GetFullPath(uri.LocalPath);
            return target.StartsWith(cacheRoot, StringComparison.OrdinalIgnoreCase) ? uri : null;
        }

        private static Uri ToAbsoluteUri(string path)
        {
            Uri uri;
            if (Uri.TryCreate(path, UriKind.Absolute, out uri)) return uri;
            try
            {
                return new Uri(Path.GetFullPath(path));
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static string GetPhysicalPathForManagementConsole()
        {
            return Path.Combine(GetApplicationInstallFolderPath(), "Web", "Dorneno.Kcs.Web.ManagementConsole");
        }

        /// <summary>
        /// The OData address of the system components web api under the application url
        /// (ALDEVIK_ApplicationUrl), ending in a slash so that entity sets can be appended.
        /// </summary>
        public static string GetOdataUrl()
        {
            return (EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_ApplicationUrl") ?? string.Empty).TrimEnd('/') + "/Dorneno.Kcs.SystemComponents.WebApi/odata/";
        }

        /// <summary>
        /// The full path of a stored file in the upload folder, or an empty string when it is not
        /// there.
        /// </summary>
        public static string GetPhysicalFileName(string fileName, string folderPath)
        {
            if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(folderPath))
            {
                return string.Empty;
            }
            string path = Path.Combine(folderPath, fileName);
            return File.Exists(path) ? path : string.Empty;
        }

        /// <summary>
        /// Copies the fonts shipped in the install folder (Resources\Fonts) to the fonts folder of
        /// the user that runs the component, so that reports and documents can render them.
        /// </summary>
        public static void InstallFonts()
        {
            try
            {
                string source = Path.Combine(GetApplicationInstallFolderPath() ?? string.Empty, "Resources", "Fonts");
                if (!Directory.Exists(source))
                {
                    return;
                }
                string target = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
                if (string.IsNullOrEmpty(target))
                {
                    target = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fonts");
                }
                Directory.CreateDirectory(target);
                foreach (string font in Directory.GetFiles(source))
                {
                    string destination = Path.Combine(target, Path.GetFileName(font));
                    if (!File.Exists(destination))
                    {
                        File.Copy(font, destination);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        #endregion

        #region Environment and database

        /// <summary>
        /// Waits (at most ten seconds, once per process) until ALDEVIK_DatabaseType is set, so that
        /// settings are not read before the environment is in place.
        /// </summary>
        public static void WaitForEnvironmentVariables()
        {
            for (int i = 0; !_environmentVariablesAvailable && i < 10; i++)
            {
                if (Environment.GetEnvironmentVariable("ALDEVIK_DatabaseType") != null
                    || Environment.GetEnvironmentVariable("ALDEVIK_DatabaseType", EnvironmentVariableTarget.Machine) != null)
                {
                    break;
                }
                _logger.Debug("Waiting for environment variable ALDEVIK_DatabaseType");
                Thread.Sleep(1000);
            }
            _environmentVariablesAvailable = true;
        }

        /// <summary>
        /// True when the native database can be opened.
        /// </summary>
        public static bool CheckDatabaseConnectionHealth()
        {
            return CanConnect(EnvironmentVariablesManager.NativeConnectionString);
        }

        public static bool ReadinessCheck()
        {
            return CheckDatabaseConnectionHealth();
        }

        /// <summary>
        /// True when every configured database (native, cdr, cache, report) can be opened.
        /// </summary>
        public static bool CheckDatabaseConnection()
        {
            string[] connectionStrings =
            {
                EnvironmentVariablesManager.NativeConnectionString,
                EnvironmentVariablesManager.CDRConnectionString,
                EnvironmentVariablesManager.CacheConnectionString,
                EnvironmentVariablesManager.ReportConnectionString
            };
            return connectionStrings.Where(c => !string.IsNullOrEmpty(c)).All(CanConnect);
        }

        /// <summary>
        /// Waits until the databases can be opened, trying every ten seconds for at most ten
        /// minutes.
        /// </summary>
        public static void CheckConnectionsAndRetry()
        {
            for (int attempt = 1; attempt <= 60; attempt++)
            {
                if (CheckDatabaseConnection())
                {
                    _logger.Info("Database connections are healthy");
                    return;
                }
                _logger.WarnFormat("Database connections are not available (attempt {0})", attempt);
                Thread.Sleep(10000);
            }
        }

        private static bool CanConnect(string connectionString)
        {
            try
            {
                if (string.IsNullOrEmpty(connectionString))
                {
                    return false;
                }
                string databaseType = (EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_DatabaseType") ?? string.Empty).ToUpperInvariant();
                string typeName = databaseType == "MYS" ? "MySql.Data.MySqlClient.MySqlConnection, MySql.Data"
                    : databaseType == "ORA" ? "Oracle.ManagedDataAccess.Client.OracleConnection, Oracle.ManagedDataAccess"
                    : "System.Data.SqlClient.SqlConnection, System.Data, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                using (DbConnection connection = (DbConnection)Activator.CreateInstance(Type.GetType(typeName, true)))
                {
                    connection.ConnectionString = connectionString;
                    connection.Open();
                    return true;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                return false;
            }
        }

        #endregion
    }
}
