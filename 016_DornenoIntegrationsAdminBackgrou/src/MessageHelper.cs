/*
 * Reads the sender ("zender") and receiver ("ontvanger") system of a StUF XML message.
 * TryGetSystems calls GetSystem once for each role. GetSystem looks for the role element in the
 * StUF0301 namespace first and falls back to StUF0204. It then takes the first "organisatie" and
 * "applicatie" values found beneath that element.
 */
using log4net;
using Dorneno.Integrations.Admin.Models;
using Dorneno.Integrations.Base.Dtos;
using System;
using System.Linq;
using System.Xml.Linq;

namespace Dorneno.Integrations.Admin.Background
{
    class MessageHelper
    {
        private const string Xmlns = "{http://www.egem.nl/StUF/StUF0301}";
        private const string Xmlns204 = "{http://www.egem.nl/StUF/StUF0204}";

        static ILog logger = LogManager.GetLogger(typeof(MessageHelper));

        /// <summary>
        /// On success the array holds the sender at index 0 and the receiver at index 1. If
        /// GetSystem throws, the method returns false, and the out array may already be partly
        /// filled.
        /// </summary>
        internal static bool TryGetSystems(XElement xElement, out SystemDto[] systemDto)
        {
            var result = false;
            systemDto = null;
            try
            {
                systemDto = new SystemDto[2];
                systemDto[0] = GetSystem("zender", xElement);
                systemDto[1] = GetSystem("ontvanger", xElement);
                result = true;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return result;
        }

        internal static SystemDto GetSystem(string nodeName, XElement doc)
        {
            var systemDto = new SystemDto();
            var nodes = doc.Descendants(Xmlns + nodeName);
            XElement organizationNode = null, applicationNode = null;
            // The StUF0204 fallback runs only when no StUF0301 role element exists at all. A
            // StUF0301 element that lacks children gives an empty SystemDto.
            if (nodes != null && nodes.Count() > 0)
            {
                // The search runs across every matching role element, and the first organisatie or
                // applicatie found wins.
                organizationNode = nodes.Descendants(Xmlns + "organisatie").FirstOrDefault();
                applicationNode = nodes.Descendants(Xmlns + "applicatie").FirstOrDefault();
            }
            else
            {
                nodes = doc.Descendants(Xmlns204 + nodeName);
                if (nodes != null && nodes.Count() > 0)
                {
                    organizationNode = nodes.Descendants(Xmlns204 + "organisatie").FirstOrDefault();
                    applicationNode = nodes.Descendants(Xmlns204 + "applicatie").FirstOrDefault();
                }
            }
            // Missing, empty or whitespace-only values leave Application and Organization at their
            // defaults. Values that are present are trimmed.
            if (applicationNode != null && !string.IsNullOrWhiteSpace(applicationNode.Value))
                systemDto.Application = applicationNode.Value.Trim();
            if (organizationNode != null && !string.IsNullOrWhiteSpace(organizationNode.Value))
                systemDto.Organization = organizationNode.Value.Trim();
            return systemDto;
        }
    }
}
