/*
 * Turns configuration sources into entries in the process-wide HttpRuntime.Cache for
 * ConfigurationSettingManager to read back. One overload parses a settings XML document with
 * root/Settings, root/SettingCollections, root/ArrayOfVendor and root/Info sections. The other
 * copies local AppSettings and, if a SQLite connection string is configured, loads vendors and
 * document categories from that database. Keys are the upper-cased instance id, with no prefix for
 * settings and with "Collection_", "Vendors" or "Metadata_" for the other kinds. Every write first
 * removes an existing entry under the same key, so a reload replaces it.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.DataLayer.SQLite;
using log4net;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Xml;
using System.Xml.Linq;

namespace Dorneno.Integrations.Configuration
{
    internal class ConfigurationgCacheManager
    {
        private static ILog Logger = LogManager.GetLogger(typeof(ConfigurationgCacheManager));

        /// <summary>
        /// Each section is optional; when one is missing its older cached entry, if any, is left in
        /// place next to the new ones.
        /// </summary>
        public static void CreateCache(XmlDocument xmlDocument, string instanceId)
        {
            var settingsNode = xmlDocument.SelectSingleNode("root/Settings");
            if (settingsNode != null)
            {
                // Throws if an add element lacks a key or value attribute, or if a key repeats;
                // the exception reaches the caller's try.
                var dictionary = CreateSettingsDictionaryFromXml(settingsNode.OuterXml);
                SetCache(instanceId.ToUpperInvariant(), dictionary);
            }

            var settingsCollectionNodes = xmlDocument.SelectSingleNode("root/SettingCollections");
            if (settingsCollectionNodes != null)
            {
                var dictionaryOfDictionary = new Dictionary<string, Dictionary<string, string>>(StringComparer.InvariantCultureIgnoreCase);
                foreach (XmlNode node in settingsCollectionNodes.ChildNodes)
                {
                    var dictionary = CreateSettingsDictionaryFromXml(node.OuterXml);
                    // Each child element's name becomes a collection name; two children whose
                    // names differ only in letter case make Add throw.
                    dictionaryOfDictionary.Add(node.Name, dictionary);
                }
                var key = "Collection_" + instanceId.ToUpperInvariant();
                SetCache(key, dictionaryOfDictionary);
            }

            var vendorNode = xmlDocument.SelectSingleNode("root/ArrayOfVendor");
            if (vendorNode != null)
            {
                var vendors = (List<Vendor>)Serializer.Deserialize(vendorNode.OuterXml, typeof(List<Vendor>));
                var key = "Vendors" + instanceId.ToUpperInvariant();
                if (HttpRuntime.Cache.Get(key) != null)
                {
                    HttpRuntime.Cache.Remove(key);
                }
                HttpRuntime.Cache.Insert(key, vendors);
            }

            var metaDataNode = xmlDocument.SelectSingleNode("root/Info");
            if (metaDataNode != null)
            {
                using (var nodeReader = new XmlNodeReader(metaDataNode))
                {
                    // Positions the reader on the Info element so XDocument.Load takes it as the
                    // document root.
                    nodeReader.MoveToContent();
                    var settings = new ConfigMetadata(XDocument.Load(nodeReader));
                    var key = "Metadata_" + instanceId.ToUpperInvariant();
                    if (HttpRuntime.Cache.Get(key) != null)
                    {
                        HttpRuntime.Cache.Remove(key);
                    }
                    HttpRuntime.Cache.Insert(key, settings);
                }
            }
        }

        /// <summary>
        /// Builds entries from the application's AppSettings; no metadata entry is written for this
        /// id.
        /// </summary>
        public static void CreateCache(string instanceId)
        {
            Logger.DebugFormat("Loading settings from local AppSettings");
            var settings = ConfigurationManager.AppSettings.Cast<string>().ToDictionary(key => key, key => ConfigurationManager.AppSettings[key]);

            if (settings != null)
                Logger.DebugFormat("{0} Settings found", settings.Count);

            SetCache(instanceId.ToUpperInvariant(), settings);

            string connectionString;
            // The database step runs only when SQLiteConnectionString is present and not blank;
            // otherwise no vendor or collection entries are written.
            if (settings.TryGetValue("SQLiteConnectionString", out connectionString) && !string.IsNullOrWhiteSpace(connectionString))
            {
                var sqliteConnFactory = SQLiteDBConnectionFactory.GetInstance(connectionString);
                var sqliteUtil = new SQLiteUtility(sqliteConnFactory);

                var vendors = sqliteUtil.GetSystems();
                Logger.DebugFormat("{0} Vendor(s) found", vendors.Count);

                var key = "Vendors" + instanceId.ToUpperInvariant();
                if (HttpRuntime.Cache.Get(key) != null)
                {
                    HttpRuntime.Cache.Remove(key);
                }
                HttpRuntime.Cache.Insert(key, vendors);

                // Uses the default, case-sensitive comparer, unlike the XML overload.
                var dictionaryOfDictionary = new Dictionary<string, Dictionary<string, string>>();
                dictionaryOfDictionary.Add("DocumentCategory", sqliteUtil.GetDocumentCategories());

                Logger.DebugFormat("Document Setting Collection(s) loaded from local database ");

                var collectionKey = "Collection_" + instanceId.ToUpperInvariant();
                SetCache(collectionKey, dictionaryOfDictionary);
            }
        }

        private static void SetCache(string key, Dictionary<string, string> dictionary)
        {
            if (HttpRuntime.Cache.Get(key) != null)
            {
                HttpRuntime.Cache.Remove(key);
            }
            HttpRuntime.Cache.Insert(key, dictionary);
        }

        private static void SetCache(string key, Dictionary<string, Dictionary<string, string>> dictionary)
        {
            if (HttpRuntime.Cache.Get(key) != null)
            {
                HttpRuntime.Cache.Remove(key);
            }
            HttpRuntime.Cache.Insert(key, dictionary);
        }

        /// <summary>
        /// Takes every add element at any depth under the node. For example,
        /// &lt;Settings&gt;&lt;add key="A" value="1"/&gt;&lt;/Settings&gt; gives {A: "1"}.
        /// </summary>
        private static Dictionary<string, string> CreateSettingsDictionaryFromXml(string settingsXml)
        {
            return XDocument.Parse(settingsXml).Descendants("add").ToDictionary(x => x.Attribute("key").Value, x => x.Attribute("value").Value);
        }
    }
}
