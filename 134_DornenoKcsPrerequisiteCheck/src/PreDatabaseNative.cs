/*
 * Tests whether the native database accepts a connection. Check reads Settings["database"] and
 * calls the SQL Server, Oracle or MySQL method, each of which fills the result it is given. Each
 * method rejects a password that differs from its confirmation. It then builds a connection string
 * from the nsql, nora or nmys keys and passes it to the matching Global test. Success is whatever
 * that test returns, and an exception leaves Success false with its message and a masked copy of
 * the connection string in Details. Settings must be set before Check runs.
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
    /// Check if the native database is accessible
    /// </summary>
    public class PreDatabaseNative : IInstallationCheck
    {
        #region IInstallationCheck Members

        public Dictionary<string,string> Settings { get; set; }

        public InstallationCheckresult Check()
        {
            InstallationCheckresult result = new InstallationCheckresult();
            // Success starts false so a password mismatch or an unknown database type reports
            // failure.
            result.Success = false;
            result.CheckName = "Native database accessible";
            result.CheckDescription = "Checking if the native database is accessible";
            // Matching is case-sensitive; any value other than "SQL", "ORA" or "MYS" only sets the
            // "not selected" message.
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
            // The two entries must be identical before a connection is attempted; a mismatch
            // returns with Success still false.
            if (Settings["nsqlPassword"] != Settings["nsqlPassword2"])
            {
                result.Details = "Passwords do not match";
                return;
            }
            // A start of -1 marks that no password is in the string, which MaskPassword treats as
            // nothing to hide.
            int passwordStart = -1;
            int passwordLength = 0;
            StringWriter sb = new StringWriter();
            sb.Write("SERVER=");
            sb.Write(Settings["nsqlServer"]);
            sb.Write(";DATABASE=");
            sb.Write(Settings["nsqlDatabase"]);
            if (IsWindowsAuthenticateEnabled())
            {
                sb.Write(";Integrated Security=yes");
            }
            else
            {
                sb.Write(";USER=");
                sb.Write(Settings["nsqlUser"]);
                sb.Write(";PASSWORD=");
                // The offset is read after "PASSWORD=" has been written, so it is the index of the
                // first password character and passwordLength is the number of characters the
                // password added.
                passwordStart = sb.GetStringBuilder().Length;
                sb.Write(Settings["nsqlPassword"]);
                passwordLength = sb.GetStringBuilder().Length - passwordStart;
            }
            try
            {
                // An exception keeps Success false; otherwise Success is the result of this call.
                result.Success = Global.CheckSqlConnection(sb.ToString());
            }
            catch (Exception e)
            {
                // Details shows the exception message followed by the connection string with the
                // password replaced.
                result.Details = e.Message + "<br/>" + MaskPassword(sb.ToString(), passwordStart, passwordLength);
                return;
            }
        }

        /// <summary>
        /// Validate a oracle connection
        /// </summary>
        public void CheckOracle(InstallationCheckresult result)
        {
            if (Settings["noraPassword"] != Settings["noraPassword2"])
            {
                result.Details = "Passwords do not match";
                return;
            }
            int passwordStart = -1;
            int passwordLength = 0;
            StringWriter sb = new StringWriter();
            sb.Write("Data Source=");
            sb.Write(Settings["noraTns"]);
            if (IsWindowsAuthenticateEnabled())
            {
                // Integrated security uses the user "/" with an empty password, and the offset
                // stays -1.
                sb.Write(";User ID=/;PASSWORD=;Integrated Security=yes");
            }
            else
            {
                sb.Write(";User ID=");
                sb.Write(Settings["noraUser"]);
                sb.Write(";PASSWORD=");
                passwordStart = sb.GetStringBuilder().Length;
                sb.Write(Settings["noraPassword"]);
                passwordLength = sb.GetStringBuilder().Length - passwordStart;
            }
            // The trailing semicolon comes after the password, so it is not part of the masked
            // span.
            sb.Write(";");

            try
            {
                result.Success = Global.CheckOracleConnection(sb.ToString());
            }
            catch (Exception e)
            {
                result.Details = e.Message + "<br/>" + MaskPassword(sb.ToString(), passwordStart, passwordLength);
                return;
            }
        }

		/// <summary>
		/// Validate a Mysql connection
		/// </summary>
		public void CheckMySql(InstallationCheckresult result)
		{
			if (Settings["nmysPassword"] != Settings["nmysPassword2"])
			{
				result.Details = "Passwords do not match";
				return;
			}
			int passwordStart = -1;
			int passwordLength = 0;
			StringWriter sb = new StringWriter();
			sb.Write("SERVER=");
			sb.Write(Settings["nmysServer"]);
			sb.Write(";DATABASE=");
			sb.Write(Settings["nmysDatabase"]);
			if (IsWindowsAuthenticateEnabled())
			{
				// Integrated security sends the fixed user name auth_windows and no password.
				sb.Write(";UID=auth_windows;IntegratedSecurity=yes");
			}
			else
			{
				sb.Write(";UID=");
				sb.Write(Settings["nmysUser"]);
				sb.Write(";PWD=");
				// Example: server "db", database "n" and user "u" give
				// "SERVER=db;DATABASE=n;UID=u;PWD=" of length 31, so passwordStart is 31, and a
				// password "p1" makes passwordLength 2, with the closing semicolon landing at
				// index 33.
				passwordStart = sb.GetStringBuilder().Length;
				sb.Write(Settings["nmysPassword"]);
				passwordLength = sb.GetStringBuilder().Length - passwordStart;
			}
			sb.Write(";");

			try
			{
				result.Success = Global.CheckMySqlConnection(sb.ToString());
			}
			catch (Exception e)
			{
				result.Details = e.Message + "<br/>" + MaskPassword(sb.ToString(), passwordStart, passwordLength);
				return;
			}
		}

		/// <summary>
		/// Check if the windows authentication for sql server is enabled or not
		/// Here is a risk to the null value. Thus, the variable is defined as below.
		/// </summary>
		private bool IsWindowsAuthenticateEnabled()
        {
            // Only the exact string "on" counts; the ContainsKey test means an absent key yields
            // false rather than a KeyNotFoundException.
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
            // No recorded password means the connection string is returned as it is.
            if (start < 0)
            {
                return connectionString;
            }
            // Cuts out exactly the recorded password characters and inserts eight asterisks, so
            // the masked text is the same length whatever the password length.
            return connectionString.Remove(start, length).Insert(start, "********");
        }
        #endregion
    }
}
