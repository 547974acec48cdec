using Dorneno.Kcs.Configuration;
using System.Data.SqlTypes;

namespace Dorneno.Kcs.Email.Send
{
    /// <summary>
    /// Get configured account against location of email (it means from where email has to be send)
    /// </summary>
    public class ConfigureSendMailInformation
    {
        /// <summary>
        /// Fetch smtp details
        /// </summary>
        public string SmtpHost { get; set; }

        /// <summary>
        /// Fetch smtp details
        /// </summary>
        public string SmtpPort { get; set; }

        /// <summary>
        /// Fetch smtp details
        /// </summary>
        public string SmtpUser { get; set; }

        /// <summary>
        /// Fetch smtp details
        /// </summary>
        public string SmtpPassword { get; set; }

        /// <summary>
        /// Fetch smtp details
        /// </summary>
        public string MailSenderFrom { get; set; }

        /// <summary>
        /// Fetch smtp details
        /// </summary>
        public bool UseSsl { get; set; }

        /// <summary>
        /// Fetch exchange details
        /// </summary>
        public string ExchangeServer { get; set; }

        /// <summary>
        /// Fetch exchange details
        /// </summary>
        public string ExchangeLogin { get; set; }

        /// <summary>
        /// Fetch exchange details
        /// </summary>
        public string ExchangePassword { get; set; }

        /// <summary>
        /// Fetch exchange details
        /// </summary>
        public string ExchangeDomain { get; set; }

        /// <summary>
        /// Set smtp details
        /// </summary>
        /// <param name="sendViaExternalEmail">is external email mus tbe used</param>
        private void SetMailConfiguration(bool sendViaExternalEmail)
        {
            SmtpHost = HandlerSettings.MailSenderServer;
            // With external email the SMTP login and password come from the external account,
            // while host, port and SSL stay those of the main mail server.
            SmtpUser = sendViaExternalEmail ? HandlerSettings.ExternalEmailUserName : HandlerSettings.MailSenderLogin;
            SmtpPassword = sendViaExternalEmail ? HandlerSettings.ExternalEmailPassword : HandlerSettings.MailSenderPassword;
            SmtpPort = HandlerSettings.MailSenderPortNumber;
            UseSsl = HandlerSettings.MailSenderEnableSsl;
            // The sender address switches together with the credentials, so the external account
            // always sends under the external address.
            MailSenderFrom = sendViaExternalEmail ? HandlerSettings.SendViaEnternalEmail : HandlerSettings.MailSenderFrom;
        }

        /// <summary>
        /// Set exchange server details
        /// </summary>
        /// <param name="sendViaExternalEmail">is external email must be used</param>
        private void SetExchangeConfiguration(bool sendViaExternalEmail)
        {
            ExchangeServer = HandlerSettings.ExchangeServer;
            // External email reuses the same external login and password for Exchange, but server
            // and domain stay the Exchange ones.
            ExchangePassword = sendViaExternalEmail ? HandlerSettings.ExternalEmailPassword : HandlerSettings.ExchangePassword;
            ExchangeLogin = sendViaExternalEmail ? HandlerSettings.ExternalEmailUserName : HandlerSettings.ExchangeLogOnName;
            ExchangeDomain = HandlerSettings.ExchangeDomain;
            MailSenderFrom = sendViaExternalEmail ? HandlerSettings.SendViaEnternalEmail : HandlerSettings.MailSenderFrom;
        }

        /// <summary>
        /// The userId and sessionId arguments are not read here; the account comes only from
        /// HandlerSettings.
        /// </summary>
        public void FetchConfiguredAccountAgainstLocation(string userId, string sessionId, bool sendViaExternalEmail, bool isFromExchange = false)
        {

            // Exchange and SMTP fill separate property sets, so only the set for the chosen
            // transport is populated and the other keeps its previous values.
            if (isFromExchange)
            {
                SetExchangeConfiguration(sendViaExternalEmail);
                return;
            }

            SetMailConfiguration(sendViaExternalEmail);
        }
    }
}
