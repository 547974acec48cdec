/*
 * Receives a document creation result through the WCF contract and writes the document content to
 * a file. It then passes an UpdateDocumentMessage to StUFDCRHandler on a background task and
 * replies with a Bv03 acknowledgement without waiting for that task. Failures become
 * FaultException<Fo03Bericht>: a StUFDCRBusinessException keeps its own code and message, a
 * FaultException raised in the try passes through, and any other exception becomes BE10001.
 * CreateFo03Bericht builds every fault body.
 */
using IWKingProxy.DcV_20140318;
using log4net;
using System;
using System.IO;
using System.ServiceModel;
using System.Threading.Tasks;
using Dorneno.Integrations.StUFDCR.BusinessException;
using Dorneno.Integrations.StUFDCR.Messages;
using Dorneno.Integrations.StUFDCR.Handler;
using Dorneno.Integrations.StUFDCR.Common;

namespace Dorneno.Integrations.StUFDCR.DocumentMergeReceptionService
{
    public class DcV_Service : IOntvangResultaat
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(DcV_Service));

        /// <summary>
        /// SOAP action given to every Fo03 fault this class throws.
        /// </summary>
        private const string Fo03BerichtAction = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht";
        /// <summary>
        /// TijdstipBericht format: year, month, day, hour, minute and second digits followed by
        /// three millisecond digits, 17 characters with no separators.
        /// </summary>
        private const string DateTimeFormat = "yyyyMMddHHmmssfff";

        /// <summary>
        /// A null request or a missing nested part throws NullReferenceException inside the try.
        /// The general catch then turns it into a BE10001 fault.
        /// </summary>
        public OntvangDocumentcreatieResultaatDi01Response OntvangDocumentcreatieResultaatDi01(OntvangDocumentcreatieResultaatDi01Request request)
        {
            logger.Debug("OntvangDocumentcreatieResultaatDi01 : Starts");

            StUFDCRHandler dcrHandler = new StUFDCRHandler();
            OntvangDocumentcreatieResultaatDi01Response OntvangDocumentcreatieResultaatDi01Response = null;
            try
            {
                UpdateDocumentMessage updateMessage = new UpdateDocumentMessage();

                updateMessage.CorrelationId = Guid.NewGuid().ToString();
                // Path.GetFileName strips any directory part, so "a/b/report.pdf" reaches
                // Util.CreateFile as "report.pdf". If Inhoud is not a Base64Binary, the cast
                // throws InvalidCastException, which ends as BE10001.
                updateMessage.FilePath = Util.CreateFile(Path.GetFileName(request.VerstrekDocumentcreatieResultaatDi01.Document.Inhoud.Bestandsnaam), ((Base64Binary)request.VerstrekDocumentcreatieResultaatDi01.Document.Inhoud).Value);
                updateMessage.JobId = request.VerstrekDocumentcreatieResultaatDi01.Parameters.Jobidentificatie;
                updateMessage.Status = request.VerstrekDocumentcreatieResultaatDi01.Parameters.CreatieJobStatus.ToString();

                logger.DebugFormat("FilePath: {0}", updateMessage.FilePath);
                logger.DebugFormat("Status: {0}", updateMessage.Status);
                logger.DebugFormat("JobID: {0}", updateMessage.JobId);

                #region Request validation

                // This is the only explicit check here. A null or empty Jobidentificatie raises
                // DCr001, which the first catch turns into a Sender fault.
                if (string.IsNullOrEmpty(updateMessage.JobId))
                {
                    throw new StUFDCRBusinessException("DCr001");
                }

                #endregion

                logger.DebugFormat("Starting up task for JobID: {0}", updateMessage.JobId);

                // The task is not awaited, so the reply is built and returned while Handle may
                // still run. Exceptions thrown by Handle do not reach this method's catch blocks.
                var semaphoreCheck = Task.Run(() => dcrHandler.Handle(updateMessage));

                logger.DebugFormat("Sending response for JobID: {0}", updateMessage.JobId);

                OntvangDocumentcreatieResultaatDi01Response = new OntvangDocumentcreatieResultaatDi01Response();
                OntvangDocumentcreatieResultaatDi01Response.Bv03Bericht = new Bv03Bericht();
                OntvangDocumentcreatieResultaatDi01Response.Bv03Bericht.Stuurgegevens = new Bv03BerichtStuurgegevens();

                OntvangDocumentcreatieResultaatDi01Response.Bv03Bericht.Stuurgegevens.Berichtcode = Berichtcode.Bv03;
                // Zender and Ontvanger are swapped so the reply addresses the requester.
                // CrossRefnummer carries the request's Referentienummer, and the reply gets its
                // own new Guid.
                OntvangDocumentcreatieResultaatDi01Response.Bv03Bericht.Stuurgegevens.Ontvanger = request.VerstrekDocumentcreatieResultaatDi01.Stuurgegevens.Zender;
                OntvangDocumentcreatieResultaatDi01Response.Bv03Bericht.Stuurgegevens.Zender = request.VerstrekDocumentcreatieResultaatDi01.Stuurgegevens.Ontvanger;
                OntvangDocumentcreatieResultaatDi01Response.Bv03Bericht.Stuurgegevens.Referentienummer = Guid.NewGuid().ToString();
                OntvangDocumentcreatieResultaatDi01Response.Bv03Bericht.Stuurgegevens.TijdstipBericht = DateTime.Now.ToString(DateTimeFormat);
                OntvangDocumentcreatieResultaatDi01Response.Bv03Bericht.Stuurgegevens.CrossRefnummer = request.VerstrekDocumentcreatieResultaatDi01.Stuurgegevens.Referentienummer;
            }
            catch (StUFDCRBusinessException businessException)
            {
                BusinessExceptionMessage beException = new BusinessExceptionMessage();
                beException.ExceptionDetails = new BusinessExceptionDto();
                beException.ExceptionDetails.Code = businessException.ExceptionId;
                beException.ExceptionDetails.Message = businessException.Message;

                // Because this is thrown from a catch clause, the sibling catch clauses below do
                // not handle it.
                throw new FaultException<Fo03Bericht>(CreateFo03Bericht(beException, request.VerstrekDocumentcreatieResultaatDi01.Stuurgegevens), string.Empty, new FaultCode("Sender"), Fo03BerichtAction);
            }
            catch (FaultException e)
            {
                logger.Error(e);

                throw;
            }
            catch (System.Exception e)
            {
                logger.Error(e);

                // The request itself can be null here, so this guard keeps the catch from
                // throwing. With null stuurgegevens, the fault carries no Zender, Ontvanger or
                // CrossRefnummer.
                Stuurgegevens requestStuurgegevens = (request != null && request.VerstrekDocumentcreatieResultaatDi01 != null) ? request.VerstrekDocumentcreatieResultaatDi01.Stuurgegevens : null;
                throw CreateUnknownException(requestStuurgegevens);
            }

            logger.Debug("OntvangDocumentcreatieResultaatDi01 : Ends");

            return OntvangDocumentcreatieResultaatDi01Response;
        }

        #region Private Methods

        /// <summary>
        /// With non-null stuurgegevens, Zender and Ontvanger are swapped and CrossRefnummer takes
        /// the request's Referentienummer. Berichtcode Fo03, a new Guid Referentienummer and the
        /// current time are set in every case.
        /// </summary>
        private Fo03Bericht CreateFo03Bericht(BusinessExceptionMessage beException, Stuurgegevens stuurgegevens)
        {
            // add values to error message
            Foutbericht foutbericht = new Foutbericht();
            foutbericht.Omschrijving = beException.ExceptionDetails.Message;
            logger.DebugFormat("Error Message : {0}", beException.ExceptionDetails.Message);
            foutbericht.Code = beException.ExceptionDetails.Code;
            logger.DebugFormat("Error Code : {0}", beException.ExceptionDetails.Code);
            foutbericht.Plek = Foutplek.server;
            foutbericht.DetailsXML = new FoutdetailsXML();

            Fo03Bericht fo03Bericht = new Fo03Bericht() { Body = foutbericht };

            // voeg symmetrische gegevens toe aan het bericht
            Fo03BerichtStuurgegevens fo03BerichtStuurgegevens = new Fo03BerichtStuurgegevens();
            if (stuurgegevens != null)
            {
                fo03BerichtStuurgegevens.Zender = stuurgegevens.Ontvanger;
                fo03BerichtStuurgegevens.Ontvanger = stuurgegevens.Zender;
                fo03BerichtStuurgegevens.CrossRefnummer = stuurgegevens.Referentienummer;
            }
            fo03BerichtStuurgegevens.Berichtcode = Berichtcode.Fo03;
            fo03BerichtStuurgegevens.Referentienummer = Guid.NewGuid().ToString();
            fo03BerichtStuurgegevens.TijdstipBericht = DateTime.Now.ToString(DateTimeFormat);
            fo03Bericht.Stuurgegevens = fo03BerichtStuurgegevens;

            return fo03Bericht;
        }

        /// <summary>
        /// Builds a BE10002 Sender fault whose fixed message ends with the value of
        /// Settings.Instance.MaxWaitPeriod.
        /// </summary>
        private FaultException<Fo03Bericht> CreateTimeoutException(Stuurgegevens stuurgegevens)
        {
            BusinessExceptionMessage beException = new BusinessExceptionMessage();
            String errorMessage = String.Format("Het antwoordende systeem is niet in staat het verzoek af te handelen binnen de connection time out {0}", Settings.Instance.MaxWaitPeriod);

            beException.ExceptionDetails = new BusinessExceptionDto()
            {
                Code = "BE10002",
                Message = errorMessage
            };

            return new FaultException<Fo03Bericht>(CreateFo03Bericht(beException, stuurgegevens), string.Empty, new FaultCode("Sender"), Fo03BerichtAction);
        }

        /// <summary>
        /// Builds the generic BE10001 Sender fault with fixed text. Stuurgegevens may be null.
        /// </summary>
        private FaultException<Fo03Bericht> CreateUnknownException(Stuurgegevens stuurgegevens)
        {
            BusinessExceptionMessage beException = new BusinessExceptionMessage();
            String errorMessage = "Het antwoordende systeem is niet in staat het verzoek af te handelen";

            beException.ExceptionDetails = new BusinessExceptionDto()
            {
                Code = "BE10001",
                Message = errorMessage
            };

            return new FaultException<Fo03Bericht>(CreateFo03Bericht(beException, stuurgegevens), string.Empty, new FaultCode("Sender"), Fo03BerichtAction);
        }

        #endregion

    }
}
