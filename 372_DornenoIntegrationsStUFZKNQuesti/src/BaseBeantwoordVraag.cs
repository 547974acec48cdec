/*
 * Turns synchronous query calls into a request and reply over a service bus. Each operation builds
 * a request message with a fresh correlation id, sends it, and blocks until ResponseHandler
 * delivers the message carrying that id. A null reply becomes a timeout fault, a matching answer
 * is wrapped for the caller, and a business exception message from the agent becomes a Fo02Bericht
 * fault. The ResponseHandler and ConfigurationSettingManager properties are created on first use
 * and shared by all operations of one instance. For document reads, the reply carries a temporary
 * file path whose bytes are copied into the first answer.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Messaging;
using Dorneno.Integrations.Messaging.ResponseHandler;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.StUF.ZDS.v0120;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.StUFZKN.Messages;
using log4net;
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;

namespace Dorneno.Integrations.StUFZKN.QuestionHandlingService
{
    public class BaseBeantwoordVraag
    {

        #region Protected Members

        private static readonly ILog Logger = LogManager.GetLogger(typeof(BaseBeantwoordVraag));

        private const int MAX_WAIT_PERIOD = 90000;

        private IResponseHandler responseHandler;

        internal IResponseHandler ResponseHandler
        {
            // Built on first read from ResponseHandlerSettings over ConfigurationSettingManager. A
            // configuration manager assigned after this getter has run therefore no longer reaches
            // the handler, so assign a substitute manager before the handler is first used.
            get { return responseHandler ?? (responseHandler = new ResponseHandler((IResponseHandlerSettings)new ResponseHandlerSettings(ConfigurationSettingManager))); }
            set { responseHandler = value; }
        }

        private IConfigurationSettingManager configurationSettingManager;

        internal IConfigurationSettingManager ConfigurationSettingManager
        {
            get
            {
                // Falls back to the static BootStraper.configurationSettingManager on first read
                // and keeps it. Because the fallback uses ??, assigning null makes the next read
                // fall back again.
                return configurationSettingManager ?? (configurationSettingManager = BootStraper.configurationSettingManager);
            }
            set
            {
                configurationSettingManager = value;
            }
        }
        #endregion

        #region Operations

        /// <summary>
        /// Sends a case query with the given query scope and blocks until the agent's ZAKLA01 reply
        /// arrives, then returns it wrapped. A null reply and a business exception are both thrown
        /// as Fo02Bericht faults, and a reply of any other type leaves response null.
        /// </summary>
        public ZAKLA01ResponseWrapper zakLv01(ZAKbasis gelijk, ParametersVraag parameters, ZAKbasis scope, ZAKStuurgegevensLv01 stuurgegevens,QueryScope queryScope)
        {
            Logger.Debug("zakLv01 : Starts");
            
            ZAKLA01ResponseWrapper response = null;

            //Create ZakLv01 message and send it to Service Bus for asynchronous message processing.
            ZAKLV01Request zakLv01Request = new ZAKLV01Request();

            // The reference number is only logged here. The full stuurgegevens travel on the
            // request and are reused to address any fault.
            string referentieNummer = StufUtil.GetReferentienummer(stuurgegevens);
            Logger.DebugFormat("referentienummer is {0}\n", referentieNummer);          
            // The correlation id is the only link between this request and its reply, because
            // WaitForResponse below waits for a message carrying this same id.
            zakLv01Request.CorrelationId = CommonUtility.GetCorrelationId();
            Logger.DebugFormat("CorrelationId is {0}\n", zakLv01Request.CorrelationId);

            zakLv01Request.gelijk = gelijk;
            zakLv01Request.parameters = parameters;
            zakLv01Request.objScope = scope;
            zakLv01Request.stuurgegevens = (StuurgegevensLv01)stuurgegevens;
            zakLv01Request.queryScope = queryScope;
            // Attaches the current APM trace context so the receiving side can continue the same
            // distributed trace.
            zakLv01Request.DistributedTracingData = Apm.Agent.GetCurrentDistributedTracingData();
            //Send message to service bus
            ServiceBus.Send(zakLv01Request).GetAwaiter().GetResult();
            //Wait for response.
            BaseMessage baseMessage = ResponseHandler.WaitForResponse<ZAKLA01Response>(zakLv01Request.CorrelationId);
            //When request is timed out
            if (baseMessage == null)
            {
                // CreateTimeoutException returns the fault rather than throwing it, so the throw
                // happens here and the stack trace points at this method.
                throw CreateTimeoutException(stuurgegevens);
            }
            else if(baseMessage is ZAKLA01Response)
            {
                // Only the Zakla01 body is passed on to the caller.
                ZAKLA01Response zakLa01Response = (ZAKLA01Response)baseMessage as ZAKLA01Response;
                Logger.DebugFormat("CorrelationID is {0}\n", zakLa01Response.CorrelationId);

                response = new ZAKLA01ResponseWrapper()
                {
                    zakLa01 = zakLa01Response.Zakla01
                };

            }
            else if(baseMessage is BusinessExceptionMessage)
            {
                //When Agent sent business exception
                throw StufUtil.CreateFo02BerichtException(baseMessage as BusinessExceptionMessage, stuurgegevens);
            }

            Logger.Debug("zakLv01 : End");
            return response;
        }

        /// <summary>
        /// Same round trip as zakLv01, but for a document read, with no query scope, and with a
        /// temporary file that carries the document bytes outside the message.
        /// </summary>
        public EDCLA01ResponseWrapper edcLv01(EDCbasis gelijk, ParametersVraag parameters, EDCbasis scope, EDCStuurgegevensLv01 stuurgegevens)
        {
            EDCLA01ResponseWrapper response = null;

            // Holds the reply's temp file path once a first answer is seen, so the catch block can
            // remove that file if reading it, or anything after that, fails.
            string filename = string.Empty;

            try
            {
                //Create edcLv01 message and send it to Service Bus for asynchronous message processing.
                EDCLV01Request edcLv01Request = new EDCLV01Request();

                string referentieNummer = StufUtil.GetReferentienummer(stuurgegevens);
                Logger.DebugFormat("referentienummer is {0}\n", referentieNummer);           

                edcLv01Request.CorrelationId = CommonUtility.GetCorrelationId();
                Logger.DebugFormat("CorrelationId is {0}\n", edcLv01Request.CorrelationId);

                edcLv01Request.gelijk = gelijk;
                edcLv01Request.parameters = parameters;
                edcLv01Request.scope = scope;
                edcLv01Request.stuurgegevens = stuurgegevens;
                edcLv01Request.DistributedTracingData = Apm.Agent.GetCurrentDistributedTracingData();
                //Send message to service bus
                ServiceBus.Send(edcLv01Request).GetAwaiter().GetResult();

                //Wait for response.
                BaseMessage baseMessage = ResponseHandler.WaitForResponse<EDCLA01Response>(edcLv01Request.CorrelationId);
                //When request is timed out
                
                if (baseMessage == null)
                {
                    throw CreateTimeoutException(stuurgegevens);
                }
                else if(baseMessage is EDCLA01Response)
                {
                                        
                    EDCLA01Response edcLa01Response = (EDCLA01Response)baseMessage as EDCLA01Response;
                    Logger.DebugFormat("CorrelationID is {0}\n", edcLa01Response.CorrelationId);

                    // Only the first answer gets file content. A first answer without inhoud is
                    // returned without content, and the file is still deleted.
                    if (edcLa01Response.Edcla01 != null &&   edcLa01Response.Edcla01.antwoord != null && edcLa01Response.Edcla01.antwoord.Any() && edcLa01Response.Edcla01.antwoord[0] != null)
                    {
                        Logger.DebugFormat("File Path is {0}\n", edcLa01Response.FilePath);
                        filename = edcLa01Response.FilePath;
                        
                        // If the file does not exist, the answer is returned with inhoud untouched
                        // and nothing is deleted.
                        if (File.Exists(edcLa01Response.FilePath))
                        {
                            //Read from tmp file
                            if (edcLa01Response.Edcla01.antwoord[0].inhoud != null)
                                edcLa01Response.Edcla01.antwoord[0].inhoud.Value = File.ReadAllBytes(edcLa01Response.FilePath);
                            //Delete tmp file
                            File.Delete(edcLa01Response.FilePath);
                        }
                    }
                    
                    response = new EDCLA01ResponseWrapper()
                    {
                        edcLa01 = edcLa01Response.Edcla01
                    };
                }
                else if(baseMessage is BusinessExceptionMessage)
                {
                    //When Agent sent business exception
                    throw StufUtil.CreateFo02BerichtException(baseMessage as BusinessExceptionMessage, stuurgegevens);
                }
            }
            catch (Exception )
            {
                CommonUtility.DeleteFile(filename);               
                // A bare throw keeps the original exception and stack trace, so callers see the
                // timeout fault, the Fo02Bericht fault or the IO failure itself.
                throw;
            }
            
            return response;
        }

        /// <summary>
        /// Builds the fault for a reply that did not arrive in time: a fixed BE10001 business
        /// exception addressed with the caller's stuurgegevens. It goes through the same StufUtil
        /// conversion used for agent-sent business exceptions, so both reach the client in the same
        /// shape.
        /// </summary>
        protected FaultException<Fo02Bericht> CreateTimeoutException(Stuurgegevens stuurgegevens)
        {
            BusinessExceptionMessage businessExceptionmessage = new BusinessExceptionMessage();
            string message = $"Het antwoordende systeem is niet in staat het verzoek af te handelen binnen de gestelde tijd.";
            businessExceptionmessage.ExceptionDetails =  new BusinessExceptionDto()
                                                        {
                                                            Code = "BE10001",
                                                            Message = message
                                                        };
            return StufUtil.CreateFo02BerichtException(businessExceptionmessage, stuurgegevens);
        }
        #endregion
    }
}
