/*
 * Checks that the cache database set up in the installer can be reached, using the engine code
 * held in the "database" setting. Check sends the shared result object to one of three helpers,
 * for the codes SQL, ORA and MYS. Each helper compares the two password entries, builds a
 * connection string from the cache-prefixed settings and passes it to the matching connection test
 * in Global. Success starts false and only a helper whose test returns true raises it. When
 * Windows authentication is switched on, the helper writes integrated-security text into the
 * connection string in place of the user name and password.
 */
namespace Dorneno.Kcs.PrerequisiteCheck
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    public class PreDatabaseCache : IInstallationCheck
    {
        /// <summary>
        /// Every setting is read through the indexer, so a missing key throws KeyNotFoundException.
        /// Only the connection test calls sit inside a try block, so a missing key escapes from
        /// Check.
        /// </summary>
        public Dictionary<string, string> Settings { get; set; }   //Map of all the configuration fields added in the UI


        public InstallationCheckresult Check()
        {
            InstallationCheckresult checkResult = new InstallationCheckresult();

            // Success is left false on the default branch, after a password mismatch and after a
            // caught exception; only the helpers set it to true.
            checkResult.Success = false;
            checkResult.CheckName = "Cache database accessible";
            checkResult.CheckDescription = "Checking if the cache database is accessible";

            // The match is exact and case-sensitive, so a value such as "sql" or "" falls to the
            // default branch.
            switch (this.Settings["database"])
            {
                case "SQL":
                    this.CheckSql(checkResult);
                    return checkResult;

                case "ORA":
                    this.CheckOracle(checkResult);
                    return checkResult;

                case "MYS":
                    this.CheckMySql(checkResult);
                    return checkResult;

                default:
                    checkResult.Details = "Database type is not selected";
                    return checkResult;
            }
        }

        public void CheckSql(InstallationCheckresult result)
        {
            // The passwords are compared even when Windows authentication is on and no password
            // goes into the string; two empty entries count as a match.
            if (this.Settings["cachesqlPassword"] != this.Settings["cachesqlPassword2"])
            {
                result.Details = "Passwords do not match";
                return;
            }

            // Example: server "db01", database "kcs", user "sa" and password "pw" give
            // "SERVER=db01;DATABASE=kcs;USER=sa;PASSWORD=pw".
            StringWriter connectionString = new StringWriter();
            connectionString.Write("SERVER=");
            connectionString.Write(this.Settings["cachesqlServer"]);
            connectionString.Write(";DATABASE=");
            connectionString.Write(this.Settings["cachesqlDatabase"]);

            // With Windows authentication the same example becomes
            // "SERVER=db01;DATABASE=kcs;Integrated Security=yes", and the user and password
            // settings are not read.
            if (IsWindowsAuthenticateEnabled())
            {
                connectionString.Write(";Integrated Security=yes");
            }
            else
            {
                connectionString.Write(";USER=");
                connectionString.Write(this.Settings["cachesqlUser"]);
                connectionString.Write(";PASSWORD=");
                connectionString.Write(this.Settings["cachesqlPassword"]);
            }

            bool connected;
            try
            {
                // CheckSqlConnection returns true once NHibernate has built a session factory for
                // this string. Any exception from that build is caught below.
                connected = Global.CheckSqlConnection(connectionString.ToString());
            }
            catch (Exception exc)
            {
                // The connection string is shown in Details with the password masked.
                result.Details = exc.Message + "<br/>" + Global.HidePassword(connectionString.ToString(), this.Settings["cachesqlPassword"]);
                return;
            }

            // Success follows the return value of CheckSqlConnection. A thrown exception
            // produces failure.
            result.Success = connected;
        }

        /// <summary>
        /// The Oracle string takes the TNS name as its Data Source and always ends with a
        /// semicolon. For example, TNS "KCSDB", user "kcs" and password "pw" give "Data
        /// Source=KCSDB;User ID=kcs;PASSWORD=pw;".
        /// </summary>
        public void CheckOracle(InstallationCheckresult result)
        {
            if (this.Settings["cacheoraPassword"] != this.Settings["cacheoraPassword2"])
            {
                result.Details = "Passwords do not match";
                return;
            }

            StringWriter connectionString = new StringWriter();
            connectionString.Write("Data Source=");
            connectionString.Write(this.Settings["cacheoraTns"]);
            if (IsWindowsAuthenticateEnabled())
            {
                // With Windows authentication, the user is written as "/" and the password is left
                // empty.
                connectionString.Write(";User ID=/;PASSWORD=;Integrated Security=yes");
            }
            else
            {
                connectionString.Write(";User ID=");
                connectionString.Write(this.Settings["cacheoraUser"]);
                connectionString.Write(";PASSWORD=");
                connectionString.Write(this.Settings["cacheoraPassword"]);
            }
            connectionString.Write(";");

            try
            {
                // CheckOracleConnection goes further than the SQL and MySQL tests: it also opens a
                // session. If it throws, Success keeps the false value that Check set.
                result.Success = Global.CheckOracleConnection(connectionString.ToString());
            }
            catch (Exception exc)
            {
                // HidePassword replaces every occurrence of the password in the string with
                // "*****". When the password is empty, the string is returned unchanged.
                result.Details = exc.Message + "<br/>" + Global.HidePassword(connectionString.ToString(), this.Settings["cacheoraPassword"]);
                return;
            }
        }

        public void CheckMySql(InstallationCheckresult result)
        {
            if (this.Settings["cachemysPassword"] != this.Settings["cachemysPassword2"])
            {
                result.Details = "Passwords do not match";
                return;
            }

            StringWriter connectionString = new StringWriter();
            // MySQL uses UID and PWD. For example, server "db01", database "kcs", user "kcs" and
            // password "pw" give "SERVER=db01;DATABASE=kcs;UID=kcs;PWD=pw;".
            connectionString.Write("SERVER=");
            connectionString.Write(this.Settings["cachemysServer"]);
            connectionString.Write(";DATABASE=");
            connectionString.Write(this.Settings["cachemysDatabase"]);

            if (IsWindowsAuthenticateEnabled())
            {
                // Windows authentication writes a fixed UID of auth_windows, and the user and
                // password settings are skipped.
                connectionString.Write(";UID=auth_windows;IntegratedSecurity=yes");
            }
            else
            {
                connectionString.Write(";UID=");
                connectionString.Write(this.Settings["cachemysUser"]);
                connectionString.Write(";PWD=");
                connectionString.Write(this.Settings["cachemysPassword"]);
            }

            connectionString.Write(";");

            bool connected;
            try
            {
                connected = Global.CheckMySqlConnection(connectionString.ToString());
            }
            catch (Exception exc)
            {
                result.Details = exc.Message + "<br/>" + Global.HidePassword(connectionString.ToString(), this.Settings["cachemysPassword"]);
                return;
            }

            result.Success = connected;
        }

        /// <summary>
        /// The switch counts as on only when the setting is exactly "on". ContainsKey is checked
        /// first, so a missing key gives false instead of an exception.
        /// </summary>
        private bool IsWindowsAuthenticateEnabled()
        {
            return this.Settings.ContainsKey("window_authentication_check") && this.Settings["window_authentication_check"] == "on"; ;
        }
    }
}
