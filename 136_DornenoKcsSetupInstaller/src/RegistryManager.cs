/*
 * Adjusts machine settings in the HKLM registry and moves database settings from older registry
 * keys into environment variables. ConvertRegistryToEnvironmentVariables is the main path. It
 * derives the database type with GetDatabaseTypeFromRegistry and copies the install folder and
 * instance id. It then calls GetConnectionStringInfo once per database key and stores the parsed
 * parts through EnvironmentVariableManager, passing server, database, user and password values
 * through Cryptographer.Encrypt. SetServiceRelatedTimeoutFromRegistry stands apart from that path.
 */
using Microsoft.Win32;
using log4net;
using Dorneno.Kcs.Setup.Common;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Setup.Installer
{
    class RegistryManager
    {
        internal static void SetServiceRelatedTimeoutFromRegistry()
        {
            // Opened writable. A missing key gives null, and nothing is written.
            RegistryKey localServicesControlReg = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control", true);
            if (localServicesControlReg != null)
            {
                // Windows reads ServicesPipeTimeout in milliseconds, so 300000 is five minutes.
                // SetValue converts the string to a DWORD because of the kind passed.
                localServicesControlReg.SetValue("ServicesPipeTimeout", "300000", RegistryValueKind.DWord);
                localServicesControlReg.Close();
            }
        }

        internal static void ConvertRegistryToEnvironmentVariables()
        {
            // The migration runs only while EnvironmentVariableManager.DatabaseType is empty and
            // the old keys yield a known driver; otherwise nothing is written.
            if(string.IsNullOrEmpty(EnvironmentVariableManager.DatabaseType)) {
                string databaseType = RegistryManager.GetDatabaseTypeFromRegistry();
                if(!string.IsNullOrEmpty(databaseType)) {
                    //Moves from old registry settings to env vars
                    RegistryKey kcsReg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Dorneno\KCS");
                    // Without the KCS key no variable at all is set, even though a database type
                    // was found.
                    if(kcsReg != null) {
                        // A missing value gives the empty default, and a value that is not a
                        // string gives null through the as cast.
                        string val = kcsReg.GetValue("InstallFolder", "") as string;
                        EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_Folder", val);

                        kcsReg.Close();
                        // The instance id is optional: if its key is missing, the remaining
                        // variables are still written.
                        kcsReg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Dorneno\KCS\KcsInstance");
                        if(kcsReg != null) {
                            val = kcsReg.GetValue("KcsInstanceId", "") as string;
                            EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_InstanceId", val);
                            kcsReg.Close();
                        }
                        
                        // These four variables are written empty.
                        EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_CustomerId", "");
                        EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_EnvironmentType", "");
                        EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_RabbitmqUrl", "");
                        EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_LoggingMode", "");
                        EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_DatabaseType", databaseType);
                        

                        string server = "";
                        string database = "";
                        string user = "";
                        string password = "";
                        string enableWinAuth = "";
                        // The callee resets all five outputs to empty first. A missing key or an
                        // unparsable string therefore leaves empty strings, which are still
                        // encrypted and stored.
                        RegistryManager.GetConnectionStringInfo(databaseType, @"SOFTWARE\Dorneno\KCS\Database", out server, out database
                            , out user, out password, out enableWinAuth);
                        // Server and the authentication flag are stored only for the main
                        // database. The values parsed for them from the other three keys are
                        // discarded.
                        EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_DatabaseServer", Cryptographer.Encrypt(server));
                        EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_EnableWindowAuthentication", enableWinAuth);
                        EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_DatabaseNative", Cryptographer.Encrypt(database));
                        EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_DatabaseNativeUser", Cryptographer.Encrypt(user));
                        EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_DatabaseNativePassword", Cryptographer.Encrypt(password));
                        //CDR
                        RegistryManager.GetConnectionStringInfo(databaseType, @"SOFTWARE\Dorneno\KCS\DatabaseCdr", out server, out database
                            , out user, out password, out enableWinAuth);
                        EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_DatabaseCdr", Cryptographer.Encrypt(database));
                        EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_DatabaseCdrUser", Cryptographer.Encrypt(user));
                        EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_DatabaseCdrPassword", Cryptographer.Encrypt(password));
                        //CACHE
                        RegistryManager.GetConnectionStringInfo(databaseType, @"SOFTWARE\Dorneno\KCS\DatabaseCache", out server, out database
                            , out user, out password, out enableWinAuth);
                        EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_DatabaseCache", Cryptographer.Encrypt(database));
                        EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_DatabaseCacheUser", Cryptographer.Encrypt(user));
                        EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_DatabaseCachePassword", Cryptographer.Encrypt(password));

                        //REPORT
                        RegistryManager.GetConnectionStringInfo(databaseType, @"SOFTWARE\Dorneno\KCS\DatabaseReport", out server, out database
                            , out user, out password, out enableWinAuth);
                        EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_DatabaseReport", Cryptographer.Encrypt(database));
                        EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_DatabaseReportUser", Cryptographer.Encrypt(user));
                        EnvironmentVariableManager.SetEnvironmentVariable("ALDEVIK_DatabaseReportPassword", Cryptographer.Encrypt(password));
                        
                    }
                }
            }
        }

        /// <summary>
        /// Maps the DriverClass value to SQL, ORA or MYS. A missing key or any other driver gives
        /// an empty string, which stops the migration.
        /// </summary>
        private static string GetDatabaseTypeFromRegistry()
        {
            string ret = "";
            RegistryKey databaseReg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Dorneno\KCS\Database");
            if (databaseReg != null)
            {
                string driverClass = databaseReg.GetValue("DriverClass", "") as string;
                if (driverClass == "NHibernate.Driver.SqlClientDriver")
                {
                    ret = "SQL";
                }
                else if (driverClass == "NHibernate.Driver.OracleClientDriver")
                {
                    ret = "ORA";
                }
                else if (driverClass == "NHibernate.Driver.MySqlDataDriver")
                {
                    ret = "MYS";
                }
            }
            return ret;
        }


        /// <summary>
        /// Splits a decrypted connection string on ';' and then '=' and reads the parts by
        /// position. SQL and MySQL strings are assumed to run server, database, user or integrated
        /// security, then password. Oracle strings are assumed to run data source, user, then
        /// password.
        /// </summary>
        private static void GetConnectionStringInfo(string databaseType, string registryPath, out string server, out string database, out string user, out string password, out string enableWinAuth)
        {
            server = "";
            database = "";
            user = "";
            password = "";
            enableWinAuth = "";
            // Any parse error, such as a missing part or an empty value, is caught here. Outputs
            // assigned before the error keep their values.
            try
            {
                var registryDB = Registry.LocalMachine.OpenSubKey(registryPath);
                string srcConnectionString = string.Empty;
                if (registryDB != null)
                {
                    srcConnectionString = registryDB.GetValue("ConnectionString", "") as string;
                    registryDB.Close();
                    // Decrypt runs only when the key exists. A missing key leaves the string
                    // empty, and the switch is skipped.
                    srcConnectionString = Cryptographer.Decrypt(srcConnectionString);

                }
                if (!string.IsNullOrEmpty(srcConnectionString))
                {
                    // A type other than the three codes matches no case, and all outputs stay
                    // empty.
                    switch (databaseType.ToUpperInvariant())
                    {
                        case "SQL":
                            //Server=...;Database=...;Integrated Security=SSPI; User ID=...;Password=...
                            string[] array = srcConnectionString.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                            // RemoveEmptyEntries leaves "Server=" with one part, so index 1 throws
                            // and parsing stops in the catch.
                            string[] serverValue = array[0].Split(new[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                            server = serverValue[1];
                            string[] dbValue = array[1].Split(new[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                            database = dbValue[1];
                            string[] usernameValue = array[2].Split(new[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                            // The key must equal "Integrated Security" exactly, with no leading
                            // space; in that case no user or password is read.
                            if (usernameValue[0] == "Integrated Security")
                            {
                                enableWinAuth = "true";
                            }
                            else
                            {
                                user = usernameValue[1];
                                // Example: "Server=s1;Database=d1;User ID=u;Password=a=b" splits
                                // into four parts. That gives server s1, database d1 and user u,
                                // and the password parts Password, a and b are joined back to a=b.
                                string[] passwordValue = array[3].Split(new[] { '=' }, StringSplitOptions.None);
                                // Passwords may contain '='; the parts after the key are joined
                                // back together. An empty password, as in "Password=", has an empty
                                // second part, so password stays "".
                                password = string.Join("=", passwordValue, 1, passwordValue.Length - 1);
                            }
                            break;
                        // Oracle strings carry no server part, so server stays empty and the data
                        // source fills database.
                        case "ORA":
                            array = srcConnectionString.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                            string[] dataSourceValue = array[0].Split(new[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                            database = dataSourceValue[1];
                            string[] usernameValueOracle = array[1].Split(new[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                            // A user value of exactly "/" is taken as Windows authentication, and
                            // no password is read.
                            if (usernameValueOracle[1] == "/")
                            {
                                enableWinAuth = "true";
                            }
                            else
                            {
                                user = usernameValueOracle[1];
                                string[] passwordValue = array[2].Split(new[] { '=' }, StringSplitOptions.None);
                                password = string.Join("=", passwordValue, 1, passwordValue.Length - 1);
                            }
                            break;
                        case "MYS":
                            //Server=...;Database=...;uid=...;pwd=...
                            string[] arrayMysql = srcConnectionString.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                            string[] serverValueMysql = arrayMysql[0].Split(new[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                            server = serverValueMysql[1];
                            string[] dbValueMysql = arrayMysql[1].Split(new[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                            database = dbValueMysql[1];
                            string[] usernameMysqlValue = arrayMysql[2].Split(new[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                            // A uid of exactly auth_windows sets the Windows authentication flag
                            // instead of a user.
                            if (usernameMysqlValue[1] == "auth_windows")
                            {
                                enableWinAuth = "true";
                            }
                            else
                            {
                                user = usernameMysqlValue[1];
                                string[] passwordValue = arrayMysql[3].Split(new[] { '=' }, StringSplitOptions.None);
                                password = string.Join("=", passwordValue, 1, passwordValue.Length - 1);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error goes to the console, not to the log.
                Console.WriteLine(ex.Message);
            }


        }

    }
}
