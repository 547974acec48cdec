/*
 * Holds the configuration of one WhatsApp account as plain internal properties: its API endpoint
 * and access token, texts for chat start, chat end, after working hours and holidays, and display
 * and template details.
 */
using System;

namespace Dorneno.Kcs.SocialMedia.WhatsApp
{
    internal class WhatsAppSetting
    {
        internal string Id { get; set; }
        internal string MobileNumber { get; set; }
        internal string ApiUrl { get; set; }
        internal string AccessToken { get; set; }
        /// <summary>
        /// StopHandlingMessageHandler sends this text to the chat when a contact is closed. A null
        /// or empty value sends nothing.
        /// </summary>
        internal string ChatEndMessage { get; set; }
        internal string SourceName { get; set; }
        internal string SourceId { get; set; } 
        internal string BackgroundColor { get; set; }
        internal DateTime LastMessageTime { get; set; }
        internal string ChatStartMessage { get; set; }
        internal string AfterWorkingHourMessage { get; set; }
        internal string OnHolidayMessage { get; set; }
        internal string NamespaceId { get; set; }
        internal string TemplateName { get; set; }
    }
}
