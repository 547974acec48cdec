/*
 * Carries one document message through validation and delivery: Process loads the document, sets
 * default feedback, and Validate checks file size and splits linked citizens into those with and
 * without a message-box account. When content validation passes, citizens without an account are
 * linked to a duplicate document with copied files, and the original is sent to the account
 * holders; the document status is written back at the end. A second Process overload writes a
 * response text into a document's feedback. Step outcomes accumulate as Results flags.
 */
using Dorneno.BB.BerichtenEntity;
using Dorneno.BB.ConfigurationSettings;
using Dorneno.BB.Exceptions;
using Dorneno.BB.Library;
using Dorneno.BB.Messages;
using Dorneno.BB.Utility;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using Helper = Dorneno.BB.Utility.Helper;

namespace Dorneno.BB.Handlers
{
    public class Processor
    {
        private IServiceLibrary library;
        /// <summary>
        /// Prefix for codes built by Helper.CreateBusinessExceptionCode; Process uses suffix 01,
        /// and Validate uses 04 for a document with no linked citizens.
        /// </summary>
        private const string ERRORCODE = "BE050101";
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Processor));

        /// <summary>
        /// Values are distinct bits, so outcomes combine with |, and None is 1 rather than 0, so
        /// HasFlag can test it. For example, a run that links duplicates and sends successfully
        /// gives 2+4+32+128+512+8 = 686.
        /// </summary>
        [Flags]
        public enum Results
        {
            None = 1,
            Validated = 2,
            ValidFileSize = 4,
            SendMessageToBbSuccess = 8,
            SendMessageToBbFailed = 16,
            DuplicateDocumentCreated = 32,
            DuplicateDocumentCreationFailed = 64,
            NonBbCitizenLinked = 128,
            NonBbCitizenLinkFailed = 256,
            FilesLinked = 512,
            FilesLinkFailed = 1024,
        }

        public Processor()
        {
            library = new ServiceLibrary();
        }

        public Processor(IServiceLibrary library)
        {
            this.library = library;
        }

        /// <summary>
        /// This method validates business rules and processes message for seding to citizen berichten box.
        /// </summary>
        /// <param name="bbMessage">message instance</param>
        public Results Process(BBMessage bbMessage)
        {
            if (bbMessage == null)
            {
                throw new BusinessException("BE000005");
            }
            Results results = Results.None;
            try
            {
                Logger.Debug("Process(BBMessage):  Start");
                Logger.DebugFormat("Start processing message for [Identifier : {0}, CollectionIdentifier : {1}]", bbMessage.DocumentIdentifier, bbMessage.DocumentCollectionIdentifier);
                List<BbCitizen> bbSubscribedCitizens = new List<BbCitizen>();
                List<BbCitizen> bbNonSubscribedCitizens = new List<BbCitizen>();
                bool validFileSize = false;
                // This loaded document, not the one Validate builds from the identifiers, is the
                // instance whose fields are changed and saved.
                BbDocument bbDocument = library.GetBerichtenDocument(bbMessage.DocumentIdentifier, bbMessage.DocumentCollectionIdentifier, bbMessage.DocumentType);
                // These defaults are what gets saved when the file size check fails; later
                // branches overwrite them.
                bbDocument.Feedback = "Bijlagen te groot voor verzending naar berichtenbox";
                bbDocument.SentOption = "Anders";
                // Validate fills the lists through ref and may replace the non-subscribed list
                // with a new instance.
                if (Validate(bbMessage, ref bbSubscribedCitizens, ref bbNonSubscribedCitizens, ref validFileSize))
                {
                    Logger.DebugFormat("Subscribed Citizens : {0}, Non subscribed citizens : {1}", bbSubscribedCitizens.Count(), bbNonSubscribedCitizens.Count());
                    results = Results.Validated;

                    if (validFileSize)
                    {
                        results |= Results.ValidFileSize;

                        // With no account holders nothing is sent and no duplicate is made, even
                        // when non-subscribed citizens exist.
                        if (bbSubscribedCitizens.Count == 0)
                        {
                            bbDocument.SentOption = "Anders ";
                            bbDocument.Feedback = "Burger heeft geen actief berichtenbox account";
                        }
                        else if (ValidateMessageContent(bbDocument))
                        {
                            // Non-subscribed citizens are handled first, so when their link to the
                            // duplicate succeeds they are already unlinked from the original
                            // before it is sent. SentOption and Feedback get the sent values
                            // whatever flags these two calls return.
                            results |= ProcessNonSubscribedCitizens(bbNonSubscribedCitizens, bbDocument);
                            results |= SendMessageToSubscribedCitizens(bbSubscribedCitizens, bbDocument);
                            bbDocument.SentOption = "Berichtenbox";
                            bbDocument.Feedback = "Bericht wordt aangeboden aan de berichtenbox";
                        }
                        else
                        {
                            Logger.Debug("skipping sending message to berichtenBox due to invalid message content.");
                        }
                    }
                }
                // Reached after every branch that throws no exception, so the document status is
                // saved whether or not anything was sent.
                library.UpdateEntityStatus(bbDocument);
            }
            catch (Exception ex)
            {
                // The step log is written only when the None bit is clear, which first happens
                // when validation succeeds and its assignment replaces the initial value.
                if (!results.HasFlag(Results.None))
                {
                    Logger.DebugFormat("Steps executed are :{0}", results);
                }
                Logger.Error(ex);
                // Failures inside the try surface only as the business exception built from
                // ERRORCODE with suffix 01, even when Validate threw its own code; the original
                // exception is only logged.
                throw new BusinessException(Helper.CreateBusinessExceptionCode(ERRORCODE, "01"));
            }
            Logger.Debug("Process(BBMessage): End");
            return results;
        }

        /// <summary>
        /// Copies the response text onto the document's Feedback; errors are logged and rethrown,
        /// so the bus can retry the message.
        /// </summary>
        public void Process(UpdateFeedbackRequest bbResponseMessage)
        {
            Logger.Debug("Process(HandleBBResponseMessage): Start");
            try
            {
                if (bbResponseMessage == null)
                {
                    throw new BusinessException("BE000005");
                }
                if (string.IsNullOrEmpty(bbResponseMessage.DocumentIdentifier))
                {
                    throw new BusinessException("BE000002");
                }
                if (bbResponseMessage != null && !string.IsNullOrEmpty(bbResponseMessage.DocumentIdentifier))
                {
                    // Only the identifier is known here, so empty strings are passed for the
                    // collection identifier and document type.
                    BbDocument bbDocument = library.GetBerichtenDocument(bbResponseMessage.DocumentIdentifier, string.Empty, string.Empty);
                    Logger.DebugFormat("Document Identifier : {0}, Collection Identifier : {1}", bbDocument.Identifier, bbDocument.CollectionIdentifier);
                    bbDocument.Feedback = bbResponseMessage.ResponseMessage;
                    library.UpdateEntityStatus(bbDocument);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw;
            }
            Logger.Debug("Process(HandleBBResponseMessage): End");
        }

        private Results ProcessNonSubscribedCitizens(List<BbCitizen> NonBBCitizens, BbDocument bbDocument)
        {
            // Returns None when the list is empty, so no duplicate is created; otherwise the flags
            // describe each step.
            Results results = Results.None;
            
            if (NonBBCitizens.Any())
            {
                Logger.DebugFormat("Start creating duplicate registration to process non-subscribed citizens ({0})...", NonBBCitizens.Count);
                // A null result means no duplicate was created, and the linking and copying steps
                // are skipped with DuplicateDocumentCreationFailed.
                BbDocument duplicateBbDocument = library.CreateDuplicateDocument(bbDocument);

                if (duplicateBbDocument != null)
                {
                    results = Results.DuplicateDocumentCreated;
                    // Clears whatever citizens and companies the duplicate already has linked
                    // before the non-subscribed citizens are linked to it.
                    CheckAndUnlinkEntitiesFromDuplicateDocument(duplicateBbDocument);

                    if (library.LinkNonBBCitizensToDuplicateDocument(NonBBCitizens, duplicateBbDocument))
                    {
                        results |= Results.NonBbCitizenLinked;
                    }
                    else
                    {
                        results |= Results.NonBbCitizenLinkFailed;
                    }

                    // Unlinks from the original only when linking to the duplicate succeeded.
                    if (results.HasFlag(Results.NonBbCitizenLinked))
                    {
                        library.UnlinkFromDocument(NonBBCitizens, bbDocument);
                    }

                    // Files are copied even when linking failed; for example, a failed link with a
                    // successful copy gives 32+256+512 = 800.
                    if (library.CopyFilesToDuplicateDocument(bbDocument, duplicateBbDocument))
                    {
                        results |= Results.FilesLinked;
                    }
                    else
                    {
                        results |= Results.FilesLinkFailed;
                    }
                }
                else
                {
                    results = Results.DuplicateDocumentCreationFailed;
                }
            }
            return results;
        }

        private void CheckAndUnlinkEntitiesFromDuplicateDocument(BbDocument bbDocument)
        {
            Logger.DebugFormat("Cheking for default linked entities...");
            // Errors here are logged and swallowed, so the caller goes on linking even if
            // unlinking fails.
            try
            {
                List<BbCitizen> linkedCitizens = library.GetLinkedCitizens(bbDocument).ToList();
                // Companies are looked up only when a company collection is configured, as in
                // CheckAndAddCompanies.
                if (!string.IsNullOrEmpty(Settings.CompanyCollection))
                {
                    linkedCitizens.AddRange(library.GetLinkedCompanyNHR(bbDocument));
                }
                if (library.UnlinkFromDocument(linkedCitizens, bbDocument))
                {
                    Logger.DebugFormat("Entities unlinked successfully.");
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Returns SendMessageToBbSuccess only when the list is non-empty and the service reports
        /// success. An empty list, a false result or an exception all give SendMessageToBbFailed;
        /// an exception is logged and not rethrown.
        /// </summary>
        private Results SendMessageToSubscribedCitizens(List<BbCitizen> bbCitizens, BbDocument bbDocument)
        {
            try
            {
                if (bbCitizens.Any())
                {
                    Logger.DebugFormat("Start sending message to subscribed citizens ({0})...", bbCitizens.Count);
                    if (library.SendMessageToBBService(bbDocument, bbCitizens))
                    {
                        return Results.SendMessageToBbSuccess;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return Results.SendMessageToBbFailed;
        }

        /// <summary>
        /// Returns true exactly when the file size passed, because the non-subscribed list starts
        /// empty in Process and is filled only inside that branch. The lists come in through ref so
        /// the skip-BSN branch and CheckAndAssignBbAccount can replace them.
        /// </summary>
        private bool Validate(BBMessage bbMessage, ref List<BbCitizen> bbSubscribedCitizens, ref List<BbCitizen> bbNonSubscribedCitizens, ref bool validFileSize)
        {
            if (bbMessage == null)
            {
                throw new BusinessException("BE000005");
            }
            // A separate document, built only from the message identifiers and type, is used for
            // the checks and lookups.
            BbDocument bbDocument = new BbDocument(bbMessage.DocumentIdentifier, bbMessage.DocumentCollectionIdentifier);
            bbDocument.Type = bbMessage.DocumentType;

            Logger.Debug("Validate: Start");
            // The key is the collection identifier, an underscore and the document identifier; for
            // example, C1 and D7 give C1_D7.
            Helper.DeleteSerializedFile(bbDocument.CollectionIdentifier + "_" + bbDocument.Identifier);
            if (Settings.BBSkipFileSizeCheck)
            {
                Logger.Debug("Skip File Size check is true...Skipping the check.");
                validFileSize = true;
            }
            else
            {
                validFileSize = library.CheckFileSize(bbDocument);
            }
            if (validFileSize)
            {
                List<BbCitizen> bbCitizens = library.GetLinkedCitizens(bbDocument).ToList();
                // No linked citizens is an error, not an empty send: code 04 is thrown, and
                // Process replaces it with its own code.
                if (!bbCitizens.Any())
                {
                    throw new BusinessException(Helper.CreateBusinessExceptionCode(ERRORCODE, "04"));
                }

                //if BSN is lessthan 9 digits then add 0 before it
                foreach (var citizen in bbCitizens)
                {
                    // PadLeft only widens shorter values: 12345678 becomes 012345678, while a
                    // value of nine or more characters stays unchanged.
                    citizen.Bsn = citizen.Bsn.PadLeft(9, '0');
                }
                if (!Settings.BBSkipBSNCheck)
                {
                    // With the BSN check on, citizens are split by account, and companies join the
                    // non-subscribed list, so they go to the duplicate document.
                    CheckAndAssignBbAccount(bbCitizens, bbSubscribedCitizens, ref bbNonSubscribedCitizens);
                    CheckAndAddCompanies(bbNonSubscribedCitizens, bbDocument);
                }
                else
                {
                    Logger.Debug("Skip BSN check is true...Skipping the check.");
                    // With the check off, every citizen counts as subscribed and companies join
                    // that list, so nothing goes to a duplicate.
                    bbSubscribedCitizens = bbCitizens;
                    CheckAndAddCompanies(bbSubscribedCitizens, bbDocument);
                }
            }
            Logger.Debug("Validate: End");
            return validFileSize || bbNonSubscribedCitizens.Any();
        }

        private void CheckAndAddCompanies(List<BbCitizen> bbCitizens, BbDocument bbDocument)
        {
            if (!string.IsNullOrEmpty(Settings.CompanyCollection))
            {
                try
                {
                    List<BbCitizen> linkedCompanyNHR = library.GetLinkedCompanyNHR(bbDocument).ToList();
                    if (linkedCompanyNHR.Any())
                    {
                        // Adds to the list passed in, so the caller's subscribed or non-subscribed
                        // list grows in place.
                        bbCitizens.AddRange(linkedCompanyNHR);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// If the account lookup throws, the error is logged and passed on to the caller.
        /// </summary>
        private void CheckAndAssignBbAccount(List<BbCitizen> allCitizens, List<BbCitizen> bbSubscribedCitizens, ref List<BbCitizen> bbNonSubscribedCitizens)
        {
            List<BbCitizen> bbCitizens = null;
            try
            {
                bbCitizens = library.CheckAndUpdateBbAccount(allCitizens).ToList();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw;
            }
            if (bbCitizens != null)
            {
                // The subscribed list is filled in place, but the non-subscribed list is replaced
                // through ref with a new list.
                bbSubscribedCitizens.AddRange(bbCitizens.Where(nb => nb.HasBBAccount));
                bbNonSubscribedCitizens = bbCitizens.Where(nb => !nb.HasBBAccount).ToList();
            }
        }

        /// <summary>
        /// Resolves the type code and text, with document-type values overriding the configured
        /// code and the document description. It then checks subject, type code and text in that
        /// order and reports only the first failing field.
        /// </summary>
        private bool ValidateMessageContent(BbDocument bbDocument)
        {
            Logger.Debug("validating message content");
            bool isValid = true;
            string invalidField = string.Empty;
            string messageTypeCode = Settings.BerichtTypeCode;
            string messageText = bbDocument.Description;

            // A document type that is found is also stored on bbDocument, so the later calls in
            // Process receive it with the document.
            var bbDocumentType = library.GetDocumentType(bbDocument);
            if (bbDocumentType != null)
            {
                bbDocument.BBDocumentType = bbDocumentType;
                Logger.DebugFormat("DocumentType.MessageTypeCode = {0}", bbDocumentType.MessageTypeCode);
                Logger.DebugFormat("DocumentType.MessageText = {0}", bbDocumentType.MessageText);
                if (!string.IsNullOrEmpty(bbDocumentType.MessageTypeCode))
                {
                    messageTypeCode = bbDocumentType.MessageTypeCode;
                }
                if (!string.IsNullOrEmpty(bbDocumentType.MessageText))
                {
                    messageText = bbDocumentType.MessageText;
                }
            }
            Logger.DebugFormat("Subject='{0}' BerichtType='{1}' BerichtTekst='{2}'", bbDocument.Subject, messageTypeCode, messageText);

            // Limits are a subject of 1 to 50 characters that is not only whitespace, a type code
            // of up to 8 and a text of up to 4000; for example, a 51-character subject fails here,
            // and the later checks are not made.
            if (string.IsNullOrWhiteSpace(bbDocument.Subject) || bbDocument.Subject.Length > 50)
            {
                isValid = false;
                invalidField = "Onderwerp";
                Logger.InfoFormat("invalid subject : '{0}'", bbDocument.Subject);
            }
            else if (string.IsNullOrWhiteSpace(messageTypeCode) || messageTypeCode.Length > 8)
            {
                isValid = false;
                invalidField = "Bericht type";
                Logger.InfoFormat("invalid bericht type : '{0}'", messageTypeCode);
            }
            else if (string.IsNullOrWhiteSpace(messageText) || messageText.Length > 4000)
            {
                isValid = false;
                invalidField = "Bericht tekst";
                Logger.InfoFormat("invalid bericht tekst : '{0}'", messageText);
            }

            if (!isValid)
            {
                // Feedback names the first invalid field, and SentOption is reset, replacing the
                // values Process set earlier.
                bbDocument.Feedback = $"Bericht is niet verstuurd door ongeldige waarde voor {invalidField}";
                bbDocument.SentOption = "Anders";
            }
            Logger.Debug("completed validating message content");

            return isValid;
        }
    }
}
