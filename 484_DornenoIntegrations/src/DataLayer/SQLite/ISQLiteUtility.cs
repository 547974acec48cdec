/*
 * Contract for the SQLite configuration and case-tracking store: it reads configured systems as
 * Vendor objects and document categories, and it records per-case locks, statuses and processed
 * flags.
 */
using System.Collections.Generic;
using Dorneno.Integrations.Base.Dtos;

namespace Dorneno.Integrations.DataLayer.SQLite
{
    public interface ISQLiteUtility
    {
        List<Vendor> GetSystems();
        List<Vendor> GetSystemInformation(string caseCode, string senderApplication);
        List<Vendor> GetSystemInformation(string organisationType);
        bool IsSendRegistered(string senderApplication);
        bool IsSendRegistered(string caseCode, string senderApplication);

        /// <summary>
        /// Maps a category name to a document collection identifier, with a DEFAULT fallback in the
        /// implementation.
        /// </summary>
        string FindDocumentCollectionIdByCategory(string category);
        bool IsCaseProcessed(string caseId);
        bool SetCaseProcessed(string caseId);
        bool SetLock(string caseId);
        bool GetLock(string caseId);
        bool RemoveLock(string caseId);
        bool SetCaseProcessStatus(string caseId, string status);
        bool AddCaseStatus(string caseId, string statusDescription);
        bool GetCaseProcessStatus(string caseId, string status);
        bool IsStatusAdded(string caseId, string statusDescription);

        Dictionary<string, string> GetDocumentCategories();
    }
}
