/*
 * Finds the first .xml file in a request folder and deserializes it into a VerzoekXML with
 * XmlSerializer. Each failure path returns null instead of throwing: a missing folder, a folder
 * with no xml file, or an exception, which is logged through the injected logger first.
 */
using Dorneno.Diagnostics;
using Dorneno.Integrations.DSO.Entities;
using Dorneno.Integrations.DSO.RequestProcessor.RestApiClient;
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Dorneno.Integrations.DSO.RequestProcessor.Helpers
{
    public class XmlHelper : IXmlHelper
    {
        private readonly ILog<XmlHelper> _logger;

        public XmlHelper(ILog<XmlHelper> logger)
        {
            _logger = logger;
        }

        #region Public Method(s)

        /// <summary>
        /// This is used to read the souce request xml file
        /// </summary>
        /// <param name="requestPath"></param>
        /// <returns></returns>
        public VerzoekXML GetVerzoekXML(string requestPath)
        {
            VerzoekXML verzoekXml = null;

            if (!Directory.Exists(requestPath))
            {
                return verzoekXml;
            }
            try
            {
                // Only one file is read; when there are several, Directory.GetFiles does not
                // guarantee which comes first.
                var xmlFile = Directory.GetFiles(requestPath, "*.xml")?.FirstOrDefault();
                if (!string.IsNullOrEmpty(xmlFile))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(VerzoekXML));
                    using (var reader = new StreamReader(xmlFile))
                    {
                        verzoekXml = (VerzoekXML)serializer.Deserialize(reader);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so callers can only detect failure through the
                // null result.
                _logger.Error($"Exception:{ex}");
            }
            return verzoekXml;
        }
        #endregion

    }
}
