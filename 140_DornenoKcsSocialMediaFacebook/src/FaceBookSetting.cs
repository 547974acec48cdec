/*
 * Holds per-page Facebook configuration parsed from an XML string. The constructor reads
 * FacebookPage children of a FacebookPages root into a list, one setting per page element. Lookups
 * return the first setting whose page id matches case-insensitively, either directly or from the
 * part of a message id before the first '|'.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    /// <summary>
    /// Specifies that holds facebook settings information.
    /// </summary>
    internal class FacebookSetting
    {
        internal string PageAccessToken { get; set; }
        internal string PageId { get; set; }
        internal string SourceName { get; set; }
        internal string SourceId { get; set; }
        internal bool AllowToPublishNewPost { get; set; }
        internal string BackgroundColor { get; set; }
    }

    internal class FacebookSettings
    {
        private List<FacebookSetting> _facesettingList;

        /// <summary>
        /// Parsing runs inside the constructor, so malformed XML throws XmlException to whoever
        /// creates the object. A null or empty string yields an empty list.
        /// </summary>
        internal FacebookSettings(string settings)
        {
            _facesettingList = new List<FacebookSetting>();
            Initialize(settings);
        }

        internal List<FacebookSetting> FacebookSettingList
        {
            get { return _facesettingList; }
        }

        internal FacebookSetting GetSettingByPageId(string pageId)
        {
            // Ordinal, case-insensitive comparison. If page ids are duplicated, the earliest entry
            // wins; no match returns null.
            return FacebookSettingList.FirstOrDefault(f => string.Compare(f.PageId, pageId, StringComparison.OrdinalIgnoreCase) == 0);
        }

        internal FacebookSetting GetSettingByMessageId(string messageId)
        {
            FacebookSetting setting = null;
            if (!string.IsNullOrEmpty(messageId))
            {
                // "123|456" splits into "123" and "456", and only "123" is used as the page id.
                string[] messages = messageId.Split('|');
                setting = GetSettingByPageId(messages[0]);
            }

            return setting;
        }

        private void Initialize(string setting)
        {
            if (!string.IsNullOrEmpty(setting))
            {
                // Initialize facebook settings
                XmlDocument doc = new XmlDocument();
                // With no resolver, DTDs and external entities referenced by the XML are not
                // fetched while loading.
                doc.XmlResolver = null;
                doc.LoadXml(setting);

                // The path is evaluated from the document node, so only a root element named
                // FacebookPages is searched.
                XmlNodeList fbNodes = doc.SelectNodes("FacebookPages/FacebookPage");
                if (fbNodes != null && fbNodes.Count > 0)
                {
                    foreach (XmlNode node in fbNodes)
                    {
                        if (node.Attributes != null)
                        {
                            FacebookSetting fbSettings = new FacebookSetting();
                            // Missing attributes become empty strings rather than null.
                            fbSettings.PageId = node.Attributes["PageId"] != null ? node.Attributes["PageId"].Value : string.Empty;
                            fbSettings.PageAccessToken = node.Attributes["PageAccessToken"] != null ? node.Attributes["PageAccessToken"].Value : string.Empty;
                            fbSettings.SourceName = node.Attributes["SourceName"] != null ? node.Attributes["SourceName"].Value : string.Empty;
                            fbSettings.SourceId = node.Attributes["SourceId"] != null ? node.Attributes["SourceId"].Value : string.Empty;
                            fbSettings.BackgroundColor = node.Attributes["BackgroundColor"] != null ? node.Attributes["BackgroundColor"].Value : string.Empty;
                            // Convert.ToBoolean accepts "true" or "false" in any case. Any other
                            // text throws FormatException out of the constructor, and a missing
                            // attribute means false.
                            fbSettings.AllowToPublishNewPost = node.Attributes["AllowToPublishNewPost"] != null ? Convert.ToBoolean(node.Attributes["AllowToPublishNewPost"].Value) : false;

                            _facesettingList.Add(fbSettings);
                        }
                    }
                }
            }
        }
    }
}
