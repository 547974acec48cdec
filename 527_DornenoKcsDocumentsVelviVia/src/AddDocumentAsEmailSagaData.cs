using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Rebus.Sagas;

namespace Dorneno.Kcs.Documents.VelviVia
{
    /// <summary>
    /// State that AddDocumentAsEmailHandler keeps between the request and its replies; Id is the
    /// correlation key.
    /// </summary>
    public class AddDocumentAsEmailSagaData : ISagaData
    {
        public Guid Id { get; set; }

        public int Revision { get; set; }

        public string ReturnAddress { get; set; }

        public Core.Messages.Message RequestMessage { get; set; }

        public DocumentMethod DocumentMethod { get; set; }

        public string DocumentType { get; set; }

        public string CaseId { get; set; }

        public string EmailId { get; set; }

        /// <summary>
        /// Related entity id to its object source.
        /// </summary>
        public Dictionary<string, string> RelatedEntityList { get; set; } = new Dictionary<string, string>();

        public List<FileDocumentDto> FileDocuments { get; set; }

        public string DocumentId { get; set; }

        public string ObjectSource { get; set; }

        public string SourceApplicationDeeplink { get; set; }

        public string Identification { get; set; }
    }
}
