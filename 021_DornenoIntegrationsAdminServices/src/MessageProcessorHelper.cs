/*
 * Static XML and configuration helpers for the message processors. They read a value from the SOAP
 * 1.1 header, clear that header, overwrite or read StUF 0301 elements, and build a
 * ConfigurationSettingManager for an integration. The XML helpers change the XElement passed in,
 * so the caller sees the changes. RetrieveValuesFromHeader and GetReceiverApplication log errors
 * and return an empty string, while UpdateRequest and GetConfigurations let exceptions reach the
 * caller.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Dorneno.Integrations.Configuration;
using log4net;

namespace Dorneno.Integrations.Admin.Services
{
    internal  static class MessageProcessorHelper
    {
        private static ILog logger = log4net.LogManager.GetLogger(typeof(MessageProcessorHelper));

        public static string RetrieveValuesFromHeader(XElement doc, String subNodeName)
        {
            string receivedValue = String.Empty;
            try
            {
                // Only the first Header element is searched, and the sub-node must be in the
                // addressing/none namespace. A missing header or sub-node yields an empty string.
                XElement mainNode = doc.Descendants("{http://schemas.xmlsoap.org/soap/envelope/}Header").FirstOrDefault();
                if (mainNode != null)
                {
                    XElement node = mainNode.Descendants("{http://schemas.microsoft.com/ws/2005/05/addressing/none}" + subNodeName).FirstOrDefault();
                    if (node != null)
                        receivedValue = node.Value;
                }
            }
            catch(Exception ex)
            {
                logger.Error(ex);
            }
            logger.DebugFormat("Retrieved value of '{0}' is : '{1}'", subNodeName, receivedValue);
            return receivedValue;
        }

        public static void RemoveSoapHeader(XElement doc)
        {
            XElement mainNode = doc.Descendants("{http://schemas.xmlsoap.org/soap/envelope/}Header").FirstOrDefault();
            if (mainNode != null)
            {
                // RemoveAll drops the header's child nodes and attributes but keeps the empty
                // Header element in the envelope.
                mainNode.RemoveAll();
            }

        }


        public static void UpdateRequest(string nodeName, string value, XElement doc)
        {
            // Only the first element with this name in the StUF 0301 namespace changes. If there
            // is none, mainNode is null and the assignment below throws.
            XElement mainNode = doc.Descendants("{http://www.egem.nl/StUF/StUF0301}" + nodeName).FirstOrDefault();
            // Setting Value replaces all child content of the element with this one text value.
            mainNode.Value = value;
            
        }
        public static String GetReceiverApplication(XElement doc)
        {
            String recvApplication = String.Empty;

            try
            {
                var ontvanger = doc.Descendants("{http://www.egem.nl/StUF/StUF0301}ontvanger");

                // The first applicatie under any ontvanger element, in document order, is used. A
                // missing or whitespace-only value leaves the result empty.
                var applicatie = ontvanger.Descendants("{http://www.egem.nl/StUF/StUF0301}applicatie").FirstOrDefault();

                if (applicatie != null && !String.IsNullOrWhiteSpace(applicatie.Value))
                    recvApplication = applicatie.Value.Trim();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return recvApplication;
        }


        public static ConfigurationSettingManager GetConfigurations(Models.Integration integration)
        {
            logger.DebugFormat("Loading Configuration file.");

            ConfigurationSettingManager configurationManager;
           bool isContainerMode = Dorneno.Integrations.Configuration.Utility.IsContainerMode();
            logger.DebugFormat("isContainerMode>{0}", isContainerMode);
            // In container mode the settings are looked up by the integration's GUID and version;
            // otherwise they come from a file found under its install path.
            if (isContainerMode)
            {
                logger.DebugFormat("Loading Configuration file for Container mode");
                configurationManager = new ConfigurationSettingManager(integration.GUID, integration.Version);
                return configurationManager;
            }
            else
            {
                logger.DebugFormat("Loading Configuration file from local path:" + integration.InstallPath);
                string configurationFile = Dorneno.Integrations.Configuration.Utility.GetCloudConfigurationFilePath(integration.InstallPath);
                // An empty or whitespace path stops here with an exception, which
                // ResendForwardMessages catches and reports as false.
                if (String.IsNullOrWhiteSpace(configurationFile))
                    throw new Exception("No Configuration file found");

                // A new manager is built on every call and nothing is cached here.
                configurationManager = new ConfigurationSettingManager(configurationFile);
                return configurationManager;
            }
        }

    }
}
