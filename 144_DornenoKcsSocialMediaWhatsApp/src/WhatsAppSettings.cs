/*
 * Parses an XML string of WhatsApp account entries into an in-memory list and looks accounts up by
 * mobile number or by a pipe-delimited message id. The constructor fills the list once through
 * Initialize, and both lookups search that list, with the message-id lookup reducing its input to
 * a mobile number first.
 */
namespace Dorneno.Kcs.SocialMedia.WhatsApp
{
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;


    /// <summary>
    /// A helper class to work with settings for the WhatsApp messaging accounts.
    /// </summary>
    public class WhatsAppSettings
    {
        /// <summary>
        /// Holds one entry per parsed account element, in document order; duplicates are kept.
        /// </summary>
        private List<WhatsAppSetting> _whatsAppSettingList = null;

        private ILog _logger = null;

        internal List<WhatsAppSetting> WhatsAppSettingList
        {
            get
            {
                return _whatsAppSettingList;
            }
        }

        /// <summary>
        /// Malformed XML makes LoadXml throw, and that exception leaves the constructor, so no
        /// instance is created.
        /// </summary>
        internal WhatsAppSettings(string configuredAccounts)
        {
            _whatsAppSettingList = new List<WhatsAppSetting>();

            // Initialize replaces the list created above with its own new list, so the earlier
            // assignment has no lasting effect.
            Initialize(configuredAccounts);

            _logger = LogManager.GetLogger(typeof(WhatsAppSettings));
        }

        /// <summary>
        /// Matching is ordinal and ignores case, and the first match in document order wins when
        /// numbers repeat. A null number matches no parsed account, because parsing never leaves
        /// MobileNumber null.
        /// </summary>
        internal WhatsAppSetting GetSettingByMobileNumber(string mobileNumber)
        {
            return WhatsAppSettingList.FirstOrDefault(f => string.Compare(f.MobileNumber, mobileNumber, StringComparison.OrdinalIgnoreCase) == 0);
        }

        internal WhatsAppSetting GetSettingByMessageId(string messageId)
        {
            WhatsAppSetting item = null;

            // Ids without a pipe return null instead of falling back to a whole-string lookup.
            if (string.IsNullOrEmpty(messageId) == false && messageId.IndexOf('|') != -1)
            {
                string[] information = messageId.Split('|');
                // Only the text before the first pipe is used. For example, "4915112345|abc" looks
                // up "4915112345". An id starting with "|" looks up the empty string, which
                // matches an account whose MobileNumber attribute was missing.
                item = GetSettingByMobileNumber(information[0]);
            }

            return item;
        }

        private void Initialize(string setting)
        {
            _whatsAppSettingList = new List<WhatsAppSetting>();

            if (string.IsNullOrEmpty(setting) == false)
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, the document does not fetch external DTDs or entities named in
                // the string.
                document.XmlResolver = null;
                document.LoadXml(setting);

                // The path is relative to the document, so the root element must be
                // WhatsAppAccounts, or nothing is found.
                XmlNodeList settingList = document.SelectNodes("WhatsAppAccounts/WhatsAppAccount");

                if (settingList != null && settingList.Count > 0)
                {
                    foreach (XmlNode settingNode in settingList)
                    {
                        // Account elements with no attributes are skipped entirely. Any single
                        // missing attribute below becomes an empty string rather than null.
                        if (settingNode.Attributes != null && settingNode.Attributes != null && settingNode.Attributes.Count > 0)
                        {
                            WhatsAppSetting whatsAppSetting = new WhatsAppSetting();

                            whatsAppSetting.Id = settingNode.Attributes["Id"] != null ? settingNode.Attributes["Id"].Value : string.Empty;
                            whatsAppSetting.SourceName = settingNode.Attributes["SourceName"] != null ? settingNode.Attributes["SourceName"].Value : string.Empty;
                            whatsAppSetting.SourceId = settingNode.Attributes["SourceId"] != null ? settingNode.Attributes["SourceId"].Value : string.Empty;
                            whatsAppSetting.BackgroundColor = settingNode.Attributes["BackgroundColor"] != null ? settingNode.Attributes["BackgroundColor"].Value : string.Empty;
                            whatsAppSetting.MobileNumber = settingNode.Attributes["MobileNumber"] != null ? settingNode.Attributes["MobileNumber"].Value : string.Empty;
                            whatsAppSetting.ApiUrl = settingNode.Attributes["ApiUrl"] != null ? settingNode.Attributes["ApiUrl"].Value : string.Empty;
                            whatsAppSetting.ChatEndMessage = settingNode.Attributes["ChatEndMessage"] != null ? settingNode.Attributes["ChatEndMessage"].Value : string.Empty;
                            whatsAppSetting.AccessToken = settingNode.Attributes["AccessToken"] != null ? settingNode.Attributes["AccessToken"].Value : string.Empty;
                            whatsAppSetting.ChatStartMessage = settingNode.Attributes["ChatStartMessage"] != null ? settingNode.Attributes["ChatStartMessage"].Value : string.Empty;
                            // The XML attribute is spelled AfterWorkingHoursMessage, unlike the
                            // property name, so configuration must use that spelling.
                            whatsAppSetting.AfterWorkingHourMessage = settingNode.Attributes["AfterWorkingHoursMessage"] != null ? settingNode.Attributes["AfterWorkingHoursMessage"].Value : string.Empty;
                            whatsAppSetting.OnHolidayMessage = settingNode.Attributes["OnHolidayMessage"] != null ? settingNode.Attributes["OnHolidayMessage"].Value : string.Empty;
                            whatsAppSetting.NamespaceId = settingNode.Attributes["NamespaceId"] != null ? settingNode.Attributes["NamespaceId"].Value : string.Empty;
                            whatsAppSetting.TemplateName = settingNode.Attributes["TemplateName"] != null ? settingNode.Attributes["TemplateName"].Value : string.Empty;
                            
                            _whatsAppSettingList.Add(whatsAppSetting);
                        }
                    }
                }
            }
        }
    }
}
