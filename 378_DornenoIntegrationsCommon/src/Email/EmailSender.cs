/*
 * Sends one HTML mail over SMTP and gives up after ten seconds. Callers set the properties and
 * then await Send. Send splits To into mailToList, builds the message and the client, and races
 * the send against a delay. mailToList is shared state: Send fills it and CreateMailMessage reads
 * it, so the split must happen before the message is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Threading.Tasks;

namespace Dorneno.Integrations.Common.Email
{
    public class EmailSender
    {
        private const int TIME_OUT = 10; // seconds 

        private List<string> mailToList = new List<string>();
        private char separator = ',';

        public string From { get; set; }

        public string Host { get; set; }

        public int? Port { get; set; }

        public string To { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public List<string> Attachments { get; set; }

        public char Separator
        {
            get { return this.separator; }
            set { this.separator = value; }
        }

        public string UserName { get; set; }

        public string Password { get; set; }

        public async Task Send()
        {
            // To must not be null. Empty entries are dropped, so "a,,b" with ',' as the separator
            // gives two recipients.
            this.mailToList = this.To.Split(new[] { this.separator }, StringSplitOptions.RemoveEmptyEntries).ToList();

            using (MailMessage message = this.CreateMailMessage())
            using (SmtpClient client = this.CreateSmtpClient())
            {
                var taskSendMail = client.SendMailAsync(message);
                // WhenAny returns whichever task finishes first, either the send or the ten-second
                // delay.
                var complete = await Task.WhenAny(taskSendMail, Task.Delay(TimeSpan.FromSeconds(TIME_OUT)));

                if (complete == taskSendMail)
                {
                    // Awaiting the finished send task rethrows any SMTP failure to the caller.
                    await complete;
                }
                else
                {
                    // On timeout the pending send is cancelled before the exception is thrown, and
                    // the using blocks then dispose the message and the client.
                    client.SendAsyncCancel();
                    throw new Exception("Cancelled to send mail due to timeout.");
                }
            }
        }

        private SmtpClient CreateSmtpClient()
        {
            SmtpClient client = new SmtpClient
            {
                Host = this.Host
            };
            if (string.IsNullOrEmpty(this.UserName) == false &&
                string.IsNullOrEmpty(this.Password) == false)
            {
                client.Credentials = new NetworkCredential(this.UserName, this.Password);
                // SSL is turned on only together with credentials, so a send with no user name or
                // no password goes without SSL.
                client.EnableSsl = true;
            }
            if (this.Port != null)
            {
                // A Port of zero or less is ignored the same way as null, and the client keeps its
                // default port.
                if (this.Port > 0)
                {
                    client.Port = this.Port.Value;
                }
            }

            // Gives the same ten seconds in milliseconds: 10 × 1000 = 10000.
            client.Timeout = (int)TimeSpan.FromSeconds(TIME_OUT).TotalMilliseconds;

            return client;
        }

        private MailMessage CreateMailMessage()
        {
            MailMessage mail = new MailMessage();
            foreach (string item in this.mailToList)
            {
                mail.To.Add(item);
            }
            
            // From must hold a valid address, or MailAddress throws before anything is sent.
            mail.From = new MailAddress(this.From);

            mail.Subject = this.Subject;
            mail.Body = this.Body;

            mail.Priority = MailPriority.High;
            mail.BodyEncoding = System.Text.Encoding.UTF8;
            mail.IsBodyHtml = true;

            if (this.Attachments != null)
            {
                foreach (string item in this.Attachments)
                {
                    // Each entry is read as a file path and attached with a generic binary content
                    // type.
                    Attachment attachment = new Attachment(item, "application/octet-stream");
                    mail.Attachments.Add(attachment);
                }
            }
            
            return mail;
        }
    }
}
