/*
 * Turns the attachment notifications of a StUF-LVO request into document records, checks that each
 * referenced file exists on FTP, and downloads the files that remain. DocumentSettings must be
 * assigned before the first use of the Documents list, because building that list reads it. The
 * list is built lazily once and then cached. Validate and the public GetDocuments both remove
 * entries from that cached list as they go. Files that fail either step are collected in
 * FailedFiles, which both steps share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.Common.FTP;
using Dorneno.Integrations.Common.IO;
using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;
using Dorneno.Integrations.StUFLVO.Common.BusinessExceptions;
using log4net;

namespace Dorneno.Integrations.StUFLVO.StUFEntities
{
    /// <summary>
    /// Holds one request's attachments and the FTP manager, and produces the document list that
    /// Validate trims and GetDocuments downloads.
    /// </summary>
    internal class StufLvoDocumentEntity
    {
        #region Instance Variables
        private static readonly ILog Logger = LogManager.GetLogger(typeof(StufLvoDocumentEntity));
        /// <summary>
        /// Raw attachment notifications from the request; read only when the cached document list
        /// is first built.
        /// </summary>
        private readonly VRGEDCkennisgeving[] heeftBijlage;
        /// <summary>
        /// Backing field for Documents; null until first access, then holds the mapped list that
        /// later steps shrink in place.
        /// </summary>
        private List<DocumentDto> documentDtos;
        /// <summary>
        /// Used both for the existence checks in Validate and for the downloads in GetDocuments.
        /// </summary>
        private readonly IFtpManager ftpManager;
        #endregion

        #region Constructor
        public StufLvoDocumentEntity(VRGEDCkennisgeving[] heeftBijlage, IFtpManager ftpManager)
        {
            this.heeftBijlage = heeftBijlage;
            this.ftpManager = ftpManager;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Maps heeftBijlage on first access and returns the same list afterwards, so removals made
        /// by Validate are seen by GetDocuments.
        /// </summary>
        private List<DocumentDto> Documents
        {
            get
            {
                return documentDtos ?? (documentDtos = GetDocuments(heeftBijlage));
            }
        }
        public StufLvoDocumentSettings DocumentSettings { get; set; }
        /// <summary>
        /// Created on demand by Validate or DownloadFiles, so it stays null if neither step reaches
        /// a non-null document or a failed download.
        /// </summary>
        public List<FileDto> FailedFiles { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Removes every file whose FTP path is blank or missing, and then every document left with
        /// no files. The failed files are kept in FailedFiles. A request with no non-null documents
        /// returns without touching the FTP manager.
        /// </summary>
        public void Validate()
        {
            Logger.Debug("Validate: Start");
            for (int i = Documents.Count, iCtr = 0; iCtr < i; iCtr++)
            {
                var document = Documents[iCtr];
                if (document != null)
                {
                    // The FTP manager and its connection are only checked once a non-null document
                    // is found, so an empty request passes even without a manager.
                    if (ftpManager == null)
                    {
                        throw new ArgumentNullException(nameof(ftpManager));
                    }
                    if (!ftpManager.ValidConnection())
                    {
                        // A failed connection stops the whole validation instead of marking the
                        // files as failed.
                        throw new StUfLvoBusinessException("BE120101", ftpManager.ErrorMessage);
                    }

                    if (FailedFiles == null)
                    {
                        FailedFiles = new List<FileDto>();
                    }
                    for (int count = document.FileList.Count, j = 0; j < count; j++)
                    {
                        var file = document.FileList[j];
                        if (!ValidateFile(file, ftpManager))
                        {
                            FailedFiles.Add(file);
                            Logger.DebugFormat("FailedFiles added {0}:", file.Description);
                            // After a removal, the count is refreshed and j is stepped back so the
                            // file that shifted into slot j is still checked. For example, with
                            // files [A,B,C] where B fails at j=1, the list becomes [A,C], count
                            // becomes 2, and j returns to 1 to check C.
                            document.FileList.RemoveAt(j);
                            Logger.DebugFormat("File removed {0}:", file.Description);

                            count = document.FileList.Count;
                            j--;
                        }
                    }

                    if (document.FileList == null || document.FileList.Count == 0)
                    {
                        // Removing the document shifts later documents down, so i is refreshed and
                        // iCtr is stepped back the same way as in the file loop above.
                        Documents.Remove(document);
                        i = Documents.Count;
                        iCtr--;
                    }
                }
            }
            Logger.Debug("Validate: End");
        }
        /// <summary>
        /// Downloads the files of every cached document and returns what survives. Documents whose
        /// downloads all fail are removed by DownloadFiles. The settings argument is not read here;
        /// the list was built from DocumentSettings.
        /// </summary>
        public List<DocumentDto> GetDocuments(StufLvoDocumentSettings documentSettings)
        {
            Logger.Debug("GetDocuments: Start");
            // i is taken from the count before each call, and the increment step reloads it. If
            // DownloadFiles removed the current document, the count drops below i and iCtr is
            // stepped back. For example, with three documents where the first is removed, iCtr
            // goes to -1 and then 0, i becomes 2, and the document now at index 0 is processed.
            for (int i = Documents.Count, iCtr = 0; iCtr < i; i = Documents.Count, iCtr++)
            {
                DownloadFiles(Documents[iCtr], ftpManager);
                if (Documents.Count < i)
                {
                    iCtr--;
                }
            }
            Logger.Debug("GetDocuments: End");
            return Documents;
        }

        /// <summary>
        /// Any exception, whether thrown here or by FileExists, is logged and turned into false.
        /// The business exceptions only carry the reason into the log.
        /// </summary>
        private bool ValidateFile(FileDto file, IFtpManager ftpManager)
        {
            Logger.Debug("ValidateFile: Start");
            try
            {
                if (String.IsNullOrWhiteSpace(file.FilePath))
                {
                    throw new StUfLvoBusinessException("StUF3401", "FilePath is empty.");
                }
                if (!ftpManager.FileExists(file.FilePath))
                {
                    throw new StUfLvoBusinessException("StUF3401", String.Format("'{0}' file does not exist on FTP.", file.FilePath));
                }
                Logger.Debug("ValidateFile: End");
                return true;
            }
            catch (Exception error)
            {
                Logger.Error(error);
                Logger.Debug("ValidateFile: End");
                return false;
            }
        }

        /// <summary>
        /// Chooses between one record per attachment and a single record holding all files,
        /// depending on DocumentSettings.CreateSeparateDocumentRecords.
        /// </summary>
        private List<DocumentDto> GetDocuments(VRGEDCkennisgeving[] heeftBijlage)
        {
            List<DocumentDto> documents = new List<DocumentDto>();
            if (DocumentSettings.CreateSeparateDocumentRecords)
            {
                Logger.Debug("Creating separate document records.");
                documents = MapDocuments(heeftBijlage);
            }
            else
            {
                Logger.Debug("Creating single document record.");
                DocumentDto document = MapDocument(heeftBijlage);
                // MapDocument returns null when no attachment has a related entry, so the list can
                // hold a single null. Validate and DownloadFiles both skip null entries.
                documents.Add(document);
            }
            return documents;
        }
        /// <summary>
        /// Merges all attachments into one document. Its details come from the first notification
        /// that has a related entry, and every such notification adds one file. Returns null for a
        /// null or empty array or when no notification has a related entry.
        /// </summary>
        private DocumentDto MapDocument(VRGEDCkennisgeving[] heeftBijlage)
        {
            Logger.Debug("MapDocument: Start");

            DocumentDto document = null;
            if (heeftBijlage != null && heeftBijlage.Length > 0)
            {
                Logger.DebugFormat("Total Documents provided in request= {0}", heeftBijlage.Length);
                foreach (var notification in heeftBijlage)
                {
                    if (notification != null && notification.gerelateerde != null)
                    {
                        var file = MapFileDetails(notification.gerelateerde);
                        if (document == null)
                        {
                            document = MapDocumentDetails(notification.gerelateerde);
                        }
                        if (!string.IsNullOrWhiteSpace(document.Description))
                        {
                            // The file description is prefixed with the document title. For
                            // example, title "Aanvraag" with file description "Tekening" gives
                            // "Aanvraag-Tekening". A null file description gives "Aanvraag-",
                            // which Trim('-') cuts back to "Aanvraag".
                            file.Description = (document.Description + "-" + file.Description).Trim('-');
                        }
                        if (document.FileList != null && document.FileList.Count > 0)
                        {
                            document.FileList.Add(file);
                        }
                        else
                        {
                            document.FileList = new List<FileDto> { file };
                        }
                    }
                }

            }

            Logger.Debug("MapDocument: End");

            return document;
        }
        /// <summary>
        /// Builds one document per attachment that has a related entry. Each document holds exactly
        /// that attachment's file, and its details come from MapDocumentsDetail.
        /// </summary>
        private List<DocumentDto> MapDocuments(VRGEDCkennisgeving[] heeftBijlage)
        {
            Logger.Debug("MapDocuments: Start");

            List<DocumentDto> documents = new List<DocumentDto>();
            if (heeftBijlage != null && heeftBijlage.Length > 0)
            {
                Logger.DebugFormat("Total Documents provided in request= {0}", heeftBijlage.Length);
                foreach (var notification in heeftBijlage)
                {
                    if (notification != null && notification.gerelateerde != null)
                    {
                        Logger.DebugFormat("Document {0}: mapping started...", documents.Count + 1);
                        var file = MapFileDetails(notification.gerelateerde);
                        DocumentDto document = null;
                        document = MapDocumentsDetail(notification.gerelateerde);

                        if (notification.gerelateerde.soort != null)
                        {
                            var soort = notification.gerelateerde.soort.FirstOrDefault();
                            if (soort != null)
                            {
                                // Here the file description is the first soort value alone,
                                // without the title prefix used in the single-record path.
                                file.Description = soort.Value;
                            }
                        }
                        document.FileList = new List<FileDto> { file };
                        documents.Add(document);

                        Logger.DebugFormat("Document {0}: mapping completed.", documents.Count);
                    }


                }

            }

            Logger.InfoFormat("Successfully mapped documents = {0}", documents.Count);
            Logger.Debug("MapDocuments: End");

            return documents;
        }
        /// <summary>
        /// Fills the details of the single merged document. Publication, ExternalReference, Source,
        /// XmlMessage, IsProcessed and CreatedDate come from DocumentSettings. Id, type and title
        /// come from the related document when it is present.
        /// </summary>
        private DocumentDto MapDocumentDetails(EDCkennisgeving edcKennisgeving)
        {
            Logger.Debug("MapDocumentDetails: Start");

            DocumentDto document = new DocumentDto { DocumentType = new DocumentTypeDto() };
            if (edcKennisgeving.isEen != null && edcKennisgeving.isEen.gerelateerde != null)
            {
                if (edcKennisgeving.isEen.gerelateerde.identificatie != null)
                {
                    document.ExternalId = edcKennisgeving.isEen.gerelateerde.identificatie.Value;
                }
                Logger.DebugFormat("Document.ExternalId={0}", document.ExternalId);

                if (edcKennisgeving.isEen.gerelateerde.dctomschrijving != null)
                {
                    document.DocumentType.Description = edcKennisgeving.isEen.gerelateerde.dctomschrijving.Value;
                    Logger.DebugFormat("Document.DocumentType.Description={0}", document.DocumentType.Description);
                }
                // A blank or missing document type description falls back to the configured
                // default.
                if (string.IsNullOrWhiteSpace(document.DocumentType.Description))
                {
                    document.DocumentType.Description = DocumentSettings.DocumentTypeDescription;
                    Logger.DebugFormat("(Case) Document.DocumentType.Description = {0}", document.DocumentType.Description);
                }
                if (edcKennisgeving.isEen.gerelateerde.titel != null)
                {
                    document.Description = edcKennisgeving.isEen.gerelateerde.titel.Value;
                    Logger.DebugFormat("Document.Description={0}", document.Description);
                }
                if (edcKennisgeving.isEen.gerelateerde.verzenddatum != null && edcKennisgeving.isEen.gerelateerde.verzenddatum.Value != 0)
                {
                    // Here the send date becomes both DocumentDate and DateReceived. A zero or
                    // missing send date uses the current time.
                    document.DocumentDate = document.DateReceived = edcKennisgeving.isEen.gerelateerde.verzenddatum.Value.ToDate();
                }
                else
                {
                    document.DocumentDate = document.DateReceived = DateTime.Now;
                }
                Logger.DebugFormat("Document.DocumentDate={0}  Document.DateReceived={1}",
                    document.DocumentDate, document.DateReceived);
            }
            document.ExternalReference = DocumentSettings.ExternalReference;
            Logger.DebugFormat("Document.ExternalReference={0}", document.ExternalReference);

            document.Source = DocumentSettings.Source;
            Logger.DebugFormat("(Case) Document.Source = {0}", document.Source);
            bool forPublication;
            // The publication flag is taken from the configured settings.
            forPublication = DocumentSettings.ForPublication;
            document.IsPublished = forPublication;
            Logger.DebugFormat("(Case) Document.IsPublished = {0}", document.IsPublished);

            // This is reached unset only when the related document is missing, because the branch
            // above always assigns a date. It then uses the configured date, or the current time
            // if that is null or zero.
            if (!document.DocumentDate.HasValue)
            {
                Logger.DebugFormat("Document.Document was not assigned.");
                if (DocumentSettings.DocumentDate != null && DocumentSettings.DocumentDate.Value != 0)
                {
                    document.DocumentDate = document.DateReceived = DocumentSettings.DocumentDate.Value.ToDate();
                }
                else
                {
                    document.DocumentDate = document.DateReceived = DateTime.Now;
                }
            }
            Logger.DebugFormat("Document.DateReceived = {0}", document.DateReceived);


            document.XmlMessage = DocumentSettings.XmlMessage;
            document.IsProcessed = DocumentSettings.IsProcessed;
            Logger.DebugFormat("Document.IsProcessed = {0}", document.IsProcessed);
            document.CreatedDate = DocumentSettings.CreatedDate;

            Logger.Debug("MapDocumentDetails: End");

            return document;
        }
        /// <summary>
        /// Fills the details of one per-attachment document. Unlike MapDocumentDetails, it takes
        /// ExternalReference, IsPublished, dates, author, memo and type from the message itself.
        /// Only Source, the fallback type, the fallback date and the trailing settings come from
        /// DocumentSettings.
        /// </summary>
        private DocumentDto MapDocumentsDetail(EDCkennisgeving edcKennisgeving)
        {
            Logger.Debug("MapDocumentsDetail: Start");

            DocumentDto document = new DocumentDto { DocumentType = new DocumentTypeDto() };

            if (edcKennisgeving.isEen != null && edcKennisgeving.isEen.gerelateerde != null)
            {
                if (edcKennisgeving.valtOnderGeheimhouding != null && !string.IsNullOrWhiteSpace(edcKennisgeving.valtOnderGeheimhouding.Value))
                {
                    // IsPublished is set to false when valtOnderGeheimhouding equals "ja",
                    // compared without regard to case. Any other non-empty value sets it to true,
                    // and an empty value leaves the default.
                    document.IsPublished = (string.Compare(edcKennisgeving.valtOnderGeheimhouding.Value, "ja", StringComparison.InvariantCultureIgnoreCase) != 0);
                }
                Logger.DebugFormat("IsPublished={0}", document.IsPublished);

                if (edcKennisgeving.isEen.gerelateerde.identificatie != null)
                {
                    document.ExternalId = edcKennisgeving.isEen.gerelateerde.identificatie.Value;
                    // ExternalReference is set to the same identifier as ExternalId, so
                    // DocumentSettings.ExternalReference is not used in this path.
                    document.ExternalReference = edcKennisgeving.isEen.gerelateerde.identificatie.Value;
                    Logger.DebugFormat("Document.ExternalId={0}", document.ExternalId);
                }

                if (edcKennisgeving.isEen.gerelateerde.titel != null)
                {
                    document.Description = edcKennisgeving.isEen.gerelateerde.titel.Value;
                    Logger.DebugFormat("Document.Description={0}", document.Description);
                }

                if (edcKennisgeving.isEen.gerelateerde.creatiedatum != null && edcKennisgeving.isEen.gerelateerde.creatiedatum.Value != 0)
                {
                    // Here the creation date becomes DocumentDate and DateReceived, and the send
                    // date only sets SentDate. When the creation date is zero or absent, the
                    // fallback further down assigns these dates.
                    document.DocumentDate = document.DateReceived = edcKennisgeving.isEen.gerelateerde.creatiedatum.Value.ToDate();
                }

                if (edcKennisgeving.isEen.gerelateerde.verzenddatum != null && edcKennisgeving.isEen.gerelateerde.verzenddatum.Value != 0)
                {
                    document.SentDate = edcKennisgeving.isEen.gerelateerde.verzenddatum.Value.ToDate();
                }
                Logger.DebugFormat("Document.SentDate={0}", document.SentDate);

                if (edcKennisgeving.isEen.gerelateerde.auteur != null)
                {
                    document.Author = edcKennisgeving.isEen.gerelateerde.auteur.Value;
                    Logger.DebugFormat("Document.Author={0}", document.Author);
                }
                Logger.DebugFormat("Document.DocumentDate={0}  Document.DateReceived={1}",
                    document.DocumentDate, document.DateReceived);
            }

            if (edcKennisgeving.opmerkingen != null)
            {
                document.Memo = edcKennisgeving.opmerkingen.Value;
                Logger.DebugFormat("Document.Memo={0}", document.Memo);
            }
            
            // The generic type description is read even when the related document is missing. Only
            // its first entry is used, and a null value leaves the configured default to apply
            // below.
            if (edcKennisgeving.documenttypeomschrijvinggeneriek != null)
            {
                var documentTypeOmschrijving = edcKennisgeving.documenttypeomschrijvinggeneriek.FirstOrDefault();
                if (documentTypeOmschrijving != null && documentTypeOmschrijving.Value != null)
                {
                    document.DocumentType.Description = documentTypeOmschrijving.Value;
                    Logger.DebugFormat("Document.DocumentType={0}", document.DocumentType.Description);
                }
            }
            if (string.IsNullOrWhiteSpace(document.DocumentType.Description))
            {
                document.DocumentType.Description = DocumentSettings.DocumentTypeDescription;
                Logger.Debug("No DocumentType was provided...");
                Logger.DebugFormat("Using default Document.DocumentType {0}", document.DocumentType.Description);
            }
             
            document.Source = DocumentSettings.Source;
            Logger.DebugFormat("(Case) Document.Source = {0}", document.Source);

            // Fallback order for the dates: the creation date from the message, then the
            // configured DocumentDate when it is non-null and non-zero, then the current time.
            if (!document.DocumentDate.HasValue)
            {
                Logger.DebugFormat("Document.Document was not assigned.");
                if (DocumentSettings.DocumentDate != null && DocumentSettings.DocumentDate.Value != 0)
                {
                    document.DocumentDate = document.DateReceived = DocumentSettings.DocumentDate.Value.ToDate();
                }
                else
                {
                    document.DocumentDate = document.DateReceived = DateTime.Now;
                }
            }
            Logger.DebugFormat("Document.DateReceived={0}", document.DateReceived);

            document.XmlMessage = DocumentSettings.XmlMessage;
            document.IsProcessed = DocumentSettings.IsProcessed;
            Logger.DebugFormat("Document.IsProcessed = {0}", document.IsProcessed);
            document.CreatedDate = DocumentSettings.CreatedDate;
            Logger.DebugFormat("Document.CreatedDate={0}", document.CreatedDate);

            Logger.Debug("MapDocumentsDetail: End");

            return document;
        }
        /// <summary>
        /// Name keeps the original file name. FilePath is the FTP path that Validate checks and
        /// DownloadFiles fetches. Description is the first soort value when that entry is present
        /// and non-null.
        /// </summary>
        private FileDto MapFileDetails(EDCkennisgeving edcKennisgeving)
        {
            Logger.Debug("MapFileDetails: Start");

            FileDto file = new FileDto();
            if (edcKennisgeving.bestandsnaamOrigineel != null)
            {
                file.Name = edcKennisgeving.bestandsnaamOrigineel.Value;
                Logger.DebugFormat("File.Name={0}", file.Name);
            }
            if (edcKennisgeving.bestandsnaam != null)
            {
                file.FilePath = edcKennisgeving.bestandsnaam.Value;
                Logger.DebugFormat("File.FilePath={0}", file.FilePath);
            }

            if (edcKennisgeving.soort != null && edcKennisgeving.soort.Length > 0)
            {
                var soort = edcKennisgeving.soort[0];
                if (soort != null)
                {
                    file.Description = soort.Value;
                    Logger.DebugFormat("Description={0}", file.Description);
                }
            }
            Logger.Debug("MapFileDetails: End");
            return file;
        }
        /// <summary>
        /// Downloads each file of one document, with up to two attempts per file. A file that fails
        /// both attempts moves to FailedFiles. If no files are left, the document itself is removed
        /// from the cached list, and GetDocuments detects this through the drop in count.
        /// </summary>
        private void DownloadFiles(DocumentDto document, IFtpManager ftpManager)
        {
            if (document != null)
            {
                Logger.DebugFormat("Total files to download = {0}", document.FileList.Count);
                for (int i = document.FileList.Count, iCtr = 0; iCtr < i; iCtr++)
                {
                    var file = document.FileList[iCtr];
                    var fileName = "";
                    // Two attempts in total: the first failure leaves one retry, and the second
                    // failure marks the file as failed.
                    var retries = 2;
                    while (retries > 0)
                    {
                        try
                        {
                            var ftpFilePath = file.FilePath;
                            Logger.DebugFormat("ftpFilePath = {0}", ftpFilePath);

                            // Builds a target name from the FTP file's base name and extension
                            // with "_" and the "%GUID%" token, so repeated downloads of the same
                            // name can be told apart.
                            fileName = IOUtil.GetFileName("_",
                                Path.GetExtension(file.FilePath),
                                Path.GetFileNameWithoutExtension(file.FilePath), "%GUID%");

                            Logger.DebugFormat("FilePath = {0}", file.FilePath);
                            Logger.DebugFormat("filename = {0}", fileName);

                            // FilePath is overwritten only when DownloadFile returns. If it
                            // throws, the path stays the FTP path and the retry uses the same
                            // source.
                            file.FilePath = ftpManager.DownloadFile(file.FilePath, fileName);

                            if (!String.IsNullOrWhiteSpace(file.FilePath) && String.IsNullOrWhiteSpace(file.Name))
                            {
                                // When the message gave no original name, the name is taken from
                                // the FTP path, but only after a download that returned a
                                // non-blank path.
                                file.Name = Path.GetFileName(ftpFilePath);
                            }
                            retries = 0;

                            Logger.DebugFormat("File path is {0}", file.FilePath);
                            Logger.DebugFormat("File Name is {0}", file.Name);
                        }
                        catch (Exception ex)
                        {
                            retries--;
                            Logger.Error(ex);
                            if (retries > 0)
                            {
                                Logger.DebugFormat("Download failed.retrying");
                            }
                            else
                            {
                                if (FailedFiles == null)
                                {
                                    FailedFiles = new List<FileDto>();
                                }
                                FailedFiles.Add(file);
                                // Removing the file shifts the later files down, so i is refreshed
                                // and iCtr is stepped back so the next file is not skipped.
                                document.FileList.Remove(file);
                                i = document.FileList.Count;
                                iCtr--;
                            }
                        }
                    }
                }

                // Removes the document from the cached Documents list, which makes the count check
                // in GetDocuments step its index back.
                if (document.FileList == null || document.FileList.Count == 0)
                {
                    Logger.DebugFormat("No valid files attached to this document.Removing document {0}", document.Description);
                    Documents.Remove(document);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Values that the mappers copy onto every document or use as fallbacks.
    /// CreateSeparateDocumentRecords selects the mapping path and must be set before the document
    /// list is first built.
    /// </summary>
    internal class StufLvoDocumentSettings
    {
        public bool CreateSeparateDocumentRecords { get; set; }
        public String Source { get; set; }
        public String ExternalReference { get; set; }
        /// <summary>
        /// Read only by the single-record path. In the per-attachment path, publication comes from
        /// valtOnderGeheimhouding instead.
        /// </summary>
        public bool ForPublication { get; set; }
        /// <summary>
        /// Default document type, used when the message gives a blank or missing type description.
        /// </summary>
        public String DocumentTypeDescription { get; set; }
        /// <summary>
        /// Fallback document date. When it is null or has a zero value, the current time is used
        /// instead.
        /// </summary>
        public Datume DocumentDate { get; set; }
        public String XmlMessage { get; set; }
        public bool IsProcessed { get; set; }


        public DateTime CreatedDate { get; set; }
    }
}
