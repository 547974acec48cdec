/*
 * Looks up one message in the signed-in user's Sent Items through Graph, using the request's token
 * and the UTC Prefer header. Without a subject, it returns the first message of the first result
 * page. With a subject, it asks for messages sent at or after a corrected time and returns the
 * first one whose subject matches, ignoring case. Each candidate has its AdditionalData applied
 * before it is checked. Null is returned when no client is available, nothing matches, or a call
 * throws.
 */
using Dorneno.Office.AddIn.Model;
using Microsoft.Graph;
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Dorneno.Office.AddIn.Graph
{
    public class Find
    {
        public static async Task<Message> SentItem(LocateRequest lr, TimeSpan tsCorrectionOffset)
        {
            try
            {
                var client = await Client.GetAuthenticatedClient(lr);
                if (client != null)
                {
                    IMailFolderMessagesCollectionPage messages = null;
                    if (lr.Subject == null)
                    {
                        messages = await client.Me.MailFolders.SentItems.Messages.Request(Client.LocateRequestOptions).GetAsync();
                    }
                    else
                    {
                        // The caller's offset shifts the sent time before it is formatted with the
                        // invariant culture and suffixed Z; a Sent of 10:00:00 with an offset of
                        // minus five minutes gives a lower bound of 09:55:00.
                        var correctedSent = lr.Sent.Add(tsCorrectionOffset);
                        var filter = $"sentDateTime ge {correctedSent.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)}Z";
                        messages = await client.Me.MailFolders.SentItems.Messages
                        .Request(Client.LocateRequestOptions).Filter(filter).GetAsync();
                    }
                    // Only this first page of results is examined; later pages are never
                    // requested.
                    if (messages != null && messages.Count > 0)
                    {
                        if (lr.Subject == null)
                        {
                            Client.TryGetGraphEntityProperties(messages[0]);
                            return messages[0];
                        }
                        else {
                            foreach (Message m in messages)
                            {
                                // Properties are filled from AdditionalData before the comparison,
                                // so a Subject that arrived only there can still match.
                                Client.TryGetGraphEntityProperties(m);
                                if (TextMatches(m.Subject, lr.Subject))
                                {
                                    return m;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return null;
        }

        /// <summary>
        /// String.Compare with ignoreCase true uses the current culture; two null subjects count as
        /// equal.
        /// </summary>
        static private bool TextMatches(string s1, string s2) {
            return String.Compare(s1, s2, true) == 0;
        }
    }
}
