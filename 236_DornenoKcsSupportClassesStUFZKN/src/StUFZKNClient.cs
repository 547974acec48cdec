/*
 * Wraps a StUF-ZKN/ZSDMS service client behind case and document search, creation and retrieval
 * methods that work with the KCS case and document DTOs. The constructor maps a HandlerSetting
 * onto the service Settings, loads a client certificate once per process into a static cache, and
 * applies a ZSDMS version. The service itself is created lazily on first use of Client, so every
 * search or add call goes through the settings fixed at construction. Each search builds a Filter
 * keyed by a RelEntityType, calls Get on the service and hands the result to StUFZKNConverter;
 * most searches log and swallow exceptions, returning an empty list or null.
 */
using Dorneno.Certificates.Client;
using Dorneno.Integrations.StUFZKN.Client.Dtos;
using Dorneno.Integrations.StUFZKN.Client.Services;
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Documents.Dtos;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace Dorneno.Kcs.SupportClasses.StUFZKN
{
    public class StUFZKNClient : IDisposable
    {
        /// <summary>
        /// One logger per instance, all sharing the category of this type.
        /// </summary>
        private ILog _logger = LogManager.GetLogger(typeof(StUFZKNClient));
        private Dorneno.Integrations.StUFZKN.Client.Settings _settings;
        private Dorneno.Integrations.StUFZKN.Client.Services.StUFZKNService _client;
        /// <summary>
        /// Shared by every instance in the process: once any constructor has stored a certificate,
        /// later instances reuse it and do not load the certificate named in their own settings.
        /// </summary>
        private static X509Certificate2 cachedCertificate;
        /// <summary>
        /// Throws on bad certificate input (invalid base64 secret, unreadable file, wrong password,
        /// failing certificate API) because nothing in the constructor catches exceptions.
        /// </summary>
        public StUFZKNClient(HandlerSetting settings, bool isZSDMS = true)
        {
            // Empty endpoint strings become null so the service never receives "" as an address;
            // isZSDMS chooses only the sender and receiver identifiers, while Administration and
            // UserName always come from the StUFZKN settings.
            _settings = new Dorneno.Integrations.StUFZKN.Client.Settings
            {
                OntvangAsynchroonEndpoint = string.IsNullOrEmpty(settings.ZSDMSRecieveAsyncEndpoint) ? null : settings.ZSDMSRecieveAsyncEndpoint,
                VrijeberichtenEndpoint = string.IsNullOrEmpty(settings.ZSDMSFreeMessageEndpoint) ? null : settings.ZSDMSFreeMessageEndpoint,
                BeantwoordVraagEndpoint = string.IsNullOrEmpty(settings.StUFZKNQuestionAnswerEndpoint) ? null : settings.StUFZKNQuestionAnswerEndpoint,
                BeantwoordVraagZsdmsEndpoint = string.IsNullOrEmpty(settings.ZSDMSQuestionAnswerEndpoint) ? null : settings.ZSDMSQuestionAnswerEndpoint,
                ReceiverApplication = isZSDMS ? settings.ZSDMSRecipientApplication : settings.StUFZKNRecipientApplication,
                ReceiverOrganisation = isZSDMS ? settings.ZSDMSRecipientOrganization : settings.StUFZKNRecipientOrganization,
                SenderApplication = isZSDMS ? settings.ZSDMSSenderApplication : settings.StUFZKNSenderApplication,
                SenderOrganisation = isZSDMS ? settings.ZSDMSSenderOrganization : settings.StUFZKNSenderOrganization,
                Administration = settings.StUFZKNAdministration,
                UserName = settings.StUFZKNUserName
            };
            if (!string.IsNullOrEmpty(settings.ClientCertificate))
            {
                _logger.Debug("Client certificate: " + settings.ClientCertificate);
                // The certificate is fetched only when nothing is cached yet; if a lookup fails to
                // find one, the cache stays null and the next instance tries again.
                if (cachedCertificate == null)
                {
                    X509Certificate2 x509ClientCertificate;
                    // A value starting with "repos:/" or "repo:/" in any letter case names a
                    // certificate in the certificate store; any other value is treated as a file
                    // path.
                    if (settings.ClientCertificate.ToLowerInvariant().StartsWith("repos:/") ||
                        settings.ClientCertificate.ToLowerInvariant().StartsWith("repo:/"))
                    {
                        // Splitting on '/' puts the certificate name at index 1, e.g. "repo:/abc"
                        // gives ["repo:", "abc"]; with "repo:/a/b" only "a" is used.
                        var certInfoSplit = settings.ClientCertificate.Split('/');
                        if (certInfoSplit != null && certInfoSplit.Length > 1)
                        {
                            var clientId = settings.CertificateApiClientId;
                            // Convert.FromBase64String throws FormatException if the configured
                            // secret is not valid base64.
                            var clientSecret = Convert.FromBase64String(settings.CertificateApiClientSecret);
                            var url = settings.CertificateApiClientUrl;
                            // With no configured URL the client falls back to a fixed default
                            // endpoint.
                            if (string.IsNullOrWhiteSpace(url))
                            {
                                url = "https://certificates-api.example";
                            }
                            var certClient = new Dorneno.Certificates.Client.CertificateClientFactory().ForApplication(url, clientId, clientSecret);
                           
                            // The async API is blocked on with GetAwaiter().GetResult(), so a
                            // failure surfaces as the original exception rather than an
                            // AggregateException.
                            var certificateDetail = certClient.Certificates.GetAsync(certInfoSplit[1]).GetAwaiter().GetResult();
                            if (certificateDetail != null)
                            {
                                _logger.Debug("Certificate found under store");
                                // The PFX is exported into memory, then the store's password for
                                // the same thumbprint is used to open it with its private key.
                                using (MemoryStream x509export = new MemoryStream())
                                {
                                    certClient.Certificates.ExportPfxAsync(certificateDetail.Thumbprint, x509export).GetAwaiter().GetResult();
                                    var privateKey = certClient.Certificates.GetPasswordAsync(certificateDetail.Thumbprint, CancellationToken.None).GetAwaiter().GetResult();
                                    x509ClientCertificate = new X509Certificate2(x509export.ToArray(), privateKey.Password);
                                    if (x509ClientCertificate != null)
                                    {
                                        cachedCertificate = x509ClientCertificate;
                                        _logger.Debug("Certificate set");
                                    }
                                    else
                                    {
                                        _logger.Debug("Certificate not set");
                                    }
                                }
                            }
                            else
                            {
                                _logger.Debug("Certificate not found under store");
                            }
                        }
                    }
                    else
                    {
                        // File certificates are opened with or without a password depending on
                        // whether CertificatePassword is set.
                        if (string.IsNullOrEmpty(settings.CertificatePassword))
                        {
                            x509ClientCertificate = new X509Certificate2(settings.ClientCertificate);
                        }
                        else
                        {
                            x509ClientCertificate = new X509Certificate2(settings.ClientCertificate, settings.CertificatePassword);
                        }
                        cachedCertificate = x509ClientCertificate;
                    }
                }
                // All four endpoints share the same certificate; if the store lookup found nothing
                // this assigns null.
                _settings.OntvangAsynchroonCertificate = cachedCertificate;
                _settings.VrijeberichtenCertificate = cachedCertificate;
                _settings.BeantwoordVraagCertificate = cachedCertificate;
                _settings.BeantwoordVraagZsdmsCertificate = cachedCertificate;
            }
            else
            {
                _logger.Debug("Client certificate is empty");
            }
            // Matching is case-insensitive, so "v0120" selects V0120; any other value leaves the
            // version at the Settings default.
            if (!string.IsNullOrEmpty(settings.ZSDMSVersion))
            {
                // Only the two listed version strings are recognised; there is no default branch.
                switch (settings.ZSDMSVersion.ToUpperInvariant())
                {
                    case "V0110":
                        _settings.ZSDMSVersion = Integrations.StUFZKN.Client.ZSDMS.V0110;
                        break;
                    case "V0120":
                        _settings.ZSDMSVersion = Integrations.StUFZKN.Client.ZSDMS.V0120;
                        break;
                }
            }
        }

        /// <summary>
        /// Created on first access from _settings, so settings must be complete before any search
        /// or add call; later changes to _settings are not seen by an existing service.
        /// </summary>
        internal Dorneno.Integrations.StUFZKN.Client.Services.StUFZKNService Client
        {
            get
            {
                if (_client == null)
                {
                    _client = new Dorneno.Integrations.StUFZKN.Client.Services.StUFZKNService(this._settings);
                }
                return this._client;
            }
        }

        /// <summary>
        /// Only the first criterion is used, and string criteria take precedence over date
        /// criteria; a null DTO, empty lists or an unknown criterion name give an empty list.
        /// </summary>
        public List<CaseEntityDto> SearchCase(SearchDto searchDto)
        {
            List<CaseEntityDto> cases = new List<CaseEntityDto>();
            if (searchDto != null)
            {
                if (searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Any())
                {
                    switch (searchDto.StringCriteriaList[0].Name)
                    {
                        case "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.ID":
                            _logger.DebugFormat("Searching case by id:{0}", searchDto.StringCriteriaList[0].Value);
                            var caseById = SearchCaseById(searchDto.StringCriteriaList[0].Value);
                            // SearchCaseById returns null when nothing is found, so the null check
                            // keeps the list free of null entries.
                            if (caseById != null)
                            {
                                cases.Add(caseById);
                            }
                            break;
                        case "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.DESCRIPTION":
                            _logger.DebugFormat("Searching case by description:{0}", searchDto.StringCriteriaList[0].Value);
                            var caseByDescription = SearchCaseByDescription(searchDto.StringCriteriaList[0].Value);
                            // The null check keeps AddRange from throwing if the converter returns
                            // null.
                            if (caseByDescription != null)
                            {
                                cases.AddRange(caseByDescription);
                            }
                            break;
                    }
                }
                else if (searchDto.DateCriteriaList != null && searchDto.DateCriteriaList.Any())
                {
                    switch (searchDto.DateCriteriaList[0].Name)
                    {
                        case "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.STARTDATE":
                            _logger.DebugFormat("Searching case by start date:{0}", searchDto.DateCriteriaList[0].Value);
                            var caseByCreated = SearchCaseByCreated(searchDto.DateCriteriaList[0].Value);
                            if (caseByCreated != null)
                            {
                                cases.AddRange(caseByCreated);
                            }
                            break;
                    }
                }
            }
            return cases;
        }

        /// <summary>
        /// An empty description skips the call and gives an empty list; any exception from the
        /// service or converter is logged and the method returns the list it holds at that point.
        /// </summary>
        public List<CaseEntityDto> SearchCaseByDescription(string description)
        {
            List<CaseEntityDto> cases = new List<CaseEntityDto>();
            try
            {
                if (!string.IsNullOrEmpty(description))
                {

                    Filter filter = new Filter
                    {
                        RelEntityType = Integrations.StUFZKN.Client.Dtos.RelEntityType.Omschrijving,
                        Value = description
                    };
                    // The converter's result replaces the empty list, so a null from the converter
                    // is passed straight to the caller.
                    cases = StUFZKNConverter.ToCaseDto(Client.Get(filter));
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return cases;
        }
        /// <summary>
        /// A null date returns an empty list without calling the service.
        /// </summary>
        public List<CaseEntityDto> SearchCaseByCreated(DateTime? dateCreated)
        {
            List<CaseEntityDto> cases = new List<CaseEntityDto>();
            try
            {
                if (dateCreated.HasValue)
                {
                    Filter filter = new Filter
                    {
                        RelEntityType = Integrations.StUFZKN.Client.Dtos.RelEntityType.Registratiedatum,
                        Value = dateCreated.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture)
                    };
                    cases = StUFZKNConverter.ToCaseDto(Client.Get(filter));
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return cases;
        }

        /// <summary>
        /// Returns null for an empty number, for no match and for any exception; when several cases
        /// come back only the first is kept.
        /// </summary>
        public CaseEntityDto SearchCaseById(string caseNumber)
        {
            CaseEntityDto caseEntity = null;
            try
            {
                if (!string.IsNullOrEmpty(caseNumber))
                {
                    Filter filter = new Filter
                    {
                        RelEntityType = Integrations.StUFZKN.Client.Dtos.RelEntityType.ZaakByNummer,
                        Value = caseNumber
                    };
                    var result = StUFZKNConverter.ToCaseDto(Client.Get(filter));
                    if (result != null && result.Any())
                    {
                        caseEntity = result[0];
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return caseEntity;
        }
        /// <summary>
        /// The citizen-number search returns cases sorted by Id in ascending order; a null
        /// converter result is returned as null.
        /// </summary>
        public List<CaseEntityDto> SearchCaseByBSN(string bsnNumber)
        {
            List<CaseEntityDto> caseEntities = new List<CaseEntityDto>();
            try
            {
                if (!string.IsNullOrEmpty(bsnNumber))
                {
                    Filter filter = new Filter
                    {
                        RelEntityType = Integrations.StUFZKN.Client.Dtos.RelEntityType.Burger,
                        Value = bsnNumber
                    };
                    caseEntities = StUFZKNConverter.ToCaseDto(Client.Get(filter));
                    if (caseEntities != null)
                    {
                        // OrderBy is stable, so cases with equal Id keep the order the service
                        // returned.
                        caseEntities = caseEntities.OrderBy(c => c.Id).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return caseEntities;
        }
        /// <summary>
        /// Follows the same pattern as SearchCaseByBSN with the Kvk filter type: the result is
        /// sorted by Id, and an empty number or an exception gives an empty list.
        /// </summary>
        public List<CaseEntityDto> SearchCaseByKvK(string kvkNumber)
        {
            List<CaseEntityDto> caseEntities = new List<CaseEntityDto>();
            try
            {
                if (!string.IsNullOrEmpty(kvkNumber))
                {

                    Filter filter = new Filter
                    {
                        RelEntityType = Integrations.StUFZKN.Client.Dtos.RelEntityType.Kvk,
                        Value = kvkNumber
                    };
                    caseEntities = StUFZKNConverter.ToCaseDto(Client.Get(filter));
                    if (caseEntities != null)
                    {
                        caseEntities = caseEntities.OrderBy(c => c.Id).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return caseEntities;
        }


        /// <summary>
        /// Unlike the search methods this does not catch exceptions, so service failures reach the
        /// caller.
        /// </summary>
        public CaseEntityDto AddCase(CaseEntityDto caseEntityDto)
        {
            CaseEntityDto newCaseEntityDto = null;
            if (caseEntityDto != null)
            {

                var neoCase = StUFZKNConverter.ToCase(caseEntityDto);
                var newCase = Client.CreeerZaak(neoCase);
                // A missing result or an empty Zaaknummer means creation did not yield a number,
                // and null is returned.
                if (newCase != null && !string.IsNullOrEmpty(newCase.Zaaknummer))
                {
                    // The caller's DTO is changed in place and returned, with the service-assigned
                    // case number written to both Id and Identification.
                    newCaseEntityDto = caseEntityDto;
                    newCaseEntityDto.Id = newCase.Zaaknummer;
                    newCaseEntityDto.Identification = newCase.Zaaknummer;
                }
            }
            return newCaseEntityDto;
        }


        public CaseEntityDto UpdateCase(CaseEntityDto caseEntityDto)
        {
            return caseEntityDto;
        }


        /// <summary>
        /// Only the first string criterion is inspected; date criteria are ignored, and an unknown
        /// name gives an empty list.
        /// </summary>
        public List<DocumentDto> SearchDocument(SearchDto searchDto)
        {
            List<DocumentDto> documents = new List<DocumentDto>();
            if (searchDto != null && searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Any())
            {
                switch (searchDto.StringCriteriaList[0].Name)
                {
                    case "DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.ID":
                        _logger.DebugFormat("Searching document by id:{0}", searchDto.StringCriteriaList[0].Value);
                        var documentById = SearchDocumentById(searchDto.StringCriteriaList[0].Value);
                        if (documentById != null)
                        {
                            documents.Add(documentById);
                        }
                        break;
                    case "DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.DESCRIPTION":
                        _logger.DebugFormat("Searching document by description:{0}", searchDto.StringCriteriaList[0].Value);
                        break;
                }
            }
            return documents;
        }
        /// <summary>
        /// Empty ids return an empty list without calling the service; exceptions are logged and
        /// the list held at that point is returned.
        /// </summary>
        public List<DocumentDto> SearchDocumentByCaseId(string caseId)
        {
            List<DocumentDto> documents = new List<DocumentDto>();
            try
            {
                if (!string.IsNullOrEmpty(caseId))
                {
                    documents = StUFZKNConverter.ToDocumentDto(Client.GetLinkedCaseDocuments(caseId));                    
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return documents;            
        }

        /// <summary>
        /// Returns null for an empty id, when the converter yields null, or on any exception.
        /// </summary>
        public DocumentDto SearchDocumentById(string documentId)
        {
            DocumentDto document = null;
            try
            {
                if (!string.IsNullOrEmpty(documentId))
                {
                    document = StUFZKNConverter.ToDocumentDto(Client.GetDocument(documentId));
                    // When the converted DTO has no Id, the requested id is copied in so callers
                    // can still identify it.
                    if (document != null && string.IsNullOrEmpty(document.Id))
                    {
                        document.Id = documentId;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return document;
        }
        /// <summary>
        /// Returns a list holding at most one document, converted the same way as in
        /// SearchFileDocumentById but without copying the content.
        /// </summary>
        public List<FileDocumentDto> SearchFileDocumentByDocumentId(string documentId)
        {
            List<FileDocumentDto> documents = new List<FileDocumentDto>();
            try
            {
                if (!string.IsNullOrEmpty(documentId))
                {
                    var convertedDoc = StUFZKNConverter.ToFileDocumentDto(Client.GetDocument(documentId));
                    if (convertedDoc != null)
                    {
                        if (string.IsNullOrEmpty(convertedDoc.Id))
                        {
                            convertedDoc.Id = documentId;
                        }
                        documents.Add(convertedDoc);
                    }
                    
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return documents;
        }
        /// <summary>
        /// The raw service document is kept in d so its Inhoud can be copied to Content after
        /// conversion.
        /// </summary>
        public FileDocumentDto SearchFileDocumentById(string fileDocumentId)
        {
            FileDocumentDto fileDocument = null;
            try
            {
                if (!string.IsNullOrEmpty(fileDocumentId))
                {
                    var d = Client.GetDocument(fileDocumentId);
                    fileDocument = StUFZKNConverter.ToFileDocumentDto(d);
                    if (fileDocument != null)
                    {
                        if (string.IsNullOrEmpty(fileDocument.Id))
                        {
                            fileDocument.Id = fileDocumentId;
                        }
                        // Content is set only here, which is the difference between this method
                        // and SearchFileDocumentByDocumentId.
                        fileDocument.Content = d.Inhoud;
                    }
                }
            }
            catch (System.Exception ex)
            {
                _logger.Error(ex);
            }
            return fileDocument;
        }

        public DocumentDto AddDocument(DocumentDto documentDto)
        {
            return documentDto;
        }


        public DocumentDto UpdateDocument(DocumentDto documentDto)
        {
            return documentDto;
        }

        /// <summary>
        /// Only drops the references to the settings and the lazily created service; the static
        /// cached certificate is left in place for later instances.
        /// </summary>
        public void Dispose()
        {
            this._settings = null;
            this._client = null;
            
        }
    }
}
