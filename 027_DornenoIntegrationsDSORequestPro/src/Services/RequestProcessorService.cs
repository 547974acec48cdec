/*
 * Turns one downloaded DSO request into a case with linked customers and uploaded attachments,
 * then removes the request from the DSO API and deletes its local files. ProcessRequestAsync wraps
 * ProcessRequest. That method reads the verzoek XML, resolves the case type key from configuration
 * and creates the case. It then links each party through a look-up-or-create step and creates one
 * document per requested attachment before uploading its files. Failing steps throw inside
 * ProcessRequest and are caught and logged there, so the caller sees only a false flag. The remote
 * delete and local cleanup run only after full success.
 */
using Dorneno.Integrations.DSO.Configurations;
using Dorneno.Integrations.DSO.Entities;
using Microsoft.Extensions.Caching.Memory;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Dorneno.Diagnostics;
using Dorneno.Integrations.DSO.Messages;
using Dorneno.Integrations.DSO.RequestProcessor.Helpers;
using Dorneno.Integrations.DSO.RequestProcessor.Mappers;
using Dorneno.Integrations.DSO.RequestProcessor.RestApiClient;
using Dorneno.Integrations.DSO.RequestPuller.Services;
using Dorneno.Integrations.DSO.Services;
using Dorneno.Integrations.Models;
using Microsoft.Extensions.Options;
using System.IO.Abstractions;

namespace Dorneno.Integrations.DSO.RequestProcessor.Services
{
    public class RequestProcessorService : IRequestProcessorService
    {
        private readonly ILog<RequestProcessorService> _logger;
        private readonly IXmlHelper _xmlHelper;
        /// <summary>
        /// Both options monitors are read through CurrentValue at each use, so configuration
        /// changes apply to the next lookup without restarting.
        /// </summary>
        private IOptionsMonitor<CaseTypeConfiguration> _caseTypeConfiguration;
        private IOptionsMonitor<AddressBookConfiguration> _addressBookConfiguration;
        private IDSOConfigurationSettings _dsoConfigSettings;
        private IFileSystem _fileSystem;
        private IDSOApiService _dsoApiSvc;
        /// <summary>
        /// Used for every case-system call in this class: creating items, querying related items,
        /// linking addresses to the case and uploading files.
        /// </summary>
        private IRestApiConnector _restApiConnector;
        private ICaseMapper _caseMapper;
        private IDocumentMapper _docMapper;
        private IDSOMessageLogService _dbSvc;
        private IMemoryCache _cache;
        private IPersonMapper _personMapper;
        private ICompanyMapper _companyMapper;
        private IAddressMapper _addressMapper;

        public RequestProcessorService(ILog<RequestProcessorService> logger
            , IFileSystem fileSystem
            , IDSOApiService dsoApiSvc
            , IXmlHelper xmlHelper
            , IOptionsMonitor<CaseTypeConfiguration> caseTypeConfiguration
            , IRestApiConnector restApiConnector
            , ICaseMapper caseMapper
            , IDocumentMapper docMapper
            , IDSOMessageLogService dbSvc
            , IMemoryCache cache
            , IDSOConfigurationSettings dsoConfigSettings
            , IPersonMapper personMapper
            , ICompanyMapper companyMapper
            , IAddressMapper addressMapper,
            IOptionsMonitor<AddressBookConfiguration> addressBookConfiguration)
        {
            _logger = logger;
            _xmlHelper = xmlHelper;
            _restApiConnector = restApiConnector;
            _caseMapper = caseMapper;
            _docMapper = docMapper;
            _dsoApiSvc = dsoApiSvc;
            _fileSystem = fileSystem;
            _dbSvc = dbSvc;
            _caseTypeConfiguration = caseTypeConfiguration;
            _cache = cache;
            _dsoConfigSettings = dsoConfigSettings;
            _personMapper = personMapper;
            _companyMapper = companyMapper;
            _addressBookConfiguration = addressBookConfiguration;
            _addressMapper = addressMapper;
        }

        /// <summary>
        /// Processes a DSO request i.e. Persist in JOIN and call POST and DELETE API of DSO.
        /// </summary>
        /// <param name="dsoRequest">The DSO request to be processed.</param>
        /// <param name="stoppingToken">Represents cancellation token.</param>
        /// <returns>A <see cref="bool"/> representing success flag.</returns>
        public async Task<bool> ProcessRequestAsync(DSORequest dsoRequest, CancellationToken stoppingToken)
        {
            // Stays false when the token is already cancelled or when an exception escapes, so the
            // caller marks the request as failed.
            bool retValue = false;

            try
            {
                // The token is checked only once, before any work starts; a request already in
                // progress depends on the token passed to each awaited call.
                if (stoppingToken.IsCancellationRequested)
                {
                    return retValue;
                }

                _logger.Debug("Processing Request[Id:'" + dsoRequest.RequestId + "']...");

                retValue = await ProcessRequest(dsoRequest, stoppingToken).ConfigureAwait(false);
                // True is returned even when the DSO delete call reports false; in that case the
                // local files are kept.
                if (retValue)
                {
                    // Delete request from DSO API.
                    var deleted = await _dsoApiSvc.DeleteRequest(dsoRequest.OrganizationId, dsoRequest.RequestId, stoppingToken).ConfigureAwait(false);
                    // If Success, Delete local directory.
                    if (deleted)
                    {
                        // DeleteFiles catches its own errors, so a cleanup failure never changes
                        // the result.
                        DeleteFiles(dsoRequest.RequestPath);
                    }

                    _logger.Debug("Request[Id:'" + dsoRequest.RequestId + "'] is processed successfully!");
                }
            }
            catch (Exception ex)
            {
                // An exception from DeleteRequest lands here after retValue is already true, so
                // the request is still reported as processed.
                _logger.Error($"Error occurred while processing requests. Exception:{ex}");
            }

            return retValue;
        }

        private async Task<bool> ProcessRequest(DSORequest dsoRequest, CancellationToken stoppingToken)
        {
            // The result is only set once every step has succeeded, so it stays false when any
            // step fails.
            bool retValue = false;

            try
            {
                // Get verzoek.xml from local directory.
                // Get case type key from verzoek.
                // Map verzoek to restapiItem.
                // Post case in JOIN.
                // Process customer information.
                // Post attachments.

                var requestData = _xmlHelper.GetVerzoekXML(dsoRequest.RequestPath);
                // The null-conditional covers both a null result from the XML helper and a result
                // without a verzoek element.
                if (requestData?.verzoek == null)
                {
                    throw new Exception("Unable to get data for RequestId:'" + dsoRequest.RequestId + "'");
                }
                // Comparing with true treats a null activity list and an empty one the same way;
                // both end the request as failed.
                if (requestData.verzoek.Projectactiviteiten?.Any() != true)
                {
                    throw new Exception("Could not find any activity attached with RequestId:'" + dsoRequest.RequestId + "'");
                }

                // Sender details are saved before the case is created, so they stay recorded even
                // when a later step fails.
                _dbSvc.UpdateSenderDetails(dsoRequest.SessionId, requestData.stuurgegevens);

                _logger.Debug("Retrieving CaseType information...");
                // GetCaseTypeKey throws when no key is configured, and this method's catch turns
                // that into a false result.
                var caseTypeKey = GetCaseTypeKey(requestData.verzoek, stoppingToken);

                _logger.Debug("Inserting a case...");
                RestApiItem itemToCreate = _caseMapper.MapToRestApiItem(requestData.verzoek, caseTypeKey);
                // Nothing below removes this case when a later step throws, so a failure after
                // this point leaves a case without all its customers or documents.
                RestApiItem caseCreated = await _restApiConnector.CreateItemAsync(caseTypeKey, "Folder", itemToCreate, stoppingToken).ConfigureAwait(false);
                if (string.IsNullOrEmpty(caseCreated?.Key))
                {
                    throw new Exception("Failed to create case in JOIN for RequestId:'" + dsoRequest.RequestId + "'.");
                }

                _logger.Debug("Case ItemKey:'" + caseCreated.Key + "'");

                // ProcessCustomer returns true when the request has no parties, so only a failed
                // link or lookup stops the request here.
                var addressProcessed = await ProcessCustomer(requestData.verzoek, caseCreated.Key, stoppingToken).ConfigureAwait(false);
                if (!addressProcessed)
                {
                    throw new Exception("Failed to link address to case in JOIN for RequestId:'" + dsoRequest.RequestId + "'.");
                }

                // Retrieve DocumentTypeBooks with the aim to retrieve matched bookkey via document description. 
                var documentBookTypes = await _restApiConnector.GetRelatedItemAsync(caseCreated.Key, "Containers", stoppingToken).ConfigureAwait(false);

                // Flattens the specifications of every activity, skipping null activities, null
                // specification lists, null entries and entries without a requested attachment.
                // For example, activities [[A with attachment, B without], null] yield only A.
                var specifications = requestData.verzoek.Projectactiviteiten.SelectMany(p => p?.Specificaties?.Where(s => s?.GevraagdeBijlage != null) ?? Enumerable.Empty<Specificatie>());
                foreach (var specific in specifications)
                {
                    // The book key is null when no container's text1 matches the document type,
                    // and that null is passed on to the document mapper.
                    var bookKey = GetBookKey(documentBookTypes, specific.GevraagdeBijlage.DocumentsoortDSO);

                    _logger.Debug("Inserting a case document...");
                    itemToCreate = _docMapper.MapToRestApiItem(specific, bookKey);
                    RestApiItem docCreated = await _restApiConnector.CreateItemAsync(caseCreated.Key, "Document", itemToCreate, stoppingToken).ConfigureAwait(false);
                    if (string.IsNullOrEmpty(docCreated?.Key))
                    {
                        throw new Exception("Failed to create document in JOIN.");
                    }

                    _logger.Debug("CaseDocument ItemKey:'" + docCreated.Key + "'");

                    string fileDescription = specific.GevraagdeBijlage.DocumentsoortDSO;
                    // A null Documenten list throws here and ends the request as failed; an empty
                    // list creates the document with no files.
                    foreach (var doc in specific.GevraagdeBijlage.Documenten)
                    {
                        string fileName = doc.Bestandsnaam;
                        // DocumentId is used as a file name relative to the request folder.
                        // Path.Combine returns the second argument unchanged when it is rooted,
                        // which is why containment is checked next.
                        string filePath = _fileSystem.Path.Combine(dsoRequest.RequestPath, doc.DocumentId);
                        // Rejects ids such as "../other/file" or absolute paths that would resolve
                        // outside the request folder.
                        if (!IsInsideFolder(dsoRequest.RequestPath, filePath))
                        {
                            throw new Exception("File to upload is outside the request directory. DocumentId:'" + doc.DocumentId + "'");
                        }
                        if (!_fileSystem.File.Exists(filePath))
                        {
                            throw new Exception("Could not find file to upload. Filepath:'" + filePath + "'");
                        }

                        _logger.Debug("Uploading a file[Name:'" + fileName + "']...");
                        // A failed upload throws, so every file must succeed for the request to
                        // count as processed.
                        if (!await _restApiConnector.UploadNewFileAsync(docCreated.Key, fileDescription, fileName, filePath, stoppingToken).ConfigureAwait(false))
                        {
                            throw new Exception("Failed to upload file. Filepath:'" + filePath + "'");
                        }
                    }
                }

                // Success is set before the case number is stored. If UpdateCaseNumber throws, the
                // catch logs the error but the method still returns true.
                retValue = true;

                // The case number is recorded only when the created case carries an "identifier"
                // field; otherwise the log entry keeps no case number.
                if (caseCreated.Fields.TryGetValue("identifier", out var outValue))
                {
                    _dbSvc.UpdateCaseNumber(dsoRequest.SessionId, outValue.ToString());
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"Error occurred while processing request. Exception:{ex}");
            }

            return retValue;
        }

        /// <summary>
        /// Gets configured case type key.
        /// </summary>
        /// <param name="verzoek">The information of request from which case type info will be derived from.</param>
        /// <param name="stoppingToken">Represents cancellation token.</param>
        /// <returns>A <see cref="string"/> representing the configured case type key.</returns>
        public string GetCaseTypeKey(Verzoek verzoek, CancellationToken stoppingToken)
        {
            // GetCaseTypeCode is read from the current configuration on every call, and a null or
            // empty code is treated as not configured.
            string retValue = _caseTypeConfiguration.CurrentValue.GetCaseTypeCode(verzoek);
            if (string.IsNullOrEmpty(retValue))
            {
                throw new Exception(
                    "Failed to find configured CaseTypeKey for request type:'" + verzoek.Type.ToString() + "'.");
            }

            _logger.Debug("VerzoekType:'" + verzoek.Type.ToString() + "', Configured CaseTypeKey:'" +
                          retValue + "'");

            return retValue;
        }

        /// <summary>
        /// Processes customer information i.e. citizen and company including it's contact details.
        /// </summary>
        /// <param name="verzoek">Represents request information from which customer information will be extracted.</param>
        /// <param name="caseKey">The key of the case.</param>
        /// <param name="stoppingToken">Represents cancellation token.</param>
        /// <returns>A <see cref="bool"/> representing result of customer's processing.</returns>
        public async Task<bool> ProcessCustomer(Verzoek verzoek, string caseKey, CancellationToken stoppingToken)
        {
            // Return immediately if both Gemachtigde and initiatiefnemer are null.
            if (verzoek.Gemachtigde == null && verzoek.Initiatiefnemer == null)
            {
                _logger.Debug("No address information is linked to Request[Id:'" + verzoek.Verzoeknummer + "'].");

                // Returning true lets the case go ahead without any linked customer.
                return true;
            }

            // A failed link returns false at once, so a later success cannot hide it.
            bool retValue = false;

            // The parties are handled in a fixed order: representative person, representative
            // company, initiator person, initiator company. A party with both a person and a
            // company gets both linked. If Gemachtigde is present but has neither, and
            // Initiatiefnemer is null, no branch runs and false is returned.
            try
            {
                if (verzoek.Gemachtigde?.NatuurlijkPersoon != null)
                {
                    var itemToMap = _personMapper.MapToRestApiItem(verzoek.Gemachtigde.NatuurlijkPersoon, _addressBookConfiguration.CurrentValue.CitizenBookKey);
                    // Contact details are merged into the mapped fields before the lookup, so a
                    // newly created address includes them; an existing match is linked as found.
                    _addressMapper.MapContactDetails(itemToMap.Fields, verzoek.Gemachtigde);

                    // "Gemachtigde" and "Initiator" are passed as the link role, so the same
                    // person can be linked to the case in either role.
                    retValue = await ProcessCitizen(itemToMap, caseKey, "Gemachtigde", stoppingToken).ConfigureAwait(false);
                    if (!retValue)
                    {
                        return false;
                    }
                }

                if (verzoek.Gemachtigde?.NietNatuurlijkPersoon != null)
                {
                    var itemToMap = _companyMapper.MapToRestApiItem(verzoek.Gemachtigde.NietNatuurlijkPersoon, _addressBookConfiguration.CurrentValue.CompanyBookKey);
                    _addressMapper.MapContactDetails(itemToMap.Fields, verzoek.Gemachtigde);

                    retValue = await ProcessCompany(itemToMap, caseKey, "Gemachtigde", stoppingToken);
                    if (!retValue)
                    {
                        return false;
                    }
                }

                if (verzoek.Initiatiefnemer?.NatuurlijkPersoon != null)
                {
                    var itemToMap = _personMapper.MapToRestApiItem(verzoek.Initiatiefnemer.NatuurlijkPersoon, _addressBookConfiguration.CurrentValue.CitizenBookKey);
                    _addressMapper.MapContactDetails(itemToMap.Fields, verzoek.Initiatiefnemer);
                    retValue = await ProcessCitizen(itemToMap, caseKey, "Initiator", stoppingToken);
                    if (!retValue)
                    {
                        return false;
                    }
                }

                if (verzoek.Initiatiefnemer?.NietNatuurlijkPersoon != null)
                {
                    var itemToMap = _companyMapper.MapToRestApiItem(verzoek.Initiatiefnemer.NietNatuurlijkPersoon, _addressBookConfiguration.CurrentValue.CompanyBookKey);
                    _addressMapper.MapContactDetails(itemToMap.Fields, verzoek.Initiatiefnemer);
                    // As the last step, no early return is needed; its result becomes the method's
                    // result.
                    retValue = await ProcessCompany(itemToMap, caseKey, "Initiator", stoppingToken);
                }
            }
            catch (Exception ex)
            {
                // An exception is logged rather than rethrown, and the method returns the flag
                // left by the last completed link, which is false if none finished.
                _logger.Error($"Failed to process customer information. Exception:{ex}");
            }

            return retValue;
        }

        private async Task<bool> ProcessCitizen(RestApiItem citizenToMap, string caseKey, string addressRole, CancellationToken stoppingToken)
        {
            _logger.Debug("Processing citizen information...");

            // Never yields an item without a key, because creation failure throws; the exception
            // propagates to ProcessCustomer.
            var citizenSaved = await CreateCitizenIfNotExists(citizenToMap, stoppingToken).ConfigureAwait(false);

            _logger.Debug("Linking citizen with case:'" + caseKey + "'...");

            // The returned link flag becomes the citizen's result; the lookup-or-create above only
            // supplies the key.
            var retValue = await _restApiConnector.LinkItemAsync(citizenSaved.Key, "Folder", "ADDRESSFOLD", caseKey, stoppingToken, addressRole).ConfigureAwait(false);

            _logger.Debug("Citizen linked successfully!");

            return retValue;
        }

        private async Task<RestApiItem> CreateCitizenIfNotExists(RestApiItem citizenToMap, CancellationToken stoppingToken)
        {
            // Create citizen in JOIN if not exists
            var retValue = await GetItem(citizenToMap.Fields, "identifier", _dsoConfigSettings.CitizenCollectionIdentifier, "Citizen", stoppingToken).ConfigureAwait(false);
            // Falls back to CitizenServiceNumber when the fields lack "identifier" or no citizen
            // matched it. For example, fields holding only CitizenServiceNumber skip the first
            // query, because GetItem returns null without calling the API.
            if (string.IsNullOrEmpty(retValue?.Key))
            {
                // Validate with citizen identifier
                retValue = await GetItem(citizenToMap.Fields, "CitizenServiceNumber", _dsoConfigSettings.CitizenCollectionIdentifier, "Citizen", stoppingToken).ConfigureAwait(false);
            }

            // A citizen is created in the configured citizen address book only when neither lookup
            // found a match.
            if (string.IsNullOrEmpty(retValue?.Key))
            {
                // Post citizen in JOIN.
                _logger.Debug("Inserting a Citizen...");
                retValue = await _restApiConnector.CreateItemAsync(_addressBookConfiguration.CurrentValue.CitizenBookKey, "Address", citizenToMap, stoppingToken).ConfigureAwait(false);
                if (string.IsNullOrEmpty(retValue?.Key))
                {
                    throw new Exception("Failed to create citizen in JOIN.");
                }
            }

            return retValue;
        }

        private async Task<bool> ProcessCompany(RestApiItem companyToMap, string caseKey, string addressRole, CancellationToken stoppingToken)
        {
            _logger.Debug("Processing company information...");

            // Create company in JOIN if not exists
            var savedCompany = await CreateCompanyIfNotExists(companyToMap, stoppingToken).ConfigureAwait(false);

            _logger.Debug("Linking Company with Case:'" + caseKey + "'...");

            // As with citizens, the company is linked to the case through the ADDRESSFOLD relation
            // with the given role.
            var retValue = await _restApiConnector.LinkItemAsync(savedCompany.Key, "Folder", "ADDRESSFOLD", caseKey, stoppingToken, addressRole).ConfigureAwait(false);

            _logger.Debug("Company linked successfully!");

            return retValue;
        }

        private async Task<RestApiItem> CreateCompanyIfNotExists(RestApiItem companyToMap, CancellationToken stoppingToken)
        {
            // Create company in JOIN if not exists
            var retValue = await GetItem(companyToMap.Fields, "ChamberOfCommerceSubNumber", _dsoConfigSettings.CompanyCollectionIdentifier, "CompanyNHR", stoppingToken);
            // The chamber of commerce sub number is tried first, then the main number, so a branch
            // match takes precedence over the parent company.
            if (string.IsNullOrEmpty(retValue?.Key))
            {
                // Validate with alternative identifier
                retValue = await GetItem(companyToMap.Fields, "ChamberOfCommerceNumber", _dsoConfigSettings.CompanyCollectionIdentifier, "CompanyNHR", stoppingToken);
            }

            // A company is created in the configured company address book only when both lookups
            // failed; an empty key after creation throws.
            if (string.IsNullOrEmpty(retValue?.Key))
            {
                // If not found, create a new.
                _logger.Debug("Inserting a company...");
                retValue = await _restApiConnector.CreateItemAsync(_addressBookConfiguration.CurrentValue.CompanyBookKey, "Address", companyToMap, stoppingToken).ConfigureAwait(false);
                if (string.IsNullOrEmpty(retValue?.Key))
                {
                    throw new Exception("Failed to create address in JOIN.");
                }
            }

            return retValue;
        }

        private async Task<RestApiItem> GetItem(Dictionary<string, object> fields, string filterKey, string collectionIdentifier, string itemType, CancellationToken stoppingToken)
        {
            // Null is returned when the filter field is absent from the mapped fields, so no query
            // is sent for it.
            RestApiItem retValue = null;

            if (fields.TryGetValue(filterKey, out var value))
            {
                _logger.Debug($"Searching {itemType}['{filterKey}':'{value}'] in JOIN...");

                // Single quotes are doubled to escape them inside the quoted filter literal; for
                // example, O'Brien becomes filter=identifier eq 'O''Brien'. A null value
                // interpolates as an empty string, giving eq ''.
                var escapedValue = value?.ToString().Replace("'", "''");
                var queryFilter = $"filter={filterKey} eq '{escapedValue}'";

                var citizens = await _restApiConnector.GetRelatedItemAsync(collectionIdentifier, itemType, stoppingToken, queryFilter).ConfigureAwait(false);
                if (citizens != null && citizens.Any())
                {
                    // When several items match, the first one in the order returned by the API is
                    // used.
                    retValue = citizens.FirstOrDefault();
                    _logger.Debug($"{itemType}['{filterKey}':'{value}'] found.");
                }
                else
                {
                    _logger.Debug($"{itemType}['{filterKey}':'{value}'] not found.");
                }
            }

            return retValue;
        }

        private string GetBookKey(IList<RestApiItem> documentTypeBooks, string expectedBookDescription)
        {
            _logger.Debug("Retrieving DocumentTypeBookKey for document type:'" + expectedBookDescription + "'");

            // Containers without a text1 field are skipped. The match ignores case using invariant
            // culture, so "Situatietekening" matches "SITUATIETEKENING".
            var bookKey = documentTypeBooks.FirstOrDefault(b => b.Fields.TryGetValue("text1", out var outValue) && outValue.ToString().Equals(expectedBookDescription, StringComparison.InvariantCultureIgnoreCase))?.Key;

            _logger.Debug("DocumentTypeBookKey:'" + bookKey + "'");

            return bookKey;
        }

        private bool IsInsideFolder(string folder, string filePath)
        {
            var separator = _fileSystem.Path.DirectorySeparatorChar.ToString();
            // An empty folder resolves to the current directory, and both paths are made absolute
            // before comparing.
            var baseFull = _fileSystem.Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            // The trailing separator stops a sibling folder from passing as inside. Without it,
            // base "/data/req1" would accept "/data/req10/file".
            if (!baseFull.EndsWith(separator, StringComparison.Ordinal))
            {
                baseFull += separator;
            }

            var fullPath = _fileSystem.Path.GetFullPath(filePath);
            // The comparison is ordinal and therefore case-sensitive, even on file systems that
            // ignore case.
            return fullPath.StartsWith(baseFull, StringComparison.Ordinal);
        }

        private void DeleteFiles(string requestPath)
        {
            // Delete local files
            if (string.IsNullOrEmpty(requestPath))
            {
                return;
            }
            try
            {
                // Only top-level files are considered. Files whose names end in ".xml"
                // (case-sensitive) are kept, so "verzoek.xml" stays while "scan.XML" and
                // attachments are deleted; subfolders are left alone.
                var path = _fileSystem.Directory.GetFiles(requestPath).Where(d => new System.IO.DirectoryInfo(d).Name.EndsWith(".xml") != true);
                foreach (var filePath in path)
                {
                    _fileSystem.File.Delete(filePath);
                }
            }
            catch (Exception ex)
            {
                // An error stops the loop, so files after the failing one remain on disk.
                _logger.Error($"Error occurred while deleting file.Exception:{ex}");
            }
        }
    }
}
