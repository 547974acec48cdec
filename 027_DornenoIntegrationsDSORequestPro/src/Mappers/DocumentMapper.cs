/*
 * Builds a REST API item for a document under a given document-type parent. The subject is taken
 * from the requested attachment's document type, and the document date is stamped at the time of
 * mapping. Each call creates a new field dictionary.
 */
using Dorneno.Diagnostics;
using Dorneno.Integrations.DSO.Entities;
using Dorneno.Integrations.DSO.RequestProcessor.RestApiClient;
using System;
using System.Collections.Generic;

namespace Dorneno.Integrations.DSO.RequestProcessor.Mappers
{
    public class DocumentMapper : IDocumentMapper
    {
        private readonly ILog<DocumentMapper> _logger;

        public DocumentMapper(ILog<DocumentMapper> logger)
        {
            _logger = logger;
        }

        public RestApiItem MapToRestApiItem(Specificatie specificatie, string docTypeItemKey)
        {
            _logger.Debug("MapTo(Document): Starts");

            RestApiItem documentCreated = new RestApiItem()
            {
                Fields = new Dictionary<string, dynamic>()
            };
            documentCreated.Fields.Add(Document.ParentKey, docTypeItemKey);
            // GevraagdeBijlage is read without a null check. The caller must supply it, or this
            // line throws NullReferenceException.
            var documentSubject = specificatie.GevraagdeBijlage.DocumentsoortDSO;
            if (!string.IsNullOrEmpty(documentSubject))
            {
                documentCreated.Fields.Add(Document.Subject, documentSubject);
                _logger.Debug($"Subject:'{documentSubject}'");
            }
            // The date is local time at the moment of mapping and is not taken from the input. Two
            // calls therefore give different dates.
            var documentDate = DateTime.Now;
            documentCreated.Fields.Add(Document.DocumentDate, documentDate);
            _logger.Debug($"DocumentDate:'{documentDate}'");

            _logger.Debug("MapTo(Document): Ends");
            return documentCreated;
        }
    }
}
