/*
 * Static helpers for EWS email: one copies address strings into an EWS address collection, and the
 * others choose which mailbox an email belongs to. The mailbox lookup queries an OData
 * UsersSettings endpoint for the user's mailboxPreference row and strips the JSONP wrapper from
 * the reply. It then takes the part after the first '|' of VALUE. GetMailboxForEmail uses that
 * preference only when it appears among the To or Cc addresses; otherwise it keeps the DTO's own
 * mailbox.
 */
using log4net;
using Microsoft.Exchange.WebServices.Data;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using static Dorneno.Kcs.Configuration.ApplicationSettings;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Entities;

namespace Dorneno.Kcs.Email.EWS
{
    /// <summary>Generic methods for calling application from the code.</summary>
    public static class EmailHelper
    {
        #region Private Fields
        private static readonly ILog _logger = LogManager.GetLogger(typeof(EmailHelper));
        #endregion

        #region Public Methods
        /// <summary>sets MailAddress</summary>
        public static void SetMailAddress(EmailAddressCollection mailAddressCollection, List<string> mailAddresses)
        {
            // A null or empty list or a null collection is ignored. Null or empty address strings
            // are skipped one by one.
            if (mailAddresses != null && mailAddresses.Any() && mailAddressCollection != null)
            {
                foreach (var mailAddress in mailAddresses)
                {
                    if (!string.IsNullOrEmpty(mailAddress))
                    {
                        mailAddressCollection.Add(new EmailAddress(mailAddress));
                    }
                }
            }
        }

        /// <summary>
        ///  Return the Default mailbox for a user
        /// </summary>
        public static string GetDefaultMailboxForUser(string userId)
        {
            // Stays empty when the reply is empty, has no rows, lacks VALUE or VALUE contains no
            // '|'.
            string mailbox = string.Empty;

            using (var webClient = new KcsWebClient())
            {
                JArray keyvalues = null;
                // Single quotes are doubled to escape them inside the OData string literal, then
                // the result is URL-encoded. For example, O'Neil becomes O''Neil and then
                // O%27%27Neil; a null id becomes empty.
                var escapedUserId = Uri.EscapeDataString((userId ?? string.Empty).Replace("'", "''"));
                string url = string.Format("{0}UsersSettings?$select=KEY,VALUE&$filter=USERID%20eq%20%27{1}%27and%20KEY%20eq%20%27mailboxPreference%27&callback=?", EnvironmentVariable.ODataBaseURL, escapedUserId);

                _logger.Debug("odata url for fetching default mailbox: " + url);

                var result = webClient.DownloadString(url);
                if (!string.IsNullOrEmpty(result))
                {
                    // TrimStart and TrimEnd remove any run of those characters, so a reply like
                    // ?([...]); becomes [...] before it is parsed.
                    keyvalues = Newtonsoft.Json.JsonConvert.DeserializeObject<JArray>(result.TrimStart('?', '(').TrimEnd(')', ';'));
                }

                if (keyvalues != null && keyvalues.Count > 0)
                {
                    // Only the first matching row is read, and the cast throws if that element is
                    // not a JSON object.
                    var keyvalue = (JObject)keyvalues[0];
                    if (keyvalue != null && keyvalue.Property("VALUE") != null)
                    {
                        // Given "x|box@host", index 1 yields "box@host"; "a|b|c" yields "b".
                        string[] values = keyvalue["VALUE"].ToString().Split('|');
                        if (values != null && values.Length > 1)
                        {
                           mailbox = values[1];
                        }
                    }
                }
            }

            return mailbox;
        }

        public static string GetMailboxForEmail(EmailDto emailDto, string userId)
        {
            var mailbox = emailDto.Mailbox;

            // No Mailbox due to reminder popup workflow. So set this to the given email dto
            if (!string.IsNullOrEmpty(userId))
            {
                // Get default mailbox for the user
                var defaultMailbox = GetDefaultMailboxForUser(userId);

                _logger.Debug("Default mailbox: " + defaultMailbox + " for user: " + userId);

                // Matching is whole-string and ignores case. An empty default mailbox matches only
                // empty address entries.
                var toAddresses = emailDto.Header.To.FindAll(add => String.Compare(add, defaultMailbox, StringComparison.OrdinalIgnoreCase) == 0);
                var ccAddresses = emailDto.Header.Cc.FindAll(add => String.Compare(add, defaultMailbox, StringComparison.OrdinalIgnoreCase) == 0);

                // Ok everything FIT
                if (toAddresses.Any() || ccAddresses.Any())
                {
                    // Otherwise the mailbox already set on the DTO is kept.
                    mailbox = defaultMailbox;
                }
            }

            return mailbox;
        }
        #endregion
    }
}
