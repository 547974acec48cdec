/*
 * Checks that the chosen mail system can be used. For Exchange ("EX") it opens a TCP connection to
 * the exchange server on the configured sender port, defaulting to 25. For "GW" and "EWS" it
 * reports success without any network test. Exceptions, such as one from an absent settings key,
 * become a failed result carrying the message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;

namespace Dorneno.Kcs.PrerequisiteCheck
{
    public class PreMailSending : IInstallationCheck
    {

        #region IInstallationCheck Members

        public Dictionary<string, string> Settings { get; set; }

        public InstallationCheckresult Check()
        {
            InstallationCheckresult result = new InstallationCheckresult();
            result.CheckName = "Sending mail";
            result.CheckDescription = "Checking if sending mail is possible";
            result.Success = false;
            try
            {
                if (!string.IsNullOrEmpty(Settings["mail"]))
                {
                    if (Settings["mail"] == "EX")
                    {
                        if (!string.IsNullOrEmpty(Settings["exchangeServer"]))
                        {
                            int port = 25;
                            // An empty port setting keeps 25. A value that does not parse makes
                            // TryParse set port to 0, so it is put back to 25. Example: "587"
                            // gives 587, while "" or "abc" gives 25.
                            if (!string.IsNullOrEmpty(Settings["exchangeSenderServerPort"]) && !int.TryParse(Settings["exchangeSenderServerPort"], out port))
                            {
                                port = 25;
                            }

                            // Success is raised before the test so that only a failed connection
                            // clears it.
                            result.Success = true;
                            StringWriter error = new StringWriter();
                            if (!Global.CheckTcpConnectivity(Settings["exchangeServer"], port, error))
                            {
                                result.Details = string.Format("Could not connect to <b>{0}</b> on port {1} (SMTP)<br/>{2}", Settings["exchangeServer"], port, error.ToString());
                                result.Success = false;
                            }
                        }
                        else
                        {
                            result.Details = "Exchange server name or IP not specified";
                        }
                    }
                    // This is a separate if rather than an else, but a value of "EX" cannot also
                    // equal "GW" or "EWS", so the two branches never both apply.
                    if (Settings["mail"] == "GW" || Settings["mail"] == "EWS")
                    {
                        result.Success = true;
                    }
                }
                else
                {
                    result.Details = "Type of mail server not chosen";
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
