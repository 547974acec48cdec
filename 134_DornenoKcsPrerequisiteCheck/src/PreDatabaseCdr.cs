/*
 * Checks that the CDR database can be reached by building a connection string from the settings
 * and handing it to the matching Global connection test. Check creates the result and reads
 * Settings["database"] to pick the SQL Server, Oracle or MySQL branch. That branch fills in
 * Success and Details on the same result object. Each branch first compares the password with its
 * confirmation. It then writes the string with either integrated security or the user and
 * password, recording where the password sits so MaskPassword can hide it in any error text.
 * Settings must be assigned before Check is called.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core;
using System.IO;
using System.Security.Principal;
using System.Security.Permissions;

namespace Dorneno.Kcs.PrerequisiteCheck
{
    /// <summary>
    /// Check if the cdr database is accessible
    /// </summary>
    public class PreDatabaseCdr : IInstallationCheck
    {
        #region IInstallationCheck Members

        /// <summary>
        /// Assigned by the caller before Check; the indexer lookups below throw
        /// KeyNotFoundException for any key the chosen branch needs that is absent.
        /// </summary>
        public Dictionary<string,string> Settings { get; set; }

        public InstallationCheckresult Check()
        {
             InstallationCheckresult result = new InstallationCheckresult();
            // Success starts false, so the default branch and every early exit report failure
            // unless a branch sets it.
            result.Success = false;
            result.CheckName = "Cdr database accessible";
            result.CheckDescription = "Checking if the cdr database is accessible";
            // The selector is case-sensitive: only "SQL", "ORA" and "MYS" run a test, and an
            // empty, null or other value takes the default branch.
            switch (Settings["database"])
            {
                case "SQL":
                    CheckSql(result);
                    break;
                case "ORA":
                    CheckOracle(result);
                    break;
				case "MYS":
					CheckMySql(result);
					break;
				default:
                    result.Details = "Database type is not selected";
                    break;
            }
            return result;
        }


        /// <summary>
        /// Validate a sql connection
        /// </summary>
        public void CheckSql(InstallationCheckresult result)
        {
            // The confirmation must match exactly before any connection is tried; on a mismatch
            // Success stays false and no connection string is built.
            if (Settings["csqlPassword"] != Settings["csqlPassword2"])
            {
                result.Details = "Passwords do not match";
                return;
            }
            // passwordStart stays -1 when integrated security is used, which tells MaskPassword
            // there is nothing to hide.
            int passwordStart = -1;
            int passwordLength = 0;
            StringWriter sb = new StringWriter();
            sb.Write("SERVER=");
            sb.Write(Settings["csqlServer"]);
            sb.Write(";DATABASE=");
            sb.Write(Settings["csqlDatabase"]);
            if (IsWindowsAuthenticateEnabled())
            {
                sb.Write(";Integrated Security=yes");
            }
            else
            {
                sb.Write(";USER=");
                sb.Write(Settings["csqlUser"]);
                sb.Write(";PASSWORD=");
                // The offset is taken after "PASSWORD=" is written, so it points at the first
                // password character. Example: server "s", database "d" and user "u" give
                // "SERVER=s;DATABASE=d;USER=u;PASSWORD=" of length 36, so passwordStart is 36, and
                // a password "abc" makes passwordLength 3.
                passwordStart = sb.GetStringBuilder().Length;
                sb.Write(Settings["csqlPassword"]);
                passwordLength = sb.GetStringBuilder().Length - passwordStart;
            }
            try
            {
                // An exception or a false result keeps Success false.
                result.Success = Global.CheckSqlConnection(sb.ToString());
                if (!result.Success)
                {
                    return;
                }
            }
            catch (Exception e)
            {
                // The exception text is shown together with the connection string, with the
                // password span replaced by asterisks.
                result.Details = e.Message + "<br/>" + MaskPassword(sb.ToString(), passwordStart, passwordLength);
                return;
            }
            result.Success = true;
        }

        /// <summary>
        /// Validate a oracle connection
        /// </summary>
        public void CheckOracle(InstallationCheckresult result)
        {
            if (Settings["coraPassword"] != Settings["coraPassword2"])
            {
                result.Details = "Passwords do not match";
                return;
            }
            int passwordStart = -1;
            int passwordLength = 0;
            StringWriter sb = new StringWriter();
            sb.Write("Data Source=");
            sb.Write(Settings["coraTns"]);
            if (IsWindowsAuthenticateEnabled())
            {
                // With integrated security the user is given as "/" with an empty password, and no
                // offset is recorded.
                sb.Write(";User ID=/;PASSWORD=;Integrated Security=yes");
            }
            else
            {
                sb.Write(";User ID=");
                sb.Write(Settings["coraUser"]);
                sb.Write(";PASSWORD=");
                passwordStart = sb.GetStringBuilder().Length;
                sb.Write(Settings["coraPassword"]);
                passwordLength = sb.GetStringBuilder().Length - passwordStart;
            }
            // The closing semicolon is written after the password, so it falls outside the masked
            // span.
            sb.Write(";");

            try
            {
                result.Success = Global.CheckOracleConnection(sb.ToString());
                if (!result.Success)
                {
                    return;
                }
            }
            catch (Exception e)
            {
                result.Details = e.Message + "<br/>" + MaskPassword(sb.ToString(), passwordStart, passwordLength);
                return;
            }
            result.Success = true;
        }

		/// <summary>
		/// Validate a Mysql connection
		/// </summary>
		public void CheckMySql(InstallationCheckresult result)
		{
			if (Settings["cmysPassword"] != Settings["cmysPassword2"])
			{
				result.Details = "Passwords do not match";
				return;
			}
			int passwordStart = -1;
			int passwordLength = 0;
			StringWriter sb = new StringWriter();
			sb.Write("SERVER=");
			sb.Write(Settings["cmysServer"]);
			sb.Write(";DATABASE=");
			sb.Write(Settings["cmysDatabase"]);
			if (IsWindowsAuthenticateEnabled())
			{
				// With integrated security the user is the fixed name auth_windows and no password
				// is written.
				sb.Write(";UID=auth_windows;IntegratedSecurity=yes");
			}
			else
			{
				sb.Write(";UID=");
				sb.Write(Settings["cmysUser"]);
				sb.Write(";PWD=");
				passwordStart = sb.GetStringBuilder().Length;
				sb.Write(Settings["cmysPassword"]);
				passwordLength = sb.GetStringBuilder().Length - passwordStart;
			}
			sb.Write(";");

			try
			{
				result.Success = Global.CheckMySqlConnection(sb.ToString());
				if (!result.Success)
				{
					return;
				}
			}
			catch (Exception e)
			{
				result.Details = e.Message + "<br/>" + MaskPassword(sb.ToString(), passwordStart, passwordLength);
				return;
			}
			result.Success = true;
		}

        /// <summary>
        /// Check if the windows authentication for sql server is enabled or not
        /// Here is a risk to the null value. Thus, the variable is defined as below.
        /// </summary>
        private bool IsWindowsAuthenticateEnabled()
        {
            // Only the exact value "on" enables integrated security; ContainsKey guards the
            // lookup, so an absent key gives false instead of an exception.
            if (Settings.ContainsKey("window_authentication_check") && Settings["window_authentication_check"] == "on")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Replace the password part of a connection string for display
        /// </summary>
        private static string MaskPassword(string connectionString, int start, int length)
        {
            // A negative start means no password was written, so the string is returned unchanged.
            if (start < 0)
            {
                return connectionString;
            }
            // Removes exactly the recorded span and puts eight asterisks in its place, so the
            // shown text does not reveal the password length; in the example above "abc" at offset
            // 36 becomes "********".
            return connectionString.Remove(start, length).Insert(start, "********");
        }
        #endregion
    }
}
