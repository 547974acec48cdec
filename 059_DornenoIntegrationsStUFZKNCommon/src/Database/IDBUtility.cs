/*
 * Declares the data-access contract for documents, cases, check-out records, events and locks. It
 * covers document and case locks, process-status flags per system, case status with its timestamp,
 * check-out records keyed by external id, system and check-out id, and stored event messages.
 * Every method returns bool except the event reads and the timestamp read.
 */
using log4net;
using Dorneno.Integrations.DataLayer;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Base;

namespace Dorneno.Integrations.StUFZKN.Common.db
{
    public interface IDBUtility
    {
        //Document
        bool SetDocumentLock(string documentId);
        bool GetDocumentLock(string documentId);
        bool RemoveDocumentLock(string documentId);
        bool SetDocumentProcessStatus(string documentId, string systemId);
        bool GetDocumentProcessStatus(string documentId, string systemId);

        //Case
        bool GetCaseProcessStatus(string caseId, string systemId);
        /// <summary>
        /// Takes a CaseDto instead of a bare case id; the setter overload at the next lines follows
        /// the same pattern.
        /// </summary>
        bool GetCaseProcessStatus(CaseDto caseObj, string systemId);
        bool SetCaseProcessStatus(string caseId, string systemId);
        bool SetCaseProcessStatus(CaseDto caseObj, string systemId);
        bool AddUpdateCaseDetails(string caseId, string caseStatus, string timestamp);
        string GetCaseStatusTimestamp(string caseId);

        //checks
        bool AddDocumentCheckedOut(string externalId, string systemId, string checkedOutId);
        bool IsDocumentCheckedOut(string externalId, string systemId, string checkedOutId);
        bool RemoveDocumentCheckedOut(string externalId, string systemId, string checkedOutId);
        /// <summary>
        /// Receives only the external id, with no system or check-out id to narrow it.
        /// </summary>
        bool RemoveDocumentCheckedOutByExternalID(string externalId);



        // Events Queue
        bool SetEventDetails(string externalId, string eventType, string itemType, string message);
        /// <summary>
        /// When called through IDBUtility, the "" default for eventType comes from this
        /// declaration, whatever default an implementing class declares.
        /// </summary>
        Event GetEventDetails(string externalId, string itemType, string eventType = "");
        bool DeleteEventDetails(string externalId, string itemType, string eventType = "");
        List<Event> GetPendingEventDetails();

        // Locking
        bool SetLock(string caseId);
        bool GetLock(string caseId);
        bool RemoveLock(string caseId);

        // Case Status
        bool AddCaseStatus(string caseId, string statusDescription);
    }
}
