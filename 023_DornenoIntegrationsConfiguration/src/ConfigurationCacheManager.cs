/*
 * Loads the add elements under root/Settings of an XML document into a key-to-value dictionary and
 * caches it in memory under the upper-cased instance id. CreateCache selects the node,
 * CreateSettingsDictionaryFromXml re-parses its outer XML with LINQ to XML, and SetCache replaces
 * any earlier entry for that id.
 */
using Dorneno.Diagnostics;
using Microsoft.Extensions.Caching.Memory;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Dorneno.Integrations.Configuration
{
    public class ConfigurationCacheManager : IConfigurationCacheManager
    {
        private ILog<ConfigurationCacheManager> _logger;
        private IMemoryCache _cache;

        public ConfigurationCacheManager(ILog<ConfigurationCacheManager> logger, IMemoryCache memoryCache)
        {
            _logger = logger;
            _cache = memoryCache;
        }

        public void CreateCache(System.Xml.XmlDocument xmlDocument, string instanceId)
        {

            // With no root/Settings node nothing is cached and any earlier entry stays.
            var nodes = xmlDocument.SelectSingleNode("root/Settings");
            if (nodes != null)
            {
                var dict = CreateSettingsDictionaryFromXml(nodes.OuterXml);
                // Ids differing only in case, such as "abc" and "ABC", share one entry.
                SetCache(instanceId.ToUpperInvariant(), dict);                
            }
        }

        private void SetCache(string key, Dictionary<string, string> dictionary)
        {
            if (_cache.Get(key) != null)
                _cache.Remove(key); // remove from cache to make room for new item

            _cache.Set(key, dictionary);   // add new item
        }


        private Dictionary<string, string> CreateSettingsDictionaryFromXml(string settingsXml)
        {
            return XDocument.Parse(settingsXml)
                   .Descendants("add")
                   .ToDictionary(x => x.Attribute("key").Value, x => x.Attribute("value").Value);
        }
    }
}
