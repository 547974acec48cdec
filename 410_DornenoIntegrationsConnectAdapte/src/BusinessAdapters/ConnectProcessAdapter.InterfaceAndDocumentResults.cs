using log4net;
using VelviVia.Entities;
using Dorneno.Integrations.Base.Dtos;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using DornenoFilter = VelviVia.Filters;

namespace Dorneno.Integrations.ConnectAdapter.BusinessAdapters
{
    /// <summary>
    /// Pairs a back-end Document with its File so both can be handled as one unit. It has no access
    /// modifier, so it is internal and cannot appear in the public interface below.
    /// </summary>
    class DocumentResult
    {
        /// <summary>
        /// The document record; kept separate from File, so a result may carry one without the
        /// other being set.
        /// </summary>
        public Document Document { get; set; }

        /// <summary>
        /// The file attached to Document. This is the back-end File entity, not System.IO.File,
        /// which is a static class and cannot be a property type.
        /// </summary>
        public File File { get; set; }
    }

    /// <summary>
    /// Same pairing as DocumentResult, but for CaseDocument, the document kind that belongs to case
    /// decisions. It is also internal.
    /// </summary>
    class CaseDocumentResult
    {
        /// <summary>
        /// The case document record that File belongs to.
        /// </summary>
        public CaseDocument CaseDocument { get; set; }

        /// <summary>
        /// The back-end File entity for CaseDocument; as in DocumentResult, it is set independently
        /// of the record.
        /// </summary>
        public File File { get; set; }
    }

    /// <summary>
    /// Interface for Processing the Orchestration for Connect. 
    /// This will expose operations to create and retrieve cases and to retrive more info about cases.  
    /// </summary>
    public interface IConnectProcessAdapter
    {
        /// <summary>
        /// Method to check if the case type of the case is configured for external systems or not
        /// </summary>
        /// <param name="caseEntity">CaseDto object containing the case Request</param>
        /// <param name="system">object containing the System Request</param>
        /// <returns>Boolean value indicating whether the case type is registered for other systems</returns>
        bool CheckForRegisteredCaseType(CaseDto caseEntity, SystemDto system);

        /// <summary>
        /// Method to check if the case type of the case is configured for external systems or not
        /// </summary>
        /// <param name="caseIdentifier">case identifier for which case type is to be validated</param>
        /// <param name="system">object containing the System Request</param>
        /// <returns>Boolean value indicating whether the case type is registered for other systems</returns>
        bool CheckForRegisteredCaseType(string caseIdentifier, SystemDto system);

        /// <summary>
        /// Method to call Case operations created through Adapter Create/LinkCase
        /// </summary>
        /// <param name="caseEntity">dto object containing the case Request</param>
        /// <returns>DTO containing the Case details for the Created Case</returns>
        CaseDto ProcessCase(CaseDto caseEntity, bool isNewRequest);

        /// <summary>
        /// Method to unlink Case operations created through Adapter UnlinkCase
        /// </summary>
        /// <param name="caseEntity">dto object containing the case to unlink</param>
        /// <returns>DTO containing the unlinked Case</returns>
        CaseDto ProcessCaseUnlink(CaseDto caseEntity);

        /// <summary>
        /// Method to update case metadata using Adapter UpdateCase
        /// </summary>
        /// <param name="caseEntity">case to update</param>
        /// <returns>case updated</returns>
        CaseDto UpdateCaseStatus(CaseDto caseEntity);

        /// <summary>
        /// Method to write audit data using Adapter WriteAudit
        /// </summary>
        /// <param name="caseEntity">dto object containing the case Request</param>
        /// <returns>DTO containing the Case details for the Created Case</returns>
        CaseDto WriteAudit(CaseDto caseEntity);

        /// <summary>
        /// Method to call retrieve case operations created through Adapter GetCase/GetCases
        /// </summary>
        /// <param name="filter">Filters to check for retrieval of case</param>
        /// <returns>DTOs containing the Case details of Cases matching the filter criterias</returns>
        List<CaseDto> RetriveCase(FilterDto filter, LinkedObjectEnum linkedObjectEntity);

        /// <summary>
        /// Method to call Delete Case operations
        /// </summary>
        /// <param name="caseEntity">dto object containing the case Request</param>
        /// <returns>DTO containing the Case details of Cases to be Deleted</returns>
        CaseDto DeleteCase(CaseDto caseEntity);

        /// <summary>
        /// Method to call Document operations created through Adapter.
        /// </summary>
        /// <param name="caseEntity">dto object containing the cases containing Documents Request</param>
        void ProcessDocument(CaseDto caseEntity, string caseIdentifier);

        /// <summary>
        /// Method to call document operations created through Adapter.
        /// </summary>
        /// <param name="documentEntity">dto object containing the document to be linked to Create Case(LinkDocument)</param>
        /// <returns>Document Dto containing Document linked details</returns>
        DocumentDto ProcessDocument(DocumentDto documentEntity, string caseIdentifier);
        /// <summary>
        /// List form of the single-document ProcessDocument. Every document in the list is linked
        /// under the one caseIdentifier given, so documents for different cases need separate
        /// calls.
        /// </summary>
        List<DocumentDto> ProcessDocuments(List<DocumentDto> documentEntityList, string caseIdentifier);

        /// <summary>
        /// Method to call get document operations created through Adapter.
        /// </summary>
        /// <param name="filter">criteria by which the Document get be retrieved</param>
        /// <returns>Documents Dto containing Document details</returns>
        List<DocumentDto> RetriveDocuments(FilterDto filter, LinkedObjectEnum linkedObjectEntity);

        /// <summary>
        /// Method to call get document operations created through Adapter that belong to a single case.
        /// </summary>
        /// <param name="filter">criteria by which the Document get be retrieved</param>
        /// <param name="dcCase">optional dc:case to limit the scope of the document retrieval</param>
        /// <returns>Documents Dto containing Document details</returns>
        List<DocumentDto> RetriveDocumentsByCase(FilterDto filter, LinkedObjectEnum linkedObjectEntity, Case dcCase = null);

        /// <summary>
        /// Method to Checkout the document for the external system
        /// </summary>
        /// <param name="documentEntity">dto object containing the document to be checked out</param>
        /// <returns>Document Dto containing Document check out details</returns>
        DocumentDto CheckOutDocument(DocumentDto documentEntity);

        /// <summary>
        /// Method to Checkin the document only if it was checked out previously 
        /// </summary>
        /// <param name="documentEntity">dto object containing the document to be checked in</param>
        /// <returns>Document Dto containing document check in details</returns>
        DocumentDto CheckInDocument(DocumentDto documentEntity);
        
        /// <summary>
        /// Method to unlink document from a following case 
        /// </summary>
        /// <param name="documentEntity">document to unlink</param>
        void UnlinkDocument(DocumentDto documentEntity);

        /// <summary>
        /// Method to write audit data using Adapter WriteAudit
        /// </summary>
        /// <param name="documentEntity">dto object containing the document Request</param>
        /// <returns>DTO containing the document details for the modified document</returns>
        DocumentDto WriteAudit(DocumentDto documentEntity);

        /// <summary>
        /// Method to create Case Decisions
        /// </summary>
        /// <param name="caseDecisionEntity">dto object containing the caseDecision to be linked to the case</param>
        /// <returns>caseDecision Dto containing caseDecision linked details</returns>
        CaseDecisionDto ProcessCaseDecision(CaseDecisionDto caseDecisionEntity, string caseIdentifier);
        /// <summary>
        /// Method to create Case decisions
        /// </summary>
        /// <param name="documentEntityList">dto object containing list of the caseDecisions to be linked to the case</param>
        /// <returns>caseDecision Dtos containing caseDecision linked details</returns>
        List<CaseDecisionDto> ProcessCaseDecisions(List<CaseDecisionDto> documentEntityList, string caseIdentifier);

        /// <summary>
        /// Method to call get caseDecision operations created through Adapter.
        /// </summary>
        /// <param name="filter">criteria by which the CaseDecision get be retrieved</param>
        /// <returns>CaseDecisions Dto containing CaseDecision details</returns>
        List<CaseDecisionDto> RetriveCaseDecisions(FilterDto filter);

        /// <summary>
        /// Takes no arguments and returns nothing, so whatever is to be undone has to be tracked by
        /// the implementing adapter across the earlier calls on the same instance. Callers
        /// therefore need to use one adapter instance for the operations and the rollback.
        /// </summary>
        void RollBack();

        /// <summary>
        /// Method to unlink case documents from a following case 
        /// </summary>
        /// <param name="caseDecisionDto">caseDecision to unlink</param>
        /// <returns>caseDecision dto contianing error message</returns>
        List<CaseDecisionDto> UnlinkCaseDocuments(List<CaseDecisionDto> caseDecisionDto);


        /// <summary>
        /// Looks the file up by its external identifier rather than by a document or case
        /// identifier. The content comes back as a string, so callers must know the encoding the
        /// implementation uses.
        /// </summary>
        string DownloadFile(string fileExternalId);

        /// <summary>
        /// Method to delete a case document
        /// </summary>
        /// <param name="documentEntity">dto object containing the document to be deleted</param>
        /// <returns>Document Dto containing document delete details</returns>
        DocumentDto DeleteCaseDocument(DocumentDto documentEntity);

        /// <summary>
        /// Sets the acting user for the back end. It returns nothing, so a caller cannot tell from
        /// this call alone whether the name was accepted.
        /// </summary>
        void UpdateConnectUser(string userName);

        /// <summary>
        /// Looks up a single case type by its identifier. This is separate from
        /// CheckForRegisteredCaseType, which only answers whether a case's type is configured for
        /// an external system.
        /// </summary>
        CaseTypeDto GetCaseType(string caseTypeIdentifier);
        
    }
}
