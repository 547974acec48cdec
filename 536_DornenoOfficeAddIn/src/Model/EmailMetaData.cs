/*
 * Carries an email's header, body and attachment data and converts it into JoinNow forms.
 * ToJoinNowItemMetadata copies the fields into a JoinNowItemMetadata, ordering the addresses by
 * whether the mail was received and collecting the attachment names. ToJoinNowAddresses turns the
 * other party's address list into a comma-separated list of bare addresses, using EmailAddress to
 * strip display names. No state is kept beyond the public fields.
 */
using JoinNow.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Dorneno.Office.AddIn.Model
{
    public class EmailMetaData
    {

        public String Id;
        public String Subject;
        public String EmlFileName;
        public String BodyText;
        public DateTime Sent;
        public DateTime Received;
        public DateTime LastModified;
        public String From;
        public String To;
        public String CC;
        public bool IsReceived;
        public Int32 TotalSize;

        public AttachmentMetaData[] Attachments;

        public JoinNowItemMetadata ToJoinNowItemMetadata()
        {
            JoinNowItemMetadata metadata = new JoinNowItemMetadata
            {
                Subject1 = Subject,
                BodyText = BodyText,
                DocumentDate = Sent,
                ReceivedDate = Received,
                Email1 = IsReceived ? From : To,
                Email2 = IsReceived ? To : From,
                Email3 = CC,
                AttachmentNames = GetAttachmentNames(),
            };
            return metadata;
        }

        private List<string> GetAttachmentNames()
        {
            List<string> sAttachments = new List<string>();

            // A null Attachments array yields an empty list rather than null.
            if (Attachments != null)
            {
                foreach (var item in Attachments)
                {
                    sAttachments.Add(item.Name);
                }
            }
            return sAttachments;
        }



        public string ToJoinNowAddresses()
        {
            var li = new StringBuilder();

            // From or To must be non-null here; blank segments, such as after a trailing ';', are
            // skipped.
            foreach (var email in (IsReceived ? From : To).Split(';'))
            {
                if (string.IsNullOrWhiteSpace(email))
                    continue;

                if (li.Length != 0)
                    li.Append(',');

                li.Append(EmailAddress(email));

            }

            return li.ToString();
        }



        public static string EmailAddress(string sNameAndEmailAddress)
        {
            int i = sNameAndEmailAddress.LastIndexOf(" <");

            if (i >= 0)
            {
                sNameAndEmailAddress = sNameAndEmailAddress.Substring(i + 2).TrimEnd('>');
            }
            return sNameAndEmailAddress;
        }

    }
}
