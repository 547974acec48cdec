/*
 * Sends each trace event as an email with a plain-text and an HTML view, through an SmtpClient
 * that takes its server settings from application configuration. Recipients come from the To, CC
 * and Bcc properties, which fall back lazily to the listener's configuration attributes of the
 * same names. Events from the "Dorneno.Shared" source are skipped, and send failures are traced
 * under that same source, so this listener does not mail its own failures.
 */
using System;
using System.Diagnostics;
using System.Net.Mail;

namespace Dorneno.Shared.Logging
{
    /// <summary>
    /// Permet d'enregistrer les messages sur un serveur SMTP.
    /// </summary>
    public class SmtpTraceListener : TraceListenerBase
    {
        private const string ToAttribute = "to";
        private const string CCAttribute = "cc";
        private const string BccAttribute = "bcc";
        
        /// <summary>
        /// Null means not yet read; the getters fill these from Attributes on first access, and a
        /// value set earlier takes precedence.
        /// </summary>
        private string to;
        private string cc;
        private string bcc;
        private static readonly ITracer trace = Tracer.Create("Dorneno.Shared");
        private static readonly string appName = AppDomain.CurrentDomain.FriendlyName;

        public SmtpTraceListener() { }

        public SmtpTraceListener(string recipients)
        {
            To = recipients;
        }

        public string To
        {
            get
            {
                // A missing attribute leaves the field null, so the lookup repeats on every read.
                if (this.to == null)
                    this.to = GetAttributeValue(ToAttribute, null);

                return this.to;
            }
            set
            {
                this.to = value;
            }
        }

        public string CC
        {
            get
            {
                if (this.cc == null)
                    this.cc = GetAttributeValue(CCAttribute, null);

                return this.cc;
            }
            set
            {
                this.cc = value;
            }
        }

        public string Bcc
        {
            get
            {
                if (this.bcc == null)
                    this.bcc = GetAttributeValue(BccAttribute, null);

                return this.bcc;
            }
            set
            {
                this.bcc = value;
            }
        }

        /// <summary>
        /// Declaring these names lets to, cc and bcc be accepted as attributes in configuration.
        /// </summary>
        protected override string[] GetSupportedAttributes()
        {
            return new string[] { ToAttribute, CCAttribute, BccAttribute };
        }

        protected override void TraceInternal(TraceEventData e, string message)
        {
            // The source goes first, e.g. source S and type Error give "[S] Error message from "
            // followed by the app domain's friendly name.
            string subject = String.Format("[{2}] {0} message from {1}", e.Type, appName, e.Source);

            string formatText = "\r\n<p>{0}</p>\r\n<p><small>{1:u}</small></p>\r\n";
            // The message is HTML-encoded only for the HTML view; the plain-text view receives it
            // unchanged.
            string content = String.Format(formatText, Common.HtmlEncode(message), DateTimeOffset.Now);

            SendEmailMessage(subject, message, content);
        }

        protected override void TraceInternal(TraceEventData e, object data)
        {

            if (data is Exception)
            {
                Exception ex = (Exception)data;

                // The exception subject names the exception type, e.g. "[S] Error
                // InvalidOperationException in " followed by the domain name.
                string subject = String.Format("[{3}] {0} {1} in {2}", e.Type, ex.GetType().Name, appName, e.Source);

                string formatText = "\r\n<pre>{0}</pre>\r\n<p><small>{1:u}</small></p>\r\n";
                string content = String.Format(formatText, Common.HtmlEncode(ex.ToString()), DateTimeOffset.Now);
                SendEmailMessage(subject, ex.ToString(), content);
            }
            else
            {
                // Data that is not an exception goes to the base handling instead of being mailed
                // here.
                base.TraceInternal(e, data);
            }
        }

        protected override bool ShouldTrace(TraceEventCache cache, string source, TraceEventType type, int id,
            string message, object[] args, object data1, object[] data)
        {
            // Blocks the listener's own source so the error traced in SendEmailMessage is not
            // mailed back through this listener.
            if (source == "Dorneno.Shared")
                return false;

            return base.ShouldTrace(cache, source, type, id, message, args, data1, data);
        }

        private string GetAttributeValue(string name, string defaultValue)
        {
            return Attributes[name] ?? defaultValue;
        }

        private void SendEmailMessage(String subject, String text, String html)
        {
            try
            {
                using (MailMessage email = new MailMessage())
                {
                    // To must hold at least one address; otherwise Add throws and the catch below
                    // traces the error.
                    email.To.Add(To);
                    if (!string.IsNullOrEmpty(CC))
                        email.CC.Add(CC);
                    if (!string.IsNullOrEmpty(Bcc))
                        email.Bcc.Add(Bcc);
                    
                    email.Subject = subject;
                    email.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(text, null, "text/plain"));
                    email.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(html, null, "text/html"));

                    using (SmtpClient client = new SmtpClient())
                    {
                        client.Send(email);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged, not rethrown, so a send error does not propagate to the
                // code that traced.
                trace.Error(ex);
            }
        }
    }
}
