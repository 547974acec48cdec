/*
 * Resends a stored forward message by building send parameters from the message and its XML
 * content, picking the target endpoint from the name of the first element inside the SOAP Body,
 * and passing the result to the base class's SendMessage. GetMessageRecipientForForwarder maps
 * each known message name to "BO" or "OLO". ResendForwardMessages then reads that recipient's URL
 * from the integration's configuration, and for "OLO" also its certificate path and password. Any
 * failure along the way, including an unknown message name, is logged and reported as a false
 * result.
 */
using Dorneno.Integrations.Admin.Common;
using Dorneno.Integrations.Admin.Dtos;
using Dorneno.Integrations.Admin.Models;
using Dorneno.Integrations.Admin.Services;
using Dorneno.Integrations.Base;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.Common.Caching;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.ExternalData.Messages;
using log4net;
using Rebus.Bus;
using System;
using System.Linq;
using System.Net.Http;
using System.Xml.Linq;

namespace Dorneno.Integrations.Admin.Services
{
    public class LVOMessageProcessor : MessageReprocessorBase
    {
        static ILog logger = log4net.LogManager.GetLogger(typeof(LVOMessageProcessor));

        public LVOMessageProcessor(ServiceContext context) : base(context)
        {
        }


        
        public bool ResendForwardMessages(Models.MessageDto msg,XElement msgContent)
        {
            bool outcome = false;
            // Each resend gets a new session id, and the "N" format gives 32 hex digits with no
            // hyphens.
            String sessionId = Guid.NewGuid().ToString("N");
            logger.DebugFormat("Resending LVO forward message with sessionId : {0}", sessionId);

            MessageParams msgParams = BuildMessageParams(msg, msgContent, sessionId);
            // Both flags are set after BuildMessageParams, so they override whatever it chose.
            msgParams.ModifyTimestampBasedfields = true;
            msgParams.LogMessage = true;

            logger.DebugFormat("Resending LVO forward message with sessionId : {0}", msgParams.SessionId);
            try
            {
                ConfigurationSettingManager configurationManager = MessageProcessorHelper.GetConfigurations(msgParams.Integration);

                String messageRecepient = GetMessageRecipientForForwarder(msgContent);
             

                // An empty recipient, which comes back when Body has no child, matches neither
                // branch and leaves ServiceUrl as BuildMessageParams set it.
                if (messageRecepient == "OLO")
                {
                    msgParams.ServiceUrl = configurationManager.GetStringValue("OLOURL");
                    msgParams.CertificatePath = configurationManager.GetStringValue("OLOCertificatePath");
                    msgParams.CertificatePassword = configurationManager.GetStringValue("OLOCertificatePassword");
                }
                else if (messageRecepient == "BO")
                {
                    msgParams.ServiceUrl = configurationManager.GetStringValue("BackOfficeURL");

                }

                outcome = SendMessage(msgParams);


            }
            catch (Exception ex)
            {
                // Exceptions from loading configuration, finding the recipient or sending all end
                // here, so the caller sees only false.
                logger.Error(ex);
            }

           return outcome;
        }

        private static String GetMessageRecipientForForwarder(XElement doc)
        {
            
            String messageRecipient = String.Empty;
           
            String messageName = String.Empty;

            // Body is matched by local name only, so any SOAP namespace matches. A document
            // without a Body element makes the next line throw, and the caller's catch turns that
            // into false.
            XElement body = doc.Descendants().Where(x => x.Name.LocalName == "Body").FirstOrDefault();
            if(body.FirstNode != null)
                messageName = body.Descendants().First().Name.LocalName;

            logger.DebugFormat("Getting intended recipient for {0}", messageName);

            // With an empty name the switch is skipped and the method returns an empty string
            // instead of throwing.
            if (!string.IsNullOrEmpty(messageName))
            {
                switch (messageName)
                {
                    case "omvDi01AanbiedenAanvraag":

                    case "wwvDi01AanbiedenAanvraag":

                    case "omvDu01LeverenAanvraag":

                    case "wwvDu01LeverenAanvraag":

                    case "vrgDi01AanvragenVooroverleg":

                    case "vrgDi01AanvragenAdvies":


                    case "vrgDi01IndienenAanvulling":

                    case "vrgDi01VoegAdviesToe":

                    case "vrgDi01IntrekkenAanvraag":

                    case "vrgDi01VerwijderenAanvraag":

                    case "vrgDi01WijzigGemachtigde":
                        
                        // All eleven names in this group go to BO.
                        messageRecipient = "BO";
                        break;

                    case "vrgDi01AanvragenAanvulling":

                    case "vrgDi01OpvragenAanvraag":

                    case "vrgDi01WijzigStatus":

                    case "vrgDi01WijzigBevoegdGezag":

                    case "vrgDi01WijzigProcedure":

                    case "vrgDi01KoppelZaakAanAanvraag":

                    case "vrgDi01OpvragenOrganisatieGegevens":

                    case "vrgDi01AanhoudenBeslissing":

                        // The eight names in this group go to OLO.
                        messageRecipient = "OLO";
                        break;
                    default:
                        // Any other name throws, which is how an unsupported message type stops a
                        // resend.
                        throw new Exception("invalid message type: " + messageName);
                }

            }

            logger.DebugFormat("Retrieved recipient : '{0}'", messageRecipient);
            return messageRecipient;
        }
    }
}
