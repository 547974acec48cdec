/*
 * Prepares outgoing mail. UpdateMailMessageForAppointment turns a MailMessage into a meeting
 * request: it adds an iCalendar text/calendar view and then an HTML copy of the body. The other
 * helpers fill System.Net.Mail or Exchange Web Services address collections, either from a
 * semicolon-separated string or from a list. The appointment helper reads the subject, body,
 * sender and first recipient from the MailMessage, so these must be set before it runs. The
 * address helpers only add to the collection they are given, and they do nothing when the
 * collection or the input is null or empty.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Email.Messages;
using Microsoft.Exchange.WebServices.Data;

namespace Dorneno.Kcs.Email.Send
{
    public static class EmailHelper
    {
        public static void UpdateMailMessageForAppointment(MailMessage mailMessage, SendEmailRequest requestMessage)
        {
            // Does nothing when either argument is null. Otherwise it expects a non-null body and
            // subject, a From address and at least one To address.
            if (mailMessage != null && requestMessage != null)
            {
                var icalendar = new StringBuilder();
                icalendar.AppendLine("BEGIN:VCALENDAR");
                icalendar.AppendLine("PRODID:- Dorneno KCS");
                icalendar.AppendLine("VERSION:2.0");
                icalendar.AppendLine("METHOD:REQUEST");
                icalendar.AppendLine("BEGIN:VEVENT");
                // Start and end are converted to UTC. In this custom format T and Z are written
                // literally, giving eight date digits, T, six time digits, then Z.
                icalendar.AppendLine(string.Format(CultureInfo.InvariantCulture, "DTSTART:{0:yyyyMMddTHHmmssZ}", requestMessage.AppointmentStart.ToUniversalTime()));
                icalendar.AppendLine(string.Format(CultureInfo.InvariantCulture, "DTSTAMP:{0:yyyyMMddTHHmmssZ}", DateTime.UtcNow));
                icalendar.AppendLine(string.Format(CultureInfo.InvariantCulture, "DTEND:{0:yyyyMMddTHHmmssZ}", requestMessage.AppointmentEnd.ToUniversalTime()));
                icalendar.AppendLine("LOCATION:");
                // A new Guid is used on every call, so two calls for the same appointment produce
                // two unrelated event identifiers.
                icalendar.AppendLine(string.Format(CultureInfo.InvariantCulture, "UID:{0}@calendar.example", Guid.NewGuid()));
                // The body is escaped in the same way as the summary.
                icalendar.AppendLine(string.Format(CultureInfo.InvariantCulture, "DESCRIPTION:{0}", EncodeSummary(mailMessage.Body)));
                // EncodeSummary throws on a null value, so a MailMessage with a null Subject or
                // Body fails here.
                icalendar.AppendLine(string.Format(CultureInfo.InvariantCulture, "SUMMARY:{0}", EncodeSummary(mailMessage.Subject)));
                icalendar.AppendLine(string.Format(CultureInfo.InvariantCulture, "ORGANIZER:MAILTO:{0}", mailMessage.From.Address));
                // Only the first To recipient becomes the attendee. An empty To collection makes
                // this indexer throw, and further recipients are not listed in the calendar.
                icalendar.AppendLine(string.Format(CultureInfo.InvariantCulture, "ATTENDEE;CN=\"{0}\";RSVP=TRUE:mailto:{1}", mailMessage.To[0].DisplayName, mailMessage.To[0].Address));
                icalendar.AppendLine("BEGIN:VALARM");
                // The negative duration sets the display alarm fifteen minutes before DTSTART.
                icalendar.AppendLine("TRIGGER:-PT15M");
                icalendar.AppendLine("ACTION:DISPLAY");
                icalendar.AppendLine("DESCRIPTION:Reminder");
                icalendar.AppendLine("END:VALARM");
                icalendar.AppendLine("END:VEVENT");
                icalendar.AppendLine("END:VCALENDAR");

                ContentType contentType = new ContentType("text/calendar");
                if(contentType != null)
                {
                    // The method=REQUEST parameter repeats the METHOD line inside the calendar
                    // text.
                    contentType.Parameters.Add("method", "REQUEST");
                }
      
                AlternateView alternateView = AlternateView.CreateAlternateViewFromString(icalendar.ToString(), contentType);
                mailMessage.AlternateViews.Add(alternateView);

                // A second view carries the unchanged body as HTML and is added after the calendar
                // view.
                AlternateView htmlAlternateView = AlternateView.CreateAlternateViewFromString(mailMessage.Body, new ContentType("text/html"));
                mailMessage.AlternateViews.Add(htmlAlternateView);
            }
        }

        /// <summary>
        /// Encodes summary header to allow outlook to understand
        /// http://stackoverflow.com/questions/9619414/https-google-com-calendar-event-actiontemplate-creating-event-with-line-breaks
        /// http://www.ietf.org/rfc/rfc2445.txt
        /// </summary>
        /// <param name="summary">a summary header</param>
        /// <returns>A string that has been encoded to allow the outlook to read it</returns>
        private static string EncodeSummary(string summary)
        {
            // Backslashes are doubled first, so the backslashes added by the later escapes are not
            // doubled again. CRLF is replaced before lone LF and CR, so one line break becomes a
            // single \n and not two. Example: the text a,b then CRLF then c;d becomes a\,b\nc\;d,
            // where each \n is a backslash followed by n.
            summary = summary.Replace("\\", "\\\\");
            summary = summary.Replace(",", "\\,");
            summary = summary.Replace("\r\n", "\\n").Replace("\n", "\\n").Replace("\r", "\\n");
            summary = summary.Replace(";", "\\;");
            return summary;
        }

        public static void SetMailAddress(MailAddressCollection mailAddressCollection, string mailAddresses)
        {
            if (!string.IsNullOrEmpty(mailAddresses) && mailAddressCollection != null)
            {
                string[] mailAddressList = mailAddresses.Split(';');

                foreach (var item in mailAddressList)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        // MailAddress throws FormatException on an invalid piece. Addresses from
                        // earlier pieces remain in the collection.
                        mailAddressCollection.Add(new MailAddress(item));
                    }
                }
            }
        }

        public static void SetMailAddress(MailAddressCollection mailAddressCollection, List<string> mailAddresses)
        {
            // Applies the same filtering to a list: null, empty or null-element input adds nothing
            // for those entries.
            if (mailAddresses != null && mailAddresses.Any() && mailAddressCollection != null)
            {
                foreach (var item in mailAddresses)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        mailAddressCollection.Add(new MailAddress(item));
                    }
                }
            }
        }

        public static void SetExchangeMailAddress(EmailAddressCollection mailAddressCollection, string mailAddresses)
        {
            if (!string.IsNullOrEmpty(mailAddresses) && mailAddressCollection != null)
            {
                // Uses the same splitting and empty-piece skipping as SetMailAddress. It adds raw
                // strings to the Exchange collection without building a MailAddress, so no address
                // check happens here.
                string[] mailAddressList = mailAddresses.Split(';');

                foreach (var item in mailAddressList)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        mailAddressCollection.Add(item);
                    }
                }
            }
        }

        public static void SetExchangeMailAddress(EmailAddressCollection mailAddressCollection, List<string> mailAddresses)
        {
            if (mailAddresses != null && mailAddresses.Any() && mailAddressCollection != null)
            {
                foreach (var item in mailAddresses)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        // Like the string overload, this adds each non-empty entry as given,
                        // without any format check.
                        mailAddressCollection.Add(item);
                    }
                }
            }
        }
    }
}
