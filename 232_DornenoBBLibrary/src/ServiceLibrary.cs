/*
 * Wraps document-store calls made through applicationContext.ServiceContext (ConnectService and
 * BbService) with argument checks and error handling, and builds and sends BerichtenBox message
 * batches. CheckFileSize totals a document's linked files and, when they are under the limit,
 * caches the list under the key CollectionIdentifier_Identifier. SendMessageToBBService reads that
 * cache back, falling back to ConnectService, builds one Bericht per citizen and sends the batch
 * either through the SOAP client or as a raw HTTP POST. Several methods turn failures into a
 * BusinessException whose code combines ERRORCODE with a two-digit suffix. Others log the failure
 * and return false or null instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Dorneno.BB.Exceptions;
using Dorneno.BB.BerichtenBoxServiceWrapper;
using Dorneno.BB.BerichtenEntity;
using Dorneno.BB.Common;
using Dorneno.BB.ConfigurationSettings;
using Dorneno.BB.GEBMessageBatch.Request;
using Dorneno.BB.Utility;
using Dorneno.Integrations.Base.WCFExtension;
using Dorneno.Integrations.Common.Web;
using Dorneno.Integrations.Log;
using log4net;
using System.Text;
using Dorneno.Integrations.Configuration;

namespace Dorneno.BB.Library
{
    public class ServiceLibrary : IServiceLibrary
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ServiceLibrary));
        /// <summary>
        /// Supplies ConnectService and BbService to every method; it is set only by a constructor.
        /// </summary>
        private IApplicationContext applicationContext;

        /// <summary>
        /// Prefix passed with a per-method suffix to Helper.CreateBusinessExceptionCode, for
        /// example "09" for CheckFileSize and "08" for CheckAndUpdateBbAccount.
        /// </summary>
        private const string ERRORCODE = "BE100101";

        public ServiceLibrary()
        {
            applicationContext = new ApplicationContext();
        }
        public ServiceLibrary(IApplicationContext appContext)
        {
            // Lets a caller supply its own context instead of a new ApplicationContext.
            applicationContext = appContext;
        }
        
        /// <summary>
        /// Returns true only when the summed FileSize of all linked files is strictly below
        /// Settings.MaximumFileSize * 1024. For example, with a setting of 500 the limit is 512000,
        /// so a sum of 511999 passes and 512000 fails.
        /// </summary>
        public bool CheckFileSize(BbDocument bbDocument)
        {
            Logger.Debug("CheckFileSize :Start");
            // Checks run in a fixed order: a null document gives BE000003, an empty Identifier
            // gives BE000002 and an empty CollectionIdentifier gives BE000001. GetLinkedCitizens
            // and GetLinkedCompanyNHR use the same order.
            if (bbDocument == null)
            {
                throw new BusinessException("BE000003");
            }
            if (string.IsNullOrEmpty(bbDocument.Identifier))
            {
                throw new BusinessException("BE000002");
            }
            if (string.IsNullOrEmpty(bbDocument.CollectionIdentifier))
            {
                throw new BusinessException("BE000001");
            }
            var isLessThanMaxSize = false;
            try
            {
                var linkedFiles = applicationContext.ServiceContext.ConnectService.GetLinkedFiles(bbDocument);
                // A document with no linked files sums to 0 and passes, so an empty list is
                // cached. SendMessageToBBService treats an empty cache as missing and asks
                // ConnectService again.
                var fileSize = linkedFiles.Sum(f => f.FileSize);
                Logger.DebugFormat("Total File Size :'{0}'kb", fileSize / 1024);
                isLessThanMaxSize = fileSize < Settings.MaximumFileSize * 1024;
                // write to file to pass it to Citizen step.
                if (isLessThanMaxSize)
                    Helper.SerializeFile(linkedFiles,
                                               bbDocument.CollectionIdentifier + "_" + bbDocument.Identifier);
                else
                    Logger.Debug("File Size is too big to send to BerichtenBox");


            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // Any failure in the lookup, the sum or the cache write surfaces only as suffix
                // 09. The original exception is kept only in the log.
                throw new BusinessException(Helper.CreateBusinessExceptionCode(ERRORCODE, "09"));
            }
            Logger.Debug("CheckFileSize :End");
            return isLessThanMaxSize;
        }

        public void UpdateEntityStatus(BbDocument bDocument)
        {
            Logger.Debug("UpdateEntityStatus :Start");
            if (bDocument == null)
            {
                throw new BusinessException("BE000003");
            }
            try
            {
                // Any exception from the status update becomes suffix 04.
                applicationContext.ServiceContext.ConnectService.UpdateStatus(bDocument);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new BusinessException(Helper.CreateBusinessExceptionCode(ERRORCODE, "04"));
            }
            Logger.Debug("UpdateEntityStatus :End");
        }

        /// <summary>
        /// Does not throw on a store failure. It logs suffix 05 and returns null, so callers must
        /// check the result.
        /// </summary>
        public BbDocument CreateDuplicateDocument(BbDocument bbDocument)
        {
            Logger.Debug("CreateDuplicateDocument :Start");
            if (bbDocument == null)
            {
                throw new BusinessException("BE000003");
            }
            BbDocument duplicateDocument = null;
            try
            {
                duplicateDocument =
                    applicationContext.ServiceContext.ConnectService.CreateCopyDocument(bbDocument);
            }
            catch (Exception ex)
            {
                
                Logger.Error(Helper.CreateBusinessExceptionCode(ERRORCODE, "05"));
                Logger.Error(ex);
            }
            Logger.Debug("CreateDuplicateDocument :End");
            return duplicateDocument;
        }

        /// <summary>
        /// Returns the result of LinkFiles as is. An exception is logged with suffix 07 and becomes
        /// false, and the End log line is reached only on that path.
        /// </summary>
        public bool CopyFilesToDuplicateDocument(BbDocument source, BbDocument target)
        {
            Logger.Debug("CopyFilesToDuplicateDocument :Start");
            if (source == null)
                throw new BusinessException("BE000003");
            if (target == null)
                throw new BusinessException("BE000003");
            try
            {
                //  Actual copy happens at the time of storing the document.
                return applicationContext.ServiceContext.ConnectService.LinkFiles(source, target);
            }
            catch (Exception ex)
            {
                Logger.Error(Helper.CreateBusinessExceptionCode(ERRORCODE, "07"));
                Logger.Error(ex);
            }
            Logger.Debug("CopyFilesToDuplicateDocument :End");
            return false;
        }


        /// <summary>
        /// This method is used to unlink citizens from a document
        /// </summary>
        /// <param name="bbCitizens"></param>
        /// <param name="document"></param>
        /// <returns>bool</returns>
        public bool UnlinkFromDocument(IEnumerable<BbCitizen> bbCitizens, BbDocument document)
        {
            // Unlike most methods here, the document is checked before the citizens, both with the
            // same codes as elsewhere. True means only that UnLinkEntity returned without
            // throwing. A failure is logged without a code and returns false.
            if (document == null)
                throw new BusinessException("BE000003");
            if (bbCitizens == null)
                throw new BusinessException("BE000004");

            try
            {
                applicationContext.ServiceContext.ConnectService.UnLinkEntity(document, bbCitizens);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return false;
        }
        
        public bool LinkNonBBCitizensToDuplicateDocument(IEnumerable<BbCitizen> bbCitizens, BbDocument document)
        {
            Logger.Debug("LinkNonBBCitizensToDuplicateDocument :Start");
            if (document == null)
                throw new BusinessException("BE000003");
            if (bbCitizens == null)
                throw new BusinessException("BE000004");
            try
            {
                // A failure is logged with suffix 06 and reported as false rather than thrown.
                applicationContext.ServiceContext.ConnectService.LinkNonBBCitizens(document, bbCitizens);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(Helper.CreateBusinessExceptionCode(ERRORCODE, "06"));
                Logger.Error(ex);
            }
            Logger.Debug("LinkNonBBCitizensToDuplicateDocument :End");
            return false;
        }

        public IEnumerable<BbCitizen> GetLinkedCitizens(BbDocument bbDocument)
        {
            Logger.Debug("GetLinkedCitizens :Start");
            if (bbDocument == null)
            {
                throw new BusinessException("BE000003");
            }
            if (string.IsNullOrEmpty(bbDocument.Identifier))
            {
                throw new BusinessException("BE000002");
            }
            if (string.IsNullOrEmpty(bbDocument.CollectionIdentifier))
            {
                throw new BusinessException("BE000001");
            }
            IEnumerable<BbCitizen> linkedCitizens;
            try
            {
                // Any exception from the store becomes suffix 01.
                linkedCitizens = applicationContext.ServiceContext.ConnectService.GetLinkedCitizens(bbDocument);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new BusinessException(Helper.CreateBusinessExceptionCode(ERRORCODE, "01"));
            }
            Logger.Debug("GetLinkedCitizens :End");
            return linkedCitizens;
        }

        /// <summary>
        /// Sets HasBBAccount on the given citizens from their BerichtenBox subscriptions and stores
        /// the property for those who have an account. It returns the same citizen objects, now
        /// updated.
        /// </summary>
        public IEnumerable<BbCitizen> CheckAndUpdateBbAccount(IEnumerable<BbCitizen> bbCitizens)
        {
            Logger.Debug("CheckAndUpdateBbAccount :Start");
            if (bbCitizens == null)
            {
                throw new BusinessException("BE000004");
            }
            // Materialized once so that the HasBBAccount changes stay on the returned items, and
            // the input is not enumerated again.
            var citizens = bbCitizens.ToList();
            try
            {
                // An empty list skips the subscription call and returns an empty list.
                if (citizens.Any())
                {
                    var subscriptions = applicationContext.ServiceContext.BbService.CheckCitizenSubscription(citizens);
                    if (subscriptions != null && subscriptions.Any())
                    {
                        foreach (var bbCitizen in citizens)
                        {
                            var abonnement =
                                subscriptions.SingleOrDefault(e => e.klant.Key == bbCitizen.Bsn);
                            if (abonnement != null)
                            {
                                bbCitizen.HasBBAccount = abonnement.isBerichtSturen;
                                // Only citizens whose subscription allows messages are written
                                // back; a false value is set in memory but not stored.
                                if (bbCitizen.HasBBAccount)
                                    applicationContext.ServiceContext.ConnectService.UpdateBBAccountProperty(bbCitizen);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new BusinessException(Helper.CreateBusinessExceptionCode(ERRORCODE, "08"));
            }
            Logger.Debug("CheckAndUpdateBbAccount :End");
            return citizens;
        }

        /// <summary>
        /// Does not validate the document. Not found and any exception both end in a null result,
        /// so callers cannot tell them apart.
        /// </summary>
        public BbDocumentType GetDocumentType(BbDocument bbDocument)
        {
            Logger.Debug("GetDocumentType :Start");
            BbDocumentType bbDocumentType = null;
            try
            {
                bbDocumentType = applicationContext.ServiceContext.ConnectService.GetDocumentType(bbDocument);
                if (bbDocumentType == null)
                {
                    Logger.DebugFormat("Document type not found for {0}", bbDocument.Identifier);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            Logger.Debug("GetDocumentType :End");
            return bbDocumentType;
        }

        /// <summary>
        /// Returns false when a send fails. Argument errors, cache or store lookups and a UniqueID
        /// that is not a valid GUID all throw here before the try block and reach the caller.
        /// </summary>
        public bool SendMessageToBBService(BbDocument bbDocument, List<BbCitizen> bbCitizens)
        {
            Logger.Debug("SendMessageToBBService :Start");
            if (bbDocument == null)
                throw new BusinessException("BE000003");
            if (bbCitizens == null)
                throw new BusinessException("BE000004");
            
            // The cached list from CheckFileSize is read under the same
            // CollectionIdentifier_Identifier key. The as cast yields null if the stored result is
            // not a List<BbFile>.
            var bbFiles = Helper.DeSerializeFile(new List<BbFile> { }, bbDocument.CollectionIdentifier + "_" + bbDocument.Identifier) as List<BbFile>;
            
            if (bbFiles == null || !bbFiles.Any())
                bbFiles = applicationContext.ServiceContext.ConnectService.GetLinkedFiles(bbDocument).ToList();
            // Generate a message identifier
            string messageIdentifier = Guid.NewGuid().ToString();
            string bberichtId = new Guid(bbDocument.UniqueID).ToString().Trim(new char[] { '{', '}' });

            // The settings' type code and the document Description are defaults. Each is replaced
            // by the document type's value only when that value is non-empty.
            string berichtTypecode = Settings.BerichtTypeCode;
            string messageText = bbDocument.Description;

            if (bbDocument.BBDocumentType != null)
            {
                if (!string.IsNullOrEmpty(bbDocument.BBDocumentType.MessageTypeCode))
                {
                    berichtTypecode = bbDocument.BBDocumentType.MessageTypeCode;
                }

                if (!string.IsNullOrEmpty(bbDocument.BBDocumentType.MessageText))
                {
                    messageText = bbDocument.BBDocumentType.MessageText;
                }

                Logger.DebugFormat("BerichtTypeCode = {0}", berichtTypecode);
                Logger.DebugFormat("BerichtTekst = {0}", messageText);
            }
            var citizenbboxmessage = new List<Bericht>();

            // Builds one Bericht per citizen. All of them carry the same BatchID, BerichtID,
            // subject, text and reference, and differ only in GebruikerID.
            foreach (var bbCitizen in bbCitizens)
            {
                // Create information specifically for this citizen
                Logger.DebugFormat("Creating BerichtBerichtInformatie for {0}", bbCitizen.Identifier);
                BerichtBerichtInformatie berichtBerichtInformatie = new BerichtBerichtInformatie();
                berichtBerichtInformatie.BatchID = messageIdentifier;
                berichtBerichtInformatie.BerichtID = bberichtId;
                berichtBerichtInformatie.BerichtType = berichtTypecode; // BB code icm bsn
                berichtBerichtInformatie.PublicatieDatum = DateTime.Now; // Datum gewenste publicatie
                berichtBerichtInformatie.Onderwerp = bbDocument.Subject; // Onderwerp van het document
                berichtBerichtInformatie.BerichtTekst = messageText; // Toelichting tekst	
                berichtBerichtInformatie.Referentie = bbDocument.Reference; // documentnummer
                berichtBerichtInformatie.GebruikerID = bbCitizen.Bsn; // BSN
                berichtBerichtInformatie.SoortGebruiker = BerichtBerichtInformatieSoortGebruiker.Burger;
                BerichtBijlage[] BeriBijlagen = null;
                // Reset for each citizen and advanced by the lambda as ToArray runs, so every
                // citizen's attachments are numbered from 1. For example, three files get Volgorde
                // 1, 2 and 3 for each citizen. With no files, Bijlagen is an empty array.
                int iFileIndex = 1;
                    BeriBijlagen = bbFiles.Select(bbFile => new BerichtBijlage
                        {
                            // BeriBijlage gegevens
                            BijlageType = BerichtBijlageBijlageType.BrievenbusService,
                            Omschrijving = bbFile.Description,
                            Volgorde = iFileIndex++,
                            Inhoud = bbFile.FileBytes
                        }).ToArray();
                citizenbboxmessage.Add(new Bericht()
                { BerichtInformatie = berichtBerichtInformatie, Bijlagen = BeriBijlagen });
            }
            
            BerichtenBatchInformatie batchInformatie = new BerichtenBatchInformatie();
            batchInformatie.BatchID = messageIdentifier;
            batchInformatie.AanmaakDatum = DateTime.Now;
            // The batch header takes its supplier code from settings and its creation time from
            // the moment of building, not from the publication dates set above.
            batchInformatie.BerichtLeverancierID = Settings.BerichtleverancierCode;

            var berichten = new Berichten();
            berichten.BatchInformatie = batchInformatie;
            berichten.Bericht = citizenbboxmessage.ToArray();

            try
            {
                // The comparison is exact and case-sensitive; any other value, including "soap",
                // takes the REST path.
                if (Settings.BBServiceType == "SOAP")
                {
                    Logger.Debug("Sending SOAP request...");

                    // Disposing the wrapper closes the client, or aborts it when the channel is
                    // faulted or closing fails.
                    using (BerichtenBoxService berichtenBoxProxy = new BerichtenBoxService())
                        berichtenBoxProxy.OpvragenGeabonneerden(berichten);

                    Logger.Debug("SOAP request sent");
                }
                else
                {
                    Logger.Debug("Sending REST request...");

                    string sMessageContentString = Helper.XmlSerialize<Berichten>(berichten);
                    // When serialization produces nothing, no request is sent and the method still
                    // returns true.
                    if (string.IsNullOrEmpty(sMessageContentString))
                    {
                        Logger.Debug("Empty message");
                    }
                    else
                    {
                        // SendMessageWebRequest returns an empty string on any failure, so a
                        // successful call with an empty response body is also treated as failed.
                        if (string.IsNullOrEmpty(SendMessageWebRequest(sMessageContentString)))
                        {
                            Logger.Error("REST request failed");
                            return false;
                        }

                        // The cached file list is removed only on the REST path after a successful
                        // send.
                        Helper.DeleteSerializedFile(bbDocument.CollectionIdentifier + "_" + bbDocument.Identifier);
                    }

                    Logger.Debug("REST request sent");
                }
            }
            catch (Exception e)
            {
                // Exceptions from the SOAP call, serialization or cache removal are logged and
                // reported as false.
                Logger.Error(e);
                return false;
            }
            
            // The result is true whenever the method reaches this point.
            bool retVal = true;
            
            Logger.Debug("SendMessageToBBService :End");
            return retVal;
        }

        /// <summary>
        /// Posts the XML as UTF-8 to BBServiceUrl, attaching a client certificate when a location
        /// is configured. The request, response and any fault body are logged under one session id.
        /// It returns the response body, or an empty string when any exception occurs.
        /// </summary>
        private string SendMessageWebRequest(string sContent)
        {
            Logger.Debug("SendMessageWebRequest: Start");

            string retVal = string.Empty;
            // The "N" format gives 32 hex digits without hyphens, used only to pair the log
            // entries of this one exchange.
            string uniqueId = Guid.NewGuid().ToString("N");

            try
            {
                WriteLog(uniqueId, sContent, MessageType.Request);
                byte[] data = Encoding.UTF8.GetBytes(sContent);

                var webRequest = (HttpWebRequest)WebRequest.Create(Settings.BBServiceUrl);

                webRequest.Method = "POST";
                // Set from the encoded byte count rather than the string length, because non-ASCII
                // characters take more than one byte in UTF-8.
                webRequest.ContentLength = data.Length;
                webRequest.ContentType = "text/xml";

                if (!string.IsNullOrEmpty(Settings.BBServiceCertificateLocation))
                {
                    Logger.DebugFormat("CertificateLocation is {0}", Settings.BBServiceCertificateLocation);
                    var cert = WebUtil.GetCertificate(Settings.BBServiceCertificateLocation, Settings.BBServiceCertificatePassword);
                    if (cert == null)
                    {
                        // Thrown inside the try block, so it is caught below and the method
                        // returns an empty string.
                        throw new Exception("Failed to create certificate.");
                    }
                    webRequest.ClientCertificates.Add(cert);
                }
                
                using (Stream stream = webRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }

                var response = (HttpWebResponse)webRequest.GetResponse();

                using (StreamReader streamReader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    retVal = streamReader.ReadToEnd();

                    response.Close();
                }

                Logger.DebugFormat("Message sending response : {0}", retVal);

                WriteLog(uniqueId, retVal, MessageType.Response);
            }
            catch (WebException webEx)
            {
                Logger.ErrorFormat("WebException error details: {0}", webEx);
                Logger.ErrorFormat("WebException InnerException {0}", webEx.InnerException);
                Logger.DebugFormat("Reading fault response..");
                // The fault body is logged under the same session id as the request, while retVal
                // stays empty and the caller treats the send as failed.
                var errorResponse = WebUtil.GetWebResponseContent(webEx.Response);
                WriteLog(uniqueId, errorResponse, MessageType.Fault);
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to send message.");
                Logger.Error(ex);
            }

            Logger.Debug("SendMessageWebRequest: End");
            return retVal;
        }
        /// <summary>
        /// Every entry is recorded under the operation name OpvragenGeabonneerden, whichever path
        /// sent the message.
        /// </summary>
        private void WriteLog(string uniqueId, string message, MessageType type)
        {
            MessageLoggerManager.Log(new Message
            {
                Content = new StringBuilder(message),
                Operation = "OpvragenGeabonneerden",
                SessionId = uniqueId,
                Type = type
            }, false);
        }

        /// <summary>
        /// Only the identifier is required; the collection identifier and document type are passed
        /// to the store as given. Any failure becomes suffix 10.
        /// </summary>
        public BbDocument GetBerichtenDocument(string sIdentifier, string sCollectionIdentifier, string sDocumentType)
        {
            if (string.IsNullOrEmpty(sIdentifier))
            {
                throw new BusinessException("BE000002");
            }

            try
            {
                return applicationContext.ServiceContext.ConnectService.GetBerichtenDocument(sIdentifier, sCollectionIdentifier, sDocumentType);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new BusinessException(Helper.CreateBusinessExceptionCode(ERRORCODE, "10"));
            }
        }
        /// <summary>
        /// Uses the same checks and store pattern as GetLinkedCitizens, but any failure becomes
        /// suffix 11.
        /// </summary>
        public IEnumerable<BbCitizen> GetLinkedCompanyNHR(BbDocument bbDocument)
        {
            Logger.Debug("GetLinkedCompanyNHR :Start");
            if (bbDocument == null)
            {
                throw new BusinessException("BE000003");
            }
            if (string.IsNullOrEmpty(bbDocument.Identifier))
            {
                throw new BusinessException("BE000002");
            }
            if (string.IsNullOrEmpty(bbDocument.CollectionIdentifier))
            {
                throw new BusinessException("BE000001");
            }
            IEnumerable<BbCitizen> linkedCompanyNHR;
            try
            {
                linkedCompanyNHR = applicationContext.ServiceContext.ConnectService.GetLinkedCompanyNHR(bbDocument);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new BusinessException(Helper.CreateBusinessExceptionCode(ERRORCODE, "11"));
            }
            Logger.Debug("GetLinkedCompanyNHR :End");
            return linkedCompanyNHR;
        }
    }
}
