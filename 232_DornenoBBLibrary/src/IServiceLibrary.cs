using System.Collections.Generic;
using Dorneno.BB.BerichtenEntity;

namespace Dorneno.BB.Library
{
    /// <summary>
    /// Contract for delivering documents to secure government mailboxes; implementations decide
    /// file-size limits, account checks and service calls, none of which are shown here.
    /// </summary>
    public interface IServiceLibrary
    {
        /// <summary>
        /// checkt de maximale bestandsgrootte gelinkte documenten samen
        /// </summary>
        bool CheckFileSize(BbDocument bbDocument);

        /// <param name="bDocument">BerichtenBox Entity Document object</param>
        void UpdateEntityStatus(BbDocument bDocument);

        /// <summary>
        /// kopieert het "bericht" document
        /// </summary>
        BbDocument CreateDuplicateDocument(BbDocument bbDocument);

        /// <summary>
        /// kopieert alle gelinkte documenten van 1 document naar een ander
        /// </summary>
        bool CopyFilesToDuplicateDocument(BbDocument source, BbDocument target);

        /// <summary>
        /// link de opgegeven lijst van niet ingelogde burgers aan het document
        /// </summary>
        bool LinkNonBBCitizensToDuplicateDocument(IEnumerable<BbCitizen> bbCitizens, BbDocument document);

        IEnumerable<BbCitizen> GetLinkedCitizens(BbDocument bbDocument);

        /// <summary>
        /// Returns citizens after their mailbox account check, so callers use the result rather
        /// than the input list.
        /// </summary>
        IEnumerable<BbCitizen> CheckAndUpdateBbAccount(IEnumerable<BbCitizen> bbCitizens);
        bool SendMessageToBBService(BbDocument bbDocument,List<BbCitizen> bbCitizens);

        BbDocument GetBerichtenDocument(string sIdentifier, string sCollectionIdentifier, string sDocumentType);

        /// <summary>
        /// Yields companies linked to the document, in the same BbCitizen shape as linked citizens.
        /// </summary>
        IEnumerable<BbCitizen> GetLinkedCompanyNHR(BbDocument bbDocument);

        /// <summary>
        /// Returns false when unlinking does not succeed.
        /// </summary>
        bool UnlinkFromDocument(IEnumerable<BbCitizen> bbCitizens, BbDocument document);

        BbDocumentType GetDocumentType(BbDocument bbDocument);
    }
}
