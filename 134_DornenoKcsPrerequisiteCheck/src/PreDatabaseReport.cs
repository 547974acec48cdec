/*
 * Checks that the report database configured in the installer can be reached, using the engine
 * code in the "database" setting. Check passes one result object to the SQL, ORA or MYS helper.
 * Each helper compares the password entries, builds a connection string from the report-prefixed
 * settings and runs the matching Global connection test. Success starts false and is set true only
 * after a test returns true. A test that returns false, or throws, ends the helper early. A
 * missing settings key outside the try blocks throws KeyNotFoundException out of Check.
 */
namespace Dorneno.Kcs.PrerequisiteCheck
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    public class PreDatabaseReport : IInstallationCheck
    {
        public Dictionary<string, string> Settings { get; set; }   //Map of all the configuration fields added in the UI


        public InstallationCheckresult Check()
        {
            InstallationCheckresult checkResult = new InstallationCheckresult();

            // This stays false on the default branch, after a password mismatch and after an
            // exception; each of these paths except a plain false result also fills Details.
            checkResult.Success = false;
            checkResult.CheckName = "Report database accessible";
            checkResult.CheckDescription = "Checking if the report database is accessible";

            // Only the exact codes "SQL", "ORA" and "MYS" are accepted. Any other value, an empty
            // string included, reports that no database type was chosen.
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
            // The two entries must match exactly even when Windows authentication means the
            // password is not used.
            if (this.Settings["reportsqlPassword"] != this.Settings["reportsqlPassword2"])
            {
                result.Details = "Passwords do not match";
                return;
            }

            // Example: server "rep01", database "reports", user "sa" and password "pw" give
            // "SERVER=rep01;DATABASE=reports;USER=sa;PASSWORD=pw". This string has no trailing
            // semicolon.
            StringWriter connectionString = new StringWriter();
            connectionString.Write("SERVER=");
            connectionString.Write(this.Settings["reportsqlServer"]);
            connectionString.Write(";DATABASE=");
            connectionString.Write(this.Settings["reportsqlDatabase"]);

            if (IsWindowsAuthenticateEnabled())
            {
                // The user and password settings are not read on this branch.
                connectionString.Write(";Integrated Security=yes");
            }
            else
            {
                connectionString.Write(";USER=");
                connectionString.Write(this.Settings["reportsqlUser"]);
                connectionString.Write(";PASSWORD=");
                connectionString.Write(this.Settings["reportsqlPassword"]);
            }

            try
            {
                result.Success = Global.CheckSqlConnection(connectionString.ToString());
                // A false result returns here with Details still unset, so no message is shown for
                // it.
                if (!result.Success)
                {
                    return;
                }
            }
            catch (Exception exc)
            {
                // Details includes the connection string with the password masked.
                result.Details = exc.Message + "<br/>" + Global.HidePassword(connectionString.ToString(), this.Settings["reportsqlPassword"]);
                return;
            }

            // Reached only when CheckSqlConnection returned true without throwing.
            result.Success = true;
        }

        public void CheckOracle(InstallationCheckresult result)
        {
            if (this.Settings["reportoraPassword"] != this.Settings["reportoraPassword2"])
            {
                result.Details = "Passwords do not match";
                return;
            }

            StringWriter connectionString = new StringWriter();
            connectionString.Write("Data Source=");
            connectionString.Write(this.Settings["reportoraTns"]);
            // The Oracle string always ends with ";". For example, TNS "REPDB", user "rep" and
            // password "pw" give "Data Source=REPDB;User ID=rep;PASSWORD=pw;". Windows
            // authentication writes User ID as "/" with an empty password.
            if (IsWindowsAuthenticateEnabled())
            {
                connectionString.Write(";User ID=/;PASSWORD=;Integrated Security=yes");
            }
            else
            {
                connectionString.Write(";User ID=");
                connectionString.Write(this.Settings["reportoraUser"]);
                connectionString.Write(";PASSWORD=");
                connectionString.Write(this.Settings["reportoraPassword"]);
            }
            connectionString.Write(";");

            try
            {
                // The Oracle test opens a session as well as building the session factory, so it
                // reaches further than the SQL and MySQL tests.
                result.Success = Global.CheckOracleConnection(connectionString.ToString());
                if (!result.Success)
                {
                    return;
                }
            }
            catch (Exception exc)
            {
                // The password is masked everywhere it appears in the string. If the password
                // setting is empty, the string is shown as it is.
                result.Details = exc.Message + "<br/>" + Global.HidePassword(connectionString.ToString(), this.Settings["reportoraPassword"]);
                return;
            }

            result.Success = true;
        }

        public void CheckMySql(InstallationCheckresult result)
        {
            if (this.Settings["reportmysPassword"] != this.Settings["reportmysPassword2"])
            {
                result.Details = "Passwords do not match";
                return;
            }

            StringWriter connectionString = new StringWriter();
            // Example: server "rep01", database "reports", user "rep" and password "pw" give
            // "SERVER=rep01;DATABASE=reports;UID=rep;PWD=pw;".
            connectionString.Write("SERVER=");
            connectionString.Write(this.Settings["reportmysServer"]);
            connectionString.Write(";DATABASE=");
            connectionString.Write(this.Settings["reportmysDatabase"]);

            if (IsWindowsAuthenticateEnabled())
            {
                // Windows authentication writes a fixed UID of auth_windows instead of the
                // configured user.
                connectionString.Write(";UID=auth_windows;IntegratedSecurity=yes");
            }
            else
            {
                connectionString.Write(";UID=");
                connectionString.Write(this.Settings["reportmysUser"]);
                connectionString.Write(";PWD=");
                connectionString.Write(this.Settings["reportmysPassword"]);
            }

            connectionString.Write(";");

            try
            {
                result.Success = Global.CheckMySqlConnection(connectionString.ToString());
                if (!result.Success)
                {
                    return;
                }
            }
            catch (Exception exc)
            {
                // If reading the password key itself throws here, that exception is not caught and
                // leaves the method.
                result.Details = exc.Message + "<br/>" + Global.HidePassword(connectionString.ToString(), this.Settings["reportmysPassword"]);
                return;
            }

            result.Success = true;
        }

        private bool IsWindowsAuthenticateEnabled()
        {
            // The setting must be exactly "on". A missing key gives false without throwing.
            return this.Settings.ContainsKey("window_authentication_check") && this.Settings["window_authentication_check"] == "on"; ;
        }
    }
}
