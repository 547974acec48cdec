/*
 * Replaces the SOAP Action header of an outgoing message with the BBServiceSoapAction setting.
 * UpdateMessage parses the message text as XML and sets the value of the first descendant named
 * Action under the SOAP 1.1 Header. It then returns the reserialized text. When the setting is
 * blank, or parsing or editing throws, the error is logged and the caller gets its own builder
 * back unchanged.
 */
using System;
using System.Linq;
using System.Text;
using Dorneno.Integrations.Base.WCFExtension;
using Dorneno.Integrations.Configuration;
using log4net;
using System.Xml.Linq;

namespace Dorneno.BB.Library
{
    public class BerichtenBoxExtension:IDllExtension
    {
        private IConfigurationSettingManager configurationSettingManager;
        public IConfigurationSettingManager ConfigurationSettingManager
        {
            // Builds a default ConfigurationSettingManager on first read, unless one was assigned
            // through the setter.
            get { return configurationSettingManager ?? (configurationSettingManager = new ConfigurationSettingManager()); }
            set { configurationSettingManager = value; }
        }
        public StringBuilder UpdateMessage(StringBuilder message)
        {
            StringBuilder retBuilder = message;
            try
            {
                string soapAction = ConfigurationSettingManager.GetStringValue("BBServiceSoapAction");
                if(!string.IsNullOrWhiteSpace(soapAction))
                {
                    XElement element = XElement.Parse(message.ToString(), LoadOptions.PreserveWhitespace);
                    XElement header = element.Descendants("{http://schemas.xmlsoap.org/soap/envelope/}Header").FirstOrDefault();
                    if (header != null)
                    {
                        XElement action = header.Descendants().FirstOrDefault(x => x.Name.LocalName == "Action");
                        logger.DebugFormat("Current SOAP Action  : {0}", action != null ? action.Value : null);
                        if (action != null)
                        {
                            action.Value = soapAction;
                            logger.DebugFormat("SOAP Action updated to : {0}", action.Value);
                        }
                    }
                    // Runs even when no Header or Action was found, so the caller then gets a new
                    // builder holding reparsed text.
                    retBuilder = new StringBuilder(element.ToString());
                }
            }
            catch(Exception ex)
            {
                logger.Error(ex);
            }
            return retBuilder;
        }
        static ILog logger = LogManager.GetLogger(typeof(BerichtenBoxExtension));
    }
}
