/*
 * Reads values from XPath navigators, builds elements and attributes in an XmlDocument, and edits
 * configuration files on disk: the maintenance flag in web.config, the LogstashAppender url, the
 * log4net root level and the message-logging attributes. Each file-editing method loads one file,
 * changes nodes found by XPath and saves it back. All four catch every exception and log it, so
 * callers get no result and learn of failure only from the log. ChangeLoggingLevel changes the
 * running log4net level before it edits the file.
 */
using log4net;
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.XPath;

namespace Dorneno.Kcs.Core.Global
{
    public static class XmlFunctions
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(XmlFunctions));

        /// <summary>
        ///  Reads a value from a parent node
        /// </summary>
        /// <param name="navigator"></param>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        public static string ReadValue(XPathNavigator navigator, string nodeName)
        {
            // Stays empty when navigator is null or nothing matches, so an absent node and an
            // empty one give the same result.
            string value = "";

            if (navigator != null)
            {
                // nodeName is an XPath expression evaluated relative to navigator; a malformed one
                // makes Select throw, and this method does not catch it.
                XPathNodeIterator nodeIterator = navigator.Select(nodeName);

                // Navigate to the first node
                nodeIterator.MoveNext();
                // Count is the total number of matches and does not depend on the earlier
                // MoveNext. When several nodes match, only the first, where MoveNext left Current,
                // is read.
                if (nodeIterator.Count != 0)
                {

                    // InnerXml keeps child markup and entity escapes, so "a &amp; b" comes back
                    // escaped rather than as text.
                    value = nodeIterator.Current.InnerXml.Trim();
                }
            }
            return value;
        }


        /// <summary>
        /// Returns attributeName from the first node matched by the nodeName XPath. It returns an
        /// empty string when navigator is null, when nothing matches or when the attribute is
        /// absent.
        /// </summary>
        public static string ReadAttribute(XPathNavigator navigator, string nodeName, string attributeName)
        {
            string value = "";

            if (navigator != null)
            {
                XPathNodeIterator nodeIterator = navigator.Select(nodeName);

                // Navigate to the first node
                nodeIterator.MoveNext();
                if (nodeIterator.Count != 0)
                {

                    // The empty namespace argument matches only attributes without a namespace; a
                    // namespaced attribute is not found and yields an empty string.
                    value = nodeIterator.Current.GetAttribute(attributeName, "");
                }
            }
            return value;
        }

        /// <summary>
        /// Appends node with value to parent node
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="parentNode"></param>
        /// <param name="nodeName"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static XmlNode AppendNode(XmlDocument xmlDoc, XmlNode parentNode, string nodeName, string data)
        {
            XmlNode newNode = null;
            XmlNode childNode = null;

            if ((xmlDoc != null) && (parentNode != null))
            {
                // The element takes the parent's namespace URI, so in a document with a default
                // namespace it joins that namespace. xmlDoc must be the document that owns
                // parentNode, or AppendChild throws.
                newNode = xmlDoc.CreateNode(XmlNodeType.Element, nodeName, parentNode.NamespaceURI);
                parentNode.AppendChild(newNode);
                
                // A text node is added even for empty data. data is raw text that Save escapes
                // itself, so passing it through EscapeXmlSpecialChars first would double the
                // entities.
                childNode = xmlDoc.CreateTextNode(data);
                newNode.AppendChild(childNode);
            }
            return newNode;
        }

        /// <summary>
        /// Appends node to parent node
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="parentNode"></param>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        public static XmlNode AppendNode(XmlDocument xmlDoc, XmlNode parentNode, string nodeName)
        {
            // SetServiceUnderMaintenanceFlag uses this overload to add the bare add element before
            // giving it attributes.
            return AppendNode(xmlDoc, parentNode, nodeName, "");
        }

        /// <summary>
        /// Appends attribute with value to node
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="node"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static XmlNode AppendAttribute(XmlDocument xmlDoc, XmlNode node, string name, string value)
        {
            XmlAttribute newNode = null;
            if ((xmlDoc != null) && (node != null))
            {
                newNode = xmlDoc.CreateAttribute(name);
                newNode.Value = value;
                // SetNamedItem replaces any attribute of the same name, so two calls leave one
                // attribute holding the last value. node must be an element, because other node
                // kinds have no attribute collection.
                node.Attributes.SetNamedItem(newNode);
            }
            return newNode;
        }

        /// <summary>
        /// Sets the appSettings entry keyed ServiceUnderMaintainance in Web\web.config under the
        /// install folder. It updates every existing entry with that key or adds one if none
        /// exists. An empty install path or an empty value leaves the file untouched.
        /// </summary>
        public static void SetServiceUnderMaintenanceFlag(string value)
        {
            try
            {
                string installPath = StringFunctions.GetApplicationInstallFolderPath();
                if (!string.IsNullOrEmpty(installPath) && !string.IsNullOrEmpty(value))
                {
                    installPath = installPath + @"\Web\web.config";
                    if (File.Exists(installPath) && File.Exists(installPath))
                    {
                        bool isValueUpdated = false;

                        XmlDocument doc1 = new XmlDocument();
                        doc1.Load(installPath);
                        doc1.PreserveWhitespace = false;
                        
                        // Every add element with this key is updated, so duplicate entries all
                        // receive the value; the key match is exact and case-sensitive.
                        foreach (XmlNode node in doc1.SelectNodes("/configuration/appSettings/add"))
                        {
                            // An add element without a key or value attribute makes this throw;
                            // the catch logs the error and the file is not saved.
                            if (node.Attributes["key"].Value == "ServiceUnderMaintainance")
                            {
                                node.Attributes["value"].InnerText = value;
                                isValueUpdated = true;
                            }
                        }

                        if (!isValueUpdated)
                        {
                            // If appSettings is absent this is null, and AppendNode and
                            // AppendAttribute then return null without adding anything. The
                            // unchanged document is still saved.
                            XmlNode staffStatusNode = doc1.DocumentElement.SelectSingleNode("/configuration/appSettings");
                            XmlNode newNode = XmlFunctions.AppendNode(doc1, staffStatusNode, "add");
                            XmlFunctions.AppendAttribute(doc1, newNode, "key", "ServiceUnderMaintainance");
                            XmlFunctions.AppendAttribute(doc1, newNode, "value", value);
                        }
                        
                        // Whitespace is not preserved on load, so Save rewrites the whole file
                        // with fresh indentation.
                        doc1.Save(installPath);
                    }
                }                
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// This method is useful to update the url in the Log4net config file
        /// </summary>
        public static void ChangeKibanaUrl(string configFileSearchPattern, string log4netParentNode = "")
        {
            // Appends a url element to the LogstashAppender using the ALDEVIK_KibanaUrl environment
            // variable; nothing changes when the variable is unset.
            try
            {
                string kibanaUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_KibanaUrl");

                if (!string.IsNullOrEmpty(kibanaUrl))
                {
                    // Only the base directory itself is searched, not its subfolders. When several
                    // files match, only the first returned is edited, and GetFiles does not
                    // promise any order.
                    string[] matching_files = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, configFileSearchPattern);

                    if (matching_files != null && matching_files.Length > 0)
                    {
                        XmlDocument document = new XmlDocument();
                        document.Load(matching_files[0]);

                        // log4netParentNode is prefixed as raw text, so it must end with a slash:
                        // "configuration/" selects configuration/log4net/appender. The default
                        // empty string needs log4net as the root element.
                        XmlNode kibanaUrlNode = document.SelectSingleNode(log4netParentNode + "log4net/appender[@name='LogstashAppender']");
                        if (kibanaUrlNode != null)
                        {
                            // A new url element is appended on every call, so running this twice
                            // leaves two url elements in the appender.
                            XmlElement kibanaUrlElement = document.CreateElement("url");
                            kibanaUrlElement.InnerText = kibanaUrl;

                            kibanaUrlNode.AppendChild(kibanaUrlElement);

                            document.Save(matching_files[0]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }


        /// <summary>The callers that name no file change the logging.config beside them, as the others name it.</summary>
        public static void ChangeLoggingLevel(LoggingLevel oldLoggingLevel, LoggingLevel loggingLevel)
        {
            ChangeLoggingLevel(oldLoggingLevel, loggingLevel, "logging.config");
        }

        /// <summary>
        /// Applies loggingLevel first to the running log4net root logger and then to the root level
        /// in the first file matching configFileSearchPattern. When both levels are equal, neither
        /// step runs.
        /// </summary>
        public static void ChangeLoggingLevel(LoggingLevel oldLoggingLevel, LoggingLevel loggingLevel, string configFileSearchPattern, string log4netParentNode = "")
        {
            try
            {
                // The comparison is on numeric values, so aliases such as Info and Informational
                // count as no change.
                if (oldLoggingLevel != loggingLevel)
                {
                    logger.Debug("Logging level changed, updating to " + loggingLevel.ToString());

                    // Assumes the default repository is a log4net Hierarchy; any other repository
                    // type throws here, and the catch logs it.
                    var repo = (log4net.Repository.Hierarchy.Hierarchy)LogManager.GetRepository();
                    
                    string SelectedLoggingLevel = string.Empty;

                    // Only Debug and Info get their own levels. Any other value, for example Off
                    // or Verbose, falls through to ERROR, and the string chosen here is also what
                    // gets written to the file.
                    if (loggingLevel == LoggingLevel.Debug)
                    {
                        repo.Root.Level = log4net.Core.Level.Debug;
                        SelectedLoggingLevel = "DEBUG";
                    }
                    else if (loggingLevel == LoggingLevel.Info)
                    {
                        repo.Root.Level = log4net.Core.Level.Info;
                        SelectedLoggingLevel = "INFO";
                    }
                    else
                    {
                        repo.Root.Level = log4net.Core.Level.Error;
                        SelectedLoggingLevel = "ERROR";
                    }
                    repo.Configured = true;

                    // The running level has already changed by this point, so if no file is found
                    // the process stays at the new level and only an error is logged.
                    string[] matching_files = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, configFileSearchPattern);

                    if (matching_files != null && matching_files.Length > 0)
                    {
                        bool configFileSaveRequired = false;

                        XmlDocument document = new XmlDocument();
                        document.Load(matching_files[0]);

                        // Only the value attribute of root/level changes, and logger and appender
                        // levels stay as they are. If the attribute is missing, the file is left
                        // alone and nothing is logged.
                        XmlNode loggerNode = document.SelectSingleNode(log4netParentNode + "log4net/root/level/@value");
                        if (loggerNode != null)
                        {
                            loggerNode.Value = SelectedLoggingLevel;

                            configFileSaveRequired = true;
                        }

                        if (configFileSaveRequired)
                        {
                            document.Save(matching_files[0]);

                            logger.Debug("Logging level changed to " + SelectedLoggingLevel + " in config file");
                        }
                    }
                    else
                    {
                        logger.Error("Logging config file not found");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Writes enabledXmlLogging and xmlPath into the enable and location attributes of
        /// configuration/IntegrationExtension/MessageLogging in the first base-directory file
        /// matching configFile. bool.ToString writes True or False with a capital letter.
        /// </summary>
        public static void EnableXmllogging(bool enabledXmlLogging, string xmlPath,string configFile)
        {
            try
            {               
                string[] matching_files = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, configFile);
                
                if (matching_files != null && matching_files.Length > 0)
                {
                    bool saveFile = false;

                    XmlDocument document = new XmlDocument();
                    document.Load(matching_files[0]);

                    XmlNode enable = document.SelectSingleNode("configuration/IntegrationExtension/MessageLogging/@enable");
                    if (enable != null)
                    {
                        enable.Value = enabledXmlLogging.ToString();
                        saveFile = true;
                    }

                    XmlNode xmlLocation = document.SelectSingleNode("configuration/IntegrationExtension/MessageLogging/@location");
                    if (xmlLocation != null)
                    {
                        xmlLocation.Value = xmlPath;
                        saveFile = true;
                    }
                    // The file is saved if either attribute exists; a missing attribute is not
                    // created.
                    if (saveFile)
                    {
                        document.Save(matching_files[0]);
                        logger.Debug("XML logging level changed in config file");
                    }
                 
                }
                else
                {
                    logger.Error("Config file not found");
                }
                
                
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

        }     

        /// <summary>
        /// &amp; is replaced first so the ampersands added by the later replacements stay as they
        /// are: "a&lt;b &amp; c" becomes "a&amp;lt;b &amp;amp; c". A null input throws.
        /// </summary>
        public static string EscapeXmlSpecialChars(string input)
        {
            return input.Replace("&", "&amp;")
                        .Replace("<", "&lt;")
                        .Replace(">", "&gt;")
                        .Replace("\"", "&quot;")
                        .Replace("'", "&apos;");
        }


        /// <summary>
        /// Finds each word=quoted-value pair anywhere in the string, including text outside tags,
        /// and rewrites the value escaped and in double quotes, so name='a"b' becomes
        /// name="a&amp;quot;b". A value cannot contain its own quote character, because the pattern
        /// ends at the first one.
        /// </summary>
        public static string EscapeXmlInAttributes(string xmlString)
        {
            return Regex.Replace(xmlString, @"(\w+\s*=\s*)(""[^""]*""|'[^']*')", match =>
            {
                string attributeValue = match.Groups[2].Value;
                // Removes the surrounding quotes before escaping; text that is already escaped
                // gets escaped again, so &amp; turns into &amp;amp;.
                string escapedValue = EscapeXmlSpecialChars(attributeValue.Substring(1, attributeValue.Length - 2));
                // Group 1 keeps the name, the equals sign and any spaces around it. For a prefixed
                // name such as xml:lang only lang is matched, and the prefix is left unchanged
                // outside the match.
                return match.Groups[1].Value + "\"" + escapedValue + "\"";
            });
        }
    }
}
