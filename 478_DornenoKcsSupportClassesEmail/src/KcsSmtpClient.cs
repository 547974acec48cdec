/*
 * Thin wrapper over System.Net.Mail.SmtpClient for sending mail and preparing connection settings.
 * The client is created once, either with default settings or with a host and port. Every Send
 * call reapplies credentials, delivery method and SSL to that client before sending, so the
 * settings from one call remain for the next.
 */
using System.Net;
using System.Net.Mail;

namespace Dorneno.Kcs.SupportClasses.Email
{

    public interface IKcsSmtpClient : System.IDisposable
    {
        void Send(MailMessage mailMessage, bool useDefaultCredential, NetworkCredential networkCredential, SmtpDeliveryMethod smtpDelivery, bool enableSsl);

        bool CheckConnection(string host, int port, bool useDefaultCredential, NetworkCredential networkCredential, SmtpDeliveryMethod smtpDelivery, bool enableSsl);
    }

    public sealed class KcsSmtpClient : System.IDisposable, IKcsSmtpClient
    {
        private SmtpClient client;

        public KcsSmtpClient()
        {
            client = new SmtpClient();
        }

        public KcsSmtpClient(string host, int port)
        {
            client = new SmtpClient(host, port);
        }

        /// <summary>
        /// When useDefaultCredential is false, the given credential is assigned, even if it is
        /// null; when it is true, UseDefaultCredentials is switched on instead. Exceptions from
        /// SmtpClient.Send propagate to the caller.
        /// </summary>
        public void Send(MailMessage mailMessage, bool useDefaultCredential, NetworkCredential networkCredential, SmtpDeliveryMethod smtpDelivery, bool enableSsl)
        {
            if (!useDefaultCredential)
            {
                client.Credentials = networkCredential;
            }
            else
            {
                client.UseDefaultCredentials = useDefaultCredential;
            }

            client.DeliveryMethod = smtpDelivery;
            client.EnableSsl = enableSsl;
            client.Send(mailMessage);
        }

        #region IDisposable Members

        /******** This class implements the dispose pattern properly *********/


        public void Dispose()
        {
            if (client != null)
            {
                client.Dispose();
                // Nulled after disposal so that a second Dispose call does nothing.
                client = null;
            }

            System.GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// Builds a separate SmtpClient for host and port, applies the same credential, delivery
        /// and SSL rules as Send, and then disposes it; the instance's own client is left
        /// untouched.
        /// </summary>
        public bool CheckConnection(string host, int port, bool useDefaultCredential, NetworkCredential networkCredential, SmtpDeliveryMethod smtpDelivery, bool enableSsl)
        {
            SmtpClient temp = new SmtpClient(host, port);
            if (!useDefaultCredential)
            {
                temp.Credentials = networkCredential;
            }
            else
            {
                temp.UseDefaultCredentials = useDefaultCredential;
            }

            temp.DeliveryMethod = smtpDelivery;
            temp.EnableSsl = enableSsl;
            temp.Dispose();

            return temp != null;
        }
    }
}
