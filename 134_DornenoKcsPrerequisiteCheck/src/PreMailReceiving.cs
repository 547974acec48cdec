/*
 * Tests whether incoming mail can be reached for the mail system chosen in the "mail" setting.
 * "EX" needs an Exchange server name and a TCP connection to its IMAP port. "GW" and "EWS" pass
 * without a connection test. Any other non-empty value leaves Success false with no Details.
 * Success starts false, and exceptions replace Details with the message only.
 */
namespace Dorneno.Kcs.PrerequisiteCheck
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Class to check if KCS server is able to get mails
    /// </summary>
    public class PreMailReceiving : IInstallationCheck
    {
        public Dictionary<string, string> Settings { get; set; }   //Map of all the configuration fields added in the UI

        public InstallationCheckresult Check()
        {
            InstallationCheckresult checkResult = new InstallationCheckresult();

            checkResult.CheckName = "Receiving mail";
            checkResult.CheckDescription = "Checking if receiving mail is possible";

            // This stays false when the Exchange server name is empty, when no mail type is set
            // and when the type is not recognised.
            checkResult.Success = false;

            try
            {
                if (!String.IsNullOrEmpty(Settings["mail"]))
                {
                    if (Settings["mail"] == "EX")
                    {
                        if (!String.IsNullOrEmpty(Settings["exchangeServer"]))
                        {
                            int port = 143; //Default value
                            // An empty port setting keeps 143. Text that does not parse, such as
                            // "abc", leaves TryParse having set port to 0, so 143 is restored.
                            // "993" gives 993.
                            if (!String.IsNullOrEmpty(Settings["exchangeReceiverServerPort"]) && !int.TryParse(Settings["exchangeReceiverServerPort"], out port))
                            {
                                port = 143; //Default value
                            }

                            checkResult.Success = true;
                            StringWriter connectErrors = new StringWriter();
                            // CheckTcpConnectivity opens and closes an IPv4 TCP socket to the
                            // server. Any exception message from it is written into connectErrors.
                            if (!Global.CheckTcpConnectivity(Settings["exchangeServer"], port, connectErrors))
                            {
                                checkResult.Details = String.Format("Could not connect to <b>{0}</b> on port {1} (IMAP)<br/>{2}", Settings["exchangeServer"], port, connectErrors.ToString());
                                checkResult.Success = false;
                            }
                        }
                        else
                        {
                            checkResult.Details = "Exchange server name or IP not specified";
                        }
                    }

                    // Both tests run one after the other; the value "EX" fails this one, so the
                    // Exchange result is kept.
                    if (Settings["mail"] == "GW" || Settings["mail"] == "EWS")
                    {
                        //No connectivity check for these mail types
                        checkResult.Success = true;
                    }
                }
                else
                {
                    checkResult.Details = "Type of mail server not chosen";
                }
            }
            catch (Exception exc)
            {
                checkResult.Success = false;
                // Unlike most other checks, only the exception message goes into Details, without
                // the stack trace.
                checkResult.Details = exc.Message;
            }

            return checkResult;
        }
    }
}
