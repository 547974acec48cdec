/*
 * Shape of each JSON file in the scan-to-email watch folder, deserialized by Json.NET in
 * DornenoContinuousScanToEmail, whose mapping reads SenderAddress, RecipientAddress, Subject and
 * Html.
 */
using System.Collections.Generic;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
    class Email
    {
        /// <summary>
        /// Starts as an empty list, so it is not null when the JSON omits the key.
        /// </summary>
        public List<string> Attachments { get; set; } = new List<string>();
        public Email() { }
        public Email(string sender, string recipient)
        {
            SenderAddress = sender;
            RecipientAddress = recipient;
        }

        public string SenderAddress
        {
            get;
            set;
        }

        public string RecipientAddress
        {
            get;
            set;
        }

        public string Domain { get; set; }
        public string TenantName { get; set; }
        public string Subject { get; set; }
        public string Html { get; set; }
    }
}
