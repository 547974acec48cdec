/*
 * Checks that the configured directory server answers on the LDAP ports. Settings["directory"]
 * picks Active Directory ("MSAD") or Novell ("NED"). The matching server name is then tried on
 * port 389 and then on 636 through Global.CheckTcpConnectivity. Any exception, including one from
 * an absent settings key, is caught and turned into a failed result carrying the exception
 * message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dorneno.Kcs.Core;

namespace Dorneno.Kcs.PrerequisiteCheck
{
    public class PreDirectoryServer : IInstallationCheck
    {

        #region IInstallationCheck Members

        public Dictionary<string, string> Settings { get; set; }

        public InstallationCheckresult Check()
        {
            InstallationCheckresult result = new InstallationCheckresult();
            result.CheckName = "Directory Server";
            result.CheckDescription = "Check if connection to Directory is possible";
            // Success starts false, so an empty directory type or an empty server name reports
            // failure along with its message.
            result.Success = false;
            try
            {
                if (!string.IsNullOrEmpty(Settings["directory"]))
                {
                    if (Settings["directory"] == "MSAD")
                    {
                        if (!string.IsNullOrEmpty(Settings["activeDirectoryServer"]))
                        {
                            // Set to true before testing, so reaching either port leaves it true;
                            // only a failure on both ports resets it.
                            result.Success = true;
                            StringWriter error = new StringWriter();
                            // The && short-circuits, so port 636 is tried only when 389 fails, and
                            // both attempts receive the same error writer, whose text is added to
                            // Details.
                            if (!Global.CheckTcpConnectivity(Settings["activeDirectoryServer"], 389, error)
                                && !Global.CheckTcpConnectivity(Settings["activeDirectoryServer"], 636, error))
                            {
                                result.Details = string.Format("Could not connect to <b>{0}</b> on ports 389, 636<br/>{1}", Settings["activeDirectoryServer"], error.ToString());
                                result.Success = false;
                            }
                        }
                        else
                        {
                            result.Details = "Active directory server name or IP not specified";
                        }
                    }
                    else if (Settings["directory"] == "NED")
                    {
                        if (!string.IsNullOrEmpty(Settings["novellDirectoryServer"]))
                        {
                            result.Success = true;
                            StringWriter error = new StringWriter();
                            if (!Global.CheckTcpConnectivity(Settings["novellDirectoryServer"], 389, error)
                                && !Global.CheckTcpConnectivity(Settings["novellDirectoryServer"], 636, error))
                            {
                                result.Details = string.Format("Could not connect to <b>{0}</b> on ports 389, 636<br/>{1}", Settings["novellDirectoryServer"], error.ToString());
                                result.Success = false;
                            }
                        }
                        else
                        {
                            result.Details = "Novell directory server name or IP not specified";
                        }
                    }
                }
                else
                {
                    result.Details = "Type of directory server not chosen";
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Details = e.Message;
            }
            return result;
        }
        #endregion
    }
}
