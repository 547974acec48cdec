/*
 * Reads runtime settings from environment variables and turns them into database connection
 * strings, an authentication mode and a container flag, caching each result in static fields. All
 * reads and writes go through GetEnvironmentVariable and SetEnvironmentVariable. These use machine
 * scope when IsTargetMachine finds ALDEVIK_DatabaseType there, and process scope otherwise. Each
 * connection-string property builds its value on first read from its own database, user and
 * password variables plus the shared server, Windows-authentication and type variables. Outside a
 * container those values are decrypted first. The value is kept until a setter replaces it.
 */
using log4net;
using System;

namespace Dorneno.Kcs.Core.Global
{
    public class EnvironmentVariablesManager
    {
        /// <summary>
        /// Used only to log exceptions raised while reading or writing environment variables.
        /// </summary>
        private static ILog _log = LogManager.GetLogger(typeof(EnvironmentVariablesManager));

        private static string _nativeConnectionString;

        private static string _cdrConnectionString;

        private static string _cacheConnectionString;

        private static string _reportConnectionString;

        /// <summary>
        /// Null until the first read of IsTargetMachine, then fixed for the life of the process.
        /// </summary>
        private static bool? _isTargetMachine;

        private static bool? _isContainerEnvironment;

        /// <summary>
        /// None means "not resolved yet". SetAuthenticationMode never leaves it at None, so the
        /// lookup runs at most once unless it throws.
        /// </summary>
        private static ALDEVIKAuthenticationMode _aldevikAuthenticationMode = ALDEVIKAuthenticationMode.None;

        public static string NativeConnectionString
        {
            get
            {
                // An empty result, such as one from an unknown database type, is not cached, so
                // each later read tries again.
                if (string.IsNullOrEmpty(_nativeConnectionString))
                {
                    _nativeConnectionString = GetConnectionString(GetEnvironmentVariable("ALDEVIK_DatabaseNative"), GetEnvironmentVariable("ALDEVIK_DatabaseNativeUser"), GetEnvironmentVariable("ALDEVIK_DatabaseNativePassword"));
                }
                return _nativeConnectionString;
            }
            // Assigning null or empty makes the next read rebuild the string from the environment.
            set
            {
                _nativeConnectionString = value;
            }
        }

        public static string CDRConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(_cdrConnectionString))
                {
                    // Same lazy pattern as NativeConnectionString, fed by the ALDEVIK_DatabaseCdr
                    // variables.
                    _cdrConnectionString = GetConnectionString(GetEnvironmentVariable("ALDEVIK_DatabaseCdr"), GetEnvironmentVariable("ALDEVIK_DatabaseCdrUser"), GetEnvironmentVariable("ALDEVIK_DatabaseCdrPassword"));
                }
                return _cdrConnectionString;
            }
            set
            {
                _cdrConnectionString = value;
            }
        }

        public static string CacheConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(_cacheConnectionString))
                {
                    // Same lazy pattern, fed by the ALDEVIK_DatabaseCache variables.
                    _cacheConnectionString = GetConnectionString(GetEnvironmentVariable("ALDEVIK_DatabaseCache"), GetEnvironmentVariable("ALDEVIK_DatabaseCacheUser"), GetEnvironmentVariable("ALDEVIK_DatabaseCachePassword"));
                }
                return _cacheConnectionString;
            }
            set
            {
                _cacheConnectionString = value;
            }
        }

        public static string ReportConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(_reportConnectionString))
                {
                    // Same lazy pattern, fed by the ALDEVIK_DatabaseReport variables.
                    _reportConnectionString = GetConnectionString(GetEnvironmentVariable("ALDEVIK_DatabaseReport"), GetEnvironmentVariable("ALDEVIK_DatabaseReportUser"), GetEnvironmentVariable("ALDEVIK_DatabaseReportPassword"));
                }
                return _reportConnectionString;
            }
            set
            {
                _reportConnectionString = value;
            }
        }

        /// <summary>
        /// The presence of ALDEVIK_DatabaseType at machine level decides whether every other variable
        /// is read from and written to machine scope instead of process scope.
        /// </summary>
        private static bool? IsTargetMachine
        {
            get
            {
                if (!_isTargetMachine.HasValue)
                {
                    // Called once, before the scope decision is made and cached.
                    StringFunctions.WaitForEnvironmentVariables();
                    // Reads Environment directly instead of GetEnvironmentVariable, because that
                    // method itself depends on this property.
                    _isTargetMachine = Environment.GetEnvironmentVariable("ALDEVIK_DatabaseType", EnvironmentVariableTarget.Machine) != null;
                }
                return _isTargetMachine;
            }
        }

        public static bool? IsContainerEnvironment
        {
            get
            {
                if (!_isContainerEnvironment.HasValue)
                {
                    // True only when ALDEVIK_EnvironmentType equals "container", ignoring case. Any
                    // other value or a missing variable gives false.
                    _isContainerEnvironment = !string.IsNullOrEmpty(GetEnvironmentVariable("ALDEVIK_EnvironmentType")) && string.Compare(GetEnvironmentVariable("ALDEVIK_EnvironmentType"), "container", ignoreCase: true) == 0;
                }
                return _isContainerEnvironment;
            }
        }

        public static ALDEVIKAuthenticationMode ALDEVIKAuthenticationMode
        {
            get
            {
                // Resolves the mode on first access; later reads return the cached value.
                if (_aldevikAuthenticationMode == ALDEVIKAuthenticationMode.None)
                {
                    SetAuthenticationMode();
                }
                return _aldevikAuthenticationMode;
            }
        }

        public static string GetEnvironmentVariable(string name)
        {
            string result = string.Empty;
            try
            {
                // A missing variable comes back as null, not empty. Empty is returned only when
                // the lookup threw and the error was logged.
                result = (IsTargetMachine.GetValueOrDefault() ? Environment.GetEnvironmentVariable(name, EnvironmentVariableTarget.Machine) : Environment.GetEnvironmentVariable(name));
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
            return result;
        }

        public static void SetEnvironmentVariable(string name, string value)
        {
            try
            {
                // Errors are logged and swallowed, so a failed write is not reported to the
                // caller.
                if (IsTargetMachine.GetValueOrDefault())
                {
                    Environment.SetEnvironmentVariable(name, value, EnvironmentVariableTarget.Machine);
                }
                else
                {
                    Environment.SetEnvironmentVariable(name, value);
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }

        private static string GetConnectionString(string database, string user, string password)
        {
            string connectionString = string.Empty;
            string databaseServer = GetEnvironmentVariable("ALDEVIK_DatabaseServer");
            // Convert.ToBoolean turns a missing (null) value into false. Text other than true or
            // false, in any letter case, throws FormatException.
            bool isWindowAuthenticationEnabled = Convert.ToBoolean(GetEnvironmentVariable("ALDEVIK_EnableWindowAuthentication"));
            string databaseType = GetEnvironmentVariable("ALDEVIK_DatabaseType");
            bool? isContainerEnvironment = IsContainerEnvironment;
            // After its getter runs, IsContainerEnvironment always has a value, so this reduces to
            // "not a container". In that case server, database, user and password are passed
            // through Cryptographer.Decrypt, while container values are used as read.
            if (isContainerEnvironment.GetValueOrDefault() == false && isContainerEnvironment.HasValue)
            {
                databaseServer = Cryptographer.Decrypt(databaseServer);
                database = Cryptographer.Decrypt(database);
                user = Cryptographer.Decrypt(user);
                password = Cryptographer.Decrypt(password);
            }
            // A missing ALDEVIK_DatabaseType makes ToUpperInvariant throw here. An unknown type
            // returns an empty string, so the getter will try again on the next read.
            switch (databaseType.ToUpperInvariant())
            {
                // The type is compared upper-cased, so "sql" and "Sql" both select SQL Server.
                case "SQL":
                    return GetSqlConnectionString(databaseServer, database, user, password, isWindowAuthenticationEnabled);
                case "ORA":
                    // The Oracle string ignores ALDEVIK_DatabaseServer and uses the database
                    // variable as its Data Source.
                    return GetOracleConnectionString(database, user, password, isWindowAuthenticationEnabled);
                case "MYS":
                    return GetMySqlConnectionString(databaseServer, database, user, password, isWindowAuthenticationEnabled);
                default:
                    return connectionString;
            }
        }

        private static string GetSqlConnectionString(string server, string database, string user, string password, bool isWindowAuthenticationEnabled)
        {
            System.IO.StringWriter stringWriter = new System.IO.StringWriter();
            stringWriter.Write("DATA SOURCE=");
            stringWriter.Write(server);
            stringWriter.Write(";INITIAL CATALOG=");
            stringWriter.Write(database);
            if (isWindowAuthenticationEnabled)
            {
                // With Windows authentication, user and password are left out. Example: "DATA
                // SOURCE=srv;INITIAL CATALOG=db;Integrated Security=yes;ENLIST=False;Connection
                // Timeout=30".
                stringWriter.Write(";Integrated Security=yes");
            }
            else
            {
                stringWriter.Write(";USER ID=");
                stringWriter.Write(user);
                stringWriter.Write(";PASSWORD=");
                stringWriter.Write(password);
            }
            // ENLIST=False stops connections from joining an ambient transaction automatically.
            stringWriter.Write(";ENLIST=False");
            stringWriter.Write(";Connection Timeout=30");
            return stringWriter.ToString();
        }

        private static string GetOracleConnectionString(string dbNative, string user, string password, bool isWindowAuthenticationEnabled)
        {
            System.IO.StringWriter stringWriter = new System.IO.StringWriter();
            stringWriter.Write("Data Source=");
            stringWriter.Write(dbNative);
            if (isWindowAuthenticationEnabled)
            {
                // Integrated mode writes the fixed "User ID=/" with an empty password alongside
                // Integrated Security.
                stringWriter.Write(";User ID=/;PASSWORD=;Integrated Security=yes");
            }
            else
            {
                stringWriter.Write(";User ID=");
                stringWriter.Write(user);
                stringWriter.Write(";PASSWORD=");
                stringWriter.Write(password);
            }
            stringWriter.Write(";ENLIST=False;Pooling=true;");
            return stringWriter.ToString();
        }

        private static string GetMySqlConnectionString(string server, string database, string user, string password, bool isWindowAuthenticationEnabled)
        {
            System.IO.StringWriter stringWriter = new System.IO.StringWriter();
            stringWriter.Write("SERVER=");
            stringWriter.Write(server);
            stringWriter.Write(";DATABASE=");
            stringWriter.Write(database);
            if (isWindowAuthenticationEnabled)
            {
                // Windows mode writes the fixed user name auth_windows instead of the configured
                // user.
                stringWriter.Write(";UID=auth_windows;IntegratedSecurity=yes");
            }
            else
            {
                stringWriter.Write(";UID=");
                stringWriter.Write(user);
                stringWriter.Write(";PWD=");
                stringWriter.Write(password);
            }
            stringWriter.Write(";auto enlist=false;");
            return stringWriter.ToString();
        }

        /// <summary>
        /// The default is SSO, so an empty or unrecognised ALDEVIK_AuthenticationMode value still
        /// resolves to SSO.
        /// </summary>
        private static void SetAuthenticationMode()
        {
            _aldevikAuthenticationMode = ALDEVIKAuthenticationMode.SSO;
            string environmentVariable = GetEnvironmentVariable("ALDEVIK_AuthenticationMode");
            // Whitespace-only counts as missing. Matching is case-insensitive, so "oidc" selects
            // OIDC.
            if (!string.IsNullOrWhiteSpace(environmentVariable))
            {
                switch (environmentVariable.ToUpperInvariant())
                {
                    case "ADFS":
                        _aldevikAuthenticationMode = ALDEVIKAuthenticationMode.ADFS;
                        break;
                    case "SSO":
                        _aldevikAuthenticationMode = ALDEVIKAuthenticationMode.SSO;
                        break;
                    case "OIDC":
                        _aldevikAuthenticationMode = ALDEVIKAuthenticationMode.OIDC;
                        break;
                    case "SAML2":
                        _aldevikAuthenticationMode = ALDEVIKAuthenticationMode.SAML2;
                        break;
                }
            }
        }
    }
}
