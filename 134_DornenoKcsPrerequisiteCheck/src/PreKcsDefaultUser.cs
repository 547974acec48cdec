/*
 * Validates the default user entered for setup: kcsusername and kcspassword must both be
 * non-empty, and the password must pass Core.Global.PasswordPolicy.IsValid. Each failure sets
 * Success false with a message, and an exception is reported with its message and stack trace.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core;

namespace Dorneno.Kcs.PrerequisiteCheck
{
	public class PreKcsDefaultUser : IInstallationCheck
	{
		#region IInstallationCheck Members

		/// <summary>
		/// Collection of settings represented as key-value pair.
		/// </summary>
		public Dictionary<string, string> Settings { get; set; }
		#endregion

		/// <summary>
		/// Checks if the ALDEVIK user and password is valid.
		/// </summary>
		public InstallationCheckresult Check()
		{
			InstallationCheckresult result = new InstallationCheckresult();
			result.CheckName = "ALDEVIK default user";
			result.CheckDescription = "Checking ALDEVIK default user validity";
			// Success starts true and each failing rule clears it, so a filled-in name with a
			// password the policy accepts passes.
			result.Success = true;

			try
			{
					if (!string.IsNullOrEmpty(Settings["kcsusername"]) && !string.IsNullOrEmpty(Settings["kcspassword"]))
					{
							// The password is trimmed before the policy test, so leading or
							// trailing spaces are not counted, while the emptiness test above uses
							// the untrimmed value.
							if (!Core.Global.PasswordPolicy.IsValid((Settings["kcspassword"]).Trim()))
							{				
								// The listed rules are fixed text here and are not read from the
								// policy object.
								result.Details = "Password must use a following combination: <br/>* Minimum 8 character <br/>* Atleast 1 upper case letters (A to Z)<br/>* Atleast 1 lower case letters (a to z)<br/>* Atleast 1 number (0 to 9)<br/>* Atleast 1 special character";
								result.Success = false;
							}
					}
					else
					{
						result.Details = "ALDEVIK default user name and password must be specified";
						result.Success = false;
					}
			}
			catch (Exception e)
			{
				result.Success = false;
				result.Details = e.Message + "<br/>" + e.StackTrace;
			}

			return result;
		}
	}
}
