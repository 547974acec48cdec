using Dorneno.Integrations.Apm;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Messaging;
using Dorneno.Integrations.Messaging.ResponseHandler;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Messages;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Integrations.StUFZKN.NotificationHandlingServiceAsync
{
    /// <summary>
    /// Base class for OntvangAsynchroon
    /// </summary>
    public class BaseOntvangAsynchroon
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(OntvangAsynchroon));
        private static readonly ILog eventLogger = LogManager.GetLogger("EventLogger");

        private IResponseHandler responseHandler;

        internal IResponseHandler ResponseHandler
        {
            get
            {
                return responseHandler ?? (responseHandler = new ResponseHandler(new ResponseHandlerSettings(ConfigurationSettingManager)));
            }
            set { responseHandler = value; }
        }

        private IConfigurationSettingManager configurationSettingManager;
        internal IConfigurationSettingManager ConfigurationSettingManager
        {
            get
            {
                return configurationSettingManager ?? (configurationSettingManager = Configuration.BootStraper.configurationSettingManager);
            }
            set { configurationSettingManager = value; }
        }

        /// <summary>
        /// To complete the processing of the receiving componenten
        /// </summary>
        /// <param name="object">Contains transfer document as a ZAK message.</param>
        /// <param name="parameters">Required application parameters.</param>
        /// <param name="stuurgegevens">Contains control information about the action</param>
        /// <returns> PropertyName = Bv03Response : Contains the result of the action triggering the ZAK message.</returns>
        protected Bv03Response zakLk01(ZAKbasis[] @object, Dorneno.Integrations.StUF.ZKN.v0310.ParametersKennisgeving parameters, ZAKStuurgegevensLk01 stuurgegevens, bool CMDRequest = false)
        {
            logger.Debug("zakLk01 : Starts");

            Bv03Response response;
            var batchFileList = new List<string>();

            try
            {

                var request = new ZAKLK01Request();
                string Referentienummer = stuurgegevens.GetReferentienummer();
                logger.DebugFormat("referentienummer is {0}\n", Referentienummer);

                request.CorrelationId = CommonUtility.GetCorrelationId();
                logger.DebugFormat("CorrelationId is {0}\n", request.CorrelationId);

                ZAKbasis _object = @object.Last(x => x != null);

                if (_object.heeftRelevant != null)
                {

                    if (_object.heeftRelevant.Any(document => document.gerelateerde != null))
                    {
                        foreach (var document in _object.heeftRelevant.Where(document => document.gerelateerde != null))
                        {
                            string tempFile = FileDownloader.CreateFileAndClearContent(document.gerelateerde, ConfigurationSettingManager);
                            batchFileList.Add(tempFile);
                        }

                    }



                }
                request.@object = @object;

                request.parameters = parameters;
                request.stuurgegevens = stuurgegevens;
                request.CMDRequest = CMDRequest;
                MessageValidatorHelper.ZaakValidator(request, ConfigurationSettingManager, CMDRequest);

                // set the distributedTracingData during message generation (Server) for distributed tracing.
                request.DistributedTracingData = Agent.GetCurrentDistributedTracingData();
                ServiceBus.Send(request).GetAwaiter().GetResult();

                var Bv03Bericht = stuurgegevens.GetBv03Bericht();

                response = new Bv03Response
                {
                    Bv03Bericht = Bv03Bericht
                };
            }
            catch (Exception Ex)
            {

                if (CMDRequest)
                {
                    //Adding Error Log
                    eventLogger.Error(Ex.Message, Ex);

                }
                CommonUtility.DeleteFile(batchFileList.ToArray());
                throw;
            }

            logger.Debug("zakLk01 : Ends");
            return response;
        }


        protected Bv03Response edcLk01(EDCbasis[] @object, Dorneno.Integrations.StUF.ZKN.v0310.ParametersLk01 parameters, EDCStuurgegevensLk01 stuurgegevens, bool CMDRequest = false)
        {
            logger.Debug("edcLk01 : Starts");

            Bv03Response response;
            string outputFile = "";
            try
            {

                var request = new EDCLK01Request();
                string Referentienummer = stuurgegevens.GetReferentienummer();
                logger.DebugFormat("referentienummer is {0}\n", Referentienummer);

                request.CorrelationId = CommonUtility.GetCorrelationId();
                logger.DebugFormat("CorrelationId is {0}\n", request.CorrelationId);

                outputFile = FileDownloader.CreateFileAndClearContent(@object, ConfigurationSettingManager);


                request.@object = @object;
                request.parameters = parameters;
                request.stuurgegevens = stuurgegevens;
                request.CMDRequest = CMDRequest;
                MessageValidatorHelper.EDCValidator(request, ConfigurationSettingManager, CMDRequest);
                // set the distributedTracingData during message generation (Server) for distributed tracing.
                request.DistributedTracingData = Agent.GetCurrentDistributedTracingData();

                ServiceBus.Send(request).GetAwaiter().GetResult();

                var Bv03Bericht = stuurgegevens.GetBv03Bericht();

                response = new Bv03Response
                {
                    Bv03Bericht = Bv03Bericht
                };
            }
            catch (Exception Ex)
            {

                if (CMDRequest)
                {
                    //Adding Error Log
                    eventLogger.Error(Ex.Message, Ex);

                }
                CommonUtility.DeleteFile(new string[] { outputFile});
                throw;
            }
            logger.Debug("edcLk01 : Ends");
            return response;
        }

        /// <summary>
        /// To complete the processing of the sending component.
        /// </summary>
        /// <param name="bv01Bericht">ommunicates the receipt of a previously received ZAK message. With this StUF trigger, the processing of the ZAK receiver/sender component (case-file-application) can be ended/completed</param>
        /// <returns>The confirmation may be a receipt, but in other cases it may be a message with for example a description of the found errors that caused the ZAK message to not be processed</returns>
        protected Bv03Response Bv01(Bv01Bericht bv01Bericht, bool CMDRequest = false)
        {
            logger.Debug("Process Bv01 : Starts");
            Bv03Response response;
            try
            {

                var request = new Bv01Request();

                string Referentienummer = bv01Bericht.stuurgegevens.GetReferentienummer();
                logger.DebugFormat("referentienummer is {0}\n", Referentienummer);

                request.CorrelationId = CommonUtility.GetCorrelationId();
                logger.DebugFormat("CorrelationId is {0}\n", request.CorrelationId);

                request.Bv01Bericht = bv01Bericht;
                request.CMDRequest = CMDRequest;
                MessageValidatorHelper.Bv01Validator(request, ConfigurationSettingManager, CMDRequest);
                // set the distributedTracingData during message generation (Server) for distributed tracing.
                request.DistributedTracingData = Agent.GetCurrentDistributedTracingData();

                ServiceBus.Send(request).GetAwaiter().GetResult();

                var Bv03Bericht = bv01Bericht.stuurgegevens.GetBv03Bericht();

                response = new Bv03Response
                {
                    Bv03Bericht = Bv03Bericht
                };

            }
            catch (Exception Ex)
            {
                if (CMDRequest)
                {
                    //Adding Error Log
                    eventLogger.Error(Ex.Message, Ex);

                }
                throw;
            }
            logger.Debug("Process Bv01 : Ends");
            return response;
        }

        /// <summary>
        /// To complete the processing of the sending componen
        /// </summary>
        /// <param name="fo01Bericht">communicates the receipt of a previously received ZAK message. With this StUF trigger, the processing of the ZAK receiver/sender component (case-file-application) can be ended/completed</param>
        /// <returns>PropertyName = Bv03Response : The confirmation may be a receipt, but in other cases it may be a message with for example a description of the found errors that caused the ZAK message to not be processed.</returns>
        protected Bv03Response Fo01(Fo01Bericht fo01Bericht, bool CMDRequest = false)
        {
            logger.Debug("Process Fo01s : Starts");
            Bv03Response response;
            try
            {

                var request = new Fo01Request();


                string Referentienummer = fo01Bericht.stuurgegevens.GetReferentienummer();
                logger.DebugFormat("referentienummer is {0}\n", Referentienummer);

                request.CorrelationId = CommonUtility.GetCorrelationId();
                logger.DebugFormat("CorrelationId is {0}\n", request.CorrelationId);

                request.Fo01Bericht = fo01Bericht;
                request.CMDRequest = CMDRequest;
                MessageValidatorHelper.Fo01Validator(request, ConfigurationSettingManager, CMDRequest);

                // set the distributedTracingData during message generation (Server) for distributed tracing.
                request.DistributedTracingData = Agent.GetCurrentDistributedTracingData();

                ServiceBus.Send(request).GetAwaiter().GetResult();

                var Bv03Bericht = fo01Bericht.stuurgegevens.GetBv03Bericht();

                response = new Bv03Response
                {
                    Bv03Bericht = Bv03Bericht
                };

            }
            catch (Exception Ex)
            {

                if (CMDRequest)
                {
                    //Adding Error Log
                    eventLogger.Error(Ex.Message, Ex);

                }
                throw;
            }
            logger.Debug("Process Fo01 : Ends");
            return response;
        }
    }
}
